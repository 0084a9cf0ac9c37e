/*
 * Drives the quick access toolbar's undo/redo split button. When the drop-down opens, every item
 * is re-enabled and left-aligned, and a first undo/redo item is disabled and receives focus once
 * its containers exist. As focus moves over undo/redo items, items at or before the focused index
 * are disabled, and the last item's text becomes a formatted label built from the focused count.
 * Focus is caught by class handlers registered in the static constructor. OnApplyTemplate must run
 * first: it finds the template popup, attaches the quick bar's context menu, and binds
 * IsDropDownOpen two-way to the data item's Impl.IsDropDown.
 */
using Solvania.Internal.Windows;
using Solvania.Windows;
using Solvania.Windows.ToolBars;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using RibbonMenuItem = System.Windows.Controls.Ribbon.RibbonMenuItem;

namespace Solvania.Private.Windows.ToolBars
{
	internal class QuickAccessToolBarSplitButtonContorl : RibbonSplitButtonControl
	{
		/// <summary>
		/// Template part "PART_Popup", found in OnApplyTemplate; DropDownOpen and
		/// QuickAccessMultiSelectedLostFoucs read it, so they depend on the template having been
		/// applied.
		/// </summary>
		private Popup _popup;
		/// <summary>
		/// Label last written to a redo last item by QuickAccessMultiSelected, restored by
		/// QuickAccessMultiSelectedLostFoucs; null until such a label has been built.
		/// </summary>
		private string _lastRedoText;
		/// <summary>
		/// Same as the redo label, for an undo last item.
		/// </summary>
		private string _lastUndoText;
		/// <summary>
		/// Index in Items of the item that last took focus, written by QuickAccessMultiSelected;
		/// DropDownOpen resets it to -1.
		/// </summary>
		private int _count = 1;
		static QuickAccessToolBarSplitButtonContorl()
		{
			EventManager.RegisterClassHandler(typeof(QuickAccessToolBarSplitButtonContorl), GotFocusEvent, new RoutedEventHandler(OnGotFocus));
			EventManager.RegisterClassHandler(typeof(QuickAccessToolBarSplitButtonContorl), LostFocusEvent, new RoutedEventHandler(OnLostFocus));
			InternalCommandRegisterManager.RegisterGenericCommandTarget(typeof(QuickAccessToolBarSplitButtonContorl));
		}
		private static void OnLostFocus(object sender, RoutedEventArgs e)
		{
			// Reacts only to focus leaving an item whose DataContext is an undo or redo button.
			if (sender is QuickAccessToolBarSplitButtonContorl quickAccessToolBarSplitButtonContorl && e.OriginalSource is FrameworkElement frameworkElement && frameworkElement.DataContext is RibbonButton && !(frameworkElement.DataContext is RibbonSeparator) && (frameworkElement.DataContext is QuickAccessRedoButton || frameworkElement.DataContext is QuickAccessUndoButton))
			{
				quickAccessToolBarSplitButtonContorl.QuickAccessMultiSelectedLostFoucs();
			}
		}
		private static void OnGotFocus(object sender, RoutedEventArgs e)
		{
			RibbonButton ribbonButton = null;
			if (sender is QuickAccessToolBarSplitButtonContorl quickAccessToolBarSplitButtonContorl && e.OriginalSource is FrameworkElement frameworkElement && (ribbonButton = (frameworkElement.DataContext as RibbonButton)) != null && !(frameworkElement.DataContext is RibbonSeparator) && (frameworkElement.DataContext is QuickAccessRedoButton || frameworkElement.DataContext is QuickAccessUndoButton))
			{
				quickAccessToolBarSplitButtonContorl.QuickAccessMultiSelected(ribbonButton);
			}
		}
		private static void OnToolTipOpening(object sender, RoutedEventArgs e)
		{
			if (sender is RibbonSplitButtonControl ribbonSplitButtonControl && ribbonSplitButtonControl.IsDropDownOpen)
			{
				e.Handled = true;
			}
		}
		public void QuickAccessMultiSelectedLostFoucs()
		{
			if (!(base.DataContext is RibbonSplitButton ribbonSplitButton))
			{
				return;
			}
			// Restores the label only while the drop-down is open and the popup does not hold
			// mouse capture.
			if (ribbonSplitButton.IsDropDown && !_popup.IsMouseCaptured)
			{
				// The last item is the label item that QuickAccessMultiSelected rewrites; here it
				// gets back its saved text and is enabled again.
				RibbonButton ribbonButton = (RibbonButton)base.Items.GetItemAt(base.Items.Count - 1);
				_ = ComponentManager.Resources.ResStrHelper["QAT_UndoMultipleCommands"];
				_ = ComponentManager.Resources.ResStrHelper["QAT_RedoMultipleCommands"];
				if (ribbonButton is QuickAccessRedoButton)
				{
					ribbonButton.Text = _lastRedoText;
				}
				else if (ribbonButton is QuickAccessUndoButton)
				{
					ribbonButton.Text = _lastUndoText;
				}
				ribbonButton.IsEnabled = true;
			}
		}
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			_popup = base.Template.FindName("PART_Popup", this) as Popup;
			_popup.Opened += DropDownOpen;
			// With the quick bar disabled, no menu is attached and it is not shown while disabled.
			// Otherwise the quick bar's menu for this item is attached, tagged, shown even when
			// disabled, and OnContextMenuOpen runs on each opening.
			if (!(ComponentManager.QuickBar as UIElement).IsEnabled)
			{
				ContextMenuService.SetShowOnDisabled(this, false);
			}
			else
			{
				ContextMenu menu = ComponentManager.QuickBar.GetContextMenu(base.DataContext as RibbonItem);
				ContextMenuService.SetContextMenu(this, menu);
				ContextMenuService.GetContextMenu(this).Tag = "QATContextMenu";
				ContextMenuService.SetShowOnDisabled(this, true);
				menu.Opened += OnContextMenuOpen;
			}
			object dataContext = base.DataContext;
			// Bound only when the DataContext is a QuickAccessToolBarSplitButton; two-way, so
			// opening or closing on either side updates the other.
			if (dataContext is QuickAccessToolBarSplitButton quickAccessToolBarSplitButton)
			{
				SetBinding(IsDropDownOpenProperty, new Binding("IsDropDown")
				{
					Source = quickAccessToolBarSplitButton.Impl,
					Mode = BindingMode.TwoWay
				});
			}
		}
		private void OnContextMenuOpen(object sender, System.EventArgs e)
		{
			// Adjusts the menu only while this control is disabled: the item whose header matches
			// the localized minimize command becomes checkable, checked only when AutoHideMode is
			// CollapsePanels. A null Ribbon compares unequal and leaves it unchecked.
			if (sender is ContextMenu contextMenu && !base.IsEnabled)
			{
				foreach (object item in contextMenu.Items)
				{
					MenuItem menuItem = item as MenuItem;
					if (menuItem != null && menuItem.Header.ToString() == ComponentManager.Resources.ResStrHelper["QAT_Customize_MinimizeCommand"])
					{
						menuItem.IsCheckable = true;
						if (ComponentManager.Ribbon?.AutoHideMode == RibbonAutoHideMode.CollapsePanels)
						{
							menuItem.IsChecked = true;
						}
						else
						{
							menuItem.IsChecked = false;
						}
					}
				}
			}
		}
		private void DropDownOpen(object sender, System.EventArgs e)
		{
			if (!(base.DataContext is QuickAccessToolBarSplitButton quickAccessToolBarSplitButton))
			{
				return;
			}
			quickAccessToolBarSplitButton.IsDropDownOpened(e);
			// Reset on each open, before any item takes focus.
			_count = -1;
			foreach (RibbonButton item in base.Items)
			{
				// Undoes the disabled and centered states left by QuickAccessMultiSelected on a
				// previous open.
				item.IsEnabled = true;
				UpdateItemHorizontalAlignment(item, HorizontalAlignment.Left);
			}
			if (base.Items.Count <= 0)
			{
				return;
			}
			if (base.Items[0] is QuickAccessRedoButton || base.Items[0] is QuickAccessUndoButton)
			{
				if (base.Items[0] is RibbonButton ribbonButton)
				{
					ribbonButton.IsEnabled = false;
				}
				// Removing before adding keeps a single subscription across repeated opens; focus
				// waits for the status change because containers may not exist yet when the popup
				// opens.
				ItemContainerGenerator.StatusChanged -= ItemContainerGenerator_StatusChanged;
				ItemContainerGenerator.StatusChanged += ItemContainerGenerator_StatusChanged;
			}
		}
		private void ItemContainerGenerator_StatusChanged(object sender, System.EventArgs e)
		{
			if (ItemContainerGenerator.Status != GeneratorStatus.ContainersGenerated || base.Items.Count <= 0)
			{
				return;
			}
			// The handler stays attached, so it runs again on any later status change that reaches
			// ContainersGenerated.
			if (base.Items[0] is QuickAccessRedoButton || base.Items[0] is QuickAccessUndoButton)
			{
				UpdateFocus(_popup, 0);
			}
		}
		private void UpdateItemHorizontalAlignment(RibbonButton item, HorizontalAlignment horizontal)
		{
			// Does nothing when the item has no generated RibbonMenuItem container or its template
			// has no StackPanel named "StackPanel".
			if (ItemContainerGenerator.ContainerFromItem(item) is System.Windows.Controls.Ribbon.RibbonMenuItem ribbonMenuItem && ribbonMenuItem.Template.FindName("StackPanel", ribbonMenuItem) is StackPanel stackPanel)
			{
				stackPanel.HorizontalAlignment = horizontal;
			}
		}
		private void QuickAccessMultiSelected(RibbonItem parSelectItem)
		{
			_count = base.Items.IndexOf(parSelectItem);
			// IndexOf gives -1 for an item not in Items, which leaves everything unchanged.
			if (_count < 0 || base.Items.Count <= 0)
			{
				return;
			}
			RibbonButton ribbonButton = (RibbonButton)base.Items.GetItemAt(base.Items.Count - 1);
			if (ribbonButton == null || !(ribbonButton is QuickAccessRedoButton) && !(ribbonButton is QuickAccessUndoButton))
			{
				return;
			}
			// Focusing the last item itself turns it into a disabled, centered cancel label.
			// Example: with 5 items, focus on index 4 takes this branch.
			if (_count == base.Items.Count - 1)
			{
				ribbonButton.Text = ComponentManager.Resources.ResStrHelper["QAT_CancelCommand"];
				ribbonButton.IsEnabled = false;
				UpdateItemHorizontalAlignment(ribbonButton, HorizontalAlignment.Center);
				return;
			}
			// Example: with 5 items and focus on index 2, items 0 to 2 are disabled and 3 to 4
			// enabled. The last item's text is then formatted with 3 (_count + 1) and saved for
			// restoring.
			for (int i = 0; i < base.Items.Count; ++i)
			{
				RibbonButton ribbonButton2 = base.Items[i] as RibbonButton;
				if (ribbonButton2 != null)
				{
					ribbonButton2.IsEnabled = i <= _count ? false : true;
					UpdateItemHorizontalAlignment(ribbonButton2, HorizontalAlignment.Left);
				}
			}
			string undoFormat = ComponentManager.Resources.ResStrHelper["QAT_UndoMultipleCommands"];
			string format = ComponentManager.Resources.ResStrHelper["QAT_RedoMultipleCommands"];
			if (ribbonButton is QuickAccessRedoButton)
			{
				ribbonButton.Text = string.Format(format, _count + 1);
				_lastRedoText = ribbonButton.Text;
			}
			else if (ribbonButton is QuickAccessUndoButton)
			{
				ribbonButton.Text = string.Format(undoFormat, _count + 1);
				_lastUndoText = ribbonButton.Text;
			}
		}
	}
}
