/*
 * Base ribbon text box for array settings that tracks whether Escape was pressed and exposes the
 * text to show. DisplayText returns the implementation's TextValue unless a subclass overrides it.
 * The focus hook only clears the Escape flag and leaves it to subclasses to decide what a lost
 * focus means.
 */
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using Solvania.Windows;

namespace Solvania.Renvevel.Ribbon
{
	internal class ArrayTextBox : RibbonTextBox
	{
		private bool _isEscapeKeyHit;

		public bool EscapeKeyHit 
		{
			get
			{
				return this._isEscapeKeyHit;
			}
			set
			{
				if (this._isEscapeKeyHit == value)
				{
					return;
				}
				this._isEscapeKeyHit = value;
			}
		}

		/// <summary>
		/// The display text
		/// </summary>
		public virtual string DisplayText
		{
			get
			{
				return base.Impl.TextValue;
			}
		}

		static ArrayTextBox()
		{
		}

		/// <summary>
		/// the method is used when keyboard fouces changed.
		/// </summary>
		/// <param name="control"></param>
		/// <param name="isFocused"></param>
		protected virtual void OnKeyboardFocusChanged(System.Windows.Controls.TextBox control, bool isFocused)
		{
			// Any focus change, whether focus is gained or lost, discards a pending Escape.
			this.EscapeKeyHit = false;
		}

		/// <summary>
		/// Only restates the base collection so that the DefaultValue and HcUseOnly attributes can
		/// be attached; the returned value is the base one.
		/// </summary>
		[DefaultValue((string)null), HcUseOnly]
		internal override ObservableCollection<PropertyIndirectBinding> PropertyIndirectBindings
		{
			get
			{
				return base.PropertyIndirectBindings;
			}
		}
		/// <summary>
		/// 用来绑定控件text属性
		/// </summary>
		public string ControlText { get; set; }
	}
}
