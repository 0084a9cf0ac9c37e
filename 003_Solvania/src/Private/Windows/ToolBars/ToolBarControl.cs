using Solvania.Windows;
using Solvania.Windows.ToolBars;
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

namespace Solvania.Private.Windows.ToolBars
{
	/// <summary>
	/// 工具栏控件
	/// </summary>
	[ContentProperty("Items")]
	[PrivateUseOnly]
	public class ToolBarControl : ItemsControl, ICommandTarget
	{
		/// <summary>
		/// Tool Bar 数据源dependency property
		/// </summary>
		public static readonly DependencyProperty SourceProperty;

		/// <summary>
		/// 是否使用componentmanager的theme，component manager的精美越好
		/// </summary>
		[PrivateUseOnly]
		public virtual bool UseComponentManagerTheme => false;

		public static readonly DependencyProperty CustomizeButtonProperty;

		#region IsOverflowOpen
		/// <summary>
		/// Whether the overflow is open
		/// </summary>
		public bool IsOverflowOpen
		{
			get
			{
				throw new Exception("NotImplementedYet");
			}
			set
			{
				throw new Exception("NotImplementedYet");
			}
		}
		#endregion
		#region HasOverflowItems

		/// <summary>
		/// Readonly property for HasOverflowItems property.
		/// </summary>
		public static readonly DependencyProperty HasOverflowItemsProperty;

		/// <summary>
		/// Read-only property for HasOverflowItems property.
		/// </summary>
		public bool HasOverflowItems => throw new Exception("NotImplementedYet");

		#endregion HasOverflowItems

		/// <summary>
		/// Tool Bar 数据源dependency property
		/// </summary>
		public ToolBarSource Source
		{
			get
			{
				throw new Exception("NotImplementedYet");
			}
			set
			{
				throw new Exception("NotImplementedYet");
			}
		}

		/// <summary>
		/// Dependency property for IsOverflowOpenProperty
		/// </summary>
		public static readonly DependencyProperty IsOverflowOpenProperty;

		/// <summary>
		/// Constructor
		/// </summary>
		public ToolBarControl()
		{
			throw new Exception("NotImplementedYet");
		}

		static ToolBarControl()
		{
			SourceProperty = null;
			CustomizeButtonProperty = null;
			HasOverflowItemsProperty = null;
			IsOverflowOpenProperty = null;
			throw new Exception("NotImplementedYet");
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
		}

		/// <summary>
		/// Automation peer
		/// </summary>
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			return new RibbonControlAutomationPeer(this);
		}

		protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
		{
			base.OnMouseRightButtonUp(e);
		}

		protected virtual void OnSourceChanged(DependencyPropertyChangedEventArgs args)
		{
			throw new Exception("NotImplementedYet");
		}

		void ICommandTarget.OnPreviewExecute(object param)
		{
			ComponentManager.OnPreviewExecute(param);
		}

		public ICommand CommandHandlerInternal => ComponentManager.CommandHandler;

	}

}
