/*
 * Holds the menu's item lists. Items is the XAML content property, so child elements go there, and
 * the other lists are for internal use (the menu's template binds them). The three lists are
 * created in the constructor and have private setters, so they are never null.
 */
using System.Windows.Markup;

namespace Solvania.Windows
{
    [ContentPropertyAttribute("Items")]
    [PublicApi]
    public class MenuContent 
    {
        /// <summary>
        /// Gets or sets the item that appear top down in the menu.
        /// </summary>
        [PublicApi]
        public RibbonItemCollection Items { get; private set; }
        [InternalUseOnly]
        public RibbonItemCollection MainButtonsCommands { get; private set; }
        [InternalUseOnly]
        public RibbonItemCollection RecentDocuments { get; private set; }
        [InternalUseOnly]
        public RibbonItemCollection OpenDocuments
        {
            get { throw new System.Exception("NotImplementedYet"); }
        }

        public MenuContent()
        {
            this.Items = new RibbonItemCollection();

            this.MainButtonsCommands = new RibbonItemCollection();
            this.RecentDocuments = new RibbonItemCollection();
        }
    }
}
