using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
	/// The key of a temporary override, stored as a hexadecimal scan code.
	/// </summary>
    internal class OverrideKey
	{
		// ***	Internal construction method.   *** 
		internal OverrideKey()
		{
			//ctor
		}

        public OverrideKey(string code)
        {
            this.Code = code;
        }

        public OverrideKey(uint scancode)
        {
            this.Code = "0x" + scancode.ToString("X");
        }

        public bool isLeftShiftKey()
        {
            return (String.Equals("0x2A", this.Code, StringComparison.OrdinalIgnoreCase));
        }

        public bool isRightShiftKey()
        {
            return (String.Equals("0x36", this.Code, StringComparison.OrdinalIgnoreCase));
        }

        public bool isShiftKey()
        {
            return (this.isLeftShiftKey() || this.isRightShiftKey());
        }

        [XmlAttribute("Code", Form = XmlSchemaForm.Unqualified)]
        public string Code { get; set; }

        public uint Scancode
        {
            get
            {
                // This extra step is necessary because even in hex form some
                // scancodes are prefixed with 0x
                string strHexValue = this.Code.Replace("0x", "");
                if (0 < strHexValue.Length)
                {
                    return uint.Parse(strHexValue, System.Globalization.NumberStyles.AllowHexSpecifier);
                }

                return 0;
            }
        }

        public override string ToString()
        {
            return this.Code;
        }
	}
}
