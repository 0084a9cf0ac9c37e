using System;
using Solvania.Renvevel.ApplicationServices;
using NativeMethods = Solvania.Renvevel.Windows.Data.DataBindingNativeMethods;

namespace Solvania.Renvevel.Windows.Data
{
   public sealed partial class SystemVariable
   {
      /// <summary>
      /// Binds the system variable of the given name and follows the host's changes to it.
      /// </summary>
      internal unsafe SystemVariable(string name)
      {
         this.m_pImp = NativeMethods.CreateSysVar(name);
         this.m_pReactor = Module1.AddSysVarReactor(this.m_pImp, this);
      }

      /// <summary>
      /// The variable's current value in the host; setting it changes the host's variable.
      /// </summary>
      public unsafe object Value
      {
         get
         {
            object value = NativeMethods.GetSysVarValue(this.m_pImp);
            GC.KeepAlive(this);
            return value;
         }
         set
         {
            NativeMethods.SetSysVarValue(this.m_pImp, value);
            GC.KeepAlive(this);
         }
      }

      private unsafe void ReleaseImp()
      {
         if (this.m_pReactor != null)
         {
            Module1.RemoveSysVarReactor(this.m_pReactor);
            this.m_pReactor = null;
         }
         if (this.m_pImp != null)
         {
            NativeMethods.ReleaseSysVar(this.m_pImp);
            this.m_pImp = null;
         }
      }
   }
}
