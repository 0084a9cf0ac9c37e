/*
 * The button inside each row of the customize list; its DataContext is the row's RibbonItem. Mouse
 * clicks, and Space or Enter forwarded by the popup, all go through CheckCustomizeRibbonItem.
 * Entries with one of four reserved ids run as ordinary button clicks. Every other entry flips its
 * check mark (the PART_CheckGrid opacity), adds the matching item to
 * ComponentManager.QuickAccessToolBar or removes it, and raises CustomizeChangedEvent.
 */
using Solvania.Internal.Windows;
using Solvania.Windows;
using Solvania.Windows.ToolBars;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Solvania.Private.Windows.ToolBars
{
    internal class QuickAccessToolBarListBoxItemButton : System.Windows.Controls.Button
    {
        private Grid _checkGrid = null;

        public QuickAccessToolBarListBoxItemButton()
        {
            InternalCommandRegisterManager.RegisterGenericCommandTarget(typeof(QuickAccessToolBarListBoxItemButton));
        }

        internal void CheckCustomizeRibbonItem()
        {
            if (DataContext is not Solvania.Windows.RibbonItem dataItem)
            {
                return;
            }

            // Null when the id is not among the customize-visibility items.
            var visibilityItem = ComponentManager.QuickAccessToolBar.CustomizeVisibilityItems.Find(dataItem.Id);
            if (dataItem.Id == Solvania.Windows.ToolBars.QuickAccessToolBarSource.RibbonCommandItemShowMBId ||
                dataItem.Id == Solvania.Windows.ToolBars.QuickAccessToolBarSource.RibbonCommandItemRibbonPosId ||
                dataItem.Id == QuickAccessToolBarCustomizeHostPopup.CustomizeCommandId ||
                dataItem.Id == QuickAccessToolBarCustomizeHostPopup.MinimizeRibbonCommandId)
            {
                base.OnClick();
            }
            else
            {
                // Without the template part nothing is toggled or announced; only the Click event
                // at the end is raised.
                if (_checkGrid != null)
                {
                    // Opacity 1 means checked; any other value counts as unchecked and is set to
                    // 1.
                    if (DoubleUtil.IsOne(_checkGrid.Opacity))
                    {
                        _checkGrid.Opacity = 0.0d;
                    }
                    else
                    {
                        _checkGrid.Opacity = 1.0d;
                    }

                    if (visibilityItem != null)
                    {
                        // The item is first taken out of the toolbar wherever it sits; a hidden
                        // item is then appended, so showing always puts it last. Example: a hidden
                        // item found at index 1 of 3 is removed, re-added at index 2, and
                        // IsVisible becomes true.
                        int index = ComponentManager.QuickAccessToolBar.Items.IndexOf(visibilityItem);
                        if (index >= 0)
                        {
                            ComponentManager.QuickAccessToolBar.Items.RemoveAt(index);
                        }

                        if (!visibilityItem.IsVisible)
                        {
                            ComponentManager.QuickAccessToolBar.Items.Add(visibilityItem);
                        }

                        visibilityItem.IsVisible = !visibilityItem.IsVisible;
                    }
                    else
                    {
                        // An id outside the visibility items is added as visible on every click
                        // and is never removed in this branch.
                        dataItem.IsVisible = true;
                        ComponentManager.QuickAccessToolBar.Items.Add(dataItem);
                    }

                        // Raised on this button so elements up the tree can react to any show or
                        // hide change.
                        var eventArgs = new System.Windows.RoutedEventArgs(QuickAccessToolBar.CustomizeChangedEvent, this);
                        this.RaiseEvent(eventArgs);
                }
            }

            var click = new System.Windows.RoutedEventArgs(ButtonBase.ClickEvent, this);
            this.RaiseEvent(click);
        }

        protected override void OnClick()
        {
            // Replaces Button's own click handling, so toggled entries never run a command; only
            // reserved ids reach base.OnClick.
            CheckCustomizeRibbonItem();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Looked up by name after each template application; stays null if the template lacks
            // it.
            DependencyObject checkGridNode = LogicalTreeHelper.FindLogicalNode(this, "PART_CheckGrid");
            _checkGrid = checkGridNode as Grid;
        }
    }
}
