/*
 * Closes the quick access toolbar popup when clicks bubble up from its content, and when keyboard
 * focus leaves it during key-tip navigation. Class handlers registered once in the static
 * constructor catch button and menu-item clicks for every instance. They filter by the clicked
 * element and its DataContext, then call the instance method that sets IsOpen to false.
 */
using Solvania.JalveTor.KeyTip;
using Solvania.Windows;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Solvania.Private.Windows.ToolBars
{
	internal class QuickAccessToolBarPopupBase : RibbonBasicPopup
	{
		static QuickAccessToolBarPopupBase()
		{
			// Class handlers run for every instance; sender is the popup the routed event has
			// reached.
			EventManager.RegisterClassHandler(typeof(QuickAccessToolBarPopupBase), ButtonBase.ClickEvent, new RoutedEventHandler(OnButtonClick));
			EventManager.RegisterClassHandler(typeof(QuickAccessToolBarPopupBase), MenuItem.ClickEvent, new RoutedEventHandler(OnMenuItemClick));
		}
		private static void OnMenuItemClick(object sender, RoutedEventArgs e)
		{
			FrameworkElement frameworkElement;
			// A menu-item click closes the popup only when the clicked element's DataContext is a
			// RibbonItem.
			if ((frameworkElement = (e.OriginalSource as FrameworkElement)) != null && frameworkElement.DataContext is Solvania.Windows.RibbonItem && (sender is QuickAccessToolBarPopupBase quickAccessToolBarPopupBase))
			{
				quickAccessToolBarPopupBase.OnButtonClick(e);
			}
		}
		private static void OnButtonClick(object sender, RoutedEventArgs e)
		{
			// A list-box item button closes the popup here, and execution continues to the checks
			// below.
			if (e.OriginalSource is QuickAccessToolBarListBoxItemButton && sender is QuickAccessToolBarPopupBase quickAccessToolBarPopupBase1)
			{
				quickAccessToolBarPopupBase1.OnButtonClick(e);
			}
			// Clicks on the main customize menu button return before reaching the closing call at
			// the end.
			if (e.OriginalSource is QuickAccessToolBarMainCustomizeMenuButton)
			{
				return;
			}
			FrameworkElement frameworkElement = e.OriginalSource as FrameworkElement;
			// Clicks on elements bound to a RibbonSplitButton or RibbonCombo also leave the popup
			// open.
			if (frameworkElement != null && (frameworkElement.DataContext is RibbonSplitButton || frameworkElement.DataContext is RibbonCombo))
			{
				return;
			}
			if (sender is QuickAccessToolBarPopupBase quickAccessToolBarPopupBase)
			{
				quickAccessToolBarPopupBase.OnButtonClick(e);
			}
		}
		private void OnButtonClick(RoutedEventArgs e)
		{
			base.IsOpen = false;
		}
		protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnIsKeyboardFocusWithinChanged(e);
			// Only while key tips are active (state not None) does focus leaving the open popup
			// close it; outside key-tip mode, focus changes do not close it.
			if (HcKeyTipService.Current.State != HcKeyTipService.KeyTipState.None && base.IsOpen && !base.IsKeyboardFocusWithin)
			{
				base.IsOpen = false;
			}
		}
	}
}
