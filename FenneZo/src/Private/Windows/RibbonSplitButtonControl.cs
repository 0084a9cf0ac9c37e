/*
 * Extends the WPF ribbon split button so that, when its DataContext is a Solvania
 * RibbonListButton, the button's face follows the chosen list entry: picking a menu entry sets
 * Current, and Current's image, text, tooltip and command are copied onto the list button.
 * OnApplyTemplate does the first sync, hooks the template's PART_Popup Opened and Closed events
 * and subscribes to CurrentChanged. Static class handlers catch menu clicks, mouse entry over menu
 * items, arrow and Tab keys, and key tip events. While the dropdown is open, hover or key
 * navigation clears every entry's check mark, and closing the popup puts the check back on
 * Current. Behavior SplitNoFollow turns most of this following off, and the theme and context-menu
 * handlers are attached on Loaded and removed on Unloaded.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.Ribbon;
using System.Windows.Data;
using System.Windows.Input;
using Solvania.JalveTor.KeyTip;
using Solvania.Internal.Windows;

namespace Solvania.Private.Windows
{
    /// <summary>
    /// Check state lives on the RibbonCommandItem data objects, so every check change here walks
    /// the DataContext's Items rather than the visual menu items.
    /// </summary>
    internal class RibbonSplitButtonControl : RibbonSplitButton
    {
        /// <summary>
        /// Class handlers run for every instance and receive the instance as sender, so the static
        /// methods below can route to it; the MouseEnter handler is registered on RibbonMenuItem
        /// instead, so it fires for menu items anywhere and must find its owning split button
        /// itself.
        /// </summary>
        static RibbonSplitButtonControl()
        {
            // ClickEvent bubbles up from the dropdown's menu items, so here the sender is the
            // split button and OriginalSource is the clicked entry.
            EventManager.RegisterClassHandler(typeof(RibbonSplitButtonControl), MenuItem.ClickEvent, new RoutedEventHandler(OnMenuItemClick));
            EventManager.RegisterClassHandler(typeof(System.Windows.Controls.Ribbon.RibbonMenuItem), UIElement.MouseEnterEvent, new RoutedEventHandler(OnRibbonMenuItemMouseEnter));
            EventManager.RegisterClassHandler(typeof(RibbonSplitButtonControl), Solvania.JalveTor.KeyTip.HcKeyTipService.ActivatingKeyTipEvent, new System.Windows.Controls.ActivatingKeyTipEventHandler(OnActivatingKeyTipThunk));
            EventManager.RegisterClassHandler(typeof(RibbonSplitButtonControl), Solvania.JalveTor.KeyTip.HcKeyTipService.KeyTipAccessedEvent, new System.Windows.Controls.KeyTipAccessedEventHandler(OnKeyTipAccessedThunk));

            // PreviewKeyDown tunnels, so arrow and Tab keys reach this button before the menu
            // items inside it see them.
            EventManager.RegisterClassHandler(typeof(RibbonSplitButtonControl), UIElement.PreviewKeyDownEvent, new KeyEventHandler(OnPreviewKeyDown));
            InternalCommandRegisterManager.RegisterGenericCommandTarget(typeof(RibbonSplitButtonControl));
        }
        /// <summary>
        /// Set from PART_Popup in OnApplyTemplate; it stays null when the template has no such
        /// part, and then OnMouseRightButtonUp does nothing.
        /// </summary>
        private Popup _popup = null;
        public RibbonSplitButtonControl()
        {
            // Loaded and Unloaded can each run more than once in a control's life, so the theme
            // and context-menu subscriptions are made and undone there in pairs, and
            // ThemeManager.Instance stops referencing an unloaded button.
            this.Loaded += new RoutedEventHandler(RibbonSplitButtonControl_Loaded);
            this.Unloaded += new RoutedEventHandler(RibbonSplitButtonControl_Unloaded);
        }
        private void RibbonSplitButtonControl_Loaded(object sender, RoutedEventArgs e)
        {
            ContextMenuOpening += new ContextMenuEventHandler(OnContextMenuOpening);
            ThemeManager.Instance.ThemeChanged += Instance_ThemeChanged;
        }
        /// <summary>
        /// Recopies Image and LargeImage from Current on a theme change, only for SplitFollow and
        /// SplitFollowStaticText and only when Current is set; unlike SetDefaultProperty there is
        /// no fallback, so a null Image on Current is copied as null.
        /// </summary>
        private void Instance_ThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            Solvania.Windows.RibbonListButton ribbonListButtonData = this.DataContext as Solvania.Windows.RibbonListButton;
            if (ribbonListButtonData != null)
            {
       
                if ((ribbonListButtonData.Current != null) &&
                    (ribbonListButtonData.Behavior == Solvania.Windows.RibbonListButtonBehavior.SplitFollow ||
                    ribbonListButtonData.Behavior == Solvania.Windows.RibbonListButtonBehavior.SplitFollowStaticText))
                {

                    ribbonListButtonData.Image = ribbonListButtonData.Current.Image;
                    ribbonListButtonData.LargeImage = ribbonListButtonData.Current.LargeImage;
                }
            }
        }


        private void RibbonSplitButtonControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing a new delegate instance works because delegates with the same target and
            // method compare equal.
            ContextMenuOpening -= new ContextMenuEventHandler(OnContextMenuOpening);
            ThemeManager.Instance.ThemeChanged -= Instance_ThemeChanged;
        }
        /// <summary>
        /// Acts only for a disabled button; an enabled one gets its context menu the normal way. If
        /// the quick access toolbar is disabled, ShowOnDisabled is turned off and nothing is
        /// attached; otherwise the menu comes from the toolbar when the item sits in it, or from
        /// the ribbon when it doesn't.
        /// </summary>
        private void OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            RibbonSplitButtonControl ribbonSplitButton = sender as RibbonSplitButtonControl;
            if ((ribbonSplitButton != null) && (!ribbonSplitButton.IsEnabled))
            {
                // 如果 QAT 是灰色的， 则不显示右键菜单
                if (((UIElement)Solvania.Windows.ComponentManager.QuickBar).IsEnabled == false)
                {
                    ContextMenuService.SetShowOnDisabled(ribbonSplitButton, false);
                    return;
                }
                Solvania.Windows.RibbonItem ribbonItem = ribbonSplitButton.DataContext as Solvania.Windows.RibbonItem;
                if (ribbonItem != null)
                {
                    if (ribbonItem.IsInQAT)
                    {
                        // The Tag string marks the attached menu as the toolbar's; the ribbon
                        // branch instead records this button as
                        // ComponentManager.ContextMenuElement.
                        ContextMenu contextMenu = Solvania.Windows.ComponentManager.QuickBar.GetContextMenu(ribbonSplitButton.DataContext as Solvania.Windows.RibbonItem);
                        ContextMenuService.SetContextMenu(ribbonSplitButton, contextMenu);
                        ((FrameworkElement)ContextMenuService.GetContextMenu(ribbonSplitButton)).Tag = "QATContextMenu";
                    }
                    else
                    {
                        ContextMenu contextMenu = Solvania.Windows.ComponentManager.Ribbon.GetContextMenu(ribbonSplitButton.DataContext as Solvania.Windows.RibbonItem);
                        ContextMenuService.SetContextMenu(ribbonSplitButton, contextMenu);
                        Solvania.Windows.ComponentManager.ContextMenuElement = ribbonSplitButton;
                    }
                }
            }
        }
        #region Follow RibbonItem Members
        /// <summary>
        /// Runs for every RibbonMenuItem because of the class registration; menu items with no
        /// RibbonSplitButtonControl ancestor are ignored. Hovering over an entry clears all check
        /// marks, so no entry shows as checked while browsing, and PopupClosed puts the check back
        /// on Current.
        /// </summary>
        private static void OnRibbonMenuItemMouseEnter(object sender, RoutedEventArgs args)
        {
            RibbonSplitButtonControl ribbonSplitButton = GetRibbonSplitButton(sender);
            if (ribbonSplitButton != null)
            {
                Solvania.Windows.RibbonListButton ribbonListButtonData = ribbonSplitButton.DataContext as Solvania.Windows.RibbonListButton;
                if (ribbonListButtonData != null && ribbonListButtonData.Behavior != Solvania.Windows.RibbonListButtonBehavior.SplitNoFollow)
                {
                    ClearAllItemsCheckable(ribbonListButtonData);
                }
            }
        }
        /// <summary>
        /// Attached in OnApplyTemplate; while the dropdown is open, marking the right-button
        /// release handled stops it from bubbling to this button's ancestors.
        /// </summary>
        private void OnMouseRightButtonUp(object sender, RoutedEventArgs e)
        {
            if ((_popup != null) && (_popup.IsOpen))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Up, Down and Tab clear all checks the same way mouse entry does, and focus the menu item
        /// the key came from when it is a RibbonMenuItem; the event is never marked handled, so
        /// normal key navigation still runs.
        /// </summary>
        private static void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            RibbonSplitButtonControl ribbonSplitButton = sender as RibbonSplitButtonControl;
            if (ribbonSplitButton == null)
            {
                return;
            }
            if (e.Key == Key.Down || e.Key == Key.Up || e.Key == Key.Tab)
            {
                Solvania.Windows.RibbonListButton ribbonListButtonData = ribbonSplitButton.DataContext as Solvania.Windows.RibbonListButton;
                if (ribbonListButtonData != null)
                {
                    ClearAllItemsCheckable(ribbonListButtonData);
                }
                System.Windows.Controls.Ribbon.RibbonMenuItem ribbonMenuItem = e.OriginalSource as System.Windows.Controls.Ribbon.RibbonMenuItem;
                if (ribbonMenuItem != null)
                {
                    ribbonMenuItem.Focus();
                }
            }
        }
        /// <summary>
        /// Sets each command item, skipping separators and non-command entries, to checkable and
        /// unchecked; an empty Items list does nothing.
        /// </summary>
        private static void ClearAllItemsCheckable(Solvania.Windows.RibbonListButton ribbonListButtonData)
        {
            foreach (var item in ribbonListButtonData.Items)
            {
                Solvania.Windows.RibbonCommandItem ribbonCommandItem = item as Solvania.Windows.RibbonCommandItem;
                if (ribbonCommandItem == null || item is Solvania.Windows.RibbonSeparator)
                    continue;
                ribbonCommandItem.IsCheckable = true;
                ribbonCommandItem.IsChecked = false;
            }
        }
        /// <summary>
        /// Focuses this button first and then the popup child's entry at position index through
        /// RibbonUtil; a null popup or a negative index does nothing.
        /// </summary>
        public void UpdateFocus(Popup popup, int index)
        {
            if ((popup == null) || (index < 0))
            {
                return;
            }
            this.Focus();
            RibbonUtil.SetPopupItemFocusByPos(popup.Child, index);
        }
        /// <summary>
        /// The position of Current in Items is looked up before DropDownOpened is raised, and focus
        /// then moves to that entry; a null or missing Current gives IndexOf -1 and focus is left
        /// alone. Nothing at all happens, not even the event, if DataContext isn't a
        /// RibbonListButton or the sender isn't a Popup.
        /// </summary>
        private void PopupOpened(object sender, EventArgs e)
        {
            Solvania.Windows.RibbonListButton ribbonListButtonData = this.DataContext as Solvania.Windows.RibbonListButton;
            Popup popup;
            if ((ribbonListButtonData != null) && ((popup = sender as Popup) != null))
            {
                int index = ribbonListButtonData.Items.IndexOf(ribbonListButtonData.Current);
                ribbonListButtonData?.FireDropDownOpened();
                if( index >= 0 )
                {
                    UpdateFocus(popup, index);
                }
            }
        }
        /// <summary>
        /// Restores the checks so only Current is checked, undoing the clearing done on hover and
        /// key navigation, except for SplitNoFollow; DropDownClosed is raised for any behavior
        /// whenever DataContext is a RibbonListButton.
        /// </summary>
        private void PopupClosed(object sender, EventArgs e)
        {
            Solvania.Windows.RibbonListButton ribbonListButtonData = this.DataContext as Solvania.Windows.RibbonListButton;
            if ((ribbonListButtonData != null) && (ribbonListButtonData.Behavior != Solvania.Windows.RibbonListButtonBehavior.SplitNoFollow))
            {
                RestoreItemCheckStatus(ribbonListButtonData, ribbonListButtonData.Current);
            }
            ribbonListButtonData?.FireDropDownClosed();
        }
        /// <summary>
        /// Checks the entry that is reference-equal to item and unchecks all others, leaving each
        /// one checkable; if item is null or not in Items, every entry ends up unchecked.
        /// </summary>
        private static void RestoreItemCheckStatus(Solvania.Windows.RibbonListButton ribbonListButtonData, Solvania.Windows.RibbonItem item)
        {
            foreach (var i in ribbonListButtonData.Items)
            {
                Solvania.Windows.RibbonCommandItem ribbonCommandItem = i as Solvania.Windows.RibbonCommandItem;
                if (ribbonCommandItem == null || i is Solvania.Windows.RibbonSeparator)
                    continue;
                if( ribbonCommandItem == item )
                {
                    ribbonCommandItem.IsChecked = true;
                }
                else
                {
                    ribbonCommandItem.IsChecked = false;
                }
                ribbonCommandItem.IsCheckable = true;
            }
        }
        /// <summary>
        /// A click on an entry whose DataContext is a RibbonItem and not a separator makes it
        /// Current, unless SplitNoFollow; the face, command and check updates in this class come
        /// through OnCurrentChanged.
        /// </summary>
        private static void OnMenuItemClick(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.Ribbon.RibbonMenuItem ribbonMenuItem = e.OriginalSource as System.Windows.Controls.Ribbon.RibbonMenuItem;
            Solvania.Windows.RibbonItem item;
            Solvania.Windows.RibbonListButton ribbonListButtonData;
            if ((ribbonMenuItem != null) && ((item = ribbonMenuItem.DataContext as Solvania.Windows.RibbonItem) != null) && (!(ribbonMenuItem.DataContext is Solvania.Windows.RibbonSeparator)) &&
                ((sender as RibbonSplitButtonControl) != null) && ((ribbonListButtonData = ((RibbonSplitButtonControl)sender).DataContext as Solvania.Windows.RibbonListButton) != null) &&
                (ribbonListButtonData.Behavior != Solvania.Windows.RibbonListButtonBehavior.SplitNoFollow))
            {
                ribbonListButtonData.Current = item;
            }
        }
#endregion
#region KeyTip Members
        /// <summary>
        /// These thunks pass the static class-handler calls on to virtual instance methods, which
        /// subclasses can override.
        /// </summary>
        private static void OnActivatingKeyTipThunk(object sender, System.Windows.Controls.ActivatingKeyTipEventArgs e)
        {
            RibbonSplitButtonControl PARibbonButtonBase;
            if ((PARibbonButtonBase = sender as RibbonSplitButtonControl) != null)
            {
                PARibbonButtonBase.OnActivatingKeyTip(e);
            }
        }
        /// <summary>
        /// Responds only when this button itself raised the event, not a child inside it: places
        /// the key tip as for a button and marks the event handled.
        /// </summary>
        internal virtual void OnActivatingKeyTip(System.Windows.Controls.ActivatingKeyTipEventArgs e)
        {
            if (e.OriginalSource == this)
            {
                RibbonHelper.SetKeyTipPlacementForButton(this, e, null);
                e.Handled = true;
            }
        }
        private static void OnKeyTipAccessedThunk(object sender, System.Windows.Controls.KeyTipAccessedEventArgs e)
        {
            RibbonSplitButtonControl PARibbonButtonBase;
            if ((PARibbonButtonBase = sender as RibbonSplitButtonControl) != null)
            {
                PARibbonButtonBase.OnKeyTipAccessed(sender, e);
            }
        }
        /// <summary>
        /// Accessing the key tip focuses the button and opens the dropdown only when there are
        /// items; with an empty list the event is still marked handled, while a DataContext that
        /// isn't a RibbonListButton leaves it unhandled.
        /// </summary>
        protected virtual void OnKeyTipAccessed(object sender, System.Windows.Controls.KeyTipAccessedEventArgs e)
        {
            if (e.OriginalSource == this)
            {
                Solvania.Windows.RibbonListButton ribbonListButtonData = this.DataContext as Solvania.Windows.RibbonListButton;
                if (ribbonListButtonData != null)
                {
                    if (ribbonListButtonData.Items.Count > 0)
                    {
                        this.Focus();
                        base.IsDropDownOpen = true;
                    }
                    e.Handled = true;
                }
            }
        }
#endregion
#region Size Members
        /// <summary>
        /// Uses e.NewValue, not Current, and skips the update when the new value isn't a
        /// RibbonItem, when IsSynchronizedWithCurrentItem is off, or for SplitNoFollow.
        /// </summary>
        private void OnCurrentChanged(object sender, Solvania.Windows.RibbonPropertyChangedEventArgs e)
        {
            Solvania.Windows.RibbonListButton ribbonListButtonData;
            Solvania.Windows.RibbonItem item;
            if (((ribbonListButtonData = this.DataContext as Solvania.Windows.RibbonListButton) != null) && ((item = e.NewValue as Solvania.Windows.RibbonItem) != null) &&
                (ribbonListButtonData.IsSynchronizedWithCurrentItem) && (ribbonListButtonData.Behavior != Solvania.Windows.RibbonListButtonBehavior.SplitNoFollow))
            {
                UpdateCurItemData(ribbonListButtonData, item);
            }
        }
        private void UpdateCurItemData(Solvania.Windows.RibbonListButton ribbonListButton, Solvania.Windows.RibbonItem item)
        {
            if ((ribbonListButton == null) || (item == null))
            {
                return;
            }
            // Entries are matched by position against IndexOf(item); separators and non-command
            // entries still advance index, keeping it in step. Example: Items = [A, separator, B]
            // and item B give selectedId 2; A at 0 is unchecked, the separator moves index to 2
            // untouched, and B at 2 is checked and copies its command to the button. An item not
            // in Items gives -1, so every entry is unchecked.
            int selectedId = ribbonListButton.Items.IndexOf(item);
            int index = 0;
            foreach (var i in ribbonListButton.Items)
            {
                Solvania.Windows.RibbonCommandItem ribbonCommandItem = i as Solvania.Windows.RibbonCommandItem;
                if (ribbonCommandItem == null || i is Solvania.Windows.RibbonSeparator)
                {
                    index++;
                    continue;
                }
                ribbonCommandItem.IsCheckable = true;
                if (selectedId == index)
                {
                    SetDefaultProperty(item);
                    Solvania.Windows.RibbonSplitButton ribbonSplitButton = this.DataContext as Solvania.Windows.RibbonSplitButton;
                    if (ribbonSplitButton != null)
                    {
                        ribbonSplitButton.CommandHandler = ribbonCommandItem.CommandHandler;
                        ribbonSplitButton.CommandParameter = ribbonCommandItem.CommandParameter;
                    }
                    ribbonCommandItem.IsChecked = true;
                }
                else
                {
                    ribbonCommandItem.IsChecked = false;
                }
                index++;

            }
        }

        /// <summary>
        /// The template can be applied more than once, so the right-button handler is removed
        /// before it is added again, which keeps only one copy attached.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            RemoveHandler(UIElement.MouseRightButtonUpEvent, new RoutedEventHandler(OnMouseRightButtonUp));
            AddHandler(UIElement.MouseRightButtonUpEvent, new RoutedEventHandler(OnMouseRightButtonUp));
            // PART_Popup's Opened and Closed drive focusing Current and restoring check marks.
            _popup = GetTemplateChild("PART_Popup") as Popup;
            if (_popup != null)
            {
                _popup.Opened += new EventHandler(PopupOpened);
                _popup.Closed += new EventHandler(PopupClosed);
            }
            Solvania.Windows.RibbonListButton ribbonListButtonData = this.DataContext as Solvania.Windows.RibbonListButton;
            if (ribbonListButtonData != null)
            {
                // All checks are cleared first, and the branches below re-check only Current; a
                // quick access undo list stops right after this with every entry unchecked and its
                // Current, image and command left as they were.
                foreach (var item in ribbonListButtonData.Items)
                {

                    Solvania.Windows.RibbonCommandItem ribbonCommandItem = item as Solvania.Windows.RibbonCommandItem;
                    if (ribbonCommandItem == null || item is Solvania.Windows.RibbonSeparator)
                        continue;
                    ribbonCommandItem.IsChecked = false;
                }
                if (ribbonListButtonData.IsQuickAccessUndo)
                {
                    return;
                }
                // With no Current, the first command item that isn't a separator becomes Current,
                // the button's face and tooltip, and its command, and it is checked unless
                // SplitNoFollow; if Items holds no such entry, Current stays null.
                if (ribbonListButtonData.Current == null)
                {
                    foreach (var item in ribbonListButtonData.Items)
                    {
                        Solvania.Windows.RibbonCommandItem ribbonCommandItem = item as Solvania.Windows.RibbonCommandItem;
                        if (ribbonCommandItem == null || item is Solvania.Windows.RibbonSeparator)
                            continue;
                        // Current is set before SetDefaultProperty because that method reads
                        // Current.Text.
                        ribbonListButtonData.Current = ribbonCommandItem;
                        SetDefaultProperty(ribbonCommandItem);
                        Solvania.Windows.RibbonSplitButton ribbonSplitButton = this.DataContext as Solvania.Windows.RibbonSplitButton;
                        if (ribbonSplitButton != null)
                        {
                            ribbonSplitButton.CommandHandler = ribbonCommandItem.CommandHandler;
                            ribbonSplitButton.CommandParameter = ribbonCommandItem.CommandParameter;
                        }
                        if (ribbonListButtonData.Behavior != Solvania.Windows.RibbonListButtonBehavior.SplitNoFollow)
                        {
                            ribbonCommandItem.IsCheckable = true;
                            ribbonCommandItem.IsChecked = true;
                        }
                        break;
                    }
                }
                else
                {
                    // With Current already set, its face and tooltip are applied; only a
                    // RibbonCommandItem Current also copies its command onto the list button and
                    // is re-checked, unless SplitNoFollow.
                    SetDefaultProperty(ribbonListButtonData.Current);
                    Solvania.Windows.RibbonCommandItem ribbonCommandItem = ribbonListButtonData.Current as Solvania.Windows.RibbonCommandItem;
                    if (ribbonCommandItem != null)
                    {
                        ribbonListButtonData.CommandHandler = ribbonCommandItem.CommandHandler;
                        ribbonListButtonData.CommandParameter = ribbonCommandItem.CommandParameter;
                        if (ribbonListButtonData.Behavior != Solvania.Windows.RibbonListButtonBehavior.SplitNoFollow)
                        {
                            foreach (var item in ribbonListButtonData.Items)
                            {
                                Solvania.Windows.RibbonCommandItem ribbonCommandItemTmp = item as Solvania.Windows.RibbonCommandItem;
                                if (ribbonCommandItemTmp == null || item is Solvania.Windows.RibbonSeparator)
                                    continue;
                                if (ribbonCommandItemTmp == ribbonCommandItem)
                                {
                                    ribbonCommandItemTmp.IsCheckable = true;
                                    ribbonCommandItemTmp.IsChecked = true;
                                }
                            }
                        }
                    }
                }
                if ((ribbonListButtonData.IsSynchronizedWithCurrentItem) && (ribbonListButtonData.Behavior != Solvania.Windows.RibbonListButtonBehavior.SplitNoFollow))
                {
                    // Unsubscribing first keeps repeated template applications from attaching
                    // OnCurrentChanged twice.
                    ribbonListButtonData.CurrentChanged -= new EventHandler<Solvania.Windows.RibbonPropertyChangedEventArgs>(OnCurrentChanged);
                    ribbonListButtonData.CurrentChanged += new EventHandler<Solvania.Windows.RibbonPropertyChangedEventArgs>(OnCurrentChanged);
                }
                // A standard-size list button never shows a large image, and a list button with
                // ShowText off hides its label; each is changed only when the size definition
                // still differs.
                if (ribbonListButtonData.Size == Solvania.Windows.RibbonItemSize.Standard && ControlSizeDefinition.ImageSize == RibbonImageSize.Large)
                {
                    this.ControlSizeDefinition.ImageSize = RibbonImageSize.Small;
                }

                if (!ribbonListButtonData.ShowText && ControlSizeDefinition.IsLabelVisible)
                {
                    this.ControlSizeDefinition.IsLabelVisible = false;
                }
            }
            Solvania.Windows.RibbonSplitButton ribbonSplitButton1 = this.DataContext as Solvania.Windows.RibbonSplitButton;
            if (ribbonSplitButton1 != null)
            {
                // Two-way binding to the Impl's IsDropDown lets opening or closing the dropdown
                // from either side update the other.
                SetBinding(RibbonSplitButton.IsDropDownOpenProperty, new Binding("IsDropDown") { Source = ribbonSplitButton1.Impl, Mode = BindingMode.TwoWay });
            }
        }
        /// <summary>
        /// Builds a new RibbonToolTip for the list button from the given item: it copies title,
        /// command and content when the item carries a RibbonToolTip, and otherwise uses the item's
        /// image (Image, falling back to LargeImage), help topic and text.
        /// </summary>
        public void SetToolTip(Solvania.Windows.RibbonItem ribbonItem)
        {
            Solvania.Windows.RibbonListButton ribbonListButtonData1 = this.DataContext as Solvania.Windows.RibbonListButton;
            if (ribbonListButtonData1 != null)
            {
                Solvania.Windows.RibbonToolTip tip = new Solvania.Windows.RibbonToolTip();
                Solvania.Windows.RibbonToolTip toolTip = ribbonItem.ToolTip as Solvania.Windows.RibbonToolTip;
                if (toolTip != null)
                {
                    tip.Title = toolTip.Title;
                    tip.Command = toolTip.Command;
                    tip.Content = toolTip.Content;
                    tip.ImageSize = ribbonListButtonData1.Size;
                }
                else
                {
                    tip.Image = ribbonItem.Image == null ? ribbonItem.LargeImage : ribbonItem.Image;
                    tip.HelpTopic = ribbonItem.HelpTopic;
                    tip.Title = ribbonItem.Text;
                    tip.ImageSize = ribbonListButtonData1.Size;
                }
                // In both cases the tip's image entries in BindingDatas are bindings to the list
                // button's own Image and LargeImage, not to the item's.
                tip.BindingDatas[Solvania.Windows.RibbonToolTipBase.ImagePropertyName] = new Binding() { Source = ribbonListButtonData1, Path = new PropertyPath("Image") };
                tip.BindingDatas[Solvania.Windows.RibbonToolTipBase.LargeImagePropertyName] = new Binding() { Source = ribbonListButtonData1, Path = new PropertyPath("LargeImage") };
                ribbonListButtonData1.ToolTip = tip;

                // When DataContext is a RibbonSplitButton, the item's own Size, and its tooltip's
                // ImageSize, are set from ListImageSize: Large gives Large and any other value
                // gives Standard.
                Solvania.Windows.RibbonSplitButton buttonTmp = this.DataContext as Solvania.Windows.RibbonSplitButton;
                if (buttonTmp != null)
                {
                    if (buttonTmp.ListImageSize == Solvania.Windows.RibbonImageSize.Large)
                    {
                        ribbonItem.Size = Solvania.Windows.RibbonItemSize.Large;
                    }
                    else
                    {
                        ribbonItem.Size = Solvania.Windows.RibbonItemSize.Standard;
                    }
                    Solvania.Windows.RibbonToolTip toolTip1 = ribbonItem.ToolTip as Solvania.Windows.RibbonToolTip;
                    if (toolTip1 != null)
                    {
                        toolTip1.ImageSize = ribbonItem.Size;
                    }

                }
            }
        }
        /// <summary>
        /// Copies the item's images onto the list button, each falling back to the other when null;
        /// for example, Image null and LargeImage L set both to L. Text is copied from Current only
        /// for SplitFollow when the synchronize option isn't Image, so Current must not be null
        /// then, and SplitFollowStaticText keeps its own text. Ends by rebuilding the tooltip.
        /// </summary>
        private void SetDefaultProperty(Solvania.Windows.RibbonItem ribbonItem)
        {
            Solvania.Windows.RibbonListButton ribbonListButtonData = this.DataContext as Solvania.Windows.RibbonListButton;
            if (ribbonListButtonData != null)
            {
                ribbonListButtonData.Image = ribbonItem.Image == null ? ribbonItem.LargeImage : ribbonItem.Image;
                ribbonListButtonData.LargeImage = ribbonItem.LargeImage == null ? ribbonItem.Image : ribbonItem.LargeImage;
                if (ribbonListButtonData.SynchronizeOption != Solvania.Windows.RibbonListButton.RibbonListButtonSynchronizeOption.Image && ribbonListButtonData.Behavior == Solvania.Windows.RibbonListButtonBehavior.SplitFollow)
                {
                    ribbonListButtonData.Text = ribbonListButtonData.Current.Text;
                }
                SetToolTip(ribbonItem);
            }
        }
#endregion
        /// <summary>
        /// Returns the enclosing RibbonSplitButtonControl of a menu item through
        /// RibbonUtil.GetAncestor, or null when the sender isn't a RibbonMenuItem or has no such
        /// ancestor.
        /// </summary>
        private static RibbonSplitButtonControl GetRibbonSplitButton(object sender)
        {
            RibbonSplitButtonControl ribbonSplitButton = null;
            System.Windows.Controls.Ribbon.RibbonMenuItem ribbonMenuItem = sender as System.Windows.Controls.Ribbon.RibbonMenuItem;
            if (ribbonMenuItem != null)
            {
                ribbonSplitButton = RibbonUtil.GetAncestor(ribbonMenuItem, typeof(RibbonSplitButtonControl), true) as RibbonSplitButtonControl;
            }
            return ribbonSplitButton;
        }
}
}
