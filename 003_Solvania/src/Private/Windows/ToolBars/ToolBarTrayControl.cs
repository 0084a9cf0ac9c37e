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
			throw new Exception("NotImplementedYet");
		}

		static ToolBarTrayControl()
		{
			SourceProperty = null;
			DiagonalBrushProperty = DependencyProperty.Register("DiagonalBrush", typeof(ImageBrush), typeof(ToolBarTrayControl), null);
			throw new Exception("NotImplementedYet");
		}

		/// <summary>
		/// ToolBarTray数据源
		/// </summary>
		public ToolBarTraySource Source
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

		public void UpdateDiagonalBrush(int x, int y)
		{
			throw new Exception("NotImplementedYet");
		}

		public override void OnApplyTemplate()
		{
			throw new Exception("NotImplementedYet");
		}

		public void OnTraySourceChanged(object sender, DependencyPropertyChangedEventArgs args)
		{
			throw new Exception("NotImplementedYet");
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
