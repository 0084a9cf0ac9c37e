/*
 * Holds a piece of display text together with its string UID and an xlate flag, serialized as
 * element text with UID and xlate attributes. Elements keep these in their serialized properties
 * and update them through Assign. Assign changes an existing instance in place, or creates one
 * with a UID from the section's UID table.
 */
using System;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    [XmlType]
    internal class XlateString
    {
        public XlateString()
        {
            xlate = true;
        }
        internal XlateString(string name) // translations made later, at time of xlate
        {
            // A null name becomes empty text; UID stays unset and xlate false.
            Text = (name == null ? "" : name);
            xlate = false;
        }

        public XlateString(string name, string uid)
            : this(name, uid, true) // for new XlateStrings - default is to xlate the contents
        {
        }

        public XlateString(string name, string uid, bool translate)  // could be for a copy
        {
            // The uid goes through the UID setter, so passing null throws ArgumentNullException.
            Text = (name == null ? "" : name);
            UID = uid;
            xlate = translate;
        }

        public XlateString(XlateString xStr)
        {
            // A null source leaves Text null and xlate false. The UID is copied only when present,
            // because the setter rejects null.
            if (xStr == null)
            {
                return;
            }

            Text = xStr.Text;
            xlate = xStr.xlate;
            if (xStr.UID != null)
            {
                UID = xStr.UID;
            }
        }
        public static string ToString(XlateString xlate)
        {
            if (xlate != null)
            {
                return xlate.Text;
            }
            return null;
        }

        public static XlateString Assign(ElementBase target, XlateString property, string newValue)
        {
            XlateString targetProperty = null;
            // A null new value returns null, which drops the string. Because an existing instance
            // is changed in place, any other holder of that same object sees the new text.
            if (newValue != null)
            {
                if (property == null)
                {
                    targetProperty = new XlateString(newValue, target.CustomizationSection.UIDTable.IssueStringID(property));
                }
                else
                {
                    property.Text = newValue;
                    targetProperty = property;
                }
            }
            return targetProperty;
        }
        #region Properties

        [XmlText]
        public string Text { get; set; }


        //Property is readable and writable such that
        // the Xml serializer works; setting it to null throws -
        // it is issued automatically as needed.
        [XmlAttribute("UID")]
        public string UID
        {
            get => _uid;
            set
            {
                ArgumentNullException.ThrowIfNull(value, "UID stringIDs must be set");

                _uid = value;
            }
        }

        string _uid;

        [XmlAttribute("xlate")]
        public bool xlate { get; set; }
        #endregion Properties
    }
}
