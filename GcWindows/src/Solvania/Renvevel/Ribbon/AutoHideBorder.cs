/*
 * Border that hides its child completely once the child's natural width no longer fits, both in
 * measure and in arrange.
 */
using System.Windows;
using System.Windows.Controls;

namespace Solvania.Renvevel.Ribbon
{
	internal class AutoHideBorder : Border
	{
		protected override Size MeasureOverride(Size constraint)
		{
			// Unbounded width gives the natural width, so a 120-wide child in a 100-wide slot
			// reports width 0 and keeps its height.
			this.Child.Measure(new Size(double.PositiveInfinity, constraint.Height));
			if (this.Child.DesiredSize.Width <= constraint.Width)
			{
				return this.Child.DesiredSize;
			}
			Size result = this.Child.DesiredSize;
			result.Width = 0.0;
			return result;
		}

		protected override Size ArrangeOverride(Size finalSize)
		{
			if (base.DesiredSize.Width - this.Margin.Left - this.Margin.Right <= 0.0)
			{
				this.Child.Arrange(new Rect(0.0, 0.0, 0.0, 0.0));
				return new Size(0.0, 0.0);
			}
			return base.ArrangeOverride(finalSize);
		}
	}
}
