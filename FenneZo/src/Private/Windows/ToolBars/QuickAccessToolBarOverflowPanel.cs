/*
 * Lays out overflowed toolbar items in one horizontal row, left to right, with no wrapping.
 * Measure gives each child unlimited width and the available height, then reports the summed
 * widths and the tallest child. Arrange places each child directly after the previous one at its
 * desired width.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Solvania.Windows;

namespace Solvania.Private.Windows.ToolBars
{
    internal class QuickAccessToolBarOverflowPanel : Panel
    {
        protected override Size MeasureOverride(Size availableSize)
        {
            Size extent = new Size();

            for (int i = 0; i < Children.Count; i++)
            {
                UIElement child = Children[i];

                if (child == null) { continue; }

                // Width is unbounded so each child reports its natural width.
                Size inifinity = new Size(Double.PositiveInfinity, availableSize.Height);
                child.Measure(inifinity);

                extent.Width += child.DesiredSize.Width;
                extent.Height = Math.Max(extent.Height, child.DesiredSize.Height);
            }

            return extent;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            Rect rect = new Rect(finalSize);
            double widthOffset = 0.0;

            for (int i = 0, count = Children.Count; i < count; i++)
            {
                UIElement child = Children[i];

                // Null children are skipped without moving X.
                if (child == null) { continue; }

                // widthOffset holds the previous child's width, so X advances by it before this
                // child is placed. Example: widths 20, 30, 10 give X of 0, 20 and 50.
                rect.X += widthOffset;

                widthOffset = child.DesiredSize.Width;
                rect.Width = widthOffset;
                // Each child is at least as tall as the panel, or taller if it asked for more.
                rect.Height = Math.Max(finalSize.Height, child.DesiredSize.Height);

                child.Arrange(rect);
            }

            return finalSize;
        }

        private QuickAccessToolBar QAT
        {
            // Null unless the panel sits in a QuickAccessToolBar template.
            get { return TemplatedParent as QuickAccessToolBar; }
        }
    }
}
