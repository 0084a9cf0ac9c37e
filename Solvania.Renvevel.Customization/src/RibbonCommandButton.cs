using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    public class RibbonCommandButton : RibbonItem, IImageContainer, IReference
    {
        #region Private Backings
        private string _macroId;
        private RibbonButtonStyle _buttonStyle = RibbonButtonStyle.SmallWithoutText;
        private string _keyTip;
        private XlateString _groupName;
        private XlateString _tooltipTitle;
        #endregion

        #region Public Properties

        public event ImageUpdatedEventHandler ImageUpdated;

        #endregion

        #region Constructors

        #region Constructors
        /// <summary>
        /// Internal constructor.
        /// </summary>
        internal RibbonCommandButton() : base(null)
        {
            this.Id = Solvania.Renvevel.Customization.Util.SRibbonItemIds["RibbonCommandButton"];
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent to which this element belongs.</param>
        public RibbonCommandButton(CustomizationElement parent) : base(parent)
        {
            this.Id = Solvania.Renvevel.Customization.Util.SRibbonItemIds["RibbonCommandButton"];
        }
        #endregion
        #endregion
        #region Public methods

        /// <summary>
        /// Copies the properties defined in the specified source instance into
        /// this object.
        /// </summary>
        /// <param name="source">Instance from which to copy from</param>
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            InitRCBtnProperties(source);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Initializes the properties of this instance from the specified source.
        /// </summary>
        /// <param name="source">Instance from which to copy properties.</param>
        private void InitRCBtnProperties(RibbonItem source)
        {
            RibbonCommandButton rCBtn = source as RibbonCommandButton;
            if (rCBtn != null)
            {
                ButtonStyle = rCBtn.ButtonStyle;
                MacroID = rCBtn.MacroID;
                KeyTip = rCBtn.KeyTip;
                GroupName = rCBtn.GroupName;
                TooltipTitle = rCBtn.TooltipTitle;
            }
        }
        #endregion


        /// <summary>
        /// Replaces the contents of this instance with the contents of the specified element.
        /// </summary>
        /// <param name="element">Element to replace already existing element.</param>
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
            RibbonCommandButton rCBtn = element as RibbonCommandButton;
            if (rCBtn == null)
            {
                throw new InvalidCastException("EXCEPTION_API_InvalidType");
            }
            InitRCBtnProperties(rCBtn);
        }

        #region Internal methods

        /// <summary>
        /// Performs post processing on this element.
        /// </summary>
        /// <param name="parent">Parent element.</param>
        internal override void PostProcess(ElementBase parent)
        {
            base.PostProcess(parent);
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


        protected void FireImageUpdated(string oldImage, string newImage, Macro macro)
        {
            if (ImageUpdated != null)
            {
                ImageUpdated(this, new ImageUpdatedEventArgs(oldImage, newImage));
            }
        }

        /// <summary>
        /// Gets the associated MenuMacro instance.
        /// </summary>
        /// <remarks>
        /// The instance returned is a clone based on the Id held within this instance, and as such can be safely modified
        /// by the calling component. 
        /// </remarks>
        public override MenuMacro GetMenuMacro()
        {
            return base.GetMenuMacro();
        }


        public String DisplayName
        {
            get
            {
                return XlateStringRef.GetDisplayName(this.Text);
            }
        }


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
        /// Gets or sets the MacroID for this instance.
        /// </summary>
        public string MacroID
        {
            get { return _macroId; }
            set
            {
                if (_macroId == value)
                {
                    return;
                }
                _macroId = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Gets a reference to the MenuMacro (read-only) associated with this instance.
        /// </summary>
        public MenuMacro MenuMacroReference
        {
            get
            {
                return null;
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


        /// <summary>
        /// Gets or sets the TooltipTitle for this instance.
        /// </summary>
        [XmlElement("TooltipTitle")]
        internal XlateString SerializedTooltipTitle
        {
            get { return _tooltipTitle; }
            set { _tooltipTitle = value; }  // shouldn't need to mark as modified, as this is a load-only thing.
        }

        /// <summary>
        /// Gets or sets the TooltipTitle for this instance.
        /// </summary>
        public String TooltipTitle
        {
            get
            {
                string s = XlateString.ToString(_tooltipTitle);
                if (String.IsNullOrEmpty(s))
                {
                    s = "";
                }
                return s;
            }
            set
            {
                if (this.TooltipTitle == value)
                {
                    return;
                }
                _tooltipTitle = XlateString.Assign(this, _tooltipTitle, value);
                FireRevisionChanged();
            }
        }
        #endregion
    }
}
