using Solvania.Renvevel.Customization;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    public class RibbonButton : RibbonItem
    {
        #region Private Properties

        private RibbonButtonStyle _buttonStyle = RibbonButtonStyle.SmallWithoutText;
        private String _keyTip;
        private String _menuMacroID;        // for mnlx
        private XlateString _groupName;

        #endregion

        #region Constructors

        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal RibbonButton() : base(null)
        {
            this.Id = Solvania.Renvevel.Customization.Util.SRibbonItemIds["RibbonButton"];
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent to which this element belongs.</param>
        public RibbonButton(CustomizationElement parent) : base(parent)
        {
            this.Id = Solvania.Renvevel.Customization.Util.SRibbonItemIds["RibbonButton"];
        }

        #endregion

        /// <summary>
        /// Copies the properties defined in the specified source instance into
        /// this object.
        /// </summary>
        /// <param name="source">Instance from which to copy from</param>
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            InitRBtnProperties(source);
        }


        /// <summary>
        /// Replaces the contents of this instance with the contents of the specified element.
        /// </summary>
        /// <param name="element">Element to replace already existing element.</param>
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
            RibbonButton btn = element as RibbonButton;
            if (btn == null)
            {
                throw new InvalidCastException("EXCEPTION_API_InvalidType");
            }
            InitRBtnProperties(btn);
        }

        #region Private methods

        /// <summary>
        /// Initializes the properties of this instance from the specified source.
        /// </summary>
        /// <param name="source">Instance from which to copy properties.</param>
        private void InitRBtnProperties(RibbonItem source)
        {
            RibbonButton rBtn = source as RibbonButton;

            if (rBtn != null)
            {
                GroupName = rBtn.GroupName;
                ButtonStyle = rBtn.ButtonStyle;
                KeyTip = rBtn.KeyTip;
            }
        }
        #endregion

        /// <summary>
        /// Populates the specified property bag.
        /// </summary>
        /// <param name="bag">Property bag to populate.</param>
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }
        #region Public properties

        /// <summary>
        /// Gets or sets the ButtonStyle for this instance.
        /// </summary>
        public RibbonButtonStyle ButtonStyle
        {
            get { return _buttonStyle; }
            set
            {
                if (_buttonStyle == value)
                {
                    return;
                }
                _buttonStyle = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Gets or sets the KeyTip for this instance.
        /// </summary>
        public String KeyTip
        {
            get { return _keyTip; }
            set
            {
                if (_keyTip == value)
                {
                    return;
                }
                _keyTip = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Gets or sets the MenuMacroID - used when parsing.
        /// </summary>
        [XmlAttribute("MenuMacroID")]
        internal String MenuMacroID
        {
            get { return _menuMacroID; }
            set
            {
                if (_menuMacroID == value)
                {
                    return;
                }

                _menuMacroID = value;
                FireRevisionChanged();
            }
        }


        /// <summary>
        /// Gets or sets the GroupName associated with this instance.
        /// </summary>
        [XmlElement("GroupName")]
        internal XlateString SerializedGroupName
        {
            get { return _groupName; }
            set { _groupName = value; }  // shouldn't need to mark as modified, as this is a load-only thing.
        }

        /// <summary>
        /// Gets or sets the GroupName associated with this instance.
        /// </summary>
        public String GroupName
        {
            get
            {
                string s = XlateString.ToString(_groupName);
                if (String.IsNullOrEmpty(s))
                {
                    s = "";
                }
                return s;
            }
            set
            {
                if (this.GroupName == value)
                {
                    return;
                }
                _groupName = XlateString.Assign(this, _groupName, value);
                FireRevisionChanged();
            }
        }

        #endregion
    }
}
