/*
 * Root of the information center's XML configuration, with one item list for search locations and
 * one for RSS feeds.
 */
using Solvania.Windows;
using System.Xml.Serialization;
using Solvania.Internal.InfoCenter;

namespace Solvania.Private.InfoCenter
{
    /// <summary>
    /// This class is created from the configuration file
    /// </summary>
    [PrivateUseOnly]
    public class ICXmlSourceTree : ICXmlVersionInfo
    {
        #region Constructors
        public ICXmlSourceTree()
            : base()
        {
            // Both lists start empty rather than null, so AddItem can be used at once and
            // serialization always finds both.
            mSearchLocations = new ICXmlItemList();
            mRssFeeds = new ICXmlItemList();
        }
        #endregion

        #region Properties

        [XmlElement("SearchLocations")]
        public ICXmlItemList mSearchLocations;

        [XmlElement("RssFeeds")]
        public ICXmlItemList mRssFeeds;

        /// <summary>
        /// Excluded from the XML and not set by the constructor, so it stays null until assigned.
        /// </summary>
        [XmlIgnore]
        public ConfigurationUnitCollection SearchLocations { get; set; }

        [XmlIgnore]
        public ConfigurationUnitCollection RssFeeds { get; set; }
        #endregion
    }
}
