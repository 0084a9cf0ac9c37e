/*
 * Wraps native expression and boxed-value objects for data binding in the user interface.
 * Expression copies the text and numeric value of a native GcDiExpression once, at construction,
 * and from then on lives only in managed fields. Setting Text or Value raises PropertyChanged with
 * that property's name so bound controls refresh. Value hands its native GcRxBoxedValue pointer to
 * DynamicObjectBase and sends both disposal paths through its own hook before the base cleanup.
 */
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.GraphicsInterface;
using Solvania.Renvevel.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using NativeMethods = Solvania.Renvevel.Windows.Data.DataBindingNativeMethods;


namespace Solvania.Renvevel.Windows.Data
{
   class Value : DynamicObjectBase
   {
      /// <summary>
      /// The boxed-value pointer is handed to DynamicObjectBase as a GcRxObject*, and this class
      /// keeps no copy of it.
      /// </summary>
      public unsafe Value(GcRxBoxedValue* value) 
         : base((GcRxObject*)value)
      {
      }

      public override bool Equals(Object obj)
      {
         throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
      internal unsafe bool GetRxValue(GcRxValue* rxvalue)
      {
         throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
      protected override unsafe GcRxMemberIterator* GetPropertyIterator()
      {
         throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }

      /// <summary>
      /// disposing is true on an explicit Dispose call and false on finalization. In both branches
      /// the hook runs inside try, so base.Dispose still runs with the same flag if the hook
      /// throws, and the base cleanup always comes last.
      /// </summary>
      protected unsafe override void Dispose(bool disposing)
      {
         if(disposing)
         {
            try
            {
               this.OnDestroy();
            }
            finally
            {
               base.Dispose(true);
            }
         }
         else
         {
            try
            {
               this.OnFinalize();
            }
            finally
            {
               base.Dispose(false);
            }
         }
      }

      private void OnFinalize()
      {
         throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }

      private void OnDestroy()
      {
         throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
      }
   }

   public class Expression : INotifyPropertyChanged
   {
      private string mText;
      private object mValue;
      private PropertyChangedEventHandler mPropertyChangedEventHandler;

      /// <summary>
      /// Text is built from the native wide-char string. Value is read only when the expression's
      /// value type is the double or int type descriptor, which is matched by pointer identity. Any
      /// other value type leaves mValue null while Text is still set.
      /// </summary>
      internal unsafe Expression(GcDiExpression* pExpression)
      {
         mText = new string(NativeMethods.GetWideChars(NativeMethods.GetExpressionText(pExpression)));
         GcRxValueType* valueType = NativeMethods.GetExpressionValueType(pExpression);
         if (valueType == NativeMethods.GetDoubleValueType())
            mValue = *NativeMethods.CastToDouble(NativeMethods.GetExpressionValue(pExpression));
         else if (valueType == NativeMethods.GetIntValueType())
            mValue = *NativeMethods.CastToInt(NativeMethods.GetExpressionValue(pExpression));
      }

      public Expression(object value, string text)
      {
         mText = text;
         mValue = value;
      }

      public object Value
      {
         get { return mValue; }
         set
         {
            if (!Object.Equals(mValue, value))
            {
               mValue = value;
               raise_PropertyChanged(this, new PropertyChangedEventArgs("Value"));
            }
         }
      }

      public string Text
      {
         get { return mText; }
         set
         {
            // String inequality compares contents, so assigning text equal to the current text
            // raises no event.
            if (mText != value)
            {
               mText = value;
               raise_PropertyChanged(this, new PropertyChangedEventArgs("Text"));
            }
         }
      }

      public virtual event PropertyChangedEventHandler PropertyChanged
      {
         // Synchronized locks this instance during add and remove, so two threads subscribing at
         // once cannot lose a handler in the read-combine-write of the delegate field.
         [MethodImpl(MethodImplOptions.Synchronized)]
         add { this.mPropertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(this.mPropertyChangedEventHandler, value); GC.KeepAlive(this); }
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove { this.mPropertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(this.mPropertyChangedEventHandler, value); GC.KeepAlive(this); }
      }

      protected virtual void raise_PropertyChanged(System.Object value0, System.ComponentModel.PropertyChangedEventArgs value1)
      {
         PropertyChangedEventHandler handler = mPropertyChangedEventHandler;
         if (handler != null)
            handler(value0, value1);
         GC.KeepAlive(this);
      }

      internal void OnPropertyChanged(string info)
      {
         raise_PropertyChanged(this, new PropertyChangedEventArgs(info));
      }
   }
}
