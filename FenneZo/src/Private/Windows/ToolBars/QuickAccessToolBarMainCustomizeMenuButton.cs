/*
 * The toggle button that opens the quick access toolbar's customize menu. After its template is
 * applied it builds a RibbonToolTip titled with its Label, and on the first tooltip opening wraps
 * that tooltip in a UserSetStyleToolTip styled from resources. It takes focus when clicked and
 * suppresses its context menu while the quick bar is disabled.
 */
using Solvania.Windows;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using RibbonToggleButton = System.Windows.Controls.Ribbon.RibbonToggleButton;

namespace Solvania.Private.Windows.ToolBars
{
    internal class QuickAccessToolBarMainCustomizeMenuButton : RibbonToggleButton
    {
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            ContextMenuOpening += QuickAccessToolBarMainCustomizeMenuButton_ContextMenuOpening;

            // The tooltip is built only when tooltips are enabled for this button; otherwise any
            // existing ToolTip is left as it is.
            if (ToolTipService.GetIsEnabled(this))
            {
                ToolTip = new RibbonToolTip
                {
                    Title = Label,
                    HelpTopic = null,
                    Image = null,
                };
            }
        }

        protected override void OnClick()
        {
            // Focus moves to the button before the base toggle runs.
            Focus();
            base.OnClick();
        }

        protected override void OnToolTipOpening(ToolTipEventArgs e)
        {
            if (!ToolTipService.GetIsEnabled(this))
            {
                return;
            }

            if (e.OriginalSource is QuickAccessToolBarMainCustomizeMenuButton button)
            {
                if (button.ToolTip is Solvania.Windows.RibbonToolTip toolTip)
                {
                    // Wrapping replaces button.ToolTip, so later openings no longer find a
                    // RibbonToolTip and skip this block; base handling runs only on the opening
                    // that wraps.
                    var newS = new UserSetStyleToolTip();
                    newS.Content = toolTip;
                    // Style is null when the resource is not found, leaving the default tooltip
                    // style.
                    newS.Style = TryFindResource("UserSetStyleToolTipStyle") as Style;
                    button.ToolTip = newS;
                    base.OnToolTipOpening(e);
                }
            }
        }

        private void QuickAccessToolBarMainCustomizeMenuButton_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            if (sender is QuickAccessToolBarMainCustomizeMenuButton b)
            {
                if (!Solvania.Windows.ComponentManager.QuickBar.IsEnabled)
                {
                    // With ShowOnDisabled false, the context menu is not shown while this button
                    // is disabled.
                    b.SetValue(ContextMenuService.ShowOnDisabledProperty, false);
                }
            }
        }
    }
}
