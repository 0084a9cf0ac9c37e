/*
 * Represents a toolbar item that opens another toolbar, named by ToolbarReference either as
 * group.alias or as a bare alias. Its public setters fire a revision change only when the value
 * really changes, and the image setters also raise ImageUpdated with the old and new names. The
 * translatable name and description go through XlateString.Assign, which reuses an existing string
 * or creates one with a new UID. Constructors that take a parent insert the flyout into that
 * toolbar's items and then fire the parent's modified event.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    public class ToolbarFlyout : ToolbarItemBase
    {

        #region PropertyGroup.Behavior
        [XmlAttribute]
        public bool UseOwnIcon
        {
            get => this._useOwnIcon;
            set
            {
                // Assigning the current value returns early, so no revision change fires.
                if (this._useOwnIcon == value)
                {
                    return;
                }

                this._useOwnIcon = value;
                FireRevisionChanged();
            }
        }

        bool _useOwnIcon;

        #endregion PropertyGroup.Behavior

        #region PropertyGroup.Common

        [XmlElement("FlyoutName")]
        internal XlateString SerializedFlyoutName { get; set; }

        [XmlIgnore]
        public string FlyoutName
        {
            get => XlateString.ToString(SerializedFlyoutName);
            set
            {
                // The text is compared first. Assigning null clears the serialized string;
                // assigning to an existing string changes its text in place and keeps its UID;
                // otherwise a new string with a freshly issued ID is created.
                if (this.FlyoutName == value)
                {
                    return;
                }

                SerializedFlyoutName = XlateString.Assign(this, SerializedFlyoutName, value);
                FireRevisionChanged();
            }
        }

        [XmlAttribute]
        public string ToolbarReference
        {
            get => _targetAlias;
            set
            {
                if (_targetAlias == value)
                {
                    return;
                }

                _targetAlias = value;
                FireRevisionChanged();
            }
        }

        string _targetAlias;

        public string Loader { get; set; }

        // we need to prevent circular references. Those are result of flyouts pointing to flyouts, that point back to the original flyout
        // mark first flyout found as IsCircular

        public bool IsCircular { get; set; }

        [XmlElement("Description")]
        internal XlateString SerializedDescription { get; set; }

        [XmlIgnore]
        public string Description
        {
            get => XlateString.ToString(SerializedDescription);
            set
            {
                if (this.Description == value)
                {
                    return;
                }

                SerializedDescription = XlateString.Assign(this, SerializedDescription, value);
                FireRevisionChanged();
            }
        }

        #endregion PropertyGroup.Common

        string _smallImage;
        string _largeImage;
        ImageName _serializedSmallImage;
        ImageName _serializedLargeImage;

        #region Small and Large Image Support 
        [XmlElement("SmallImage")]
        internal ImageName SerializedSmallImage
        {
            get => _serializedSmallImage;
            set
            {
                // Setting the serialized image, as deserialization does, also copies its Name into
                // SmallImage. When the name differs, that fires a revision change and
                // ImageUpdated.
                _serializedSmallImage = value;
                this.SmallImage = _serializedSmallImage.Name;
            }
        }

        public string SmallImage
        {
            get => _smallImage;
            set
            {
                if (_smallImage == value)
                {
                    return;
                }

                // The old name is captured before it is overwritten, so ImageUpdated can report
                // both names.
                var old = _smallImage;
                _smallImage = value;
                FireRevisionChanged();
                FireImageUpdated(old, value);
            }
        }

        [XmlElement("LargeImage")]
        internal ImageName SerializedLargeImage
        {
            get => _serializedLargeImage;
            set
            {
                // Same as the small image: the Name flows into LargeImage and fires its events
                // when it differs.
                _serializedLargeImage = value;
                LargeImage = _serializedLargeImage.Name;
            }
        }

        public string LargeImage
        {
            get => _largeImage;
            set
            {
                if (_largeImage == value)
                {
                    return;
                }

                var old = _largeImage;
                _largeImage = value;
                FireRevisionChanged();
                FireImageUpdated(old, value);
            }
        }

        public event ImageUpdatedEventHandler ImageUpdated;

        void FireImageUpdated(string oldImage, string newImage)
        {
            // The event is raised only when at least one handler is attached.
            if (this.ImageUpdated == null)
            {
                return;
            }

            ImageUpdated(this, new ImageUpdatedEventArgs(oldImage, newImage));
        }

        #endregion Small and Large Image Support 

        #region Constructors
        internal ToolbarFlyout()
            : base(null)
        {
            // This constructor has no parent and inserts the flyout nowhere.
            IsCircular = false;
        }

        void InsertToolbarItem(int index)
        {
            // An index of -1, or one at or past the end, appends. With 4 items, index 7 puts the
            // flyout at position 4; an index inside the range inserts it before the item there.
            if (index <= -1 || index >= Parent.ToolbarItems.Count)
            {
                Parent.ToolbarItems.Insert(Parent.ToolbarItems.Count, this);
            }
            else
            {
                Parent.ToolbarItems.Insert(index, this);
            }
        }

        public ToolbarFlyout(Toolbar parent, int index)
            : base(parent)
        {
            IsCircular = false;
            InsertToolbarItem(index);
            parent.FireModifiedEvent();
        }
        public ToolbarFlyout(string name, string description, string menuGroup, string searchAlias, Toolbar parent, int index)
            : base(parent)
        {
            IsCircular = false;
            UseOwnIcon = false;
            FlyoutName = name;
            Description = description;
            // Builds the reference as group, dot, alias: group GRP and alias TB1 give GRP.TB1.
            ToolbarReference = menuGroup + "." + searchAlias;
            InsertToolbarItem(index);
            parent.FireModifiedEvent();
        }

        // Toolbar flyouts don't easily fit into quad of constructors with null values.

        public ToolbarFlyout(string name, string uid, string refToolbar, string smlImage, string lgImage, bool bToolbarOwnIcon, Toolbar parent, int index)
            : base(parent)
        {
            IsCircular = false;
            // InitAttribute sets each value through its setter, so every value that differs fires
            // its own revision change, and the images also raise ImageUpdated.
            InitAttribute(name, uid, refToolbar, smlImage, lgImage, bToolbarOwnIcon);
            InsertToolbarItem(index);
            parent.FireModifiedEvent();
        }

        public ToolbarFlyout(ToolbarFlyout toolbarFlyout, Toolbar parentToolbar, int nIndex)
            : base(parentToolbar)
        {
            // For a null source, the flyout is only passed to the base constructor: it is not
            // inserted and no modified event fires.
            if (toolbarFlyout != null)
            {
                IsCircular = false;
                Description = toolbarFlyout.Description;
                InitAttribute(toolbarFlyout.FlyoutName, toolbarFlyout.ElementID, toolbarFlyout.ToolbarReference, toolbarFlyout.SmallImage, toolbarFlyout.LargeImage, toolbarFlyout.UseOwnIcon);
                InsertToolbarItem(nIndex);
                parentToolbar.FireModifiedEvent();
                // When HostServices is absent, the EnterpriseCUIFile call is skipped.
                if (CustomizationSection.HostServices != null)
                {
                    CustomizationSection.HostServices.EnterpriseCUIFile();
                }
            }
        }

        void InitAttribute(string name, string uid, string toolbarRef, string smlImage, string lgImage, bool useIcon)
        {
            FlyoutName = name;
            ElementID = uid;

            ToolbarReference = toolbarRef;
            UseOwnIcon = useIcon;
            SmallImage = smlImage;
            LargeImage = lgImage;
        }
        #endregion Constructors


        #region Properties

        [XmlIgnore]
        public string UnqualifiedAlias
        {
            get
            {
                // Returns the text after the first dot: GRP.TB1 gives TB1 and A.B.C gives B.C. A
                // reference without a dot is returned whole.
                var index = this.ToolbarReference.IndexOf('.');
                if (index >= 0)
                {
                    var str = this.ToolbarReference;
                    var start = index + 1;
                    var length = this.ToolbarReference.Length - start;
                    return str.Substring(start, length);
                }
                return this.ToolbarReference;
            }
        }

        [XmlIgnore]
        public string MenuGroup
        {
            get
            {
                // Returns the text before the first dot in upper case, so grp.TB1 gives GRP.
                // Without a dot, it returns the name of the parent toolbar's own parent as it
                // stands, not upper-cased.
                int index = this.ToolbarReference.IndexOf('.');
                if (index == -1)
                {
                    return Parent.Parent.Name;
                }

                return ToolbarReference.Substring(0, index).ToUpper();
            }
            set
            {
                // Replaces the group part or prefixes one: with value NEW, both OLD.TB1 and TB1
                // become NEW.TB1. The change goes through ToolbarReference and so fires a revision
                // change.
                int index = this.ToolbarReference.IndexOf('.');
                if (index == -1)
                {
                    this.ToolbarReference = value + "." + this.ToolbarReference;
                }
                else
                {
                    this.ToolbarReference = value + "." + this.ToolbarReference.Substring(index + 1);
                }
            }
        }
        #endregion Properties

        #region Methods
        public override void Replace(CustomizationElement item)
        {
            base.Replace(item);
        }

        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }
        #endregion Methods
    }
}
