using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Defines a menu macro.
    /// </summary>
    [XmlType]
    public class MenuMacro : CustomizationElement
    {
        /// <summary>Initializes a new instance of the <see cref="MenuMacro"/> class.</summary>
        internal MenuMacro() : base(null) { }

        public MenuMacro(MacroGroup parent, string name, string command, string tag)
            : this(parent, name, command, tag, null, MacroType.Any, null, null, null) { }

        public MenuMacro(MacroGroup parent, string name, string command, string tag, MacroType macroType) : this(parent, name, command, tag, null, macroType, null, null, null) { }

        private void AddMacro(Macro macro, bool bAddParent = false)
        {
            Macros.Add(macro);
            if (bAddParent) Parent.AddMacro(this);
        }
        /// <summary>
        /// This constructor is called by the get method for the command dictionary.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="name"></param>
        /// <param name="command"></param>
        /// <param name="tag"></param>
        /// <param name="helpStr"></param>
        /// <param name="mType"></param>
        /// <param name="smlImage"></param>
        /// <param name="lgImage"></param>
        /// <param name="labelID"></param>
        internal MenuMacro(MacroGroup parent, string name, string command, string tag, string helpStr, MacroType mType, string smlImage, string lgImage, string labelID)
            : base(parent)
        {
            ElementID = tag == null ? ElementID : tag;
            var mac = new Macro(name, command, helpStr, mType, smlImage, lgImage, labelID, this);
            AddMacro(mac,true);
        }

        public MenuMacro(string id, string name, string command, string helpStr, string smlImage, string lgImage)
            : base(null)
        {
            ElementID = id;
            var mac = new Macro(name, command, helpStr, smlImage, lgImage);
            AddMacro(mac);
        }

        /// <summary>
        /// Create a <see cref="MenuMacro"/> as a clone from the <see cref="MenuMacro"/> provided.
        /// </summary>
        /// <param name="menuMacIn"></param>
        /// <param name="parent"></param>
        /// <param name="DeepClone"></param>
        public MenuMacro(MenuMacro menuMacIn, MacroGroup parent, bool DeepClone) : base(parent)
        {
            if (!string.Equals(ElementID, menuMacIn.ElementID))
            {
                ElementID = menuMacIn.ElementID;
            }
            foreach (Macro mac in menuMacIn.Macros)
            {
                if (mac != null)
                    AddMacro(DeepClone ? new Macro(mac, this, true) : mac);
            }
        }

        #region Overrides
        [XmlIgnore()]
        public Macro macro
        {
            get
            {
                Macro latest = null;
                foreach (Macro mac in Macros)
                {
                    if (latest == null)
                    {
                        latest = mac;
                    }
                    else if (latest != null && mac != null && latest.Revision < mac.Revision)
                        latest = mac;
                }
                return latest;
            }
        }
        #endregion

        #region XML Serialized Properties

        /// <summary>
        /// Gets and sets the element ID.
        /// </summary>
        public override string ElementID
        {
            get
            {
                return base.ElementID;
            }
            set
            {
                base.ElementID = value;
            }
        }


        #endregion XML Serialized Properties

        #region XML serialization methods
        private MacroCollection _macroCollection;
        
        /// <summary>
        /// Gets a collection of the different versions of the macro, that follow a revision
        /// system: an image change for small / large will create a new macro.
        /// </summary>
        [XmlElement("Macro", typeof(Macro))]
        public MacroCollection Macros
        {
            get
            {
                _macroCollection = _macroCollection ?? new MacroCollection();
                return _macroCollection;
            }
            set
            {
                _macroCollection = value;
            }
        }

        // A note on XML serialization.
        // any properties that use types other than .NET Primitive types must
        // not serialize.

        /// <summary>
        /// Gets and sets the parent of the customization object.
        /// </summary>
        [XmlIgnore]
        public MacroGroup Parent
        {
            get
            {
                return base.Parent as MacroGroup;
            }
            set
            {
                base.Parent = value;
            }
        }

        [XmlElement(ElementName = "Revision")]
        internal Revision Revision
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public string UserData { get; set; }


        public bool isCitizenA()
        {
            return this.Parent.IsClassA();
        }

        public bool isModified()
        {
            return this.macro.Revision.UserVersion > 0;
        }

        public bool isUserSource()
        {
            return !this.isCitizenA();
        }

        private bool isRemoveMacro(Revision revision)
        {
            if (revision.MajorVersion <= CustomizationSection.CurrMajorVer
                && revision.MinorVersion <= CustomizationSection.CurrMinorVer
                && revision.UserVersion != 0)
                return true;
            return false;
        }

        public void ResetToDefault()
        {
            if (isCitizenA())
            {
                for (int i = this.Macros.Count - 1; i >= 0; i--)
                {
                    Macro aMac = this.Macros[i];
                    Revision rsn = aMac.Revision;
                    if (isRemoveMacro(rsn))
                    {
                        aMac.Kill();
                        this.Macros.Remove(i);
                    }
                }
                SetIsModified();
            }
            else
                throw new System.InvalidOperationException("Cannot reset user MenuMacros to default.");
        }

        internal void RenameMenuGroup(string oldGroupName, string newGroupName)
        {
            for (int i = 0; i < Macros.Count; i++)
            {
                if (Macros[i] != null) Macros[i].RenameMenuGroup(oldGroupName, newGroupName);
            }
        }

        public override void SetRevision()
        {
            base.SetRevision();
        }

        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }

        internal override void PostProcess(ElementBase macGrp)
        {
            base.PostProcess(macGrp as MacroGroup);
            for (int i = 0; i < Macros.Count; i++)
            {
                if (Macros[i] != null)
                    Macros[i].PostProcess(this);
            }
        }
        #endregion
    }

    /// <summary>
    /// Represents a macro with its associated Name and Tooltip Help Text.
    /// It is much like the macro in a MENUMACRO tag except it   has no
    /// relationship to a menu or a menu bar and more closely resembles the
    /// accelerator keys.
    /// It can be serialized to a ACAD proprietary XML file as part of the CUIx ZIP file.
    /// </summary>
    [XmlType]
    public class Macro : VersionableElement, IImageContainer
    {
        #region Event Handling
        public event ImageUpdatedEventHandler ImageUpdated;
        /// <summary>
        /// A convenience method for firing the ImageUpdated Event.
        /// </summary>
        /// <param name="oldImage">Image type that was replaced.</param>
        /// <param name="newImage">Image type being updated.</param>
        private void FireImageUpdated(string oldImage, string newImage)
        {
            if (ImageUpdated != null)
                ImageUpdated(this, new ImageUpdatedEventArgs(oldImage, newImage));
        }

        #endregion

        /// <summary>Initializes a new instance of the <see cref="Macro"/> class.</summary>
        internal Macro() : base(null) { }

        #region Initialization

        /// <summary>
        /// Initializes a new instance of the <see cref="Macro"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="command">The macro.</param>
        /// <param name="helpStr">The help string.</param>
        /// <param name="smlImage">The small image name.</param>
        /// <param name="lgImage">The large image name.</param>
        /// <param name="labelID">String ID for label.</param>
        public Macro(string name, string command, string helpStr, MacroType mType, string smlImage, string lgImage, string labelID, MenuMacro par)
            : base(par)
        {
            if (name == null || name.Length == 0)
            {
                name = command;
            }

            Name = name;
            Command = command;

            if (helpStr != null && labelID != null)
            {
                SerializedHelpString = new XlateString(helpStr, labelID);
            }
            else if (helpStr != null)
            {
                SerializedHelpString = new XlateString(helpStr);
            }
            SmallImage = smlImage;
            LargeImage = lgImage;
            type = mType;
            this.Parent = par;
            CompatibilityRevision = new Revision(Version.TwoThousandSix);
        }

        public Macro(Macro macIn, MenuMacro par) : this(macIn, par, false) { }

        internal Macro(Macro macIn, MenuMacro par, bool preserveRevision) : base(par, preserveRevision ? macIn.Revision : null)
        {
            if (macIn != null)
            {
                mName = new XlateString(macIn.mName);
                mstrCommand = macIn.mstrCommand;
                if (macIn._helpString != null)
                    _helpString = new XlateString(macIn._helpString);
                _type = macIn.type;
                if (macIn.mClicmd != null)
                    mClicmd = new XlateString(macIn.mClicmd);
                _toolTip = new ToolTip(this, macIn.ToolTip);
                SmallImage = macIn.SmallImage;
                LargeImage = macIn.LargeImage;
                if (macIn.mTags != null)
                    foreach (string t in macIn.mTags) Tags.Add(t);
                this.Revision = new Revision(macIn.Revision);
            }
        }
        /// <summary>
        /// This constructor is called by the get method for the command dictionary.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="command"></param>
        /// <param name="helpStr"></param>
        /// <param name="smlImage"></param>
        /// <param name="lgImage"></param>
        internal Macro(string name, string command, string helpStr, string smlImage, string lgImage)
            : base(null)
        {
            if (string.IsNullOrEmpty(name))
            {
                name = command;
            }
            mName = new XlateString(name);
            mstrCommand = command;
            SmallImage = smlImage;
            LargeImage = lgImage;
            _helpString = new XlateString(helpStr);
        }

        /// <summary>
        /// initialize members for deletion
        /// to avoid performance hits in garbage collection
        /// </summary>
        public void Kill()
        {
            mstrCommand = null;
            mName = null;
            SmallImage = null;
            LargeImage = null;
            _helpString = null;
        }

        #endregion

        #region XML Serialized Properties
        private MacroType _type;
        private string mstrCommand;
        private XlateString mName;
        private XlateString _helpString;
        private XlateString mClicmd;
        private ToolTip _toolTip;
        private System.Collections.Specialized.StringCollection mTags;

        #region Overrides


        // A note on XML serialization.
        // any properties that use types other than .NET Primitive types must
        // not serialize.

        /// <summary>
        /// Gets and sets the parent of the customization object.
        /// </summary>
        [XmlIgnore]
        public MenuMacro Parent
        {
            get
            {
                return base.Parent as MenuMacro;
            }
            set
            {
                base.Parent = value;
            }
        }

        // All serialized public properties must return public types defined in .NET.
        // Any other types must be serialized like X and XElement (i.e.
        // properties of these types must be marked with System.Xml.XmlIgnore
        // attribute and also implement a serializable property of a .NET type
        // (like X_Serialized and XElement_Serialized that are marked with
        // System.Xml.XmlElement attribute).

        /// <summary>
        /// Gets and sets the type of the the Macro.
        /// This could either be visible, invisible or toggle.
        /// </summary>
        [XmlAttribute]
        public MacroType type
        {
            get
            {
                return _type;
            }
            set
            {
                if (_type != value)
                {
                    _type = value;
                    FireRevisionChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets an optional list of tags for use as a part of the search
        /// predicates in Find and Replace.  The array is a rule-based structure
        /// that consists of a combination of a Tag Adjective (tag property of
        /// MACROTAG element) and Tag Name (name property of MACROTAG element).
        /// </summary>
        [XmlElement("Tags", typeof(string))]
        public System.Collections.Specialized.StringCollection Tags
        {
            get
            {
                mTags = mTags ?? new System.Collections.Specialized.StringCollection();
                return mTags;
            }
            set
            {
                if (mTags == value)
                {
                    return;
                }
                mTags = value;
                FireRevisionChanged();
            }
        }

        #endregion Overrides

        /// <summary>
        /// Gets or sets the name.  This property assumes that the value is OrgName
        /// and also updates the other XlateDynamicStrings to this value unless
        /// they already have a value distinct of the OrgName.
        /// </summary>
        [XmlIgnore]
        public string Name
        {
            get
            {
                return XlateString.ToString(mName);
            }
            set
            {
                if (Name == value) return;
                var oldValue = Name;
                if (string.IsNullOrEmpty(value))
                {
                    throw new System.ArgumentOutOfRangeException("Name", value, "EXCEPTION_PROPERTY_Name_CannotBeNull");

                }
                mName = XlateString.Assign(this, mName, value);

                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Gets and sets the name in XlateString format.  This is used for serialization.
        /// </summary>
        [XmlElement("Name")]
        internal XlateString SerializedName
        {
            get
            {
                mName = mName ?? new XlateString();
                return mName;
            }
            set
            {
                mName = value;
            }
        }

        /// <summary>
        /// Gets and sets the command text.
        /// </summary>
        public string Command
        {
            get
            {
                return mstrCommand;
            }
            set
            {
                if (string.Equals(mstrCommand, value)) return;
                mstrCommand = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Gets and sets the help string for the macro.
        /// </summary>
        [XmlIgnore]
        public string HelpString
        {
            get
            {
                return XlateString.ToString(_helpString);
            }
            set
            {
                if (string.Equals(HelpString, value)) return;

                _helpString = XlateString.Assign(this, _helpString, value);
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// This is the actual localized value associated with a string (an Xlate string)
        /// and not just the formatted string.
        /// Has an ID and then a string value.
        /// This is used for the XML serialization.
        /// </summary>
        [XmlElement("HelpString")]
        internal XlateString SerializedHelpString
        {
            get
            {
                return _helpString;
            }
            set
            {
                _helpString = value;
            }
        }

        /// <summary>
        /// Gets and sets the serialized small image name.
        /// </summary>
        [XmlElement("SmallImage")]
        internal ImageName SerializedSmallImage
        {
            get
            {
                return _serializedSmallImage;
            }
            set
            {
                _serializedSmallImage = value;
                SmallImage = _serializedSmallImage.Name;
            }
        }
        private ImageName _serializedSmallImage;

        /// <summary>
        /// Gets and sets the small image name.
        /// </summary>
        public string SmallImage
        {
            get
            {
                return _smallImage;
            }
            set
            {
                string oldImage = _smallImage;
                _smallImage = value;
                if (_serializedSmallImage == null)
                {
                    _serializedSmallImage = new ImageName();
                }
                _serializedSmallImage.Name = value;
                if (oldImage != value)
                    FireImageUpdated(oldImage, value);
            }
        }
        private string _smallImage;

        /// <summary>
        /// Gets the small image as a <see cref="System.Drawing.Bitmap"/>.
        /// </summary>
        public System.Drawing.Bitmap SmallImageBitmap
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets and sets the serialized large image name.
        /// </summary>
        [XmlElement("LargeImage")]
        internal ImageName SerializedLargeImage
        {
            get
            {
                return _serializedLargeImage;
            }
            set
            {
                _serializedLargeImage = value;
                LargeImage = _serializedLargeImage.Name;
            }
        }
        private ImageName _serializedLargeImage;

        /// <summary>
        /// Gets and sets the large image name.
        /// </summary>
        public string LargeImage
        {
            get
            {
                return _largeImage;
            }
            set
            {
                string oldImage = _largeImage;
                _largeImage = value;
                if (_serializedLargeImage == null)
                {
                    _serializedLargeImage = new ImageName();
                }
                _serializedLargeImage.Name = value;
                if (oldImage != value)
                    FireImageUpdated(oldImage, value);
            }
        }
        private string _largeImage;

        /// <summary>
        /// Gets the large image as a <see cref="System.Drawing.Bitmap"/>.
        /// </summary>
        public System.Drawing.Bitmap LargeImageBitmap
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets and sets the CLI command.
        /// </summary>
        public string CLICommand
        {
            get
            {
                return XlateString.ToString(mClicmd);
            }
            set
            {
                if (CLICommand == value) return;

                mClicmd = XlateString.Assign(this, mClicmd, value);
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Serialized property. This provides access to the raw data in CLICommand
        /// so that it can be serialized.
        /// </summary>
        [XmlElement("CLICommand")]
        internal XlateString SerializedCLICommand
        {
            get
            {
                return mClicmd;
            }
            set
            {
                mClicmd = value;
            }
        }

        /// <summary>
        /// Gets and sets the extended tooltip.
        /// </summary>
        public ToolTip ToolTip
        {
            get
            {
                _toolTip = _toolTip ?? new ToolTip(this);
                return _toolTip;
            }
            set
            {
                _toolTip = value;
                if (_toolTip != null && _toolTip.Parent == null) _toolTip.Parent = this;
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Rename any macros that match the 
        /// </summary>
        /// <param name="oldGroupName"></param>
        /// <param name="newGroupName"></param>
        internal void RenameMenuGroup(string oldGroupName, string newGroupName)
        {
            if (this.Command != null)
            {
                string s = "=" + oldGroupName + ".";
                if (this.Command.IndexOf(s) > -1)
                    this.Command = this.Command.Replace(s, "=" + newGroupName + ".");
            }
        }

        internal override void PostProcess(ElementBase mmac)
        {
            base.PostProcess((MenuMacro)mmac);

            if (XlateStringRef.ContainsDiesel(Name))
                Name = XlateStringRef.GetDisplayName(Name);

            // UIDTable processing
            var uidTable = this.CustomizationSection.UIDTable;

            uidTable.PostProcessXlateString(_helpString);
            uidTable.PostProcessXlateString(mName);
            uidTable.PostProcessXlateString(ToolTip.SerializedBasicContent);
        }
        #endregion Internal Members
    }


    /// <summary>
    /// Represents a macro with tooltip help text.
    /// It is much like the macro in a MENUMACRO tag except it   has no
    /// relationship to a menu or a menu bar and more closely resembles the
    /// accelerator keys.
    /// It can be serialized to a ACAD proprietary XML file as part of the CUIx ZIP file.
    /// Has associated Name and Tooltip Help Text.
    /// </summary>
    [XmlType]
    public sealed class ToolTip : ElementBase
    {
        #region Initialization

        /// <summary>Initializes a new instance of the <see cref="ToolTip"/> class.</summary>
        internal ToolTip() : base(null) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolTip"/> class.
        /// </summary>
        /// <param name="parent">The parent macro.</param>
        public ToolTip(Macro parent) : this(parent, null) { }

        public ToolTip(Macro parent, ToolTip toolTip) : base(parent)
        {
            Parent = parent;

            if (toolTip != null)
            {
                if (toolTip.HasCommandName)
                {
                    CommandName = toolTip.CommandName;
                }

                if (toolTip.HasEnableHelp)
                {
                    EnableHelp = toolTip.EnableHelp;
                }

                if (toolTip.HasHelpSource)
                {
                    HelpSource = toolTip.HelpSource;
                }

                if (toolTip.HasHelpTopic)
                {
                    HelpTopic = toolTip.HelpTopic;
                }

                if (toolTip.HasBasicContent)
                {
                    SerializedBasicContent = new XlateString(toolTip.SerializedBasicContent);
                }

                if (toolTip.mExtendedContent != null)
                {
                    ExtendedContent = new ToolTipContent { UriSource = toolTip.mExtendedContent.UriSource, SourceKey = toolTip.mExtendedContent.SourceKey };
                }
            }
        }

        #endregion

        #region XML Serialized Properties

        private bool mhasCommandName;
        private string mCommandName;
        private bool mHasEnableHelp = false;
        private bool mEnableHelp;
        private bool mHasHelpSource;
        private string mHelpSource;
        private bool mHasHelpTopic;
        private string mHelpTopic;
        private bool mHasBasicContent;
        private XlateString mBasicContent;
        private ToolTipContent mExtendedContent;

        // All serialized public properties must return public types defined in .NET.
        // Any other types must be serialized like X and XElment (i.e.
        // properties of these types must be marked with System.Xml.XmlIgnore
        // attribute and also implement a serializable property of a .NET type
        // (like X_Serialized and XElement_Serialized that are marked with
        // System.Xml.XmlElement attribute).

        #region ElementBase overrides

        /// <summary>
        /// Gets and sets the parent of the customization object.
        /// </summary>
        public Macro Parent { get; set; }

        #endregion ElementBase overrides

        internal bool HasContent
        {
            get
            {
                return mhasCommandName ||
                    mHasEnableHelp ||
                    mHasHelpSource ||
                    mHasHelpTopic ||
                    mBasicContent != null ||
                    mExtendedContent != null;
            }
        }

        /// <summary>
        /// Gets or sets whether the object has the basic content modified from the inherited value.
        /// </summary>
        public bool HasBasicContent
        {
            get
            {
                return mHasBasicContent;
            }
            set
            {
                if (mHasBasicContent == value)
                {
                    return;
                }
                mHasBasicContent = value;
            }
        }

        /// <summary>
        /// Gets and sets the basic content of the tool tip.
        /// </summary>
        public string BasicContent
        {
            get
            {
                // if BasicContent for the ToolTip isn't set, we return the one
                // from the parent Macro.
                //
                if (!mHasBasicContent)
                {
                    return Parent.HelpString;
                }
                return XlateString.ToString(mBasicContent);
            }
            set
            {
                mBasicContent = XlateString.Assign(Parent, mBasicContent, value);
                mHasBasicContent = true;
            }
        }

        /// <summary>
        /// Serialized property. This provides access to the raw data in BasicContent
        /// so that it can be serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElement("BasicContent")]
        internal XlateString SerializedBasicContent
        {
            get
            {
                mBasicContent = mBasicContent ?? new XlateString();
                return mBasicContent;
            }
            set
            {
                mBasicContent = value;
                mHasBasicContent = true;
            }
        }

        /// <summary>
        /// Gets and sets whether the object has the Command modified from the inherited value.
        /// </summary>
        public bool HasCommandName
        {
            get
            {
                return mhasCommandName;
            }
            set
            {
                if (mhasCommandName == value)
                {
                    return;
                }
                mhasCommandName = value;
            }
        }

        /// <summary>
        /// Gets and sets the command name.
        /// </summary>
        public string CommandName
        {
            get
            {
                // if the CommandName hasn't been set explicitly we'll return the
                // CommandName set in the Macro element this ToolTip belongs to.
                //
                if (!mhasCommandName && Parent != null)
                {
                    return Parent.Name;
                }
                return mCommandName;
            }
            set
            {
                mCommandName = value;
                mhasCommandName = true;
            }
        }

        /// <summary>
        /// Gets and sets whether the object has the EnableHelp modified from the inherited value.
        /// </summary>
        public bool HasEnableHelp
        {
            get
            {
                return mHasEnableHelp;
            }
            set
            {
                if (HasEnableHelp == value)
                {
                    return;
                }
                mHasEnableHelp = value;
            }
        }

        /// <summary>
        /// Gets and sets the enable help setting.
        /// If this is not set, this defaults to true.  If the EnableHelp is not available,
        /// (i.e.  <see cref="HasEnableHelp"/> is false), we consider it to be true because
        /// if this information is assumed to be true, the tempkate author
        /// does not need to explicitly specify the action if the default behavior is what
        /// is required.
        /// </summary>
        public bool EnableHelp
        {
            get
            {
                return !mHasEnableHelp || mEnableHelp;
            }
            set
            {
                mEnableHelp = value;
                mHasEnableHelp = true;
            }
        }

        /// <summary>
        /// Gets and sets whether the object has the help source modified from the inherited value.
        /// </summary>
        public bool HasHelpSource
        {
            get
            {
                return mHasHelpSource;
            }
            set
            {
                if (mHasHelpSource == value)
                {
                    return;
                }
                mHasHelpSource = value;
            }
        }

        /// <summary>
        /// Gets and sets the help source.
        /// </summary>
        public string HelpSource
        {
            get
            {
                return mHelpSource;
            }
            set
            {
                mHelpSource = value;
                mHasHelpSource = true;
            }
        }

        /// <summary>
        /// Gets and sets whether the object has the help topic modified from the inherited value.
        /// </summary>
        public bool HasHelpTopic
        {
            get
            {
                return mHasHelpTopic;
            }
            set
            {
                if (mHasHelpTopic == value)
                {
                    return;
                }
                mHasHelpTopic = value;
            }
        }

        /// <summary>
        /// Gets and sets the help topic.
        /// </summary>
        public string HelpTopic
        {
            get
            {
                return mHelpTopic;
            }
            set
            {
                mHelpTopic = value;
                mHasHelpTopic = true;
            }
        }

        /// <summary>
        /// Serialized property. This provides access to the _extendedContent 
        /// so that it can be serialized.
        /// </summary>
        [XmlElement("ExtendedContent")]
        internal ToolTipContent ExtendedContent
        {
            get
            {
                mExtendedContent = mExtendedContent ?? new ToolTipContent();
                return mExtendedContent;
            }
            set
            {
                mExtendedContent = value;
            }
        }

        /// <summary>
        /// Gets and sets the content path for extended tool tip data,
        /// i.e. the extended data for a tool tip exists in a file path.
        /// This path could be a reference to either a folder path or a file path.
        /// If it is a file path, the extended tool tip data is searched within the file,
        /// otherwise, the extended tool tip data is searched through all files in the
        /// specified folder.
        /// </summary>
        public string ExtendedHelpFile
        {
            get
            {
                if (mExtendedContent == null)
                {
                    return null;
                }
                return mExtendedContent.UriSource + (string.IsNullOrEmpty(mExtendedContent.SourceKey) ? null : ":" + mExtendedContent.SourceKey);
            }
            set
            {
                if (ExtendedHelpFile == value)
                {
                    return;
                }
                if (value != null)
                {
                    if (mExtendedContent == null)
                    {
                        mExtendedContent = new ToolTipContent();
                    }
                    mExtendedContent.UriSource = value;
                    mExtendedContent.SourceKey = null;
                    int n = 0;
                    while ((n = value.IndexOf(':', n)) != -1)
                    {
                        if (n == value.Length - 1 || (value[n + 1] != '\\' && value[n + 1] != '/'))
                        {
                            mExtendedContent.UriSource = value.Substring(0, n);
                            mExtendedContent.SourceKey = value.Substring(n + 1, value.Length - n - 1);
                            break;
                        }
                        n++;
                    }
                }
                else
                {
                    mExtendedContent = null;
                }
            }
        }

        #endregion XML Serialized Properties
    }

    public sealed class ToolTipContent
    {
        /// <summary>
        /// Gets and sets the tip resource source, usually an URI.
        /// </summary>
        public string UriSource
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets a key to data in the URI source, such as key in resource.
        /// </summary>
        public string SourceKey
        {
            get;
            set;
        }
    }
}
