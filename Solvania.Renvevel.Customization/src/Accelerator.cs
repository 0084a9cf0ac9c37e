using System;

using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Summary description for Accelerator.
    /// </summary>
    internal class Accelerator : CustomizationReference
    {
        #region Private Data Members
        private AcceleratorKeyCombo _keyCombo;
        #endregion Private Data Members
        #region Constructors
        /// <summary>
        /// Internal constructor. Used for XMlSerialization
        /// </summary>
        internal Accelerator()
            : base(null)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="owner">Accelerator's owner.</param>
        internal Accelerator(CustomizationElement owner)
            : base(owner)
        {
        }
        #endregion // Constructors
        #region Serialized Properties
        [XmlElement("KeyCombo")]
        internal AcceleratorKeyCombo KeyCombo
        {
            get { _keyCombo = _keyCombo ?? new AcceleratorKeyCombo(); return _keyCombo; }
            set
            {
                if (_keyCombo != value)
                    _keyCombo = value;
            }
        }
        #endregion // Serialized Properties
    }

    /// <summary>
    /// This class is used to get the accelerator key for the delegate function.
    /// </summary>
    internal class AcceleratorKeyCombo
    {
        private bool _useVirtual;		// To note which character should be used.
        internal AcceleratorKeyCombo()
        { }

        /// <summary>
        /// Basic Constructor. Separates keys string into modifying keys and entered key.
        /// </summary>
        public AcceleratorKeyCombo(string keyString)
        {
            string[] combinedKeys = keyString.Split(new char[] { '+' });

            int lastIdx = combinedKeys.Length - 1;

            //The last part in the combined key is entered key, rest are modifying keys, in any case and order.
            string modifiers = "";
            foreach (string name in new[] { "Ctrl", "Shift", "Alt" })
            {
                if (Array.FindIndex(combinedKeys, 0, lastIdx, k => string.Equals(k.Trim(), name, StringComparison.OrdinalIgnoreCase)) >= 0)
                    modifiers += (modifiers.Length > 0 ? "_" : "") + name;
            }
            ModifierKey = Util.GetEnumNameByDescription<AcceleratorKey>(modifiers);
            string key = combinedKeys[lastIdx].Trim();
            if(1 < key.Length)
                VirtualCharacter = key;
            else
                AcceleratorCharacter = key;

            return;
        }

        public AcceleratorKeyCombo(AcceleratorKeyCombo keyCombo)
        {
            if (keyCombo == null)
            {
                AcceleratorCharacter = "";
                VirtualCharacter = null;
                ModifierKey = AcceleratorKey.NONE;
            }
            else
            {
                AcceleratorCharacter = keyCombo.AcceleratorCharacter;
                VirtualCharacter = keyCombo.VirtualCharacter;
                ModifierKey = keyCombo.ModifierKey;
            }
        }

        public AcceleratorKeyCombo(AcceleratorKey modifierKey, string acceleratorCharacter, string virtualCharacter)
        {
            ModifierKey = modifierKey;
            AcceleratorCharacter = acceleratorCharacter;
            VirtualCharacter = virtualCharacter;

            return;
        }

        public AcceleratorKeyCombo(string modifierKey, string key, bool useVirtual)
        {
            ModifierKey = AcceleratorKey.NONE;
            if (!String.IsNullOrEmpty(modifierKey))
            {
                ModifierKey = Util.GetEnumNameByDescription<AcceleratorKey>(modifierKey);
            }
            if (useVirtual)
                VirtualCharacter = key;
            else
                AcceleratorCharacter = key;

            return;
        }

        public override string ToString()
        {
            if (BUseVirtual) return VirtualCharacter;
            return AcceleratorCharacter;
        }

        #region Serialized Properties
        /// <summary>
        /// Property used by XmlSerializer
        /// </summary>
        [XmlAttribute("accKeys")]
        public AcceleratorKey ModifierKey { get; set; }
        /// <summary>
        /// Property used by XmlSerializer
        /// </summary>
        [XmlAttribute("AccelChar")]
        public string AcceleratorCharacter { get; set; }
        /// <summary>
        /// Property used by XmlSerializer
        /// </summary>
        [XmlAttribute("VirtualChar")]
        public string VirtualCharacter { get; set; }
        /// <summary>
        /// Property used by XmlSerializer
        /// </summary>
        [XmlAttribute("bUseVirtual")]
        public bool BUseVirtual
        {
            get { return (this.VirtualCharacter != null); }
            set { if (_useVirtual != value) { _useVirtual = value; } }
        }
        #endregion // Serialized Properties
    }
}
