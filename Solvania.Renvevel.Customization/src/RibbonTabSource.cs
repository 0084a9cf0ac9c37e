/*
 * Models a ribbon tab definition: key tip, translatable name, aliases, display and workspace
 * options, and an ordered list of panel references. The property setters fire a revision change
 * only when the value actually changes. CopyFrom copies the properties and rebuilds the panel
 * references. When the copy's section has no panel with a referenced ID, the panel source is
 * copied in from the source tab's section under the same ID, so the reference still resolves
 * there.
 */
using System;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    public class RibbonTabSource : RibbonItem, ICustomizationContainer
    {
        string _keyTip;
        AliasCollection _alias;
        XlateString _name;
        RibbonPanelSourceReferenceCollection _items;
        ContextualTabDisplayType _displayType;
        /// <summary>
        /// New tabs default to adding themselves to the workspace and to merging or adding when the
        /// workspace is applied.
        /// </summary>
        DefaultDisplay _defaultDisplay = DefaultDisplay.AddToWorkspace;
        TabWorkspaceBehavior _workspaceBehavior = TabWorkspaceBehavior.MergeOrAddTab;

        internal RibbonTabSource()
            : base(null)
        {
            // This constructor's reference list has no owner, while the public constructor passes
            // this as the owner.
            _items = new RibbonPanelSourceReferenceCollection();
        }
        public RibbonTabSource(RibbonRoot ribbonRoot)
            : base(ribbonRoot)
        {
            _items = new RibbonPanelSourceReferenceCollection(this);
        }
        /// <summary>
        /// Returns the first reference whose PanelId matches exactly. An empty id returns null.
        /// </summary>
        public RibbonPanelSourceReference Find(string id)
        {
            if (!String.IsNullOrEmpty(id))
            {
                foreach (RibbonPanelSourceReference refItem in this.Items)
                {
                    if (refItem.PanelId == id)
                        return refItem;
                }
            }
            return null;
        }
        /// <summary>
        /// True only when both tabs belong to sections with menu groups and this tab's ribbon root
        /// has no panel with that ID. That is the case in which the panel must be copied across.
        /// </summary>
        private bool IsValid(RibbonTabSource srcTabSource, string srcPanelId)
        {
            if (srcTabSource == null || String.IsNullOrEmpty(srcPanelId))
            {
                return false;
            }
            if (this.CustomizationSection != null && this.CustomizationSection.MenuGroup != null &&
                srcTabSource.CustomizationSection != null && srcTabSource.CustomizationSection.MenuGroup != null &&
                     this.CustomizationSection.MenuGroup.RibbonRoot.FindPanel(srcPanelId) == null)
            {
                return true;
            }
            return false;
        }
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            RibbonTabSource srcPanelSource = source as RibbonTabSource;
            if (srcPanelSource == null)
                return;

            CopyProperties(source);
            foreach (RibbonPanelSourceReference refItem in srcPanelSource.Items)
            {
                if (refItem != null)
                {
                    // The new reference is parented to this tab only when the tab itself has a
                    // parent.
                    RibbonPanelSourceReference panelSourceRef = new RibbonPanelSourceReference();
                    if ((this.Parent != null) && (panelSourceRef != null))
                        panelSourceRef.Parent = this;
                    panelSourceRef.CopyFrom(refItem);
                    this.Items.Add(panelSourceRef);
                    if (this.IsValid(srcPanelSource, refItem.PanelId))
                    {
                        RibbonPanelSource srcPanel = srcPanelSource.CustomizationSection.MenuGroup.RibbonRoot.FindPanel(refItem.PanelId);
                        RibbonPanelSource ribbonPanelSource = new RibbonPanelSource(this.CustomizationSection.MenuGroup.RibbonRoot);
                        if (srcPanel != null && ribbonPanelSource != null)
                        {
                            ribbonPanelSource.CopyFrom(srcPanel);
                            // The copied panel keeps the referenced ID, so the reference added
                            // above still finds it in this section.
                            ribbonPanelSource.ElementID = refItem.PanelId;
                            panelSourceRef.PanelId = refItem.PanelId;
                            this.CustomizationSection.MenuGroup.RibbonRoot.RibbonPanelSources.Add(ribbonPanelSource);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Clears the existing aliases before copying. Outside parsing, Add skips aliases that
        /// differ only in case.
        /// </summary>
        private void CopyAliases(AliasCollection srcAliases)
        {
            Aliases.Clear();
            if (srcAliases != null && srcAliases.Count > 0)
            {
                foreach (String alias in srcAliases)
                    this.Aliases.Add(alias);
            }
        }
        private void CopyProperties(RibbonItem source)
        {
            RibbonTabSource tabSource = source as RibbonTabSource;
            if (tabSource != null)
            {
                this.WorkspaceBehavior = tabSource.WorkspaceBehavior;
                this.DisplayType = tabSource.DisplayType;
                this.KeyTip = tabSource.KeyTip;
                this.DefaultDisplay = tabSource.DefaultDisplay;
                // An empty source name leaves this tab's current name as it is.
                if (!Util.IsEmpty(tabSource.Name))
                {
                    this.Name = tabSource.Name;
                }
                CopyAliases(tabSource.Aliases);
            }
        }
        /// <summary>
        /// Post-processes the panel references with this tab as their owner, after the base step.
        /// </summary>
        internal override void PostProcess(ElementBase parent)
        {
            base.PostProcess(parent);
            this.Items.PostProcessCollection(this);
        }
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
        }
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
                this.FireRevisionChanged();
            }
        }
        [XmlAttribute]
        public DefaultDisplay DefaultDisplay
        {
            get
            {
                return _defaultDisplay;
            }
            set
            {
                if (_defaultDisplay == value)
                    return;
                _defaultDisplay = value;
                this.FireRevisionChanged();
            }
        }
        [XmlAttribute]
        public TabWorkspaceBehavior WorkspaceBehavior
        {
            get { return _workspaceBehavior; }
            set
            {
                if (WorkspaceBehavior == value)
                    return;

                _workspaceBehavior = value;
                this.FireRevisionChanged();
            }
        }
        public ContextualTabDisplayType DisplayType
        {
            get { return _displayType; }
            set
            {
                if (DisplayType == value)
                    return;

                _displayType = value;
                this.FireRevisionChanged();
            }
        }
        [XmlIgnore]
        public string Name
        {
            get
            {
                // The translatable value is turned into a plain string here, and XML carries it
                // through SerializedName.
                return XlateString.ToString(_name);
            }
            set
            {
                if (Name == value)
                    return;
                _name = XlateString.Assign(this, _name, value);
                this.FireRevisionChanged();
            }
        }
        [XmlElement("Name")]
        internal XlateString SerializedName
        {
            get
            {
                // Creates an empty value on read, so the XML serializer always has an object to
                // fill.
                _name = _name ?? new XlateString();
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        public AliasCollection Aliases
        {
            get
            {
                _alias = _alias ?? new AliasCollection();
                return _alias;
            }
        }
        public RibbonPanelSourceReferenceCollection Items
        {
            get
            {
                // Created without an owner when the field is null.
                _items = _items ?? new RibbonPanelSourceReferenceCollection();
                return _items;
            }
        }

        public CustomizationCollection ContainerCollection
        {
            get { return this.Items; }
        }
    }
}
