/*
 * Records what a command was executed with. Each Execute stores its integer parameter as Result,
 * which starts at 0 and keeps only the latest id. When IsMultiCheck is true, Execute also appends
 * the id to CheckedItemIds, which starts empty and is never cleared here. IsMultiCheck must
 * therefore be set before executing, and Result or the list read afterwards. CanExecute always
 * allows execution.
 */
using Solvania.Renvevel.Runtime;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.Geometry;


internal class ResultCommand : ICommand
{
   private EventHandler m_bCanExecuteChanged;

   private int mId;
   private bool mIsMultiCheck;
   private List<uint> mCheckedItemIds;
   public ResultCommand()
   {
      mId = 0;
      mCheckedItemIds = new List<uint>();
   }

   public virtual event EventHandler CanExecuteChanged
   {
      [MethodImpl(MethodImplOptions.Synchronized)] 
      add { this.m_bCanExecuteChanged = (EventHandler)Delegate.Combine(this.m_bCanExecuteChanged, value); GC.KeepAlive(this); } [MethodImpl(MethodImplOptions.Synchronized)]
      remove { this.m_bCanExecuteChanged = (EventHandler)Delegate.Remove(this.m_bCanExecuteChanged, value); GC.KeepAlive(this); }
   }

   protected virtual void raise_CanExecuteChanged(System.Object value0, System.EventArgs value1)
   {
      if (m_bCanExecuteChanged != null)
         m_bCanExecuteChanged(value0, value1);
      GC.KeepAlive(this);
   }

   public virtual bool CanExecute(Object parameter)
   {
      return true;
   }

   public virtual void Execute(object parameter)
   {
      // Unboxing needs a boxed int. A null parameter throws NullReferenceException, and any other
      // boxed type, such as a long, throws InvalidCastException.
      int value = (int)parameter;
      int id = (int)value;
      mId = value;

      // The cast to uint keeps the bits, so -1 is stored as 4294967295. Repeated ids are appended
      // again, not merged.
      if(mIsMultiCheck)
         mCheckedItemIds.Add((uint)id);
      GC.KeepAlive(this);
   }

   public int Result
   {
      get { return mId; }
   }

   public bool IsMultiCheck
   {
      get { return mIsMultiCheck; }
      set
      {
         if (mIsMultiCheck != value)
            mIsMultiCheck = value;
      }
   }
   public List<uint> CheckedItemIds { get { return mCheckedItemIds; } }
}
