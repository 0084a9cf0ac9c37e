/*
 * List of items serialized as a flat series of Item elements, with no wrapper element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Solvania.Windows;

namespace Solvania.Private.InfoCenter
{
    /// <summary>
    /// For Search Locations and RSS Feeds
    /// </summary>
    [PrivateUseOnly]
    public class ICXmlItemList : ICXmlVersionInfo
    {
        #region Constructors
        // Need a default constructor to serialize
        public ICXmlItemList()
        {
        }
        #endregion

        #region Properties
        [XmlElement("Item")]
        public ICXmlItem[] Items { get; set; }
        #endregion

        #region Implement Methods
        /// <summary>
        /// Rebuilds the array for each add: existing items are copied into a list, the new item
        /// goes at the end, and the list becomes the new array. A null or empty Items yields a
        /// one-element array; order is kept.
        /// </summary>
        public void AddItem(ICXmlItem i)
        {
            List<ICXmlItem> items;
            if (Items == null || Items.Length == 0)
                items = new List<ICXmlItem>();
            else
                items = new List<ICXmlItem>(Items);
            items.Add(i);
            Items = items.ToArray();
        }
        #endregion
    }
}
