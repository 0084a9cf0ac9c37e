/*
 * Builds a menu with nested items and checks the item list and click routing. Add returns each
 * item's index, Insert shifts later items along, a raised click reaches only the handlers of the
 * item raised, and Remove takes the item out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows;
using Xunit;

namespace Solvania.Tests.Bridge
{
    // The context-menu model an application adds to the host's menus: items, sub-menus and clicks.
    public class ContextMenuTests
    {
        [Fact]
        public void ItemsAreKeptInOrderAndAClickReachesOnlyTheClickedItem()
        {
            var menu = new ContextMenuExtension { Title = "Tools" };
            var copy = new MenuItem("Copy");
            var paste = new MenuItem("Paste");
            var special = new MenuItem("Special");
            Assert.Equal(0, menu.MenuItems.Add(copy));
            Assert.Equal(1, menu.MenuItems.Add(paste));
            paste.MenuItems.Add(special);
            // Inserting at 1 moves Paste from index 1 to 2, giving Copy, Cut, Paste.
            menu.MenuItems.Insert(1, new MenuItem("Cut"));

            Assert.Equal(new[] { "Copy", "Cut", "Paste" }, menu.MenuItems.Cast<IMenuItem>().Select(i => ((MenuItem)i).Text).ToArray());
            Assert.Equal(2, menu.MenuItems.IndexOf(paste));
            Assert.Same(special, paste.MenuItems[0]);
            Assert.True(copy.Enabled && copy.Visible && !copy.Checked);

            var clicked = new List<object>();
            copy.Click += (sender, e) => clicked.Add(sender);
            special.Click += (sender, e) => clicked.Add(sender);
            ((IMenuItem)special).OnClicked(EventArgs.Empty);
            Assert.Equal(new object[] { special }, clicked.ToArray());

            menu.MenuItems.Remove(copy);
            Assert.False(menu.MenuItems.Contains(copy));
            Assert.Equal(2, menu.MenuItems.Count);
            menu.Dispose();
        }
    }
}
