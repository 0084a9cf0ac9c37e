/*
 * Builds and drives the popup in which users pick which quick access toolbar commands are shown.
 * Each time it opens, OnOpened finds the list box template part and copies the toolbar's
 * customize-visibility items into a fresh collection. It then appends a separator, the customize
 * command, any extra customize commands and the minimize-ribbon entry, and binds that collection
 * to the list. Class-level key handlers send Space (on key up) and Enter (on key down) from a list
 * row to that row's QuickAccessToolBarListBoxItemButton, which does the actual toggling, while
 * Escape closes the popup. The list gets keyboard focus on every open so these keys work at once.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Solvania.Windows;
using Solvania.Windows.ToolBars;
using Solvania.Internal.Windows;
using Solvania.Internal.Windows.ToolBars;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Text.RegularExpressions;

namespace Solvania.Private.Windows.ToolBars
{
    internal class QuickAccessToolBarCustomizeHostPopup : QuickAccessToolBarPopupBase
    {
        /// <summary>
        /// Looked up by name in the logical tree on every open; the template must contain a ListBox
        /// with this name, because OnOpened uses the result without a null check.
        /// </summary>
        const string ListBoxTemplatePartName = "PART_QATListBox";
        private ListBox _listBox = null;
        /// <summary>
        /// Reassigned from ComponentManager.QuickAccessToolBar on each open.
        /// </summary>
        private IToolBarCustomization _source;
        /// <summary>
        /// _bInit makes the check for the two default item ids run only on the first open;
        /// _bNeedUpdateDefaultItems stores the result and is never reset, so once it is set those
        /// ids are dropped from the list on every later open.
        /// </summary>
        private bool _bInit = false;
        private bool _bNeedUpdateDefaultItems = false;

        static QuickAccessToolBarCustomizeHostPopup()
        {
            // Class handlers run for every instance and before instance handlers; the static
            // wrappers keep only keys from a ListBoxItem or the ListBox and forward them to the
            // instance methods.
            EventManager.RegisterClassHandler(typeof(QuickAccessToolBarCustomizeHostPopup), UIElement.KeyUpEvent, new RoutedEventHandler(OnKeyUpEventHandler));
            EventManager.RegisterClassHandler(typeof(QuickAccessToolBarCustomizeHostPopup), UIElement.KeyDownEvent, new RoutedEventHandler(OnKeyDownEventHandler));
        }

        private void ExecuteQATListBoxItem(RoutedEventArgs args)
        {
            ListBoxItem listBoxItem;
            // Only acts when the key came from a ListBoxItem; a key whose original source is the
            // ListBox itself passes the filters but does nothing here.
            if (args != null && (listBoxItem = args.OriginalSource as ListBoxItem) != null)
            {
                // The row's button is found among the row's visual descendants; disabled buttons
                // are skipped, so a disabled entry cannot be toggled from the keyboard.
                QuickAccessToolBarListBoxItemButton QATListBoxItemButton = RibbonUtil.GetDescendantByType(listBoxItem, typeof(QuickAccessToolBarListBoxItemButton)) as QuickAccessToolBarListBoxItemButton;
                if (QATListBoxItemButton != null && QATListBoxItemButton.IsEnabled)
                {
                    // Focus moves to the button before the toggle, as it does for a mouse click on
                    // it.
                    QATListBoxItemButton.Focus();
                    QATListBoxItemButton.CheckCustomizeRibbonItem();
                }
            }
        }

        private static void OnKeyUpEventHandler(object e, RoutedEventArgs args)
        {
            if ((args.OriginalSource is ListBoxItem || args.OriginalSource is ListBox)
                && e is QuickAccessToolBarCustomizeHostPopup solvaniaHostE)
            {
                solvaniaHostE.OnKeyUpEventHandler(args);
            }
        }

        private void OnKeyUpEventHandler(RoutedEventArgs args)
        {
            if (args is KeyEventArgs keyEventArgs)
            {
                Key key = keyEventArgs.Key;
                // Space acts on key up while Enter acts on key down, so a held Space toggles once,
                // on release, whereas a held Enter repeats with key repeat.
                if (key == Key.Space)
                {
                    ExecuteQATListBoxItem(args);
                    keyEventArgs.Handled = true;
                }
            }
        }

        private static void OnKeyDownEventHandler(object sender, RoutedEventArgs args)
        {
            if ((args.OriginalSource is ListBoxItem || args.OriginalSource is ListBox)
                && sender is QuickAccessToolBarCustomizeHostPopup solvaniaHostE)
            {
                solvaniaHostE.OnKeyDownEventHandler(args);
            }
        }

        private void OnKeyDownEventHandler(RoutedEventArgs args)
        {
            if (args is KeyEventArgs keyEventArgs)
            {
                switch (keyEventArgs.Key)
                {
                    case Key.Escape:
                        // Marking the key handled keeps Escape from reaching outer handlers after
                        // the popup closes.
                        IsOpen = false;
                        keyEventArgs.Handled = true;
                        break;
                    case Key.Enter:
                        ExecuteQATListBoxItem(args);
                        keyEventArgs.Handled = true;
                        break;
                }
            }
        }

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);

            DependencyObject listBoxNode = LogicalTreeHelper.FindLogicalNode(this, ListBoxTemplatePartName);
            _listBox = listBoxNode as ListBox;
             // The old source is cleared before the new collection is built, so nothing from the
             // previous open is reused.
             _listBox.ItemsSource = null;

            _source = ComponentManager.QuickAccessToolBar;
            // The separators and menu items added below go only into this new collection, never
            // into CustomizeVisibilityItems itself.
            ValidatingRibbonItemCollection newSource = new ValidatingRibbonItemCollection();
            newSource.CopyFrom(ComponentManager.QuickAccessToolBar.CustomizeVisibilityItems);

            var currentSoucres = ComponentManager.QuickAccessToolBar.Items;
            if (!_bInit)
            {
                _bInit = true;
                // Checked against the toolbar's current Items, not the visibility list: if either
                // id is missing on the first open, both ids are later removed from the popup list.
                var firstItem = currentSoucres.Find("AcQATHCZSK");
                var secondItem = currentSoucres.Find("AcQATZixun");
                if (firstItem == null || secondItem == null)
                {
                    _bNeedUpdateDefaultItems = true;
                }
            }

            ToolBarSource solvaniaSource;
            // One separator comes before the command block whenever there is a customize command
            // or at least one extra command.
            if (_source.HasCustomizeCommand || _source.CustomizeCommands.Count > 0)
            {
                RibbonSeparator separator = new RibbonSeparator();
                separator.SeparatorStyle = RibbonSeparatorStyle.Line;
                newSource.Add(separator);
            }

            if (_source.HasCustomizeCommand)
            {
                RibbonMenuItem menuItem = new RibbonMenuItem();
                if (_source.CustomizeCommand != null)
                {
                    menuItem.CopyFrom(_source.CustomizeCommand);
                }

                // Id and Text fall back to the class defaults when the copied command left them
                // empty; the list button runs an entry with CustomizeCommandId as a command
                // instead of toggling it.
                if (String.IsNullOrEmpty(menuItem.Id))
                {
                    menuItem.Id = CustomizeCommandId;
                }

                if (String.IsNullOrEmpty(menuItem.Text))
                {
                    menuItem.Text = CustomizeToolBarCommandText;
                }

                // A tooltip is built from the item's image (small first, then large), help topic
                // and text only when none was copied.
                menuItem.ToolTip = menuItem.ToolTip ?? new RibbonToolTip
                {
                    Image = menuItem.Image ?? menuItem.LargeImage,
                    HelpTopic = menuItem.HelpTopic,
                    Title = menuItem.Text
                };

                menuItem.IsVisible = false;
                menuItem.IsCheckable = true;

                newSource.Add(menuItem);
            }

            foreach (RibbonItem item in _source.CustomizeCommands)
            {
                RibbonMenuItem menuItem = new RibbonMenuItem();
                menuItem.CopyFrom(item);
                menuItem.IsVisible = false;
                // Extra commands are disabled while the ribbon itself is not Visible, whether
                // hidden or collapsed.
                if (ComponentManager.Ribbon.Visibility != Visibility.Visible)
                {
                    menuItem.IsEnabled = false;
                }

                newSource.Add(menuItem);
            }

            solvaniaSource = _source as ToolBarSource;
            // This separator is added only when _source is a ToolBarSource that has a
            // minimize-ribbon command.
            if (solvaniaSource != null && solvaniaSource.HasMinimizeRibbonCommand)
            {
                RibbonSeparator separator = new RibbonSeparator();
                separator.SeparatorStyle = RibbonSeparatorStyle.Line;
                newSource.Add(separator);
            }

            if (solvaniaSource != null && solvaniaSource.HasMinimizeRibbonCommand)
            {
                RibbonMenuItem menuItem = new RibbonMenuItem();
                if (solvaniaSource != null && solvaniaSource.MinimizeRibbonCommand != null)
                {
                    menuItem.CopyFrom(solvaniaSource.MinimizeRibbonCommand);
                }
                
                if (String.IsNullOrEmpty(menuItem.Id))
                {
                    menuItem.Id = MinimizeRibbonCommandId;
                }

                if (String.IsNullOrEmpty(menuItem.Text))
                {
                    // A trailing parenthesised part of the resource text is cut off: "Minimize
                    // (X)" becomes "Minimize " with the space kept; the match is greedy, so the
                    // cut starts at the first "(" of text ending in ")".
                    menuItem.Text = Regex.Replace(MinimizeRibbonCommandText, @"\((.*)\)$", "");
                }

                menuItem.ToolTip = menuItem.ToolTip ?? new RibbonToolTip
                {
                    Image = menuItem.Image ?? menuItem.LargeImage,
                    HelpTopic = menuItem.HelpTopic,
                    Title = menuItem.Text
                };

                // IsVisible is true only when the ribbon is a RibbonControl in CollapsePanels
                // auto-hide mode.
                if (ComponentManager.Ribbon is Solvania.Windows.RibbonControl solvaniaRibbonControl && solvaniaRibbonControl.AutoHideMode == Solvania.Internal.Windows.RibbonAutoHideMode.CollapsePanels)
                {
                    menuItem.IsVisible = true;
                }
                else
                {
                    menuItem.IsVisible = false;
                }

                newSource.Add(menuItem);
            }

            _listBox.ItemsSource = newSource;
            _listBox.Items.Refresh();

            // The removal touches only the bound copy, so the toolbar's own Items keep both
            // entries.
            if (_bNeedUpdateDefaultItems)
            {
                var firstItem = newSource.Find("AcQATHCZSK");
                var secondItem = newSource.Find("AcQATZixun");
                if (firstItem != null)
                {
                    newSource.Remove(firstItem);
                }

                if (secondItem != null)
                {
                    newSource.Remove(secondItem);
                }
            }
            // Keyboard and logical focus both go to the list so arrow keys, Space, Enter and
            // Escape work without a click.
            Keyboard.Focus(_listBox);
            _listBox.Focus();
        }

        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseRightButtonUp(e);
            // Right-button releases inside the popup are marked handled so they stop bubbling
            // here.
            e.Handled = true;
        }

        /// <summary>
        /// QuickAccessToolBarListBoxItemButton compares entry ids against these fixed ids and runs
        /// matching entries as commands instead of toggling them.
        /// </summary>
        public static string CustomizeCommandId
        {
            get { return @"ID_CustomizeToolbar"; }
        }

        public static string MinimizeRibbonCommandId
        {
            get { return @"ID_MinimizeRibbon"; }
        }

        /// <summary>
        /// Texts are read from the resource string table on every access.
        /// </summary>
        public static string CustomizeToolBarCommandText
        {
            get { return Solvania.Windows.ComponentManager.Resources.ResStrHelper["QAT_Customize_MoreCommand"]; }
        }

        public static string MinimizeRibbonCommandText
        {
            get { return Solvania.Windows.ComponentManager.Resources.ResStrHelper["QAT_Customize_MinimizeCommand"]; }
        }
    }
}
