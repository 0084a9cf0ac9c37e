/*
 * Drives keyboard access keys for the context menu attached to
 * ComponentManager.ContextMenuElement. A pressed character code is matched against the letter in
 * parentheses in each item header. The matched item either runs its command or, when its
 * CommandParameter is -1, opens its submenu. After a submenu opens, two static fields hold its
 * child items and a flag, so the next key searches that submenu instead of the top level. Escape
 * and command execution both go through CloseContextMenu, which resets both fields.
 */
using System.Windows.Input;
using System.Text.RegularExpressions;
using Solvania.Windows;
using Solvania.JalveTor.KeyTip;
using System.Windows.Controls.Primitives;
using MenuItem = System.Windows.Controls.MenuItem;

namespace Solvania.Renvevel.Internal.Windows
{
    class ContextMenuService
    {
        /// <summary>
        /// Child MenuItems of the submenu last opened by an access key; refilled when another
        /// submenu opens and emptied by CloseContextMenu.
        /// </summary>
        private static Solvania.JalveTor.KeyTip.WeakHashSet<MenuItem> _mutiLevelMenuItems = new WeakHashSet<MenuItem>();
        private static bool _isMutiLevelEnabled = false;

        private ContextMenuService()
        {
        }

        /// <summary>
        /// One shared instance, created on first access through s_instance; the private constructor
        /// blocks any other.
        /// </summary>
        public static ContextMenuService Instance
        {
            get
            {
                return s_instance.Value;
            }
        }

        /// <summary>
        /// The menu is detached from the element before it is closed, then the element reference
        /// and keyboard focus are cleared. If no menu is attached, only the reference is cleared.
        /// The multi-level state is reset in every case, even when no element is set.
        /// </summary>
        public void CloseContextMenu()
        {
            if (ComponentManager.ContextMenuElement != null)
            {
                var contextMenu = System.Windows.Controls.ContextMenuService.GetContextMenu(ComponentManager.ContextMenuElement);
                if (contextMenu == null)
                {
                    ComponentManager.ContextMenuElement = null;
                    return;
                }
                System.Windows.Controls.ContextMenuService.SetContextMenu(ComponentManager.ContextMenuElement, null);
                contextMenu.IsOpen = false;
                ComponentManager.ContextMenuElement = null;
                Keyboard.ClearFocus();
            }

            _isMutiLevelEnabled = false;
            _mutiLevelMenuItems.Clear();
        }

        /// <summary>
        /// Returns the first top-level MenuItem whose letter matches key. A header that is not a
        /// string is matched as an empty string, so it never matches.
        /// </summary>
        private MenuItem MatchItemInContextMenu(System.Windows.Controls.ContextMenu contextMenu, int key, string pattern)
        {
            MenuItem matchedItem = null;
            string[] MenuKeys = new string[contextMenu.Items.Count];
            for (int i = 0; i < contextMenu.Items.Count; i++)
            {
                var item = contextMenu.Items[i] as MenuItem;
                if ((item == null) || (item.Header == null))
                    continue;

                Match mt = Regex.Match(item.Header as string ?? string.Empty, pattern);

                if (!mt.Success)
                    continue;

                MenuKeys[i] = mt.Groups[1].Value;
                MenuKeys[i] = MenuKeys[i].ToUpper();

                // key_A is the letter's offset from 'A' after upper-casing; key matches its
                // upper-case code (65 + offset) or lower-case code (97 + offset). Example: "Copy
                // (C)" gives offset 2, so key 67 or 99 matches.
                int key_A = MenuKeys[i][0] - 65;
                if (key - 65 == key_A || key - 97 == key_A)
                {
                    matchedItem = contextMenu.Items[i] as MenuItem;
                    break;
                }
            }

            return matchedItem;
        }

        /// <summary>
        /// Same letter test as MatchItemInContextMenu, applied to the stored submenu items.
        /// </summary>
        private MenuItem MatchItemInMutiLevelMenu(int key, string pattern)
        {
            if (_mutiLevelMenuItems.Count == 0)
                return null;

            int i = 0;
            MenuItem matchedItem = null;

            string[] MenuKeys = new string[_mutiLevelMenuItems.Count];
            foreach (var item in _mutiLevelMenuItems)
            {
                if (item == null || item.Header == null)
                {
                    ++i;
                    continue;
                }
                
                var mt = Regex.Match(item.Header as string ?? string.Empty, pattern);
                if (!mt.Success)
                {
                    ++i;
                    continue;
                }

                MenuKeys[i] = mt.Groups[1].Value;
                MenuKeys[i] = MenuKeys[i].ToUpper();

                int key_A = MenuKeys[i][0] - 65;
                if (key - 65 == key_A || key - 97 == key_A)
                {
                    matchedItem = item;
                    break;
                }
            }
            
            return matchedItem;
        }

        public bool ProcessStatusBarAccKeyDown(int key)
        {
            // The letter is written as "(S)", for example "Save (S)".
            return ProcessKeyDown(key, "\\(([A-Za-z])\\)");
        }

        public bool ProcessRibbonBarAccKeyDown(int key)
        {
            // The letter follows an underscore, as in "Save (_S)".
            return ProcessKeyDown(key, "\\(_([A-Za-z])\\)");
        }

        /// <summary>
        /// Returns false when there is no menu element, no menu on it, or no match, so the key can
        /// be handled elsewhere. Returns true when the key is consumed, including for a matched but
        /// disabled item, which is left untouched.
        /// </summary>
        private bool ProcessKeyDown(int key, string pattern)
        {
            if (ComponentManager.ContextMenuElement == null)
            {
                return false;
            }

            if (key == 27)// key = Escape
            {
                CloseContextMenu();
                return true;
            }
 
            var contextMenu = System.Windows.Controls.ContextMenuService.GetContextMenu(ComponentManager.ContextMenuElement);
            if (contextMenu == null)
            {
                return false;
            }

            MenuItem matchedItem = null;
            // While a submenu is open, top-level letters stop working until the menu closes.
            if (_isMutiLevelEnabled && _mutiLevelMenuItems.Count > 0)
            {
                matchedItem = MatchItemInMutiLevelMenu(key, pattern);
            }
            else
            {
                matchedItem = MatchItemInContextMenu(contextMenu, key, pattern);
            }

            if (matchedItem == null || !matchedItem.IsEnabled)
                return matchedItem != null;

            // A boxed int -1 marks an item that opens a submenu. If that submenu is already open
            // or empty, the key is consumed with no change.
            if (matchedItem.CommandParameter is int && (int)matchedItem.CommandParameter == -1)
            {
                if (matchedItem.Items.Count > 0 && !matchedItem.IsSubmenuOpen)
                {
                    matchedItem.IsSubmenuOpen = true;
                    _mutiLevelMenuItems.Clear();
                    foreach (var item in matchedItem.Items)
                    {
                        var mi = item as MenuItem;
                        if (mi != null)
                            _mutiLevelMenuItems.Add(mi);
                    }

                    _isMutiLevelEnabled = true;
                }
            }
            else
            {
                // Closing first clears the menu element and multi-level state before the command
                // runs.
                CloseContextMenu();
                matchedItem.Command.Execute(matchedItem.CommandParameter);
            }

            return true;
        }

        private static readonly System.Lazy<ContextMenuService> s_instance =
            new System.Lazy<ContextMenuService>(() => new ContextMenuService());
    }
}
