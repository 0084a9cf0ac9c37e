/*
 * Lays out ribbon item elements in rows and changes which item labels are shown so that a ribbon
 * panel can narrow or widen. Children are read in order: a row or panel break ends a row, and the
 * elements between a sub-panel start and its matching end are measured by a nested PanelView that
 * fills one slot in the row. MeasureItems rebuilds _rows, and ArrangeItems places those rows left
 * to right and top to bottom. The label collapse and uncollapse methods also work from the latest
 * _rows, so a measure must run before them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using Solvania.Windows;

namespace Solvania.Private.Windows
{
    internal class PanelView : Panel
    {
        /// <summary>
        /// Set only for nested views made by CreateSubPanelView; the top-level view leaves it null,
        /// and the parent's ArrangeItems reads its IsTopJustified.
        /// </summary>
        private RibbonRowPanel _rowPanel;
        /// <summary>
        /// Rows from the latest MeasureItems call; each row holds its items, their summed width and
        /// the tallest height.
        /// </summary>
        private Collection<PanelRow> _rows = new Collection<PanelRow>();

        public PanelView() { }

        protected PanelView(RibbonRowPanel rowPanel)
        {
            _rowPanel = rowPanel;
        }

        /// <summary>
        /// Set by MeasureItems to the widest row's width and the summed height of all rows.
        /// </summary>
        internal Size RequiredSize { get; set; }

        private static PanelView CreateSubPanelView(RibbonRowPanel rowPanel)
        {
            if (rowPanel == null)
            {
                return null;
            }
            return new PanelView(rowPanel);
        }

        /// <summary>
        /// Makes visible each hidden label of a large item that has the HideText resize style and
        /// ShowText, skipping break and sub-panel marker elements.
        /// </summary>
        private void UnCollapseElementText()
        {
            for (int i = 0; i < this.InternalChildren.Count; i++)
            {
                FrameworkElement element = this.InternalChildren[i] as FrameworkElement;
                bool breakflg = IsBreak(element);
                if (!breakflg)
                {
                    RibbonSubPanelStart subStart = element.DataContext as RibbonSubPanelStart;
                    RibbonSubPanelEnd subEnd = element.DataContext as RibbonSubPanelEnd;
                    if (subStart == null && subEnd == null)
                    {
                        var ricbbonElement = element.DataContext as RibbonItem;
                        if ((ricbbonElement.ResizeStyle & RibbonItemResizeStyles.HideText) == RibbonItemResizeStyles.HideText)
                        {
                            if (ricbbonElement.Size == RibbonItemSize.Large && ricbbonElement.ShowText)
                            {
                                RibbonItemControl ribbonItemControl = RibbonUtil.GetDescendantByType(element, typeof(RibbonItemControl)) as RibbonItemControl;
                                if (ribbonItemControl != null)
                                {
                                    if (ribbonItemControl.IsTextVisible == false)
                                    {
                                        ribbonItemControl.IsTextVisible = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks up the visual parents and returns true as soon as the element or an ancestor is a
        /// RibbonTabPopup.
        /// </summary>
        private bool IsInRibbonTabPopup(DependencyObject element)
        {
            while (element != null)
            {
                if (typeof(RibbonTabPopup).IsInstanceOfType(element)) return true;
                element = System.Windows.Media.VisualTreeHelper.GetParent(element);
            }
            return false;
        }

        /// <summary>
        /// True when the element's window has the popup style and the element is not inside a
        /// RibbonTabPopup; an element without an HwndSource counts as not in a popup.
        /// </summary>
        private bool IsInPopup(DependencyObject element)
        {
            var src = PresentationSource.FromVisual(element as System.Windows.Media.Visual);
            var hwndSrc = src as System.Windows.Interop.HwndSource;
            if (hwndSrc != null)
            {
                IntPtr hwnd = hwndSrc.Handle;
                if (Solvania.Internal.Windows.NativeMethods.HasPopupStyle(hwnd))
                {
                    if (IsInRibbonTabPopup(element)) return false;
                    return true;
                }
            }
            return false;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            // Hidden labels are restored first only when the size is unbounded in both directions
            // inside a non-tab popup, so the items are then measured with their text.
            if (double.IsPositiveInfinity(availableSize.Width) && double.IsPositiveInfinity(availableSize.Height))
            {
                if (IsInPopup(this))
                {
                    UnCollapseElementText();
                }
            }
            return MeasureItems(availableSize, this.InternalChildren, 0, this.InternalChildren.Count - 1);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // Items are placed from the rows built by the preceding measure, and the panel reports
            // the full final size.
            ArrangeItems(new Rect(finalSize));
            return finalSize;
        }

        private bool IsBreak(FrameworkElement element)
        {
            if (element == null)
            {
                return false;
            }

            return (element.DataContext is RibbonRowBreak || element.DataContext is RibbonPanelBreak);
        }

        /// <summary>
        /// Returns the index just before the SubPanelEnd that closes the sub-panel open at start,
        /// counting nested starts so that inner pairs are skipped; count is the last index
        /// searched. With Start,B,C,End at 1..4 and start 2, it returns 3. When no closing end is
        /// found, start itself is returned.
        /// </summary>
        private int FindRowPanelEndPosByStart(System.Windows.Controls.UIElementCollection children, int start, int count)
        {
            int pos = start;
            int startFlg = 1;
            for (int i = start; i <= count; i++)
            {
                FrameworkElement subitem = children[i] as FrameworkElement;
                if (subitem.DataContext is RibbonSubPanelStart)
                {
                    startFlg += 1;
                    continue;
                }
                else if (subitem.DataContext is RibbonSubPanelEnd)
                {
                    if (startFlg == 1)
                    {
                        pos = i - 1;
                        break;
                    }
                    else
                    {
                        startFlg -= 1;
                    }
                }
            }
            return pos;
        }

        /// <summary>
        /// Adds an item to a row: widths accumulate and the height becomes the tallest; widths that
        /// are not positive are not added.
        /// </summary>
        private void adjustPanelRowSize(PanelRow panelRow, double Width, double Height)
        {
            panelRow.Height = Math.Max(panelRow.Height, Height);
            if (Width > 0)
            {
                panelRow.Width += Width;
            }
        }

        /// <summary>
        /// Adds a finished row to the panel size: the width becomes the widest row, and positive
        /// heights stack.
        /// </summary>
        private void adjustRowSize(ref Size size, double Width, double Height)
        {
            size.Width = Math.Max(size.Width, Width);
            if (Height > 0)
            {
                size.Height += Height;
            }
        }

        /// <summary>
        /// Moves the cursor and the running size along one axis, horizontally by an item's width or
        /// vertically by a row's height.
        /// </summary>
        private void adjustPos(ref Rect rect, ref Size result, double value, bool isHorizontal)
        {
            if (isHorizontal)
            {
                rect.X += value;
                result.Width += value;
            }
            else
            {
                rect.Y += value;
                result.Height += value;
            }
        }

        /// <summary>
        /// Measures children[start..end] into _rows and RequiredSize. Example:
        /// A,Start,B,C,End,Break,D at 0..6 gives a first row of A plus a nested view over 2..3,
        /// closed by the break, and a second row of D, closed at the last index. The width is the
        /// wider row, and the height is the sum of both rows.
        /// </summary>
        protected virtual Size MeasureItems(System.Windows.Size availableSize, System.Windows.Controls.UIElementCollection children, int start, int end)
        {
            // Clearing here means that a nested view's call resets only that view's own rows.
            _rows.Clear();

            Size result = new Size();
            PanelRow newRowPanel = new PanelRow();

            for (int i = start; i <= end && i <= children.Count; i++)
            {
                // Keeps end within the collection so that children[i] and the end test stay in
                // range.
                end = Math.Min(end, children.Count - 1);
                FrameworkElement element = children[i] as FrameworkElement;
                bool breakflg = IsBreak(element);
                if (!breakflg)
                {
                    RibbonSubPanelStart subPanelStart = element.DataContext as RibbonSubPanelStart;
                    ItemElement item = null;
                    // A start marker opens a nested panel unless it is the last element in range.
                    if (subPanelStart != null && i < end)
                    {
                        int innerSubPanelStart = i + 1;
                        int innerSubPanelEnd = FindRowPanelEndPosByStart(children, innerSubPanelStart, end);
                        // The marker element is measured, but its size is not added to the row.
                        element.Measure(availableSize);
                        // An empty range, or a start without a RowPanel, adds nothing to the row.
                        if (innerSubPanelStart <= innerSubPanelEnd && subPanelStart.RowPanel != null)
                        {
                            // The nested view is not a child of this panel; it works on this
                            // panel's children collection and keeps its own rows for arranging.
                            PanelView subPanelView = CreateSubPanelView(subPanelStart.RowPanel);
                            subPanelView.MeasureItems(availableSize, children, innerSubPanelStart, innerSubPanelEnd);
                            adjustPanelRowSize(newRowPanel, subPanelView.RequiredSize.Width, subPanelView.RequiredSize.Height);

                            item = new ItemElement(subPanelView);
                        }
                        // Moves i to the index after the nested range, normally the end marker,
                        // which the loop increment then steps over without measuring it.
                        i = innerSubPanelEnd + 1;
                    }
                    else
                    {
                        element.Measure(availableSize);

                        adjustPanelRowSize(newRowPanel, element.DesiredSize.Width, element.DesiredSize.Height);

                        item = new ItemElement(element);
                    }
                    if (item != null)
                    {
                        newRowPanel.Items.Add(item);
                    }
                }
                // A break element is never measured or added. A break, or reaching the last index,
                // closes the current row and stacks it into the result.
                if (breakflg || i >= end)
                {
                    adjustRowSize(ref result, newRowPanel.Width, newRowPanel.Height);
                    _rows.Add(newRowPanel);
                    newRowPanel = new PanelRow();
                }
            }
            // Stored so that a parent view can read this nested view's size after measuring it.
            this.RequiredSize = result;
            return result;
        }

        /// <summary>
        /// Places each row's items left to right from the origin of rect, moving down by each row's
        /// height; negative row heights are treated as zero.
        /// </summary>
        private Size ArrangeItems(Rect rect)
        {
            Size result = new Size();
            Rect bounds = new Rect();
            bounds.Y = rect.Y;

            foreach (PanelRow row in _rows)
            {
                bounds.X = rect.X;
                bounds.Height = row.Height;
                if (bounds.Height < 0.0)
                {
                    bounds.Height = 0.0;
                }

                foreach (ItemElement item in row.Items)
                {
                    // Each item gets its required width and the full row height.
                    bounds.Width = item.RequiredSize.Width;

                    if (item.IsSubPanel)
                    {
                        Rect childBounds = bounds;
                        double height = item.RequiredSize.Height;

                        // A nested panel shorter than its row is centred vertically unless its row
                        // panel is top-justified; for example, a panel 44 high in a row 66 high
                        // moves down 11.
                        if (height < childBounds.Height && !(item.SubPanel._rowPanel.IsTopJustified))
                        {
                            childBounds.Y += (childBounds.Height - height) / 2;
                        }
                        item.SubPanel.ArrangeItems(childBounds);
                        adjustPos(ref bounds, ref result, item.RequiredSize.Width, true);
                    }
                    else
                    {
                        item.Element.Arrange(bounds);
                        adjustPos(ref bounds, ref result, item.RequiredSize.Width, true);
                    }
                }
                adjustPos(ref bounds, ref result, bounds.Height, false);
            }
            return result;
        }

        /// <summary>
        /// Returns the image of the first visible RibbonItem child that is not a sub-panel marker
        /// or a row break, preferring the large image over the small one. A list button that has a
        /// current entry returns that entry's images instead. Returns null when no child qualifies.
        /// </summary>
        internal System.Windows.Media.ImageSource GetFirstItemImageSource()
        {
            RibbonItem rpbItem;
            foreach (UIElement element in this.InternalChildren)
            {
                FrameworkElement fwkEle = element as FrameworkElement;
                if (fwkEle != null && (rpbItem = fwkEle.DataContext as RibbonItem) is RibbonItem && rpbItem.IsVisible)
                {
                    if (!(rpbItem is RibbonSubPanelStart) &&
                        !(rpbItem is RibbonSubPanelEnd) &&
                        !(rpbItem is RibbonRowBreak))
                    {
                        RibbonListButton ribItemListButton = rpbItem as RibbonListButton;
                        if (ribItemListButton != null)
                        {
                            if (ribItemListButton.Current != null)
                            {
                                if (ribItemListButton.Current.LargeImage != null)
                                {
                                    return ribItemListButton.Current.LargeImage;
                                }
                                return ribItemListButton.Current.Image;
                            }
                            if (ribItemListButton.LargeImage != null)
                            {
                                return ribItemListButton.LargeImage;
                            }
                            return ribItemListButton.Image;
                        }
                        if (rpbItem.LargeImage != null)
                        {
                            return rpbItem.LargeImage;
                        }
                        return rpbItem.Image;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Measuring with an unbounded size gives the width with no constraint, and as a side
        /// effect it rebuilds _rows and RequiredSize.
        /// </summary>
        internal double ComputePanelCollapseWidth()
        {
            Size result = MeasureItems(new Size(Double.PositiveInfinity, Double.PositiveInfinity), this.InternalChildren, 0, this.InternalChildren.Count - 1);
            return result.Width;
        }

        /// <summary>
        /// Sets text visibility on the first RibbonItemControl inside the item; the result is
        /// always false.
        /// </summary>
        private bool ShowHideRibbonTwoLineText(FrameworkElement item, bool bShowHideFlg)
        {
            if (item != null)
            {
                RibbonItemControl ribbonItemControl = RibbonUtil.GetDescendantByType(item, typeof(RibbonItemControl)) as RibbonItemControl;
                if (ribbonItemControl != null)
                {
                    ribbonItemControl.IsTextVisible = bShowHideFlg;
                }
            }
            return false;
        }

        /// <summary>
        /// Measures a copy of the label that carries its text, font, layout and style, placed
        /// briefly in a hidden canvas and measured unbounded, so the width is known whatever the
        /// original label's visibility. A null label gives 0.
        /// </summary>
        private double MeasureRibbonTwoLineTextWidth(RibbonTwoLineText lineText)
        {
            if (lineText != null)
            {
                RibbonTwoLineText newLinetext = new RibbonTwoLineText();
                newLinetext.Text = lineText.Text;
                newLinetext.FontFamily = lineText.FontFamily;
                newLinetext.FontSize = lineText.FontSize;
                newLinetext.FontWeight = lineText.FontWeight;
                newLinetext.FontStyle = lineText.FontStyle;
                newLinetext.LineHeight = lineText.LineHeight;
                newLinetext.LineStackingStrategy = lineText.LineStackingStrategy;
                newLinetext.TextAlignment = lineText.TextAlignment;
                newLinetext.Padding = lineText.Padding;
                newLinetext.Margin = lineText.Margin;
                newLinetext.TextTrimming = lineText.TextTrimming;
                newLinetext.UseLayoutRounding = lineText.UseLayoutRounding;
                newLinetext.SnapsToDevicePixels = lineText.SnapsToDevicePixels;
                newLinetext.BorderThickness = lineText.BorderThickness;
                newLinetext.Foreground = lineText.Foreground;
                TextOptions.SetTextFormattingMode(newLinetext, TextOptions.GetTextFormattingMode(lineText));
                TextOptions.SetTextRenderingMode(newLinetext, TextOptions.GetTextRenderingMode(lineText));
                newLinetext.Style = lineText.TryFindResource("RibbonTwoLinetextStyle") as Style;
                newLinetext.Visibility = Visibility.Visible;
                Canvas canvas = new Canvas()
                {
                    Width = 1000,
                    Height = 200,
                    Background = lineText.Background,
                    Visibility = Visibility.Hidden
                };
                canvas.Children.Add(newLinetext);
                newLinetext.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
                canvas.Children.Remove(newLinetext);
                double actualTextWidth = newLinetext.DesiredSize.Width;
                return actualTextWidth;
            }
            return 0;
        }

        /// <summary>
        /// A split button's visible label sits in a different template part depending on
        /// LabelPosition: the toggle part for DropDown and the header part for Header. Any other
        /// position, or a missing part or label, gives null.
        /// </summary>
        private RibbonTwoLineText GetRibbonSplitButtonActualTwoLineText(RibbonSplitButtonControl ribbonSplitButtonControl)
        {
            if (ribbonSplitButtonControl.LabelPosition == RibbonSplitButtonLabelPosition.DropDown)
            {
                System.Windows.Controls.Ribbon.RibbonToggleButton ribbonToggleButton = ribbonSplitButtonControl.Template.FindName("PART_ToggleButton", ribbonSplitButtonControl) as System.Windows.Controls.Ribbon.RibbonToggleButton;
                if (ribbonToggleButton != null)
                {
                    RibbonTwoLineText splitButtonActualTwoLineText = RibbonUtil.GetDescendantByType(ribbonToggleButton, typeof(RibbonTwoLineText)) as RibbonTwoLineText;
                    if (splitButtonActualTwoLineText != null)
                    {
                        return splitButtonActualTwoLineText;
                    }
                }
            }
            else if (ribbonSplitButtonControl.LabelPosition == RibbonSplitButtonLabelPosition.Header)
            {
                System.Windows.Controls.Ribbon.RibbonButton ribbonButton = ribbonSplitButtonControl.Template.FindName("PART_HeaderButton", ribbonSplitButtonControl) as System.Windows.Controls.Ribbon.RibbonButton;
                if (ribbonButton != null)
                {
                    RibbonTwoLineText splitButtonActualTwoLineText = RibbonUtil.GetDescendantByType(ribbonButton, typeof(RibbonTwoLineText)) as RibbonTwoLineText;
                    if (splitButtonActualTwoLineText != null)
                    {
                        return splitButtonActualTwoLineText;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the width of the label that toggling would change, or 0 when there is none. Only
        /// large items with the HideText resize style and ShowText count, and the label must be
        /// visible when bIsCollapse is true or hidden when it is false. A null element gives -1;
        /// callers treat anything not above 0 as nothing to toggle.
        /// </summary>
        private double GetElementRibbonTwoLineTextWidth(FrameworkElement element, bool bIsCollapse = false)
        {
            double actualTextWidth = -1;
            if (element == null)
            {
                return actualTextWidth;
            }
            var ricbbonElement = element.DataContext as RibbonItem;
            actualTextWidth = 0;
            if ((ricbbonElement.ResizeStyle & RibbonItemResizeStyles.HideText) == RibbonItemResizeStyles.HideText)
            {
                if (ricbbonElement.Size == RibbonItemSize.Large && ricbbonElement.ShowText)
                {
                    RibbonItemControl ribbonItemControl = RibbonUtil.GetDescendantByType(element, typeof(RibbonItemControl)) as RibbonItemControl;
                    if (ribbonItemControl != null)
                    {
                        if (ribbonItemControl.IsTextVisible == bIsCollapse)
                        {
                            RibbonTwoLineText lineText = RibbonUtil.GetDescendantByType(element, typeof(RibbonTwoLineText)) as RibbonTwoLineText;
                            // For a split button, the label comes from its active template part
                            // rather than from the first label found.
                            RibbonSplitButtonControl ribbonSplitButtonControl = RibbonUtil.GetDescendantByType(element, typeof(RibbonSplitButtonControl)) as RibbonSplitButtonControl;
                            if (ribbonSplitButtonControl != null)
                            {
                                lineText = GetRibbonSplitButtonActualTwoLineText(ribbonSplitButtonControl);
                            }
                            actualTextWidth = MeasureRibbonTwoLineTextWidth(lineText);
                        }
                    }
                }
            }

            return actualTextWidth;
        }

        /// <summary>
        /// Reveals hidden labels within a width allowance and returns how much the panel widens.
        /// hasUnCollapseText is set to true, and never cleared, when a label did not fit; nested
        /// calls share the same flag.
        /// </summary>
        private double UnCollapseSubPanelViewText(double dUnCollapseWidth, ref bool hasUnCollapseText)
        {
            if (_rows.Count() <= 0)
            {
                return 0;
            }
            Dictionary<PanelRow, double> rowList = new Dictionary<PanelRow, double>();
            // Rows are sorted narrowest first, so Last() gives the widest row.
            SortRowByRowWidth(_rows, ref rowList, false);
            double maxRowWidth = rowList.Last().Value;
            double sumRowWidth = 0;
            double otherRowWidth = 0;
            double previousRowwidth = 0;
            double needUncollapseWidth = 0;
            int i = 0;

            foreach (KeyValuePair<PanelRow, double> rowItem in rowList)
            {
                double uncollapseWidth = 0;
                PanelRow row = rowItem.Key;
                double rowWidth = rowItem.Value;
                needUncollapseWidth = maxRowWidth - rowWidth;
                // Narrower rows may also use the gap up to the widest row, while the widest row
                // gets only the requested allowance. With rows of 100 and 140 and an allowance of
                // 20, the first row may add 60 and the second 20.
                double dUnCollapse = (i == rowList.Count - 1) ? dUnCollapseWidth : dUnCollapseWidth + needUncollapseWidth;
                for (int j = 0; j < row.Items.Count; j++)
                {
                    if (row.Items[j].IsSubPanel)
                    {
                        // A nested panel spends from what is left of this row's allowance, and its
                        // own widening counts against that allowance.
                        double subUncollapseWidth = row.Items[j].SubPanel.UnCollapseSubPanelViewText(dUnCollapse - uncollapseWidth, ref hasUnCollapseText);
                        uncollapseWidth += subUncollapseWidth;
                    }
                    else
                    {
                        var textWidth = GetElementRibbonTwoLineTextWidth(row.Items[j].Element, false);
                        if (textWidth > 0)
                        {
                            var remainWidth = dUnCollapse - uncollapseWidth;
                            // A label is shown while the row, widened by it, stays within the
                            // widest row plus the allowance. The first label that does not fit
                            // sets the flag and ends work on this row, so later items stay hidden.
                            if (remainWidth >= textWidth || rowWidth + uncollapseWidth + textWidth <= maxRowWidth + dUnCollapseWidth)
                            {
                                ShowHideRibbonTwoLineText(row.Items[j].Element, true);
                                uncollapseWidth += textWidth;
                            }
                            else
                            {
                                hasUnCollapseText = true;
                                break;
                            }
                        }
                    }
                }
                // Tracks the widest row after widening and the largest widening; the widest row's
                // own widening is kept separately.
                sumRowWidth = Math.Max(sumRowWidth, rowWidth + uncollapseWidth);
                otherRowWidth = Math.Max(otherRowWidth, uncollapseWidth);
                if (i == rowList.Count - 1)
                {
                    previousRowwidth = uncollapseWidth;
                }
                i++;
            }
            // The panel grows by the widest row's own widening unless another row now passes it.
            // Rows of 100 and 140 widened by 30 and 15 become 130 and 155, so the result is 15; if
            // another row had reached 170, the result would be 30.
            if (sumRowWidth <= maxRowWidth)
            {
                otherRowWidth = 0;
            }
            else if (sumRowWidth > maxRowWidth + previousRowwidth)
            {
                otherRowWidth = sumRowWidth - maxRowWidth;
            }
            else if (sumRowWidth <= maxRowWidth + previousRowwidth)
            {
                otherRowWidth = previousRowwidth;
            }

            return otherRowWidth;

        }

        /// <summary>
        /// Recomputes a row's size from its items, summing widths and taking the tallest height; an
        /// empty row gives 0 by 0.
        /// </summary>
        private Size CalcRowNeedSize(PanelRow row)
        {
            Size result = new Size(0, 0);

            if (row.Items.Count() > 0)
            {
                foreach (ItemElement item in row.Items)
                {
                    result.Height = Math.Max(result.Height, item.RequiredSize.Height);
                    result.Width = result.Width + item.RequiredSize.Width;
                }

            }

            return result;
        }

        /// <summary>
        /// Fills newRows with each row and its width, ordered widest first unless
        /// bDescendingSortFlg is false. A single row is added to the dictionary passed in;
        /// otherwise newRows is replaced by a new dictionary.
        /// </summary>
        private void SortRowByRowWidth(Collection<PanelRow> rows, ref Dictionary<PanelRow, double> newRows, bool bDescendingSortFlg = true)
        {
            if (rows.Count() == 1)
            {
                newRows.Add(rows[0], CalcRowNeedSize(rows[0]).Width);
                return;
            }
            Dictionary<PanelRow, double> rowList = new Dictionary<PanelRow, double>();
            foreach (PanelRow row in rows)
            {
                var size = CalcRowNeedSize(row);
                rowList.Add(row, size.Width);
            }
            if (bDescendingSortFlg)
            {
                newRows = rowList.OrderByDescending(x => x.Value).ToDictionary(x => x.Key, x => x.Value);
            }
            else
            {
                newRows = rowList.OrderBy(x => x.Value).ToDictionary(x => x.Key, x => x.Value);
            }
        }

        /// <summary>
        /// Entry point for revealing labels; _rows must come from an earlier measure.
        /// </summary>
        internal double UnCollapsePanelViewText(double dUnCollapseWidth, ref bool hasUnCollapseText)
        {
            return UnCollapseSubPanelViewText(dUnCollapseWidth, ref hasUnCollapseText);
        }

        /// <summary>
        /// Hides each currently visible hideable label in the row, including all labels in its
        /// nested panels.
        /// </summary>
        private void CollapsePanelRowText(PanelRow panelRow)
        {
            if (panelRow != null)
            {
                for (int k = 0; k < panelRow.Items.Count; k++)
                {
                    if (panelRow.Items[k].IsSubPanel)
                    {
                        panelRow.Items[k].SubPanel.CollapseSubPanelViewText();
                    }
                    else
                    {
                        var textWidth = GetElementRibbonTwoLineTextWidth(panelRow.Items[k].Element, true);
                        if (textWidth > 0)
                        {
                            ShowHideRibbonTwoLineText(panelRow.Items[k].Element, false);
                        }
                    }
                }
            }
        }

        private void CollapseSubPanelViewText()
        {
            foreach (PanelRow row in _rows)
            {
                CollapsePanelRowText(row);
            }
        }

        /// <summary>
        /// Hides labels until dCollapseWidth is freed and returns how much the panel narrows; rows
        /// are handled widest first and items right to left.
        /// </summary>
        private double CollapseSubPanelViewText(ref double dCollapseWidth)
        {
            if (_rows.Count() <= 0)
            {
                return 0;
            }
            double collapseedWidth = 0;
            Dictionary<PanelRow, double> rowList = new Dictionary<PanelRow, double>();
            SortRowByRowWidth(_rows, ref rowList, true);

            var isFinished = false;
            double firstRowWidth = rowList.First().Value;
            double otherRowWidth = 0;
            int rowNo = 0;

            foreach (KeyValuePair<PanelRow, double> rowItem in rowList)
            {
                var row = rowItem.Key;
                double sumRowWidth = rowItem.Value;

                double totalCollapseWidth = 0;
                // After a later row has freed nothing, each following row has all its labels
                // hidden.
                if (isFinished)
                {
                    CollapsePanelRowText(row);
                    continue;
                }
                if (rowNo > 0)
                {
                    // A later row that is already narrower than the widest by at least the target
                    // needs no change once the target has been met, and the saving is then capped
                    // at that gap.
                    if ((firstRowWidth - sumRowWidth) >= dCollapseWidth && collapseedWidth >= dCollapseWidth)
                    {
                        collapseedWidth = Math.Min(collapseedWidth, firstRowWidth - sumRowWidth);
                        break;
                    }
                }
                int colCnt = row.Items.Count();
                for (int i = colCnt - 1; i >= 0; i--)
                {
                    ItemElement item = row.Items[i];
                    if (item.IsSubPanel)
                    {
                        double subCollapseWidth = dCollapseWidth - totalCollapseWidth;
                        double subCollapsedWidth = item.SubPanel.CollapseSubPanelViewText(ref subCollapseWidth);
                        totalCollapseWidth += subCollapsedWidth;
                    }
                    else
                    {
                        var textWidth = GetElementRibbonTwoLineTextWidth(item.Element, true);
                        // Visible labels are hidden until the running total reaches the target;
                        // items after that point are left alone.
                        if (textWidth > 0 && totalCollapseWidth < dCollapseWidth)
                        {
                            ShowHideRibbonTwoLineText(item.Element, false);
                            totalCollapseWidth += textWidth;
                        }
                        else if (totalCollapseWidth >= dCollapseWidth)
                        {
                            break;
                        }
                    }
                }
                collapseedWidth = Math.Max(collapseedWidth, totalCollapseWidth);
                otherRowWidth = Math.Max(otherRowWidth, sumRowWidth - totalCollapseWidth);
                // If the widest row has nothing to hide, the panel cannot narrow, so all labels
                // are hidden and 0 is returned.
                if (rowNo == 0 && totalCollapseWidth == 0)
                {
                    CollapseSubPanelViewText();
                    return 0;
                }
                else if (rowNo != 0 && totalCollapseWidth == 0)
                {
                    isFinished = true;
                }
                rowNo++;
            }
            // The saving cannot exceed the widest row's original width minus the widest width left
            // among the processed rows. Example: with rows of 200 and 150 and a target of 30,
            // hiding a 40-wide label in the first row gives 40; the second row is 50 narrower, so
            // the loop stops and 40 is returned.
            collapseedWidth = Math.Min(collapseedWidth, firstRowWidth - otherRowWidth);
            return collapseedWidth;
        }
        /// <summary>
        /// Entry point for hiding labels, where dUnCollapseWidth is the width to free; _rows must
        /// come from an earlier measure.
        /// </summary>
        internal double CollapsePanelViewText(double dUnCollapseWidth)
        {
            return CollapseSubPanelViewText(ref dUnCollapseWidth);
        }
    }

    /// <summary>
    /// An observable collection whose Clear reports a Reset that carries the removed items.
    /// </summary>
    [Solvania.Windows.PrivateUseOnly]
    public class RibbonObservableCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Copies the items before clearing so that the Reset notification can carry them; an empty
        /// collection passes null. The Count and Item[] property notifications are raised before
        /// the collection notification.
        /// </summary>
        protected override void ClearItems()
        {
            Collection<T> items = null;
            if (this.Items.Count > 0)
            {
                Collection<T> old = new Collection<T>();
                foreach (T item in this.Items)
                    old.Add(item);
                items = old;
            }
            this.CheckReentrancy();
            this.Items.Clear();
            this.FireItemsPropertyChanged();
            OnCollectionChanged(new RibbonNotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset, items));
        }

        private void FireItemsPropertyChanged()
        {
            OnPropertyChanged("Count");
            OnPropertyChanged("Item[]");
        }

        private void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
