/*
 * Localizable text value serialized as element text, with UID and xlate attributes.
 */
using System;
using System.Xml.Serialization;
using Solvania.Windows;

namespace Solvania.Private.InfoCenter
{
    [PrivateUseOnly]
    public class ICXmlString
    {
        #region Constructors

        public ICXmlString(String name, long uid)
        {
            Name = name;
            mUid = uid;
        }

        public ICXmlString() 
        {
        }
        #endregion

        #region Object.Override Method

        public override string ToString()
        {
            // Returns null when Name is null.
            return Name?.ToString();
        }
        #endregion

        #region Properties

        [XmlAttribute("UID")]
        public long mUid;

        [XmlText]

        public string Name { get; set; }

        // this attribute indicates that locale may be translatable
        [XmlAttribute("xlate")]
        public bool mXlate = true;
        #endregion
    }
}
