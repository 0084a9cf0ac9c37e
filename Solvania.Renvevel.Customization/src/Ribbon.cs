using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Single item button used on a ribbon panel.
    /// </summary>   
    public class RibbonSplitButton : RibbonItem, IImageContainer, ICustomizationContainer
    {
        #region IImageContainer
        public event ImageUpdatedEventHandler ImageUpdated;
        private void FireImageUpdated(string oldImage, string newImage)
        {
            if (ImageUpdated != null)
                ImageUpdated(this, new ImageUpdatedEventArgs(oldImage, newImage));
        }
        #endregion

        #region Variables

        private RibbonItemCollection _items;
        private string _commandId;
        private string _smallImage;
        private string _largeImage;
        private HolderCommandType _commandType;
        private string _keyTip;
        private RibbonSplitButtonListStyle _listStyle = RibbonSplitButtonListStyle.IconText;
        private RibbonSplitButtonBehavior _behavior = RibbonSplitButtonBehavior.DropDownFollow;
        private RibbonButtonStyle _buttonStyle = RibbonButtonStyle.SmallWithoutText;
        private bool _grouping = false;
        private XlateString _tooltipTitle;
        private XlateString _description;

        #endregion
        internal RibbonSplitButton() : base(null)
        {
            Id = Util.SRibbonItemIds["RibbonSplitButton"];
            _items = new RibbonItemCollection();
            Command = new RibbonSplitButtonCommand();
        }
        /// <summary>
        /// Initializes a new instance of the RibbonSplitButton class with the specified parent custimization element.
        /// </summary>
        /// <param name="parent"></param>
        public RibbonSplitButton(CustomizationElement parent) : base(parent)
        {
            Id = Util.SRibbonItemIds["RibbonSplitButton"];
            _items = new RibbonItemCollection(this);
            // Initialize the command object to the default values.
            Command = new RibbonSplitButtonCommand(this);
        }

        #region Internals

        /// <summary>
        /// Copies the properties of the specified object to this object.
        /// </summary>        
        /// <param name="source">Ribbon item object to copy the value from.</param>
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            if (source is RibbonSplitButton)
            {
                InitRSpBtnProperties(source);
                foreach (RibbonItem user in ((RibbonSplitButton)source).Items)
                {
                    RibbonItem target = Items[user.ElementID];
                    if (target != null)
                    {
                        target.CopyFrom(user);
                        continue;
                    }
                    else
                    {
                        RibbonItem p1 = Activator.CreateInstance(user.GetType(), true) as RibbonItem;
                        if (this.Parent != null)
                            p1.Parent = this;
                        p1.CopyFrom(user);
                        Items.Add(p1);
                    }
                }
            }
        }
        private void InitRSpBtnProperties(RibbonItem source)
        {
            RibbonSplitButton s = source as RibbonSplitButton;
            if (s != null)
            {
                ListStyle = s.ListStyle;
                SmallImage = s.SmallImage;
                LargeImage = s.LargeImage;
                Behavior = s.Behavior;
                ButtonStyle = s.ButtonStyle;
                KeyTip = s.KeyTip;
                Grouping = s.Grouping;
                Command.Parent = this;
                Command.CopyFrom(s.Command);
                TooltipTitle = s.TooltipTitle;
                // XlateString
                if (!string.IsNullOrEmpty(s.Description))
                    Description = s.Description.ToString();
            }
        }

        /// <summary>
        /// Replaces this RibbonSplitButton with the specified CustomizationElement.
        /// </summary>
        /// <param name="element">RibbonSplitButton to replace this object. 
        /// All of its properties will be replaced and its children nodes cleared.</param>
        /// <exception cref="InvalidCastException">The specified CustomizationElement must be of type RibbonSplitButton.</exception>
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
            RibbonSplitButton s = element as RibbonSplitButton;
            if (s != null)
            {
                // Copy the split button properties and clear the child items.
                InitRSpBtnProperties(s);
                Items.Clear();
            }
            else
            {
                throw new InvalidCastException("EXCEPTION_API_InvalidType");
            }
        }

        internal override void PostProcess(ElementBase parent)
        {
            base.PostProcess(parent);
            Items.PostProcessCollection(this);
            Command.PostProcess(this);
        }

        #endregion

        #region Public
        /// <summary>
        /// Fills the specified bag with the properties and data appropriate to this instance
        /// of the customization element. 
        /// </summary>
        /// <param name="bag">Object that must be filled with the properties of this object. </param>
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Command behavior defined for this split button.
        /// </summary>
        public RibbonSplitButtonCommand Command { get; }

        /// <summary>
        /// Gets the collections of nested elements.
        /// </summary>
        public CustomizationCollection ContainerCollection
        {
            get
            {
                return Items;
            }
        }

        [XmlAttribute("CommandID")]
        internal string CommandID
        {
            get
            {
                return _commandId;
            }
            set
            {
                if (_commandId == value)
                    return;
                else
                {
                    _commandId = value;
                    Command.CommandID = value;
                }
            }
        }

        [XmlAttribute("CommandType")]
        internal HolderCommandType CommandType
        {
            get
            {
                return _commandType;
            }
            set
            {
                if (_commandType == value)
                    return;
                else
                {
                    _commandType = value;
                    Command.CommandType = value;
                }
            }
        }
        /// <summary>
        /// The accelerator character that is displayed next to a control when a user wants to
        /// initiate a command on it from the keyboard.
        /// </summary>
        ///<remarks>
        /// The character displayed next to the item might not be the one associated with the 
        /// element if an accelerator is not unique. Up to two characters can be defined.
        /// </remarks>
        public string KeyTip
        {
            get
            {
                return _keyTip;
            }
            set
            {
                if (_keyTip == value)
                    return;
                _keyTip = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Image to be displayed for this item at smaller image sizes (16x15 pixels).
        /// </summary>
        public string SmallImage
        {
            get
            {
                return _smallImage;
            }
            set
            {
                if (_smallImage == value)
                    return;
                string oldImage = _smallImage;
                _smallImage = value;
                FireRevisionChanged();
                FireImageUpdated(oldImage, value);
            }
        }

        /// <summary>
        /// Image to be displayed for this item at larger image sizes (32x32 pixels).
        /// </summary>
        public string LargeImage
        {
            get
            {
                return _largeImage;
            }
            set
            {
                if (_largeImage == value)
                    return;
                string oldImage = _largeImage;
                _largeImage = value;
                FireRevisionChanged();
                FireImageUpdated(oldImage, value);
            }
        }

        /// <summary>
        /// Type of behavior to exhibit for the split button. 
        /// </summary>
        public RibbonSplitButtonBehavior Behavior
        {
            get
            {
                return _behavior;
            }
            set
            {
                if (_behavior == value)
                    return;
                _behavior = value;
                FireRevisionChanged();
            }
        }
        public RibbonSplitButtonListStyle ListStyle
        {
            get
            {
                return _listStyle;
            }
            set
            {
                if (_listStyle == value)
                    return;
                _listStyle = value;
                FireRevisionChanged();
            }
        }
        public RibbonButtonStyle ButtonStyle
        {
            get
            {
                return _buttonStyle;
            }
            set
            {
                if (_buttonStyle == value)
                    return;
                _buttonStyle = value;
                FireRevisionChanged();
            }
        }


        public bool Grouping
        {
            get
            {
                return _grouping;
            }
            set
            {
                if (_grouping == value)
                    return;
                _grouping = value;
                FireRevisionChanged();
            }
        }
        [XmlElement("Description")]
        internal XlateString SerializedDescription
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }
        public virtual string Description
        {
            get
            {
                string descriptionValue = XlateString.ToString(_description);
                if (string.IsNullOrEmpty(descriptionValue))
                {
                    descriptionValue = "";
                }
                return descriptionValue;
            }
            set
            {
                if (Description == value)
                    return;
                _description = XlateString.Assign(this, _description, value);
                FireRevisionChanged();
            }
        }
        /// <summary>
        /// Gets or sets the XML serializable version of the TooltipTitle property.
        /// </summary>
        [XmlElement("TooltipTitle")]
        internal XlateString SerializedTooltipTitle
        {
            get
            {
                return _tooltipTitle;
            }
            set
            {
                _tooltipTitle = value;
            }
        }
        /// <summary>
        /// Gets or sets the tooltip title for this item.
        /// </summary>
        public string TooltipTitle
        {
            get
            {
                string labelValue = XlateString.ToString(_tooltipTitle);
                if (string.IsNullOrEmpty(labelValue))
                {
                    labelValue = "";
                }
                return labelValue;
            }
            set
            {
                if (TooltipTitle == value)
                    return;
                _tooltipTitle = XlateString.Assign(this, _tooltipTitle, value);
                FireRevisionChanged();
            }
        }

        public RibbonItemCollection Items
        {
            get
            {
                _items = _items ?? new RibbonItemCollection();
                return _items;
            }
        }
        #endregion
    }
    /// <summary>
    ///  Ribbon item button that stays active after the user clicks it. User click again to 
    ///    toggle the item's state within the application.
    /// </summary> 
    public class RibbonToggleButton : RibbonItem
    {
        #region Variables        
        private string _keyTip;
        private string _menuMacroID;
        private XlateString _tooltipTitle;
        private RibbonButtonStyle _buttonStyle = RibbonButtonStyle.SmallWithoutText;
        #endregion

        #region Internals

        internal RibbonToggleButton() : base(null)
        {
            Id = Util.SRibbonItemIds["RibbonToggleButton"];
        }
        /// <summary>
        /// Initializes a new instance of the RibbonToggleButton class with the specified parent custimization element.
        /// </summary>
        /// <param name="parent"></param>
        public RibbonToggleButton(CustomizationElement parent) : base(parent)
        {
            Id = Util.SRibbonItemIds["RibbonToggleButton"];
        }

        /// <summary>
        /// Copies the properties of the specified object to this object.
        /// </summary>        
        /// <param name="source">Ribbon item object to copy the value from.</param>
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            CopyProperties(source);
        }
        private void CopyProperties(RibbonItem source)
        {
            RibbonToggleButton i = source as RibbonToggleButton;
            if (i != null)
            {                
                ButtonStyle = i.ButtonStyle;
                KeyTip = i.KeyTip;                
            }
        }

        /// <summary>
        /// Replaces this RibbonToggleButton with the specified CustomizationElement.
        /// </summary>
        /// <param name="element">RibbonToggleButton to replace this object. 
        /// All of its properties and its children node will be replaced.</param>
        /// <exception cref="InvalidCastException">The specified CustomizationElement must be of type RibbonToggleButton.</exception>
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
            RibbonToggleButton riButton = element as RibbonToggleButton;
            if (riButton != null)
            {
                CopyProperties(riButton);
            }
            else
            {
                throw new InvalidCastException("EXCEPTION_API_InvalidType");
            }
        }

        /// <summary>
        /// Fills the specified bag with the properties and data appropriate to this instance
        /// of the customization element. 
        /// </summary>
        /// <param name="bag">Object that must be filled with the properties of this object. </param>
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);            
        }

        #endregion

        #region Properties
        public RibbonButtonStyle ButtonStyle
        {
            get
            {
                return _buttonStyle;
            }
            set
            {
                if (_buttonStyle == value)
                    return;
                _buttonStyle = value;
                FireRevisionChanged();
            }
        }

        [XmlAttribute("MenuMacroID")]
        internal string MenuMacroID
        {
            get
            {
                return _menuMacroID;
            }
            set
            {
                if (_menuMacroID == value)
                    return;                
                _menuMacroID = value;
            }
        }

        /// <summary>
        /// The accelerator character that is displayed next to a control when a user wants to
        /// initiate a command on it from the keyboard.
        /// </summary>
        ///<remarks>
        /// The character displayed next to the item might not be the one associated with the 
        /// element if an accelerator is not unique. Up to two characters can be defined.
        /// </remarks>
        public string KeyTip
        {
            get
            {
                return _keyTip;
            }
            set
            {
                if (_keyTip == value)
                    return;
                _keyTip = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Gets or sets the XML serializable version of the TooltipTitle property.
        /// </summary>
        [XmlElement("TooltipTitle")]
        internal XlateString SerializedTooltipTitle
        {
            get
            {
                return _tooltipTitle;
            }
            set
            {
                _tooltipTitle = value;
            }
        }

        /// <summary>
        /// Gets or sets the tooltip title for this item.
        /// </summary>
        [XmlIgnore]
        internal string TooltipTitle
        {
            get
            {
                string labelValue = XlateString.ToString(_tooltipTitle);
                if (string.IsNullOrEmpty(labelValue))
                {
                    labelValue = "";
                }
                return labelValue;
            }
            set
            {
                if (TooltipTitle == value)
                    return;
                _tooltipTitle = XlateString.Assign(this, _tooltipTitle, value);
                FireRevisionChanged();
            }
        }
        #endregion
    }
    /// <summary>
    /// Ribbon item that presents a list of items based on commands or macros 
    /// for the user to choose from.
    /// </summary>
    public class RibbonDataBoundDropDown : RibbonItem, IImageContainer
    {
        #region IImageContainer
        public event ImageUpdatedEventHandler ImageUpdated;
        private void FireImageUpdated(string oldImage, string newImage)
        {
            if (ImageUpdated != null)
                ImageUpdated(this, new ImageUpdatedEventArgs(oldImage, newImage));
        }
        #endregion

        #region Variables   
        private string _smallImage;
        private string _largeImage;
        private string _keyTip;
        private RibbonSplitButtonListStyle _listStyle = RibbonSplitButtonListStyle.IconText;
        private RibbonButtonStyle _buttonStyle = RibbonButtonStyle.SmallWithoutText;
        #endregion

        #region Internals
        /// <summary>
        /// The default private constructor should not be used
        /// </summary>
        [Obsolete("This constructor is for internal use only and may not be available in a later release.")]
        public RibbonDataBoundDropDown() : base(null) {
            Id = Util.SRibbonItemIds["RibbonDataBoundDropDown"];
        
        }
        /// <summary>
        /// Initializes a new instance of the RibbonDataBoundDropDown class with the specified parent custimization element.
        /// </summary>
        /// <param name="parent"></param>
        public RibbonDataBoundDropDown(CustomizationElement parent) : base(parent)
        {
            Id = Util.SRibbonItemIds["RibbonDataBoundDropDown"];
        }

        /// <summary>
        /// Copies the properties of the specified object to this object.
        /// </summary>        
        /// <param name="source">Ribbon item object to copy the value from.</param>
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            InitRDBDropDowProperties(source);
        }

        private void InitRDBDropDowProperties(RibbonItem source)
        {
            RibbonDataBoundDropDown d = source as RibbonDataBoundDropDown;
            if (d != null)
            {
                ListStyle = d.ListStyle;
                SmallImage = d.SmallImage;
                LargeImage = d.LargeImage;
                ButtonStyle = d.ButtonStyle;
                KeyTip = d.KeyTip;
            }
        }

        /// <summary>
        /// Replaces this RibbonDataBoundDropDown with the specified CustomizationElement.
        /// </summary>
        /// <param name="element">RibbonDataBoundDropDown to replace this object. 
        /// All of its properties and its children node will be replaced.</param>
        /// <exception cref="InvalidCastException">The specified CustomizationElement must be of type RibbonDataBoundDropDown.</exception>
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
            RibbonDataBoundDropDown riDDBtn = element as RibbonDataBoundDropDown;
            if (riDDBtn != null)
            {
                InitRDBDropDowProperties(riDDBtn);
            }
            else
            {
                throw new InvalidCastException("EXCEPTION_API_InvalidType");
            }
        }

        /// <summary>
        /// Fills the specified bag with the properties and data appropriate to this instance
        /// of the customization element. 
        /// </summary>
        /// <param name="bag">Object that must be filled with the properties of this object. </param>
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Image to be displayed for this item at smaller image sizes (16x15 pixels).
        /// </summary>
        public string SmallImage
        {
            get
            {
                return _smallImage;
            }
            set
            {
                if (_smallImage == value)
                    return;
                string oldImage = _smallImage;
                _smallImage = value;
                FireRevisionChanged();
                FireImageUpdated(oldImage, value);
            }
        }

        /// <summary>
        /// Image to be displayed for this item at larger image sizes (32x32 pixels).
        /// </summary>
        public string LargeImage
        {
            get
            {
                return _largeImage;
            }
            set
            {
                if (_largeImage == value)
                    return;
                string oldImage = _largeImage;
                _largeImage = value;
                FireRevisionChanged();
                FireImageUpdated(oldImage, value);
            }
        }

        public RibbonSplitButtonListStyle ListStyle
        {
            get
            {
                return _listStyle;
            }
            set
            {
                if (_listStyle == value)
                    return;
                _listStyle = value;
                FireRevisionChanged();
            }
        }
        public RibbonButtonStyle ButtonStyle
        {
            get
            {
                return _buttonStyle;
            }
            set
            {
                if (_buttonStyle == value)
                    return;
                _buttonStyle = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// The accelerator character that is displayed next to a control when a user wants to
        /// initiate a command on it from the keyboard.
        /// </summary>
        ///<remarks>
        /// The character displayed next to the item might not be the one associated with the 
        /// element if an accelerator is not unique. Up to two characters can be defined.
        /// </remarks>
        public string KeyTip
        {
            get
            {
                return _keyTip;
            }
            set
            {
                if (KeyTip == value)
                    return;
                _keyTip = value;
                FireRevisionChanged();
            }
        }

        #endregion
    }

    /// <summary>
    /// Line that is placed on a ribbon panel to help define content groupings.
    /// </summary>
    public class RibbonSeparator : RibbonItem
    {
        #region Variables         
        private RibbonSeparatorStyle _separatorStyle = RibbonSeparatorStyle.Line;
        #endregion

        #region Internals

        internal RibbonSeparator() : base(null)
        {
            Id = Util.SRibbonItemIds["RibbonSeparator"];
        }

        /// <summary>
        /// Initializes a new instance of the RibbonSeparator class with the specified parent custimization element.
        /// </summary>
        /// <param name="parent"></param>
        public RibbonSeparator(CustomizationElement parent) : base(parent)
        {
            Id = Util.SRibbonItemIds["RibbonSeparator"];
        }

        /// <summary>
        /// Copies the properties of the specified object to this object.
        /// </summary>        
        /// <param name="source">Ribbon item object to copy the value from.</param>
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            initRibbonSeparatorProperties(source);
        }

        private void initRibbonSeparatorProperties(RibbonItem source)
        {
            RibbonSeparator s = source as RibbonSeparator;
            if (s != null)
            {
                SeparatorStyle = s.SeparatorStyle;
            }
        }

        /// <summary>
        /// Replaces this RibbonSeparator with the specified CustomizationElement.
        /// </summary>
        /// <param name="element">RibbonSeparator to replace this object. 
        /// All of its properties and its children node will be replaced.</param>
        /// <exception cref="InvalidCastException">The specified CustomizationElement must be of type RibbonSeparator.</exception>
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
            RibbonSeparator riSparator = element as RibbonSeparator;
            if (riSparator != null)
            {
                initRibbonSeparatorProperties(riSparator);
            }
            else
            {
                throw new InvalidCastException("EXCEPTION_API_InvalidType");
            }
        }

        /// <summary>
        /// Fills the specified bag with the properties and data appropriate to this instance
        /// of the customization element. 
        /// </summary>
        /// <param name="bag">Object that must be filled with the properties of this object. </param>
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }

        #endregion

        /// <summary>
        /// Specifies the separator's appearance.
        /// </summary>
        public RibbonSeparatorStyle SeparatorStyle
        {
            get
            {
                return _separatorStyle;
            }
            set
            {
                if (_separatorStyle == value)
                    return;
                _separatorStyle = value;
                FireRevisionChanged();
            }
        }
    }

    /// <summary>
    /// Defines common characteristics for ribbon controls.
    /// </summary>
    public class RibbonControlBase : RibbonItem
    {
        /// <summary>
        /// The default private constructor should not be used
        /// </summary>
        [Obsolete("This constructor is for internal use only and may not be available in a later release.")]
        public RibbonControlBase() : base(null) { }
        /// <summary>
        /// Initializes a new instance of the RibbonControlBase class i with the specified parent custimization element.
        /// </summary>
        /// <param name="parent"></param>
        public RibbonControlBase(CustomizationElement parent) : base(parent) { }
    }

    /// <summary>
    /// Standard Ribbon control class for the Quick Access toolbar.
    /// </summary>
    public class QuickAccessToolbarStandardItem : RibbonControlBase
    {
        /// <summary>
        /// The default private constructor should not be used
        /// </summary>
        [Obsolete("This constructor is for internal use only and may not be available in a later release.")]
        public QuickAccessToolbarStandardItem() : base(null) { }
        /// <summary>
        /// Initializes a new instance of the QuickAccessToolbarStandardItem class i with the specified parent custimization element.
        /// </summary>
        /// <param name="parent"></param>
        public QuickAccessToolbarStandardItem(CustomizationElement parent) : base(parent) { }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Fills the specified bag with the properties and data appropriate to this instance
        /// of the customization element. 
        /// </summary>
        /// <param name="bag">Object that must be filled with the properties of this object. </param>
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }
    }

    /// <summary>
    /// Base control class for ribbon controls with images, key tips and width limits.
    /// </summary>
    public class RibbonControl : RibbonControlBase, IImageContainer
    {
        #region IImageContainer
        public event ImageUpdatedEventHandler ImageUpdated;
        protected void FireImageUpdated(string oldImage, string newImage)
        {
            if (ImageUpdated != null)
                ImageUpdated(this, new ImageUpdatedEventArgs(oldImage, newImage));
        }
        #endregion

        #region Variables
        private string _smallImage;
        private string _largeImage;
        private string _keyTip;
        private double _minWidth = Double.NaN;
        private double _maxWidth = Double.NaN;
        #endregion

        #region Internals

        internal RibbonControl() : base(null){ }
        /// <summary>
        /// Initializes a new instance of the RibbonControl class with the specified parent custimization element.
        /// </summary>
        /// <param name="parent"></param>
        public RibbonControl(CustomizationElement parent) : base(parent) { }

        /// <summary>
        /// Copies the properties of the specified object to this object.
        /// </summary>        
        /// <param name="source">Ribbon item object to copy the value from.</param>
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            InitRibbonControlProperties(source);
        }
        private void InitRibbonControlProperties(RibbonItem source)
        {
            RibbonControl riControl = (source as RibbonControl);
            if (riControl != null)
            {
                MinWidth = riControl.MinWidth;
                MaxWidth = riControl.MaxWidth;
                SmallImage = riControl.SmallImage;
                LargeImage = riControl.LargeImage;
                KeyTip = riControl.KeyTip;
            }
        }

        /// <summary>
        /// Replaces this RibbonControl with the specified CustomizationElement.
        /// </summary>
        /// <param name="element">RibbonControl to replace this object. 
        /// All of its properties and its children node will be replaced.</param>
        /// <exception cref="InvalidCastException">The specified CustomizationElement must be of type RibbonControl.</exception>
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
            RibbonControl riControl = element as RibbonControl;
            if (riControl == null)
            {
                throw new InvalidCastException("EXCEPTION_API_InvalidType");
            }
            InitRibbonControlProperties(riControl);
        }

        /// <summary>
        /// Fills the specified bag with the properties and data appropriate to this instance
        /// of the customization element. 
        /// </summary>
        /// <param name="bag">Object that must be filled with the properties of this object. </param>
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag); 
        }
        #endregion

        #region Properties

        /// <summary>
        /// MinWidth takes effect when the Panel size changes less than MinWidth, 
        /// then width of control will be changed to the minimal width.
        /// </summary>
        public double MinWidth
        {
            set
            {
                if (_minWidth == value)
                    return;

                if (!double.IsNaN(MaxWidth) && value > MaxWidth)
                    return;

                if (value < 50 || value > 1000)
                    return;

                if (!double.IsNaN(MaxWidth) && value > MaxWidth)
                    return;

                _minWidth = value;
                FireRevisionChanged();
            }
            get
            {
                return _minWidth;
            }
        }
        /// <summary>
        /// MaxWidth takes effect when the Panel size changes more than MaxWidth, 
        /// then width of control will be changed to the max width. 
        /// </summary>
        public double MaxWidth
        {
            set
            {
                if (_maxWidth == value)
                    return;
                if (value < 50 || value > 1000)
                    return;
                if (!double.IsNaN(MinWidth) && value < MinWidth)
                    return;

                _maxWidth = value;
                FireRevisionChanged();
            }
            get
            {
                return _maxWidth;
            }
        }

        /// <summary>
        /// Gets or sets the accelerator character that is displayed next to the toolbar buttons
        /// when a user selects the keyboard accelerator key for the toolbar. 
        /// </summary>
        /// <remarks>
        /// The character displayed next to the button might not be the one associated with the 
        /// button if an accelerator is not unique. Up to two characters can be defined. 
        /// </remarks>
        public string KeyTip
        {
            get
            {
                return _keyTip;
            }
            set
            {
                if (_keyTip == value)
                    return;
                _keyTip = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Gets or sets the location for the image to be associated with this element at
        /// the smallest supported size. This image is displayed when this ribbon control 
        /// is placed on container generically.
        /// </summary>
        public string SmallImage
        {
            get
            {
                return _smallImage;
            }
            set
            {
                if (_smallImage == value)
                    return;
                string oldImage = _smallImage;
                _smallImage = value;
                FireRevisionChanged();
                FireImageUpdated(oldImage, value);
            }
        }

        /// <summary>
        /// Gets or sets the location for the image to be associated with this button at
        /// the biggest supported size. This image is displayed when this ribbon control 
        /// is placed on container generically.
        /// </summary>
        public string LargeImage
        {
            get
            {
                return _largeImage;
            }
            set
            {
                if (_largeImage == value)
                    return;
                string oldImage = _largeImage;
                _largeImage = value;
                FireRevisionChanged();
                FireImageUpdated(oldImage, value);
            }
        }
        #endregion
    }

    public class RibbonGalleryControl : RibbonControl, IImageContainer
    {
        #region Variables
        private GalleryDisplayMode _displayMode;
        #endregion
        #region Internals

        internal RibbonGalleryControl() : base(null) { }
        /// <summary>
        /// Initializes a new instance of the RibbonGalleryControl class with the specified parent custimization element.
        /// </summary>
        /// <param name="parent"></param>
        public RibbonGalleryControl(CustomizationElement parent) : base(parent) { }

        /// <summary>
        /// Copies the properties of the specified object to this object.
        /// </summary>        
        /// <param name="source">Ribbon item object to copy the value from.</param>
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            CopyProperties(source);
        }

        private void CopyProperties(RibbonItem source)
        {
            RibbonGalleryControl riGcontrol = (source as RibbonGalleryControl);
            if (riGcontrol != null)
            {
                DisplayMode = riGcontrol.DisplayMode;                
            }
        }

        /// <summary>
        /// Replaces this RibbonGalleryControl with the specified CustomizationElement.
        /// </summary>
        /// <param name="element">RibbonGalleryControl to replace this object. 
        /// All of its properties and its children node will be replaced.</param>
        /// <exception cref="InvalidCastException">The specified CustomizationElement must be of type RibbonGalleryControl.</exception>
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
            RibbonGalleryControl riGalleryControl = element as RibbonGalleryControl;
            if (riGalleryControl == null)
            {
                throw new InvalidCastException("EXCEPTION_API_InvalidType");
            }
            CopyProperties(riGalleryControl);
        }

        /// <summary>
        /// Fills the specified bag with the properties and data appropriate to this instance
        /// of the customization element. 
        /// </summary>
        /// <param name="bag">Object that must be filled with the properties of this object. </param>
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Display mode of the gallery.
        /// </summary>
        public GalleryDisplayMode DisplayMode
        {
            get
            {
                return _displayMode;
            }
            set
            {
                if (_displayMode == value)
                    return;
                _displayMode = value;
                FireRevisionChanged();
            }
        }
        #endregion
    }
}
