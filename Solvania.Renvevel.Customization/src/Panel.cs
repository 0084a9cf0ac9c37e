/*
 * Stores InteropForms panels and the panel element itself. PanelCollection keeps Panel objects in
 * its List and looks them up by alias or by name, ignoring case; it also reports whether a name is
 * still free. Panel holds a translatable name and description, an alias list, small and large
 * image names, and upper and lower ToolPanelRef references that are resolved to ToolPanel objects
 * through CustomizationSection.MenuGroup.ToolPanels. Each Panel setter compares the new value with
 * the current one and calls FireRevisionChanged only when it differs; the image setters also raise
 * ImageUpdated. While CustomizationSection.IsParsing is set, Add skips its duplicate check and the
 * reference setters do not assign Parent.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Specialized;
using System.Xml;
using System.ComponentModel;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Collection of InteropForms panels
    /// </summary>
    public class PanelCollection : CustomizationCollection
    {
        /// <summary>
        /// Constructor for deserialization
        /// </summary>
        internal PanelCollection()
            : base(null)
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="owner">owner</param>
        internal PanelCollection(CustomizationElement owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Copies the items of nodes by calling List.Add directly, so Add's duplicate check and
        /// OnInsert call are skipped; the foreach casts each item to Panel, so an item of another
        /// type throws InvalidCastException.
        /// </summary>
        internal PanelCollection(CustomizationElement owner, CustomizationCollection nodes)
            : base(owner)
        {
            foreach (Panel panel in nodes)
            {
                this.List.Add(panel);
            }
        }

        public StringCollection AllAliases
        {
            get
            {
                // A new collection is built on every read, so changes to it do not reach the
                // panels.
                StringCollection aliasList = new StringCollection();
                foreach (Panel panel in this.List)
                {
                    foreach (string alias in panel.Aliases)
                    {
                        // Aliases are upper-cased before the duplicate test, so "pan1" on one
                        // panel and "PAN1" on another give a single entry "PAN1".
                        string str = alias.ToUpper();
                        if (!aliasList.Contains(str))
                        {
                            aliasList.Add(str);
                        }
                    }
                }
                return aliasList;
            }
        }

        protected PanelSet Owner
        {
            get
            {
                return base.Owner as PanelSet;
            }
        }

        public void Add(Panel panel)
        {
            // Outside parsing, a panel that Contains already finds is ignored; while parsing, the
            // same panel can be added twice.
            if (!CustomizationSection.IsParsing && this.Contains(panel))
                return;

            // OnInsert is given the append position, which is the current count; for a list of
            // three panels the new one gets index 3.
            base.OnInsert(this.List.Count, panel);
            this.List.Add(panel);
        }

        public bool Contains(Panel value)
        {
            return this.List.Contains(value);
        }

        public void CopyTo(Panel[] array, int index)
        {
            this.List.CopyTo(array, index);
        }

        /// <summary>
        /// Scans panels in list order and each panel's aliases in order, returning the first panel
        /// with a case-insensitive match; a null alias or no match gives null.
        /// </summary>
        public Panel FindPanelWithAlias(string panelAlias)
        {
            if (panelAlias != null)
            {
                foreach (Panel panel in this.List)
                {
                    foreach (string str in panel.Aliases)
                    {
                        if (string.Equals(str, panelAlias, StringComparison.OrdinalIgnoreCase))
                        {
                            return panel;
                        }
                    }
                }
            }
            return null;
        }

        public Panel FindPanelWithName(string panelName)
        {
            if (panelName != null)
            {
                foreach (Panel panel in this.List)
                {
                    // Panels whose Name is null are skipped; the comparison ignores case, so
                    // "Main" finds a panel named "MAIN".
                    if (panel.Name != null && string.Equals(panel.Name.ToString(), panelName, StringComparison.OrdinalIgnoreCase))
                    {
                        return panel;
                    }
                }
            }
            return null;
        }

        public int IndexOf(Panel value)
        {
            return this.List.IndexOf(value);
        }

        public void Insert(int index, Panel value)
        {
            this.List.Insert(index, value);
        }

        /// <summary>
        /// A null name is reported as not free, so callers never accept null as a new name; a
        /// non-null name is free in an empty collection.
        /// </summary>
        public bool IsNameFree(string panelName)
        {
            if (panelName != null)
            {
                foreach (Panel panel in this.List)
                {
                    // Uses the same case-insensitive test as FindPanelWithName, so a name that is
                    // not free is one that FindPanelWithName would return a panel for.
                    if (panel.Name != null && string.Equals(panel.Name.ToString(), panelName, StringComparison.OrdinalIgnoreCase))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        public void Remove(int index)
        {
            this.List.RemoveAt(index);
        }

        public void Remove(Panel element)
        {
            // Checks membership first, so removing a panel that is not in the list does nothing.
            if (this.List.Contains(element))
                this.List.Remove(element);
        }

        protected override void OnValidate(object value)
        {
            base.OnValidate(value);
        }

        public Panel this[int index]
        {
            get
            {
                // Uses "as", so an item that is not a Panel reads as null instead of throwing.
                return List[index] as Panel;
            }
            set
            {
                List[index] = value;
            }
        }
    }

    /// <summary>
    /// InteropForms panel
    /// </summary>
    public class Panel : CustomizationElement, IImageContainer
    {
        /// <summary>
        /// Created on the first read of Aliases and never reset.
        /// </summary>
        private AliasCollection _aliases;
        /// <summary>
        /// Name of panel.
        /// </summary>
        [XmlIgnore]
        public string Name
        {
            get
            {
                return XlateString.ToString(this.SerializedName);
            }
            set
            {
                // Null or empty names are rejected with ArgumentOutOfRangeException, so a Name set
                // through this setter is never blank.
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentOutOfRangeException(string.Format("EXCEPTION_PROPERTY_Value_CannotBeBlank", new object[] { "Name" }));
                }
                // string.Equals is ordinal, so a change of case only, such as "Panel" to "panel",
                // still counts as a change and fires a revision.
                if (!string.Equals(Name, value))
                {
                    // XlateString.Assign is given this panel and the current SerializedName, and
                    // its result replaces the stored translatable string.
                    this.SerializedName = XlateString.Assign(this, this.SerializedName, value);
                    FireRevisionChanged();
                }
            }
        }

        #region Serialization
        /// <summary>
        /// Translatable name. Serialized so that we can preserve UIDs.
        /// </summary>
        [XmlElement("Name")]
        internal XlateString SerializedName { get; set; }
        /// <summary>
        /// Panel description
        /// </summary>
        [XmlIgnore]
        public string Description
        {
            get
            {
                return XlateString.ToString(this.SerializedDescription);
            }
            set
            {
                // Unlike Name, Description has no blank check, so null or empty values are stored.
                if (!string.Equals(this.Description, value))
                {
                    this.SerializedDescription = XlateString.Assign(this, this.SerializedDescription, value);
                    FireRevisionChanged();
                }
            }
        }

        [XmlElement("Description")]
        internal XlateString SerializedDescription { get; set; }

        #endregion

        /// <summary>
        /// List of panel aliases.
        /// </summary>
        [XmlElement("Alias", typeof(string))]
        public AliasCollection Aliases
        {
            get
            {
                // The collection is created on first access, so Aliases is never null; with no
                // setter, XmlSerializer fills the alias elements through this getter.
                _aliases = _aliases ?? new AliasCollection();
                return _aliases;
            }
        }
        private string mSmallImage;

        /// <summary>
        /// Image for the small representation of panel ("toolbar" style).
        /// </summary>
        public string SmallImage
        {
            get
            {
                return mSmallImage;
            }
            set
            {
                if (!string.Equals(mSmallImage, value))
                {
                    // The old name is kept so that ImageUpdated handlers receive both the previous
                    // and the new image.
                    string strOldImage = mSmallImage;
                    mSmallImage = value;
                    // The revision is fired before ImageUpdated, so handlers run after the panel
                    // is already marked as changed.
                    this.FireRevisionChanged();
                    UpdateImage(strOldImage, value);
                }
            }
        }

        private string mLargeImage;

        /// <summary>
        /// Image for the large representation of panel ("flyout" style).
        /// </summary>
        public string LargeImage
        {
            get
            {
                return mLargeImage;
            }
            set
            {
                if (!string.Equals(mLargeImage, value))
                {
                    // Same order as SmallImage: store the old value, assign, fire the revision,
                    // then raise ImageUpdated.
                    string strOldImage = mLargeImage;
                    mLargeImage = value;
                    this.FireRevisionChanged();
                    UpdateImage(strOldImage, value);
                }
            }
        }

        /// <summary>
        /// Backs LowerPanel even though it is declared next to UpperPanel.
        /// </summary>
        private ToolPanelRef mLowerPanel;
        /// <summary>
        /// Reference to a ToolPanel set at the upper item of an interop form control.
        /// </summary>
        public ToolPanelRef UpperPanel
        {
            get
            {
                return mUpperPanel;
            }
            set
            {
                // Assigning a value that == reports as equal does nothing and fires no revision.
                if (mUpperPanel == value)
                    return;

                mUpperPanel = value;
                // Parent is linked only outside parsing and only for a non-null reference; setting
                // null clears the reference but still fires a revision.
                if (!CustomizationSection.IsParsing && mUpperPanel != null)
                {
                    mUpperPanel.Parent = this;
                }

                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Backs UpperPanel and UpperToolPanel.
        /// </summary>
        private ToolPanelRef mUpperPanel;

        /// <summary>
        /// Upper tool panel associated with this panel.
        /// </summary>
        public ToolPanel UpperToolPanel
        {
            get
            {
                if (mUpperPanel != null)
                {
                    // Resolves the reference again on every read, using its PanelReference as the
                    // alias, so the result follows later renames or removals in the ToolPanels
                    // collection.
                    return (ToolPanel)this.CustomizationSection.MenuGroup.ToolPanels.FindToolPanelWithAlias(mUpperPanel.PanelReference);
                }
                // With no upper reference there is nothing to resolve, so null is returned.
                return null;
            }
        }

        /// <summary>
        /// Reference to a ToolPanel set at the lower item of an interop form control.
        /// </summary>
        public ToolPanelRef LowerPanel
        {
            get
            {
                return mLowerPanel;
            }
            set
            {
                if (mLowerPanel == value)
                    return;

                mLowerPanel = value;
                // Same rule as UpperPanel: Parent is assigned only when not parsing and only for a
                // non-null reference.
                if (!CustomizationSection.IsParsing && mLowerPanel != null)
                {
                    mLowerPanel.Parent = this;
                }

                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Lower tool panel associated with this panel.
        /// </summary>
        public ToolPanel LowerToolPanel
        {
            get
            {
                if (mLowerPanel != null)
                {
                    // Resolved by alias through the menu group's ToolPanels on each read, just
                    // like UpperToolPanel.
                    return (ToolPanel)this.CustomizationSection.MenuGroup.ToolPanels.FindToolPanelWithAlias(mLowerPanel.PanelReference);
                }
                return null;
            }
        }

        #region Construction
        /// <summary>
        /// Constructor for deserialization.
        /// </summary>
        internal Panel()
            : base(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of Panel.
        /// </summary>
        /// <param name="parent">The parent PanelSet element. </param>
        public Panel(PanelSet parent)
            : this(parent, null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of Panel.
        /// </summary>
        /// <param name="name">The display name of the new ToolPanel.</param>
        /// <param name="parent">The parent PanelSet element. </param>
        public Panel(string name, PanelSet parent)
            : this(name, parent, null, null)
        {
        }

        internal Panel(PanelSet parent, ToolPanelRef upper, ToolPanelRef lower)
            : base(parent)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">Parent PanelSet.</param>
        /// <param name="source">Source Panel.</param>
        /// <param name="index">Index in the parent's collection.</param>
        public Panel(PanelSet parent, Panel source, int index) : base(parent)
        {
        }

        internal Panel(string strName, PanelSet parent, ToolPanelRef upper, ToolPanelRef lower)
            : base(parent)
        {
        }
        #endregion

        internal override void PostProcess(ElementBase pst)
        {
            base.PostProcess(pst);
        }

        private void UpdateImage(string strOldImage, string strNewImage)
        {
            //  raise the event
            if (ImageUpdated != null)
            {
                ImageUpdated(this, new ImageUpdatedEventArgs(strOldImage, strNewImage));
            }
        }

        public event ImageUpdatedEventHandler ImageUpdated;

        /// <summary>
        /// Replaces this panel with another panel. In actual fact, it copies property values from the panel passed in.
        /// </summary>
        /// <param name="element">Panel element passed in.</param>
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
        }

        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }

        /// <summary>
        /// Parent panel set
        /// </summary>
        [XmlIgnore]
        public PanelSet Parent
        {
            get
            {
                // Reads as null when the base parent is not a PanelSet.
                return base.Parent as PanelSet;
            }
            set
            {
                base.Parent = value;
            }
        }

    }
}
