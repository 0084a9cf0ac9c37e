// Stand-in for the CAD's native data-binding functions that GcWindows calls through NativeMethods
// (SystemVariable and QPViewData name this class so): system variables and property expressions. A native system variable is a block of native memory
// holding the variable's name; its value is the host's (Core Application's system variables), and a
// system-variable reactor follows the host's SystemVariableChanged event.
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Windows.Data;
using CoreApplication = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Renvevel.Windows.Data
{
    internal static unsafe class DataBindingNativeMethods
    {
        internal static GcDiSysVar* CreateSysVar(string name) => (GcDiSysVar*)Marshal.StringToHGlobalUni(name).ToPointer();

        internal static void ReleaseSysVar(GcDiSysVar* sysVar) => Marshal.FreeHGlobal(new IntPtr(sysVar));

        internal static char* GetSysVarName(GcDiSysVar* sysVar) => (char*)sysVar;

        internal static object GetSysVarValue(GcDiSysVar* sysVar) => CoreApplication.GetSystemVariable(new string(GetSysVarName(sysVar)));

        internal static void SetSysVarValue(GcDiSysVar* sysVar, object value) => CoreApplication.SetSystemVariable(new string(GetSysVarName(sysVar)), value);

        internal static double GetSysVarMaximum(GcDiSysVar* sysVar) => double.MaxValue;

        internal static double GetSysVarMinimum(GcDiSysVar* sysVar) => double.MinValue;

        internal static bool IsSysVarEnabled(GcDiSysVar* sysVar) => true;

        // Property expressions of the quick-properties view: the stand-in has none.
        internal static GcString* GetExpressionText(GcDiExpression* expression) => null;
        internal static char* GetWideChars(GcString* text) => text == null ? (char*)EmptyText.ToPointer() : (char*)text;
        internal static GcRxValueType* GetExpressionValueType(GcDiExpression* expression) => null;
        internal static GcRxValue* GetExpressionValue(GcDiExpression* expression) => null;
        internal static GcRxValueType* GetDoubleValueType() => (GcRxValueType*)DoubleType.ToPointer();
        internal static GcRxValueType* GetIntValueType() => (GcRxValueType*)IntType.ToPointer();
        internal static double* CastToDouble(GcRxValue* value) => (double*)value;
        internal static int* CastToInt(GcRxValue* value) => (int*)value;

        static readonly IntPtr EmptyText = Marshal.StringToHGlobalUni("");
        static readonly IntPtr DoubleType = Marshal.AllocHGlobal(8);
        static readonly IntPtr IntType = Marshal.AllocHGlobal(8);
    }
}

internal partial class Module1
{
    /// <summary>
    /// Follows the host's changes of the variable: the reactor is a handle on the handler that
    /// tells the managed variable.
    /// </summary>
    internal static unsafe Solvania.Renvevel.Windows.Data.GcMgSysVarReactor* AddSysVarReactor(GcDiSysVar* sysVar, SystemVariable variable)
    {
        string name = new string(DataBindingNativeMethods.GetSysVarName(sysVar));
        Solvania.Renvevel.ApplicationServices.SystemVariableChangedEventHandler handler = (sender, e) =>
        {
            if (string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase))
                variable.OnValueChanged(null);
        };
        CoreApplication.SystemVariableChanged += handler;
        return (Solvania.Renvevel.Windows.Data.GcMgSysVarReactor*)GCHandle.ToIntPtr(GCHandle.Alloc(handler)).ToPointer();
    }

    internal static unsafe void RemoveSysVarReactor(Solvania.Renvevel.Windows.Data.GcMgSysVarReactor* reactor)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(reactor));
        CoreApplication.SystemVariableChanged -= (Solvania.Renvevel.ApplicationServices.SystemVariableChangedEventHandler)handle.Target;
        handle.Free();
    }
}
