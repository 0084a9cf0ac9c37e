using Solvania.Internal.Windows;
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
				return (bool)GetValue(IsOverflowOpenProperty);
			}
			set
			{
				SetValue(IsOverflowOpenProperty, value);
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
		public bool HasOverflowItems => (bool)GetValue(HasOverflowItemsProperty);

		#endregion HasOverflowItems

		/// <summary>
		/// Tool Bar 数据源dependency property
		/// </summary>
		public ToolBarSource Source
		{
			get
			{
				return (ToolBarSource)GetValue(SourceProperty);
			}
			set
			{
				SetValue(SourceProperty, value);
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
		}

		static ToolBarControl()
		{
			// The toolbar shows its source's items; the customize button is what its template
			// shows beside them. A toolbar of this library runs its items' commands.
			SourceProperty = DependencyProperty.Register("Source", typeof(ToolBarSource), typeof(ToolBarControl),
				new FrameworkPropertyMetadata(null, (d, e) => ((ToolBarControl)d).OnSourceChanged(e)));
			CustomizeButtonProperty = DependencyProperty.Register("CustomizeButton", typeof(object), typeof(ToolBarControl));
			HasOverflowItemsProperty = DependencyProperty.Register("HasOverflowItems", typeof(bool), typeof(ToolBarControl), new FrameworkPropertyMetadata(false));
			IsOverflowOpenProperty = DependencyProperty.Register("IsOverflowOpen", typeof(bool), typeof(ToolBarControl), new FrameworkPropertyMetadata(false));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolBarControl), new FrameworkPropertyMetadata(typeof(ToolBarControl)));
			InternalCommandRegisterManager.RegisterGenericCommandTarget(typeof(ToolBarControl));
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
			// The items come from the new source.
			ItemsSource = (args.NewValue as ToolBarSource)?.Items;
		}

		void ICommandTarget.OnPreviewExecute(object param)
		{
			ComponentManager.OnPreviewExecute(param);
		}

		public ICommand CommandHandlerInternal => ComponentManager.CommandHandler;

	}

}
