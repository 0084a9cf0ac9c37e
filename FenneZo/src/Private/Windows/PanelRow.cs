namespace Solvania.Private.Windows
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// Represents the row in the panel's layout panel.  
    /// </summary>
    internal class PanelRow
    {
        /// <summary>
        /// Gets the collection of items in the row. 
        /// </summary>
        public Collection<ItemElement> Items { get; } = new Collection<ItemElement>();

        /// <summary>
        /// Gets or sets the width of the row.   
        /// </summary>
        public double Width { get; set; } = 0;

        /// <summary>
        /// Gets or sets the height of the row.  
        /// </summary>
        public double Height { get; set; } = 0;
    }
}
