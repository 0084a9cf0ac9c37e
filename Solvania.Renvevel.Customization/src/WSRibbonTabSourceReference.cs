/*
 * Represents one ribbon tab in a workspace: which tab it refers to (TabId plus MenuGroup name),
 * whether it is shown or active, an optional translatable tool palette group name, and the
 * collection of panel references placed on it. Create builds a tab reference from a
 * RibbonTabSource, CopyFrom duplicates one, FindTabSource resolves it back to its source, and Find
 * locates a panel reference by id. The MenuGroup, Show, IsActive and ToolPaletteGroupName setters
 * raise FireRevisionChanged only on real changes. PostProcess ties the panel collection and each
 * panel back to this tab after reading.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Ribbon tab in the workspace
    /// </summary>
    public class WSRibbonTabSourceReference : CustomizationElement
    {
        /// <summary>
        /// Owned by this tab when created in Initialize; the Panels getter may instead create an
        /// ownerless collection if this field is null, and PostProcess restores ownership.
        /// </summary>
        private WorkspaceRibbonPanelCollection _panels;
        private bool _show = true;
        private bool _isActive;
        private string _menuGroupName;

        public WSRibbonTabSourceReference()
            : base(null)
        {
            Initialize();
        }

        public WSRibbonTabSourceReference(WSRibbonRoot parent)
            : base(parent)
        {
            Initialize();
        }

        public RibbonTabSource TabSource { get; set; }

        /// <summary>
        /// Associated MenuGroup name of RibbonTabSource, we need this to find the actual RibbonTabSource
        /// since MenuGroup is read after Tab during parsing
        /// </summary>
        public string MenuGroup
        {
            get
            {
                return _menuGroupName;

            }
            set
            {
                if (_menuGroupName == value)
                {
                    return;
                }
                _menuGroupName = value;
                FireRevisionChanged();
            }
        }

        public bool Show
        {
            get
            {
                return _show;
            }
            set
            {
                if (Show == value)
                {
                    return;
                }
                _show = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Selected tab should be active tab when RibbonRoot is read
        /// </summary>
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                if (_isActive == value)
                {
                    return;
                }
                _isActive = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Tool palette group
        /// </summary>
        public string ToolPaletteGroupName
        {
            get
            {
                // Converts the serialized XlateString to text and turns a null result into an
                // empty string, so callers never receive null.
                string toolPaletteGroupName = XlateString.ToString(SerializedToolPaletteGroupName);
                if (string.IsNullOrEmpty(toolPaletteGroupName))
                {
                    toolPaletteGroupName = string.Empty;
                }
                return toolPaletteGroupName;
            }
            set
            {
                // Compares against the normalized getter, so assigning null while the name is
                // empty still proceeds, while assigning the current text returns with no change.
                if (string.Equals(ToolPaletteGroupName, value))
                {
                    return;
                }
                SerializedToolPaletteGroupName = new XlateString(value);
                if (SerializedToolPaletteGroupName == null)
                {
                    return;
                }
                // Any UID left from the previous value is dropped; a new string ID is issued from
                // the section's UID table only when the tab has both a parent and a section, so a
                // detached tab keeps an empty UID.
                if (!string.IsNullOrEmpty(SerializedToolPaletteGroupName.UID))
                {
                    SerializedToolPaletteGroupName.UID = string.Empty;
                }
                if (Parent != null && CustomizationSection != null)
                {
                    SerializedToolPaletteGroupName.UID = CustomizationSection.UIDTable.IssueStringID(value);
                }
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Read/write this element only
        /// </summary>
        [XmlElement("ToolPaletteGroup")]
        internal XlateString SerializedToolPaletteGroupName { get; set; }

        [XmlAttribute]
        public string TabId;

        public WorkspaceRibbonPanelCollection Panels
        {
            get
            {
                // Lazily creates an ownerless collection if the field is null, unlike Initialize,
                // which passes this tab as owner.
                _panels = _panels ?? new WorkspaceRibbonPanelCollection();
                return _panels;
            }
            internal set
            {
                _panels = value;
            }
        }

        private void Initialize()
        {
            // Both constructors call this so that the panel collection exists from the start and
            // is owned by this tab.
            _panels = new WorkspaceRibbonPanelCollection(this);
        }

        /// <summary>
        /// Copies the values of another tab reference
        /// </summary>
        /// <param name="wsRibbonTabRef"></param>
        public virtual void CopyFrom(WSRibbonTabSourceReference wsRibbonTabRef)
        {
            // Panels from the source are appended as new copies; panels already on this tab are
            // not removed first.
            CopyPanels(wsRibbonTabRef.Panels);
            TabId = wsRibbonTabRef.TabId;
            MenuGroup = wsRibbonTabRef.MenuGroup;
            Show = wsRibbonTabRef.Show;
            IsActive = wsRibbonTabRef.IsActive;
            // An empty tool palette group name in the source is not copied, so it cannot clear a
            // name already set here.
            if (!string.IsNullOrEmpty(wsRibbonTabRef.ToolPaletteGroupName))
            {
                ToolPaletteGroupName = wsRibbonTabRef.ToolPaletteGroupName;
            }
        }

        private void CopyPanels(WorkspaceRibbonPanelCollection panels)
        {
            if (panels == null)
            {
                return;
            }
            foreach (WSRibbonPanelSourceReference sourceRefInternal in panels)
            {
                // Parent is set before CopyFrom so that the panel's Orientation setter sees an
                // attached panel; for a tab with no parent the copies stay detached, so switching
                // them to floating leaves the copied FloatingOrder alone.
                WSRibbonPanelSourceReference tabRefInternal = new WSRibbonPanelSourceReference();
                if (Parent != null)
                {
                    tabRefInternal.Parent = this;
                }
                tabRefInternal.CopyFrom(sourceRefInternal);
                Panels.Add(tabRefInternal);
            }
        }

        public static WSRibbonTabSourceReference Create(RibbonTabSource tabSource)
        {
            if (tabSource == null)
            {
                return null;
            }

            // The new tab has no parent; its id comes from the source's ElementID and its menu
            // group name from the source's MenuGroup.
            WSRibbonTabSourceReference tabInternal = new WSRibbonTabSourceReference
            {
                TabId = tabSource.ElementID,
                MenuGroup = tabSource.MenuGroup.Name
            };

            // Null panel items are skipped, so the result can hold fewer panels than
            // tabSource.Items; each kept panel carries only its PanelId and is parented to the new
            // tab before being added.
            for (int i = 0; i < tabSource.Items.Count; i++)
            {
                RibbonPanelSourceReference panelInternal = tabSource.Items[i];
                if (panelInternal == null)
                {
                    continue;
                }
                WSRibbonPanelSourceReference panelElement = WSRibbonPanelSourceReference.Create(panelInternal);
                if (panelElement == null)
                {
                    continue;
                }
                panelElement.Parent = tabInternal;
                tabInternal.Panels.Add(panelElement);
            }
            return tabInternal;
        }

        /// <summary>
        /// Find panel ref for panel id
        /// </summary>
        /// <param name="panelId"></param>
        /// <returns></returns>
        public WSRibbonPanelSourceReference Find(string panelId)
        {
            // Null or empty ids match nothing; otherwise the first panel whose PanelId equals
            // panelId ignoring case is returned, so "Home" matches "HOME".
            if (string.IsNullOrEmpty(panelId))
            {
                return null;
            }
            foreach (WSRibbonPanelSourceReference item in Panels)
            {
                if (string.Equals(panelId, item.PanelId, StringComparison.OrdinalIgnoreCase))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Find tab source
        /// </summary>
        /// <param name="cuiFiles"></param>
        /// <returns></returns>
        public RibbonTabSource FindTabSource(Collection<CustomizationSection> cuiFiles)
        {
            // The search stops at the first section whose menu group name equals MenuGroup exactly
            // (case-sensitive); if that section's ribbon root has no tab with TabId, null is
            // returned without trying later sections.
            foreach (CustomizationSection cs in cuiFiles)
            {
                if (cs.MenuGroupName == MenuGroup)
                {
                    return cs.MenuGroup.RibbonRoot.FindTab(TabId);
                }
            }
            return null;
        }

        /// <summary>
        /// Base processing runs first, then the panel collection is rebound to this tab and each
        /// panel is post-processed with this tab as parent, in collection order.
        /// </summary>
        internal override void PostProcess(ElementBase parent)
        {
            base.PostProcess(parent);
            _panels.Owner = this;
            foreach (WSRibbonPanelSourceReference item in Panels)
            {
                item.PostProcess(this);
            }
        }

        /// <summary>
        /// Replce
        /// </summary>
        /// <param name="element"></param>
        public override void Replace(CustomizationElement element)
        {
            // Delegates entirely to the base class with no tab-specific handling.
            base.Replace(element);
        }

        /// <summary>
        /// Fill in property bag
        /// </summary>
        /// <param name="bag"></param>
        public override void FillPropertyBag(IPropertyBag bag)
        {
            // Adds no properties of its own; the bag is filled by the base class alone.
            base.FillPropertyBag(bag);
        }
    }
}
