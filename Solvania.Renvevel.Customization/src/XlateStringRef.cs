using System;
using System.ComponentModel.Design.Serialization;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    [XmlType]
    class XlateStringRef : ElementBase
    {
        public XlateStringRef()
            : base(null)
        {
        }
        public XlateStringRef(XlateString xStr, PopMenuItem par)
            : base(par)
        {
            _text = xStr.Text;
            xlate = xStr.xlate;
            _uid = xStr.UID;
        }
        public XlateStringRef(string text, PopMenuItem par)
            : base(par)
        {
            Text = text;
            xlate = true;
            _uid = null;
        }
        static public bool ContainsDiesel(string str)
        {
            if (str != null)
            {
                if (str.StartsWith("$") || str.StartsWith("!") || str.StartsWith("~"))
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasDiesel
        {
            get => ContainsDiesel(Text);
        }

        // upon parse of Legacy CUI files, we convert the mnemonic and/or $M= into a name with an amperstand
        static public string FixupLegacyName(string name, int mnemonicIndex, string mnemonicChar, string diesel)
        {
            if (name != null)
            {
                if (!name.Contains('&'))
                {
                    // fixup the name with $M= $I= and $IF= to have & as appropriate
                    if (mnemonicIndex != -1)
                    {
                        if (mnemonicIndex < name.Length)
                        {
                            name = name.Insert(mnemonicIndex, "&");
                        }
                    }
                    else if (!string.IsNullOrEmpty(mnemonicChar))
                    {
                        mnemonicIndex = name.ToUpper().IndexOf(mnemonicChar.ToUpper());

                        if (mnemonicIndex >= 0)
                        {
                            name = name.Insert(mnemonicIndex, "&");
                        }
                    }
                }
            }
            else if (diesel != null)
            {
                // if name is null, we use diesel string as display name
                return diesel;
            }
            return name;
        }

        //Returns the display name for an item - strips all occurences on (k) for Access Keys from the input Name
        // ignore occurances of && which are a result of not calling FixupStringWithMnemonicData

        static public string GetDisplayName(string name)
        {
            if (name == null)
            {
                return null;
            }

            string dispName = Regex.Replace(name , "&(?!&)", "");
            return Regex.Replace(dispName, @"\(.\)", "");
        }
        #region Properties

        string _text;
        [XmlText]
        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                if (_text != null)
                {
                    _text = _text.Trim();
                }
            }
        }

        string _uid;

        [XmlAttribute("UID")]
        public string UID
        {
            get => _uid;
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("UID", "stringIDs must be set");
                }
                _uid = value;
            }
        }

        [XmlAttribute("xlate")]
        public bool xlate { get; set; }

        #endregion Properties
    }
}
