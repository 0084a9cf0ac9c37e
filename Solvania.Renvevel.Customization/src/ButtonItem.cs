using System;

using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Summary description for ButtonItem.
    /// </summary>
    public class ButtonItem : CustomizationReference
    {
        #region Private Data
        /// <summary>
        /// true if item is blank, false if it is not
        /// </summary>
        private bool _blankLine;
        #endregion // Private Data

        #region Serialized Properties
        [XmlAttribute]
        public bool BlankLine
        {
            get
            {
                if (MacroID == null)
                {
                    _blankLine = true;
                }
                else
                {
                    _blankLine = false;
                }
                return _blankLine;
            }
            internal set { _blankLine = value; }
        }
        #endregion Serialized Properties

        #region Constructors
        /// <summary>
        /// Internal constructor. Used for XMlSerialization
        /// </summary>
        internal ButtonItem()
            : base(null)
        {
            return;
        }
        //	
        //-------------------------------------------------------------
        // Constructor
        //
        // parent      - ButtonGroup
        //		return        - None
        public ButtonItem(ButtonGroup parent)
            : this(parent, null)
        {
            return;
        }

        //	
        //-------------------------------------------------------------
        // Constructor
        //
        // parent      - ButtonGroup
        // menuMacro - create menu item associated with this macro
        //		return        - None
        public ButtonItem(ButtonGroup parent, MenuMacro menuMacro)
            : this(parent, menuMacro, -1)
        {
            return;
        }

        public ButtonItem(ButtonGroup parent, MenuMacro menuMacro, int index)
            : base(parent, menuMacro == null ? null : menuMacro.ElementID)
        {
            if (index > -1 && index < parent.ButtonItems.Count)
                parent.ButtonItems.Insert(index, this);
            else
                parent.ButtonItems.Add(this);
        }
        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="parent">Parent button group</param>
        /// <param name="buttonItem">ButtonItem to copy</param>
        /// <param name="index"></param>
        public ButtonItem(ButtonGroup parent, ButtonItem buttonItem, int index)
            : this(parent, buttonItem?.MenuMacroReference, index)
        {
        }
        #endregion // Constructors
        #region Serialized Properties
        /// <summary>
        /// Gets and sets the parent button group
        /// </summary>
        [XmlIgnore]
        public ButtonGroup Parent
        {
            get
            {
                return base.Parent as ButtonGroup;
            }
            set
            {
                base.Parent = value;
                return;
            }
        }

        #endregion
        #region Public Methods
        public override void Replace(CustomizationElement item)
        {
            base.Replace(item);
        }
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }

        #endregion // Public Methods
    }
}
