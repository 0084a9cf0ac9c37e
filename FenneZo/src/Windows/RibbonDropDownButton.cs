/*
 * Shows the items of a RibbonListButton, taken from DataContext, as a WPF ribbon drop-down, and
 * keeps the button's image, text, tooltip and item check marks in step with the list's Current
 * item. OnApplyTemplate does the setup: it finds the popup, clears checks, picks a first Current
 * when the list is synchronized and has none, copies its appearance and subscribes to
 * CurrentChanged. Class handlers registered in the static constructor handle keytips, arrow and
 * Tab keys, mouse hover and menu clicks; a click sets Current, and OnCurrentChanged then redraws.
 * Hover and keys clear all checks, and closing the popup puts the check back on Current. Loaded
 * and Unloaded attach and detach the theme, context-menu and CurrentChanged handlers through the
 * shared _currentChangedSource field.
 */
using System;
using System.Diagnostics;
using System.Windows.Controls.Primitives;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Input;

using Solvania.Private.Windows;

namespace Solvania.Windows
{
    /// <summary>
    /// Can switch between different type of RibbonMenuItems
    /// like ListItem and Separator
    /// </summary>
    internal class RibbonDropDownButton : System.Windows.Controls.Ribbon.RibbonMenuButton
    {
        /// <summary>
        /// Class handlers are registered once for the type; each handler casts the sender back and
        /// returns when that cast fails.
        /// </summary>
        static RibbonDropDownButton()
        {
            EventManager.RegisterClassHandler(typeof(RibbonDropDownButton), Solvania.JalveTor.KeyTip.HcKeyTipService.ActivatingKeyTipEvent, new System.Windows.Controls.ActivatingKeyTipEventHandler(OnActivatingKeyTipThunk));
            EventManager.RegisterClassHandler(typeof(RibbonDropDownButton), Solvania.JalveTor.KeyTip.HcKeyTipService.KeyTipAccessedEvent, new KeyTipAccessedEventHandler(OnKeyTipAccessedThunk));
            EventManager.RegisterClassHandler(typeof(RibbonDropDownButton), UIElement.PreviewKeyDownEvent, new KeyEventHandler(OnPreviewKeyDown));
            EventManager.RegisterClassHandler(typeof(RibbonDropDownButton), MenuItem.ClickEvent, new RoutedEventHandler(OnMenuItemClick));
            // Registered on the framework RibbonMenuItem type rather than this class, so it fires
            // for menu items in any menu; the handler has to find the owning drop-down itself and
            // returns when there is none.
            EventManager.RegisterClassHandler(typeof(System.Windows.Controls.Ribbon.RibbonMenuItem), MouseEnterEvent, new RoutedEventHandler(OnRibbonMenuItemMouseEnter));
        }

        /// <summary>
        /// Set the default image data according to the current seletd item
        /// </summary>
        /// <param name="ribbonItem"></param>
        private void SetDefaultProperty(RibbonItem ribbonItem)
        {
            if (null == ribbonItem)
            {
                return;
            }

            RibbonListButton ribbonListButtonData = DataContext as RibbonListButton;
            if (null != ribbonListButtonData)
            {
                // Each image falls back to the other size: an item with Image null and LargeImage
                // L gives the button Image L and LargeImage L.
                ribbonListButtonData.Image = null != ribbonItem.Image ? ribbonItem.Image : ribbonItem.LargeImage;
                ribbonListButtonData.LargeImage = null != ribbonItem.LargeImage ? ribbonItem.LargeImage : ribbonItem.Image;
                // Text follows the item only under DropDownFollow or SplitFollow, and only when
                // SynchronizeOption is not Image; otherwise the button keeps its own text.
                if (RibbonListButton.RibbonListButtonSynchronizeOption.Image != ribbonListButtonData.SynchronizeOption &&
                    (RibbonListButtonBehavior.DropDownFollow == ribbonListButtonData.Behavior || RibbonListButtonBehavior.SplitFollow == ribbonListButtonData.Behavior))
                {
                    ribbonListButtonData.Text = ribbonItem.Text;
                }

                SetToolTip(ribbonItem);
            }
        }

        /// <summary>
        /// PART_Popup from the template, found in OnApplyTemplate; it stays null until a template
        /// with that part is applied, and OnMouseRightButtonUp treats null as closed.
        /// </summary>
        private Popup _popup = null;

        /// <summary>
        /// The list whose CurrentChanged this control listens to; it is set only in
        /// OnApplyTemplate, for synchronized lists that are not SplitNoFollow, so Loaded and
        /// Unloaded can re-attach and detach that same handler.
        /// </summary>
        private RibbonListButton _currentChangedSource = null;

        /// <summary>
        ///  Constructor
        /// </summary>
        public RibbonDropDownButton()
        {
            this.Loaded += new RoutedEventHandler(RibbonDropDownButton_Loaded);
            this.Unloaded += new RoutedEventHandler(RibbonDropDownButton_Unloaded);
        }

        /// <summary>
        /// Loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RibbonDropDownButton_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again after Unloaded, so the handlers removed there are added back
            // here. Removing before adding keeps a single CurrentChanged subscription when
            // OnApplyTemplate has already subscribed.
            this.ContextMenuOpening += new ContextMenuEventHandler(OnContextMenuOpening);
            // While subscribed, the theme manager instance holds a reference to this control,
            // which is why Unloaded unsubscribes.
            Solvania.Internal.Windows.ThemeManager.Instance.ThemeChanged += Instance_ThemeChanged;
            if (null != _currentChangedSource)
            {
                _currentChangedSource.CurrentChanged -= OnCurrentChanged;
                _currentChangedSource.CurrentChanged += OnCurrentChanged;
            }
        }

        /// <summary>
        /// Acadtheme changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Instance_ThemeChanged(object sender, global::Solvania.Internal.Windows.ThemeChangedEventArgs e)
        {
            RibbonListButton ribbonListButtonData = DataContext as RibbonListButton;
            if (null != ribbonListButtonData)
            {
                if (null != ribbonListButtonData.Current)
                {
                    // On a theme change only DropDownFollow re-reads both images from Current,
                    // without the Image/LargeImage fallback; the split behaviors keep their
                    // images.
                    if (RibbonListButtonBehavior.DropDownFollow == ribbonListButtonData.Behavior)
                    {
                        ribbonListButtonData.Image = ribbonListButtonData.Current.Image;
                        ribbonListButtonData.LargeImage = ribbonListButtonData.Current.LargeImage;
                    }
                }
            }
        }

        /// <summary>
        /// Unloaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RibbonDropDownButton_Unloaded(object sender, RoutedEventArgs e)
        {
            // A new delegate for the same method on the same instance compares equal, so this
            // removes the handler added in Loaded.
            this.ContextMenuOpening -= new ContextMenuEventHandler(OnContextMenuOpening);
            Solvania.Internal.Windows.ThemeManager.Instance.ThemeChanged -= Instance_ThemeChanged;
            if (null != _currentChangedSource)
            {
                _currentChangedSource.CurrentChanged -= OnCurrentChanged;
            }
        }

        /// <summary>
        /// To show the right context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            RibbonDropDownButton button = sender as RibbonDropDownButton;
            // Only a disabled button gets its context menu chosen here; an enabled button, or a
            // sender of another type, returns unchanged.
            if (null == button || button.IsEnabled)
            {
                return;
            }

            // With the QuickBar disabled, the disabled button shows no context menu at all.
            if (!ComponentManager.QuickBar.IsEnabled)
            {
                ContextMenuService.SetShowOnDisabled(button, false);
                return;
            }

            RibbonItem ribbonItem = button.DataContext as RibbonItem;
            if (null == ribbonItem)
            {
                return;
            }

            // An item in the quick access toolbar gets the QuickBar's menu, tagged with a marker
            // string; any other item gets the Ribbon's menu and is recorded as
            // ComponentManager.ContextMenuElement. Both branches set ShowOnDisabled so the menu
            // can open on the disabled button.
            if (ribbonItem.IsInQAT)
            {
                ContextMenu menu = ComponentManager.QuickBar.GetContextMenu(button.DataContext as RibbonItem);
                ContextMenuService.SetContextMenu(button, menu);
                (ContextMenuService.GetContextMenu(button) as FrameworkElement).Tag = "QATContextMenu";
                ContextMenuService.SetShowOnDisabled(button, true);
            }
            else
            {
                ContextMenu menu = ComponentManager.Ribbon.GetContextMenu(button.DataContext as RibbonItem);
                ContextMenuService.SetContextMenu(button, menu);
                ComponentManager.ContextMenuElement = button;
                ContextMenuService.SetShowOnDisabled(button, true);
            }

        }

        #region Events Process

        /// <summary>
        /// Update the checkstate if hows the splitbutton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private static void OnRibbonMenuItemMouseEnter(object sender, RoutedEventArgs args)
        {
            // Hovering a menu item clears every check in the list, except under SplitNoFollow, so
            // no stale check sits beside the hovered entry; PopupClosed puts the check back on
            // Current.
            RibbonDropDownButton button = GetRibbonDropDownButton(sender);
            if (null == button)
            {
                return;
            }

            RibbonListButton ribbonListButtonData = button.DataContext as RibbonListButton;
            if (null != ribbonListButtonData)
            {
                if (RibbonListButtonBehavior.SplitNoFollow != ribbonListButtonData.Behavior)
                {
                    ClearAllItemsCheckStatus(ribbonListButtonData);
                }
            }
        }

        private void OnMouseRightButtonUp(object sender, RoutedEventArgs e)
        {
            // While the drop-down is open the right-button-up is marked handled and bubbles no
            // further; when it is closed the event passes through.
            if (null != _popup && _popup.IsOpen)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 激活KeyTip(System.Windows.UIElement.PreviewKeyDownEvent被触发的时候, 而不是KeyboardNavigation或者AccessKeyManager被激活的时候触发)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnActivatingKeyTipThunk(object sender, System.Windows.Controls.ActivatingKeyTipEventArgs e)
        {
            // Forwards to the instance method so subclasses can override the handling.
            RibbonDropDownButton elem = sender as RibbonDropDownButton;
            if (null != elem)
            {
                elem.OnActivatingKeyTip(e);
            }
        }

        internal virtual void OnActivatingKeyTip(System.Windows.Controls.ActivatingKeyTipEventArgs e)
        {
            // Only the keytip raised for this button itself is placed and handled; keytips from
            // other elements pass through untouched.
            if (e.OriginalSource == this)
            {
                Solvania.JalveTor.KeyTip.RibbonHelper.SetKeyTipPlacementForButton(this, e, null);

                e.Handled = true;
            }
        }


        /// <summary>
        ///  Visit keytip of the dropdown button if it is a list button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnKeyTipAccessedThunk(object sender, KeyTipAccessedEventArgs e)
        {
            RibbonDropDownButton elem = sender as RibbonDropDownButton;
            if (null != elem)
            {
                elem.OnKeyTipAccessed(sender, e);
            }
        }

        /// <summary>
        /// Open the drop-down when its keytip is accessed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnKeyTipAccessed(object sender, KeyTipAccessedEventArgs e)
        {
            if (e.OriginalSource == this)
            {
                RibbonListButton data = DataContext as RibbonListButton;
                if (null != data)
                {
                    // The drop-down opens only when the list has items, but the event is marked
                    // handled even for an empty list.
                    if (data.Items.Count > 0)
                    {
                        Focus();
                        IsDropDownOpen = true;
                    }

                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Handle the Key.Down|Up|Tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            RibbonDropDownButton button = sender as RibbonDropDownButton;
            if (null == button)
            {
                return;
            }

            // Down, Up and Tab clear all checks just as mouse hover does, then move focus to the
            // menu item the key came from. The event is not marked handled, so normal key handling
            // continues.
            if (Key.Down == e.Key || Key.Up == e.Key || Key.Tab == e.Key)
            {
                RibbonListButton ribbonListButtonData = button.DataContext as RibbonListButton;
                if (null != ribbonListButtonData)
                {
                    ClearAllItemsCheckStatus(ribbonListButtonData);
                }

                System.Windows.Controls.Ribbon.RibbonMenuItem ribbonMenuItem = e.OriginalSource as System.Windows.Controls.Ribbon.RibbonMenuItem;
                if (null != ribbonMenuItem)
                {
                    ribbonMenuItem.Focus();
                }
            }
        }

        /// <summary>
        /// Clear the check status of all list items
        /// </summary>
        /// <param name="ribbonListButtonData"></param>
        private static void ClearAllItemsCheckStatus(RibbonListButton ribbonListButtonData)
        {
            // Every entry that is a RibbonCommandItem but not a RibbonSeparator is made checkable
            // and unchecked; other entries are skipped.
            foreach (object obj in ribbonListButtonData.Items)
            {
                RibbonCommandItem listItem = obj as RibbonCommandItem;
                if (null != listItem)
                {
                    if (!(obj is RibbonSeparator))
                    {
                        listItem.IsCheckable = true;
                        listItem.IsChecked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Restore  the checkstate of the items
        /// to orgin check state
        /// </summary>
        /// <param name="ribbonListButtonData"></param>
        private static void RestoreItemCheckStatus(RibbonListButton ribbonListButtonData, RibbonItem item)
        {
            // Checks only the entry that equals item and unchecks the rest; when item is null, for
            // example when there is no Current, every entry ends unchecked.
            foreach (object obj in ribbonListButtonData.Items)
            {
                RibbonCommandItem listItem = obj as RibbonCommandItem;
                if (null != listItem)
                {
                    if (!(obj is RibbonSeparator))
                    {
                        if (listItem == item)
                        {
                            listItem.IsChecked = true;
                        }
                        else
                        {
                            listItem.IsChecked = false;
                        }
                        listItem.IsCheckable = true;
                    }
                }
            }
        }

        /// <summary>
        /// Update image if the dropdown button is not fixed to one image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnMenuItemClick(object sender, RoutedEventArgs e)
        {
            // Clicking an entry other than a separator makes it the list's Current unless the
            // behavior is SplitNoFollow. Image, text and checks are then updated by
            // OnCurrentChanged when this control is subscribed, not here.
            RibbonDropDownButton dropdrown = sender as RibbonDropDownButton;
            System.Windows.Controls.Ribbon.RibbonMenuItem menuItem = e.OriginalSource as System.Windows.Controls.Ribbon.RibbonMenuItem;
            if (null != menuItem)
            {
                RibbonItem ribbonItem = menuItem.DataContext as RibbonItem;
                if (null != ribbonItem)
                {
                    if (!(menuItem.DataContext is RibbonSeparator))
                    {
                        RibbonListButton ribbonListButtonData = dropdrown.DataContext as RibbonListButton;
                        if (null != ribbonListButtonData)
                        {
                            if (RibbonListButtonBehavior.SplitNoFollow != ribbonListButtonData.Behavior)
                            {
                                ribbonListButtonData.Current = ribbonItem;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mahe sure the seletced items is using exact item’s data.
        /// Synchronize IsChecked of list item also
        /// Update image if the dropdown button is not fixed to one image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCurrentChanged(object sender, RibbonPropertyChangedEventArgs e)
        {
            RibbonListButton ribbonListButtonData = DataContext as RibbonListButton;
            if (null == ribbonListButtonData)
            {
                return;
            }

            // A RibbonItem value is applied through UpdateCurItemData, except under SplitNoFollow.
            // A null value clears both images and unchecks all entries but leaves Text and ToolTip
            // as they were. A non-null value that is not a RibbonItem changes nothing.
            RibbonItem ribbonItem = e.NewValue as RibbonItem;
            if (null != ribbonItem)
            {
                if (RibbonListButtonBehavior.SplitNoFollow != ribbonListButtonData.Behavior)
                {
                    UpdateCurItemData(ribbonListButtonData, ribbonItem);
                }
            }
            else if (null == e.NewValue)
            {
                ribbonListButtonData.LargeImage = null;
                ribbonListButtonData.Image = null;

                foreach (object obj in ribbonListButtonData.Items)
                {
                    RibbonCommandItem listItem = obj as RibbonCommandItem;
                    if (null != listItem)
                    {
                        if (!(obj is RibbonSeparator))
                        {
                            listItem.IsCheckable = true;
                            listItem.IsChecked = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update cur item data
        /// </summary>
        /// <param name="ribbonListButton"></param>
        /// <param name="item"></param>
        private void UpdateCurItemData(RibbonListButton ribbonListButton, RibbonItem item)
        {
            if (null == ribbonListButton || null == item)
            {
                return;
            }

            // ctl_index counts every entry, separators and non-command objects included, so it
            // follows IndexOf. With Items [A, separator, B] and item B: index is 2, A at 0 is
            // unchecked, the separator at 1 is skipped, and B at 2 is checked and applied.
            int index = ribbonListButton.Items.IndexOf(item);
            int ctl_index = 0;
            foreach (object obj in ribbonListButton.Items)
            {
                RibbonCommandItem ribbonCommandItem = obj as RibbonCommandItem;
                if (null != ribbonCommandItem)
                {
                    if (!(obj is RibbonSeparator))
                    {
                        ribbonCommandItem.IsCheckable = true;
                        if (index == ctl_index)
                        {
                            // CurrentIndex is looked up in this control's own Items, not in the
                            // list's Items that gave index.
                            ribbonListButton.CurrentIndex = Items.IndexOf(ribbonCommandItem);
                            SetDefaultProperty(item);
                            ribbonCommandItem.IsChecked = true;
                        }
                        else
                        {
                            ribbonCommandItem.IsChecked = false;
                        }
                    }
                }

                ctl_index++;
            }
        }

        #endregion

        /// <summary>
        /// Calls this method of the base class and updates the current menu style.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Removing before adding keeps a single MouseRightButtonUp handler when the template
            // is applied more than once.
            RemoveHandler(UIElement.MouseRightButtonUpEvent, new RoutedEventHandler(OnMouseRightButtonUp));
            AddHandler(UIElement.MouseRightButtonUpEvent, new RoutedEventHandler(OnMouseRightButtonUp));
            // Any earlier CurrentChanged subscription is dropped first; it is set up again at the
            // end only for synchronized lists that are not SplitNoFollow.
            if (null != _currentChangedSource)
            {
                _currentChangedSource.CurrentChanged -= OnCurrentChanged;
                _currentChangedSource = null;
            }

            // Looked up after base.OnApplyTemplate so that the template is already expanded;
            // Opened drives focus and Closed drives check restore.
            _popup = Template.FindName("PART_Popup", this) as Popup;
            if (null != _popup)
            {
                _popup.Opened += new EventHandler(PopupOpened);
                _popup.Closed += new EventHandler(PopupClosed);
            }

            RibbonListButton ribbonListButtonData = DataContext as RibbonListButton;
            if (null == ribbonListButtonData)
            {
                return;
            }

            // All checks are cleared first; the branches below re-check Current only when the list
            // is synchronized.
            foreach (object obj in ribbonListButtonData.Items)
            {
                RibbonCommandItem listItem = obj as RibbonCommandItem;
                if (null != listItem)
                {
                    if (!(obj is RibbonSeparator))
                    {
                        listItem.IsChecked = false;
                    }
                }
            }

            if (ribbonListButtonData.IsSynchronizedWithCurrentItem)
            {
                // With no Current yet, the first command entry that is not a separator becomes
                // Current: for [separator, A, B] that is A, which is also checked unless the
                // behavior is SplitNoFollow. This happens before the subscription below, so
                // OnCurrentChanged does not run and the appearance is copied here directly.
                if (null == ribbonListButtonData.Current)
                {
                    if (ribbonListButtonData.Items.Count > 0)
                    {
                        foreach (RibbonItem ribbonItem in ribbonListButtonData.Items)
                        {
                            RibbonCommandItem listItem = ribbonItem as RibbonCommandItem;
                            if (null != listItem)
                            {
                                if (!(ribbonItem is RibbonSeparator))
                                {
                                    if (RibbonListButtonBehavior.SplitNoFollow != ribbonListButtonData.Behavior)
                                    {
                                        listItem.IsCheckable = true;
                                        listItem.IsChecked = true;
                                    }

                                    ribbonListButtonData.Current = listItem;
                                    break;
                                }

                            }
                        }

                        // Still null when no entry qualified, for example a list of separators
                        // only; the button then keeps its own image, text and tooltip.
                        if (null != ribbonListButtonData.Current)
                        {
                            ribbonListButtonData.Image = null != ribbonListButtonData.Current.Image ? ribbonListButtonData.Current.Image : ribbonListButtonData.Current.LargeImage;
                            ribbonListButtonData.LargeImage = null != ribbonListButtonData.Current.LargeImage ? ribbonListButtonData.Current.LargeImage : ribbonListButtonData.Current.Image;
                            if (RibbonListButton.RibbonListButtonSynchronizeOption.Image != ribbonListButtonData.SynchronizeOption &&
                                (RibbonListButtonBehavior.DropDownFollow == ribbonListButtonData.Behavior || RibbonListButtonBehavior.SplitFollow == ribbonListButtonData.Behavior))
                            {
                                ribbonListButtonData.Text = ribbonListButtonData.Current.Text;
                            }

                            SetToolTip(ribbonListButtonData.Current);
                        }
                    }
                }
                else
                {
                    // Current already exists: same image fallback and text rule as
                    // SetDefaultProperty, then the check is restored only on the entry that is
                    // Current.
                    ribbonListButtonData.Image = null != ribbonListButtonData.Current.Image ? ribbonListButtonData.Current.Image : ribbonListButtonData.Current.LargeImage;
                    ribbonListButtonData.LargeImage = null != ribbonListButtonData.Current.LargeImage ? ribbonListButtonData.Current.LargeImage : ribbonListButtonData.Current.Image;
                    if (RibbonListButton.RibbonListButtonSynchronizeOption.Image != ribbonListButtonData.SynchronizeOption &&
                        (RibbonListButtonBehavior.SplitFollow == ribbonListButtonData.Behavior || RibbonListButtonBehavior.DropDownFollow == ribbonListButtonData.Behavior))
                    {
                        ribbonListButtonData.Text = ribbonListButtonData.Current.Text;
                    }

                    SetToolTip(ribbonListButtonData.Current);

                    // Synchronize the "Items" and group tooltip
                    if (RibbonListButtonBehavior.SplitNoFollow != ribbonListButtonData.Behavior)
                    {
                        foreach (object obj in ribbonListButtonData.Items)
                        {
                            RibbonCommandItem listItem = obj as RibbonCommandItem;
                            if (null != listItem)
                            {
                                if (!(obj is RibbonSeparator))
                                {
                                    if (listItem == ribbonListButtonData.Current)
                                    {
                                        listItem.IsCheckable = true;
                                        listItem.IsChecked = true;
                                    }
                                }
                            }
                        }
                    }
                }

                // Subscribing after the Current assignment above keeps that first assignment from
                // being applied a second time.
                if (RibbonListButtonBehavior.SplitNoFollow != ribbonListButtonData.Behavior)
                {
                    _currentChangedSource = ribbonListButtonData;
                    ribbonListButtonData.CurrentChanged += OnCurrentChanged;
                }
            }
            else
            {
                // An unsynchronized list does not follow its items; its tooltip is built from the
                // list's own data.
                SetDefaultTooltip();
            }

            // A Standard-size list never shows a large image, and ShowText false hides the label;
            // both adjustments only shrink the size definition and never enlarge it.
            if (ribbonListButtonData.Size == RibbonItemSize.Standard && ControlSizeDefinition.ImageSize == System.Windows.Controls.Ribbon.RibbonImageSize.Large)
            {
                ControlSizeDefinition.ImageSize = System.Windows.Controls.Ribbon.RibbonImageSize.Small;
            }

            if (!ribbonListButtonData.ShowText && ControlSizeDefinition.IsLabelVisible)
            {
                ControlSizeDefinition.IsLabelVisible = false;
            }

            // IsDropDownOpen follows the impl's IsDropDown one way, so the data side decides
            // whether the drop-down shows.
            Binding normalBinding = new Binding("IsDropDown")
            {
                Source = ribbonListButtonData.Impl,
                Mode = BindingMode.OneWay,
            };
            SetBinding(IsDropDownOpenProperty, normalBinding);
        }

        /// <summary>
        /// Builds a new tooltip for the button from the given item: the item's own RibbonToolTip
        /// title and content if it has one, otherwise the item's text, image and help topic. Does
        /// nothing when DataContext is not a RibbonListButton.
        /// </summary>
        public void SetToolTip(RibbonItem ribbonItem)
        {
            RibbonListButton ribbonListButtonData = DataContext as RibbonListButton;
            if (null != ribbonListButtonData)
            {
                RibbonToolTip new_tip = new RibbonToolTip();

                RibbonToolTip oldToolTip = ribbonItem.ToolTip as RibbonToolTip;
                if (null != oldToolTip)
                {
                    new_tip.Title = oldToolTip.Title;
                    new_tip.Content = oldToolTip.Content;
                    new_tip.ImageSize = ribbonListButtonData.Size;
                }
                else
                {
                    new_tip.Image = null != ribbonItem.Image ? ribbonItem.Image : ribbonItem.LargeImage;
                    new_tip.HelpTopic = ribbonItem.HelpTopic;
                    new_tip.Title = ribbonItem.Text;
                }

                // For the list with this particular Id, the title and content of the button's
                // existing tooltip override those taken from the item.
                if (ribbonListButtonData.Id.Equals("AcTransparencyMethodSplitDropDown") && null != ribbonListButtonData.ToolTip)
                {
                    RibbonToolTip oldTip = ribbonListButtonData.ToolTip as RibbonToolTip;
                    if (null != oldTip)
                    {
                        new_tip.Title = oldTip.Title;
                        new_tip.Content = oldTip.Content;
                    }
                }

                // The tooltip images are bound to the list button rather than copied, so later
                // image changes, such as a theme change, show in the tooltip.
                new_tip.BindingDatas[RibbonToolTip.ImagePropertyName] = new Binding()
                {
                    Source = ribbonListButtonData,
                    Path = new PropertyPath("Image"),
                };
                new_tip.BindingDatas[RibbonToolTip.LargeImagePropertyName] = new Binding()
                {
                    Source = ribbonListButtonData,
                    Path = new PropertyPath("LargeImage"),
                };

                ribbonListButtonData.ToolTip = new_tip;
                // A split button also resizes the item itself: ListImageSize Large gives
                // RibbonItemSize.Large and any other value gives Standard, and the item's own
                // tooltip gets the same size.
                RibbonSplitButton splitButton = DataContext as RibbonSplitButton;
                if (null != splitButton)
                {
                    if (RibbonImageSize.Large == splitButton.ListImageSize)
                    {
                        ribbonItem.Size = RibbonItemSize.Large;
                    }
                    else
                    {
                        ribbonItem.Size = RibbonItemSize.Standard;
                    }

                    RibbonToolTip tooltip = ribbonItem.ToolTip as RibbonToolTip;
                    if (null != tooltip)
                    {
                        tooltip.ImageSize = ribbonItem.Size;
                    }
                }
            }
        }

        /// <summary>
        /// Popup Opened
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PopupOpened(object sender, EventArgs e)
        {
            RibbonListButton ribbonListButtonData = DataContext as RibbonListButton;
            if (null != ribbonListButtonData && null != sender as Popup)
            {
                // Focus moves to the entry at Current's position; with no Current, IndexOf gives
                // -1 and focus is left alone.
                int index = ribbonListButtonData.Items.IndexOf(ribbonListButtonData.Current);
                if (index >= 0)
                {
                    UpdateFocus(sender as Popup, index);
                }
            }
        }

        private void UpdateFocus(Popup popup, int index)
        {
            if (null == popup || index < 0)
            {
                return;
            }
            // The button is focused first, then RibbonUtil places focus on the popup item at that
            // position.
            Focus();
            RibbonUtil.SetPopupItemFocusByPos(popup.Child, index);
        }

        /// <summary>
        /// Popup Closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PopupClosed(object sender, EventArgs e)
        {
            RibbonListButton ribbonListButtonData = DataContext as RibbonListButton;
            // Restores the check on Current after hover or arrow keys cleared it; SplitNoFollow
            // lists are not touched.
            if (null != ribbonListButtonData && RibbonListButtonBehavior.SplitNoFollow != ribbonListButtonData.Behavior)
            {
                RestoreItemCheckStatus(ribbonListButtonData, ribbonListButtonData.Current);
            }
        }

        /// <summary>
        /// Set default tooltip content
        /// </summary>
        private void SetDefaultTooltip()
        {
            RibbonListButton ribbonListButtonData = DataContext as RibbonListButton;
            if (null != ribbonListButtonData)
            {
                // An existing tooltip is kept and only resized and rebound; a new one is built
                // from the list's help topic, text and size only when none exists.
                ribbonListButtonData.ToolTip = null == ribbonListButtonData.ToolTip ? new RibbonToolTip()
                {
                    HelpTopic = ribbonListButtonData.HelpTopic,
                    Title = ribbonListButtonData.Text,
                    ImageSize = ribbonListButtonData.Size,
                } : ribbonListButtonData.ToolTip;

                RibbonToolTip RibbonToolTip = ribbonListButtonData.ToolTip as RibbonToolTip;
                if (null != RibbonToolTip)
                {
                    RibbonToolTip.ImageSize = ribbonListButtonData.Size;
                    RibbonToolTip.BindingDatas[RibbonToolTip.ImagePropertyName] = new Binding()
                    {
                        Source = ribbonListButtonData,
                        Path = new PropertyPath(RibbonListButton.ImageProperty),
                    };
                    RibbonToolTip.BindingDatas[RibbonToolTip.LargeImagePropertyName] = new Binding()
                    {
                        Source = ribbonListButtonData,
                        Path = new PropertyPath(RibbonListButton.LargeImageProperty),
                    };
                }
            }
        }

        /// <summary>
        /// Get Ribbon DropDownButton
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        private static RibbonDropDownButton GetRibbonDropDownButton(object sender)
        {
            // Walks up from the menu item with RibbonUtil.GetAncestor; returns null for a sender
            // that is not a RibbonMenuItem or when no RibbonDropDownButton ancestor exists.
            RibbonDropDownButton ribbonDropDownButton = null;
            System.Windows.Controls.Ribbon.RibbonMenuItem ribbonMenuItem = sender as System.Windows.Controls.Ribbon.RibbonMenuItem;
            if (null != ribbonMenuItem)
            {
                ribbonDropDownButton = RibbonUtil.GetAncestor(ribbonMenuItem, typeof(RibbonDropDownButton), true) as RibbonDropDownButton;
            }

            return ribbonDropDownButton;
        }
    }
}
