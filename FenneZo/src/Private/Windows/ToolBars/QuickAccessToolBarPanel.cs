/*
 * The main row of the quick access toolbar. On each measure it has the toolbar's generator make a
 * container for every item, keeps in the row, left to right, the containers that fit the
 * available width, and hands the rest to the toolbar's overflow panel. Containers are flagged
 * with IsOverflowItem, and the toolbar's HasOverflowItems follows.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Solvania.Private.Windows.ToolBars
{
    /// <summary>
    /// Works only inside a quick access toolbar's template, where the toolbar is its templated
    /// parent; without one it just measures the children it already holds. A measure pass
    /// regenerates every container, detaches all of them from this panel and the overflow panel,
    /// and then hands each one to exactly one of the two. Arrange only places what the last measure
    /// kept in the row.
    /// </summary>
    internal class QuickAccessToolBarPanel : Panel
    {
        private QuickAccessToolBar QAT
        {
            get { return TemplatedParent as QuickAccessToolBar; }
        }

        /// <summary>
        /// Walks the generator forward from index 0 and returns the containers in item order, at
        /// most one per item.
        /// </summary>
        private List<UIElement> GenerateContainers(QuickAccessToolBar qat)
        {
            List<UIElement> containers = new List<UIElement>();
            IItemContainerGenerator generator = qat.ItemContainerGenerator;
            GeneratorPosition start = generator.GeneratorPositionFromIndex(0);
            // Passing true lets the walk start on an item that is already realized, so containers
            // kept from the previous measure are returned again.
            using (generator.StartAt(start, GeneratorDirection.Forward, true))
            {
                for (int i = 0; i < qat.Items.Count; i++)
                {
                    bool isNewlyRealized;
                    UIElement container = generator.GenerateNext(out isNewlyRealized) as UIElement;
                    if (container == null)
                    {
                        // A null or non-UIElement result ends the list, and every later item gets
                        // no container this pass.
                        break;
                    }
                    if (isNewlyRealized)
                    {
                        // Reused containers were prepared when they were first made; preparing
                        // them again is left out.
                        generator.PrepareItemContainer(container);
                    }
                    containers.Add(container);
                }
            }
            return containers;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            QuickAccessToolBar qat = QAT;
            if (qat == null)
            {
                return MeasureRow(availableSize);
            }
            QuickAccessToolBarOverflowPanel overflowPanel = qat.OverflowPanel;
            List<UIElement> containers = GenerateContainers(qat);

            // An element can have only one visual parent, so both panels must release every
            // container before it is added to either.
            Children.Clear();
            overflowPanel?.Children.Clear();

            double width = 0.0;
            double height = 0.0;
            bool overflowing = false;
            foreach (UIElement container in containers)
            {
                // Infinite width gives each container its natural width, which is then compared
                // with the width still free.
                container.Measure(new Size(double.PositiveInfinity, availableSize.Height));
                Size desired = container.DesiredSize;
                // Once one container overflows, every later one overflows too; with width 100 and
                // widths 40, 50, 30, 10, the row keeps 40 and 50, while 30 and 10 overflow even
                // though 10 would fit.
                if (!overflowing && width + desired.Width <= availableSize.Width)
                {
                    QuickAccessToolBar.SetIsOverflowItem(container, false);
                    Children.Add(container);
                    width += desired.Width;
                    height = System.Math.Max(height, desired.Height);
                }
                else
                {
                    overflowing = true;
                    QuickAccessToolBar.SetIsOverflowItem(container, true);
                    overflowPanel?.Children.Add(container);
                }
            }
            qat.HasOverflowItems = overflowing;
            // The size covers only the containers kept in the row.
            return new Size(width, height);
        }

        private Size MeasureRow(Size availableSize)
        {
            double width = 0.0;
            double height = 0.0;
            foreach (UIElement child in Children)
            {
                child.Measure(new Size(double.PositiveInfinity, availableSize.Height));
                width += child.DesiredSize.Width;
                height = System.Math.Max(height, child.DesiredSize.Height);
            }
            return new Size(width, height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            double x = 0.0;
            foreach (UIElement child in Children)
            {
                // Children sit side by side at their measured widths and take the full final
                // height.
                child.Arrange(new Rect(x, 0.0, child.DesiredSize.Width, finalSize.Height));
                x += child.DesiredSize.Width;
            }
            return finalSize;
        }
    }
}
