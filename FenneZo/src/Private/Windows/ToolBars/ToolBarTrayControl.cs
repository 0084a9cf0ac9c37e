/*
 * Holds a ToolBarTraySource in the Source dependency property and an ImageBrush in DiagonalBrush.
 * The static constructor registers both properties and sets the default style key to this type, so
 * the theme style keyed by ToolBarTrayControl is applied. A change of Source only invalidates
 * measure; the template's layout then reads the new source.
 */
using Solvania.Windows;
using Solvania.Windows.ToolBars;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace Solvania.Private.Windows.ToolBars
{
	/// <summary>
	/// ToolBarTray控件。ToolBar编辑的容器。完全不要用
	/// </summary>
	[ContentProperty("Source")]
	[PrivateUseOnly]
	public class ToolBarTrayControl : Control
	{
		/// <summary>
		/// ToolBarTray数据源
		/// </summary>
		public static readonly DependencyProperty SourceProperty;

		/// <summary>
		/// DiagonalBrushProperty
		/// </summary>
		public static readonly DependencyProperty DiagonalBrushProperty;

		/// <summary>
		/// Constructor
		/// </summary>
		public ToolBarTrayControl()
		{
		}

		static ToolBarTrayControl()
		{
			// The tray's toolbars come from its source; its template shows a toolbar for each.
			SourceProperty = DependencyProperty.Register("Source", typeof(ToolBarTraySource), typeof(ToolBarTrayControl),
				new FrameworkPropertyMetadata(null, (d, e) => ((ToolBarTrayControl)d).OnTraySourceChanged(d, e)));
			// Registered without metadata, so the property takes ImageBrush's type default, null,
			// and has no change callback.
			DiagonalBrushProperty = DependencyProperty.Register("DiagonalBrush", typeof(ImageBrush), typeof(ToolBarTrayControl), null);
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolBarTrayControl), new FrameworkPropertyMetadata(typeof(ToolBarTrayControl)));
		}

		/// <summary>
		/// ToolBarTray数据源
		/// </summary>
		public ToolBarTraySource Source
		{
			get
			{
				return (ToolBarTraySource)GetValue(SourceProperty);
			}
			set
			{
				SetValue(SourceProperty, value);
			}
		}

		public void UpdateDiagonalBrush(int x, int y)
		{
			throw new Exception("NotImplementedYet");
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
		}

		public void OnTraySourceChanged(object sender, DependencyPropertyChangedEventArgs args)
		{
			// Triggers a new layout pass only; no reference to the old or new source is kept and
			// nothing on it is subscribed to.
			InvalidateMeasure();
		}

		[InternalUseOnly]
		public Size GetToolBarControlSize(int index)
		{
			throw new Exception("NotImplementedYet");
		}

		[PrivateUseOnly]
		public Size GetToolBarControlSize(Size availableSize, int index)
		{
			throw new Exception("NotImplementedYet");
		}
	}
}
