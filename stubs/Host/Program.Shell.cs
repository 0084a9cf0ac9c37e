// Stand-in for the CAD's native main frame as the shell (GcWindows' Solvania.Renvevel parts) sees
// it: after loading, the host's commands go into the native command table the command line completes
// from, the frame's window becomes the application's main window (it has no native handle here), then
// the host plays the callbacks the frame makes into the shell through Module1
// (the ribbon palette set, the quick access toolbar, the main panel buttons, the status bar, the
// command line, docking and print preview), creates the status bar the frame hosts, then runs the
// shell's commands TestDalvivoColorSet and ai_* by name. Each callback prints what it returned, or
// the error where it stops (most of the shell needs WPF, which this machine lacks). The native
// objects are null pointers and window handles zero; strings are passed as native strings.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Host
{
    public static partial class Program
    {
        static void PlayShellCallbacks(Dictionary<string, MethodInfo> commands)
        {
            Assembly shell = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "GcWindows");
            if (shell == null)
                return;
            Type module1 = shell.GetType("Module1");
            Console.WriteLine("shell: playing the main frame's callbacks" + (module1 == null ? " (Module1 is not built)" : ""));
            if (module1 != null)
                foreach (string name in commands.Keys)
                    Invoke(module1, "RegisterCommand", name);
            Solvania.Renvevel.ApplicationServices.Core.Application.MainWindow = new MainFrameWindow { Visible = true };
            Run("main customization file", () => Console.WriteLine("main customization file: \"" + Solvania.Renvevel.Windows.Data.RibbonInterface.Instance.GetMainMenuGroupPathConfig() + "\""));

            Callback(module1, "CreateRibbonPaletteSet");
            Callback(module1, "IsRealShowRibbon");
            Callback(module1, "IsRibbonControlFocused");
            Callback(module1, "MainFrameWindowMove");
            Callback(module1, "SyncRibbonData", "0,Drafting,Drawing");
            Callback(module1, "SyncRibbonData", "1,Drawing");
            Callback(module1, "ResetQuickAccessToolbarWidth", 320.0);
            Callback(module1, "IsQuickAccessToolbarBottom");
            IntPtr icon = System.Drawing.SystemIcons.Application.Handle;
            Callback(module1, "SetApplicationButtonIcon", icon);
            Callback(module1, "AddMainPanelButton", "Line", "_LINE", "Draws lines", icon, icon);
            Callback(module1, "RemoveMainPanelButton");

            Run("StatusBarService.CreateStatusBar", () => Invoke(shell.GetType("Solvania.Renvevel.Internal.Windows.StatusBarService", true), "CreateStatusBar", IntPtr.Zero));
            Callback(module1, "SetStatusBarIconMode", true);
            Callback(module1, "SetStatusBarUsable", true);
            Callback(module1, "BeginStatusBarProgress", "Loading", 0, 100);
            Callback(module1, "UpdateStatusBarProgress", 50);
            Callback(module1, "SetStatusBarMessage", "Ready");
            Callback(module1, "GetStatusBarContentWidth");
            Callback(module1, "HitTestStatusBarItem");
            Callback(module1, "UpdateStatusBarControlPosition");
            Callback(module1, "RemoveAdditionalStatusBarItem", "AddedPane");
            Callback(module1, "RemoveAllAdditionalStatusBarItems");

            Callback(module1, "ShowCommandLine", true);
            Callback(module1, "IsCommandLineShown");
            Callback(module1, "FocusCommandLine");
            Callback(module1, "IsFocusWithinCommandLine");
            Callback(module1, "GetCommandLineContainerWindow");
            Callback(module1, "CommandLineHasImeInput");
            Callback(module1, "IsCommandLineDocked");
            Callback(module1, "EnableCommandLine", true);
            Callback(module1, "ActivateSuggestList");
            Callback(module1, "SetCommandLineVisibleFloating", true);

            Callback(module1, "MainFrameDockLayoutChanged");
            Callback(module1, "OnFloatingWindowMove");
            Callback(module1, "OnFloatingWindowDocked");
            Callback(module1, "OnMainWindowToFloat");
            Callback(module1, "OnFloatingWindowDestroy");
            Callback(module1, "EnablePrintPreview", true, true, true, true);
            Callback(module1, "EnablePrintPreview", false, false, false, false);

            foreach (string name in commands.Keys.Where(n => n == "TestDalvivoColorSet" || n.StartsWith("ai_", StringComparison.Ordinal)).OrderBy(n => n))
                Run(name, () => commands[name].Invoke(commands[name].IsStatic ? null : Activator.CreateInstance(commands[name].DeclaringType, true), null));
        }

        /// <summary>
        /// Calls the Module1 callback with the given values in order; its native pointers that no
        /// value fills are null, and string values become native strings.
        /// </summary>
        static void Callback(Type module1, string name, params object[] values)
        {
            Run("callback " + name, () =>
            {
                MethodInfo method = module1?.GetMethod(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (method == null)
                    throw new MissingMethodException("Module1", name);
                var strings = new List<IntPtr>();
                try
                {
                    ParameterInfo[] parameters = method.GetParameters();
                    var args = new object[parameters.Length];
                    int next = 0;
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        Type type = parameters[i].ParameterType;
                        bool fillsValue = next < values.Length && (!type.IsPointer || i > 0 && (values[next] is string || values[next] is IntPtr));
                        if (type.IsPointer && !fillsValue)
                            continue;
                        object value = values[next++];
                        if (value is string text)
                        {
                            IntPtr native = type == typeof(sbyte*) ? Marshal.StringToHGlobalAnsi(text) : Marshal.StringToHGlobalUni(text);
                            strings.Add(native);
                            value = native;
                        }
                        args[i] = value;
                    }
                    object result = method.Invoke(null, args);
                    if (method.ReturnType != typeof(void))
                        Console.WriteLine("callback " + name + " returned " + Describe(result));
                }
                finally
                {
                    strings.ForEach(Marshal.FreeHGlobal);
                }
            });
        }

        static object Invoke(Type type, string name, params object[] args)
        {
            return type.GetMethod(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, args);
        }

        /// <summary>The main frame's window as the core API shows it.</summary>
        sealed class MainFrameWindow : Solvania.Renvevel.Windows.Window
        {
        }

        static string Describe(object result)
        {
            if (result is Pointer)
                return "a native pointer";
            return result?.ToString() ?? "null";
        }
    }
}
