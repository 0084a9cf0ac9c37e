using System;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Collection of the items of a temporary override.
    /// </summary>
    internal class OverrideItemCollection : CustomizationCollection
    {
        internal OverrideItemCollection() : base(null)
        {
        }

        internal OverrideItemCollection(CustomizationElement owner) : base(owner)
        {
        }

        public new OverrideItem this[int index]
        {
            get { return List[index] as OverrideItem; }
            set { List[index] = value; }
        }

        public void Add(OverrideItem item)
        {
            OnInsert(List.Count, item);
            List.Add(item);
        }
    }

    /// <summary>
	/// The macro run by a temporary override when its key goes down or up.
	/// </summary>
    public class OverrideItem : ElementBase, IReference
	{
		// ***	Internal construction method.   *** 
		internal OverrideItem() : base (null)
		{
			//ctor
		}

        /// <summary>
        /// Constructor used when adding an override item for a macro.
        /// </summary>
        /// <param name="macroID">Identifier of the macro run by this item.</param>
        /// <param name="keyState">Key state that triggers this item.</param>
        /// <param name="parent">The owning temporary override.</param>
        public OverrideItem(string macroID, OverrideKeyState keyState, TemporaryOverride parent)
            : base(parent)
        {
            _macroID = macroID;
            _keyState = keyState;
            this.MenuMacroReference.macro.type = MacroType.Overrides;
        }

        internal override void PostProcess(ElementBase par)
        {
            base.PostProcess(par as TemporaryOverride);
        }

        private void FireRevisionChanged()
        {
            if (null != Parent)
                Parent.FireRevisionChanged();
        }

        [XmlAttribute(Form = XmlSchemaForm.Unqualified)]
        public OverrideKeyState KeyState
        {
            get 
            {
                return this._keyState; 
            }
        }

        [XmlAttribute("KeyState", Form = XmlSchemaForm.Unqualified)]
        internal string SerializedKeyState
        {
            get 
            {
                switch(this._keyState)
                {
                    case (OverrideKeyState.Down):
                        return "down";
                    case (OverrideKeyState.Up):
                        return "up";
                    default:
                        return "down";
                } 
            }
            set
            {
                if (value == "up")
                {
                    this._keyState = OverrideKeyState.Up;
                }
                else
                {
                    this._keyState = OverrideKeyState.Down;
                }
            }
        }

        [XmlElement("MenuItem")]
        internal MenuItem MenuItem
        {
            get
            {
                return _menuItem ??= new MenuItem { MacroRef = { MenuMacroID = _macroID } };
            }
            set
            {
                _menuItem = value;
                this._macroID = this.MenuItem.MacroRef.MenuMacroID;
            }
        }

        public string MacroID
        {
            get
            {
                return _macroID;
            }
            set
            {
                if (_macroID != value)
                {
                    _macroID = value;
                    this.MenuItem.MacroRef.MenuMacroID = _macroID;
                    FireRevisionChanged();
                }
            }
        }

        public MenuMacro MenuMacroReference
        {
            get
            {
                if (String.IsNullOrEmpty(MacroID))
                    return null;

                return this.CustomizationSection.UIDTable[MacroID] as MenuMacro;
            }
        }

        [XmlIgnore]
        public new TemporaryOverride Parent
        {
            get { return base.Parent as TemporaryOverride; }
            set { base.Parent = value; }
        }

        // ***	Private members  ***

        // *** Members used for persistence ***
        private MenuItem _menuItem;

        // The identifier of the macro run by this item.
        private string _macroID;

        // Permissible values are "Down" or "Up".       
        private OverrideKeyState _keyState = OverrideKeyState.Up;

    }
}
