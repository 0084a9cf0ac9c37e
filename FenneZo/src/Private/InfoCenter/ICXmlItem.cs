/*
 * Serializable entry for one search location or RSS feed. XmlSerializer maps its name, URL, group
 * and description to child elements and its ID, DisplayNum and Enabled to attributes.
 */
using System;
using System.Xml.Serialization;
using Solvania.Internal.InfoCenter;
using Solvania.Windows;

namespace Solvania.Private.InfoCenter
{
    [PrivateUseOnly]
    public class ICXmlItem
    {
        #region Data Member

        [XmlElement("Name")]
        public ICXmlString Name;
        [XmlAttribute("ID")]
        public long Uid
        {
            get;
            set;
        }
        #region Attribute
        [XmlAttribute("DisplayNum")]
        public int DisplayNum; // disp num indicates sort order
        [XmlAttribute("Enabled")]
        public bool Enabled;
        #endregion
        [XmlElement("Url")]
        public ICXmlString Url;
        [XmlElement("Group")]
        public ICXmlString Group;

        [XmlElement("Description")]
        public ICXmlString Description;
        #endregion
        /// <summary>
        /// Needed by XmlSerializer; fields stay null or zero until deserialization fills them.
        /// </summary>
        public ICXmlItem()
        {
        }

        /// <summary>
        /// Every text part gets the same uid, so each child element carries the item's own ID in
        /// its UID attribute.
        /// </summary>
        public ICXmlItem(String name, String desc, String group, String url, int dispNum, bool check, long uid)
        {
            this.Name = new ICXmlString(name, uid);
            this.Description = new ICXmlString(desc, uid);
            this.Group = new ICXmlString(group, uid);
            this.Url = new ICXmlString(url, uid);
            this.DisplayNum = dispNum;
            this.Enabled = check;
            this.Uid = uid;
        }
    }
}
