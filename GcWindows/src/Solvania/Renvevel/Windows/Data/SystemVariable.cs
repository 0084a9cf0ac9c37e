/*
 * Exposes one native system variable to data binding. Name, Maximum, Minimum and IsEnabled query
 * the native GcDiSysVar through m_pImp on every read, while ValueType and TrueValues are computed
 * once and cached. OnActivated and OnValueChanged raise PropertyChanged for the affected names,
 * and OnValueChanged also notifies the application's SystemVariables object under this variable's
 * name. Dispose(true) hands native release to ReleaseImp.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.DatabaseServices;
using System;
using Solvania.Renvevel.Runtime;
using System.Windows;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.GraphicsInterface;
using Solvania.Renvevel.LayerManager;
using std;
using System.Windows.Controls;
using NativeMethods = Solvania.Renvevel.Windows.Data.DataBindingNativeMethods;

namespace Solvania.Renvevel.Windows.Data
{
   public sealed partial class SystemVariable : INotifyPropertyChanged, ITrueValueAble, IDisposable
   {
      public event PropertyChangedEventHandler PropertyChanged
      {
         add { this.mPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.mPropertyChanged, value); GC.KeepAlive(this); }
         remove { this.mPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.mPropertyChanged, value); GC.KeepAlive(this); }
      }

      protected void raise_PropertyChanged(System.Object value0, System.ComponentModel.PropertyChangedEventArgs value1)
      {
         if (mPropertyChanged != null)
            mPropertyChanged(value0, value1);
         GC.KeepAlive(this);
      }
      /// <summary>
      /// Raises only the IsEnabled name. Bound controls then re-read IsEnabled, which queries the
      /// native object, so the current state comes from there.
      /// </summary>
      internal void OnActivated(bool active)
      {
         this.raise_PropertyChanged(this, new PropertyChangedEventArgs("IsEnabled"));
      }
      /// <summary>
      /// MutedValue simply returns Value, so both names are raised to keep bindings on either in
      /// step. The SystemVariables object is then told of the change under this variable's native
      /// name.
      /// </summary>
      internal unsafe void OnValueChanged(object value)
      {
         this.raise_PropertyChanged(this, new PropertyChangedEventArgs("Value"));
         this.raise_PropertyChanged(this, new PropertyChangedEventArgs("MutedValue"));
         ((SystemVariables)Solvania.Renvevel.ApplicationServices.Application.UIBindings.SystemVariables).RaisePropertyChanged(new string((char*)NativeMethods.GetSysVarName(this.m_pImp)));
         GC.KeepAlive(this);
      }

      public unsafe string Name
      {
         get
         {
            string str1 = new string((char*)NativeMethods.GetSysVarName(this.m_pImp));
            // KeepAlive keeps this object reachable until the native name has been copied into a
            // managed string.
            GC.KeepAlive(this);
            return str1;
         }
      }
      public Type ValueType
      {
         get
         {
            // The type comes from the first read of Value and is never refreshed. Value must be
            // non-null at that point, or GetType throws NullReferenceException.
            if (this.m_type == null)
               this.m_type = this.Value.GetType();
            GC.KeepAlive(this);
            return this.m_type;
         }
      }
      public unsafe double Maximum
      {
         get
         {
            double num = NativeMethods.GetSysVarMaximum(this.m_pImp);
            GC.KeepAlive(this);
            return num;
         }
      }
      public unsafe double Minimum
      {
         get
         {
            double num = NativeMethods.GetSysVarMinimum(this.m_pImp);
            GC.KeepAlive(this);
            return num;
         }
      }
      public unsafe bool IsEnabled
      {
         get
         {
            bool flag = NativeMethods.IsSysVarEnabled(this.m_pImp);
            GC.KeepAlive(this);
            return flag;
         }
      }
      public Object MutedValue
      {
         get
         {
            return this.Value;
         }
      }
      public TrueValues TrueValues
      {
         get
         {
            // Created on first read with this variable as its owner, then reused.
            if (this.mTrueValues == null)
               this.mTrueValues = new TrueValues(this);
            return this.mTrueValues;
         }
      }

      /// <summary>
      /// Explicit implementation, so code holding an ITrueValueAble reads and writes through the
      /// same Value property as direct callers.
      /// </summary>
      object ITrueValueAble.Value
      {
         get
         {
            return this.Value;
         }
         set
         {
            this.Value = value;
         }
      }

      private System.ComponentModel.PropertyChangedEventHandler mPropertyChanged;
      private TrueValues mTrueValues;
      private unsafe GcMgSysVarReactor* m_pReactor;
      private unsafe GcDiSysVar* m_pImp;
      private string m_value;
      private System.Type m_type;

      /// <summary>
      /// Only the explicit-dispose path releases the native implementation; with disposing false
      /// nothing is done.
      /// </summary>
      protected void Dispose(bool disposing)
      {
         if (disposing)
            this.ReleaseImp();
      }
      public void Dispose()
      {
         this.Dispose(true);
         System.GC.SuppressFinalize(this);
         System.GC.KeepAlive(this);
      }
   }
}
