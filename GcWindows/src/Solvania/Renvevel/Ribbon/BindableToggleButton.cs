/*
 * A ribbon toggle button whose only addition is an OnCopyFromEvent raised during CopyFrom. After
 * the base copy, if the source is also a BindableToggleButton, the source raises the event with
 * itself as Source and the new copy as Target; no state of its own is copied.
 */
using System;
using Solvania.Windows;
using System.Windows;
using System.Collections.ObjectModel;
using System.ComponentModel;


namespace Solvania.Renvevel.Ribbon
{
	internal class BindableToggleButton : RibbonToggleButton, INotifyObjectCloned
	{
		public event EventHandler<ObjectClonedEventArgs> OnCopyFromEvent;

		private void OnBindableToggleBtnCopy(object obj)
		{
			OnCopyFromEvent?.Invoke(this, new ObjectClonedEventArgs(this, obj));
		}

		public override void CopyFrom(RibbonItem source)
		{
			base.CopyFrom(source);
			BindableToggleButton gsbtn = source as BindableToggleButton;
			if ( gsbtn == null )
			{
				return;
			}
			gsbtn.OnBindableToggleBtnCopy(this);
		}

		[DefaultValue((string)null), HcUseOnly]
		internal override ObservableCollection<PropertyIndirectBinding> PropertyIndirectBindings
		{
			get
			{
				return base.PropertyIndirectBindings;
			}
		}
	}
}
