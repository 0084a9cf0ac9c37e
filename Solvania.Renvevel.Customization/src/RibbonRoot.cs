/*
 * Serves as the root of a menu group's ribbon customization and holds three lazily created
 * collections: panel sources, tab sources and tab selectors. It finds tabs and panels by ElementID
 * or by alias. Tab aliases may carry a menu-group prefix, which is removed before matching.
 * RemovePanel deletes a panel and then removes references to it from tabs and from workspace tab
 * references. PostProcess passes this root down to whichever collections exist, and SetIsModified
 * reports the change to the parent MenuGroup.
 */
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System;

namespace Solvania.Renvevel.Customization
{
    [XmlRoot("RibbonRoot")]
    public class RibbonRoot : CustomizationElement
    {
        RibbonPanelSourceCollection _ribbonPanels;
        RibbonTabSourceCollection _ribbonTabs;
        RibbonTabSelectorCollection _ribbonTabSelectors;

        internal RibbonRoot()
            : base(null)
        {
        }
        internal RibbonRoot(MenuGroup menuGroup)
            : base(menuGroup)
        {
        }

        /// <summary>
        /// ElementID must match exactly, case-sensitively. An empty id returns null.
        /// </summary>
        public RibbonTabSource FindTab(string id)
        {
            if (!string.IsNullOrEmpty(id))
            {
                foreach (RibbonTabSource r in this.RibbonTabSources)
                {
                    if (string.Equals(id, r.ElementID))
                        return r;
                }
            }
            return null;
        }

        /// <summary>
        /// An alias without a dot is returned unchanged. A dotted alias must start with the menu
        /// group name, ignoring case, and that prefix plus one character is cut off. Example:
        /// "ACAD.ID_TabHome" with group "ACAD" becomes "ID_TabHome". Any other dotted alias gives
        /// null.
        /// </summary>
        private string StartsWithTabAlias(string ribbonTabAlias)
        {
            if (!ribbonTabAlias.Contains("."))
                return ribbonTabAlias;

            if (!ribbonTabAlias.StartsWith(CustomizationSection.MenuGroupName, StringComparison.InvariantCultureIgnoreCase))
                return null;

            return ribbonTabAlias.Substring(this.CustomizationSection.MenuGroupName.Length + 1);
        }

        public RibbonTabSource FindTabWithAlias(string ribbonTabAlias)
        {
            if (string.IsNullOrEmpty(ribbonTabAlias))
            {
                return null;
            }
            ribbonTabAlias = StartsWithTabAlias(ribbonTabAlias);
            if (string.IsNullOrEmpty(ribbonTabAlias))
            {
                return null;
            }
            foreach (RibbonTabSource r in this.RibbonTabSources)
            {
                foreach (String s in r.Aliases)
                {
                    // Compares aliases without regard to case and returns the first tab that has a
                    // match.
                    if (0 == string.Compare(s, ribbonTabAlias, StringComparison.InvariantCultureIgnoreCase))
                        return r;
                }
            }
            return null;
        }
        public RibbonPanelSource FindPanel(string id)
        {
            if (!String.IsNullOrEmpty(id))
            {
                foreach (RibbonPanelSource r in this.RibbonPanelSources)
                {
                    if (id == r.ElementID)
                        return r;
                }
            }
            return null;
        }
        /// <summary>
        /// Searches only the first section whose menu group name equals the given name,
        /// case-sensitively. If no section matches, it returns null.
        /// </summary>
        public static RibbonPanelSource FindPanelSource(Collection<CustomizationSection> cuiFiles, string sMenuGroupName, string sId)
        {
            if (!string.IsNullOrEmpty(sMenuGroupName))
            {
                foreach (CustomizationSection c in cuiFiles)
                {
                    if (c.MenuGroupName == sMenuGroupName)
                        return c.MenuGroup.RibbonRoot.FindPanel(sId);
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike tab aliases, a panel alias is matched without removing a menu-group prefix.
        /// </summary>
        public RibbonPanelSource FindPanelWithAlias(string ribbonPanelAlias)
        {
            if (!string.IsNullOrEmpty(ribbonPanelAlias))
            {
                foreach (RibbonPanelSource r in this.RibbonPanelSources)
                {
                    foreach (String s in r.Aliases)
                    {
                        if (0 == string.Compare(s, ribbonPanelAlias, StringComparison.InvariantCultureIgnoreCase))
                            return r;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Removes the panel, then removes a reference to it from each tab that has one. For every
        /// workspace, it also removes the matching panel from that tab's workspace reference, so no
        /// reference points to a deleted panel.
        /// </summary>
        public void RemovePanel(RibbonPanelSource panelSource)
        {
            if (panelSource != null)
            {
                this.RibbonPanelSources.Remove(panelSource);

                foreach (RibbonTabSource ribbonTabSource in this.CustomizationSection.MenuGroup.RibbonRoot.RibbonTabSources)
                {
                    RibbonPanelSourceReference ribbonPanelSourceReference = ribbonTabSource.Find(panelSource.ElementID);

                    if (ribbonPanelSourceReference != null)
                    {
                        ribbonTabSource.Items.Remove(ribbonPanelSourceReference);

                        foreach (Workspace workSpace in this.MenuGroup.CustomizationSection.Workspaces)
                        {
                            WSRibbonTabSourceReference srcTabInWS = workSpace.WorkspaceRibbonRoot.FindTabReference(ribbonTabSource.MenuGroup.Name, ribbonTabSource.ElementID);
                            if (srcTabInWS != null)
                            {
                                WSRibbonPanelSourceReference wsRibbonPanelReference = srcTabInWS.Find(panelSource.ElementID);
                                if (wsRibbonPanelReference != null)
                                {
                                    srcTabInWS.Panels.Remove(wsRibbonPanelReference);
                                }
                            }
                        }
                    }
                }
            }
        }

        public override void SetIsModified()
        {
            if ((Parent) != null && (Parent) is MenuGroup)
            {
                ((MenuGroup)(Parent)).SetModifiedItems(MenuGroup.ItemsCollection.RibbonRoot);
            }
        }
        /// <summary>
        /// Accepts only an object whose runtime type name matches, and takes the source's
        /// collection objects themselves rather than copies of them.
        /// </summary>
        private void CopyFrom(object obj)
        {
            if (obj != null && obj.GetType().ToString() == this.GetType().ToString())
            {
                RibbonRoot ribbonRoot = (obj as RibbonRoot);
                this._ribbonTabSelectors = ribbonRoot.RibbonTabSelectors;
                this._ribbonTabs = ribbonRoot.RibbonTabSources;
                this._ribbonPanels = ribbonRoot.RibbonPanelSources;
            }
        }
        /// <summary>
        /// Checks the fields rather than the properties, so post-processing does not create empty
        /// collections.
        /// </summary>
        internal override void PostProcess(ElementBase parent)
        {
            base.PostProcess(parent);
            if (_ribbonTabs != null)
            {
                _ribbonTabs.PostProcessCollection(this);
            }
            if (_ribbonPanels != null)
            {
                _ribbonPanels.PostProcessCollection(this);
            }
            if (_ribbonTabSelectors != null)
            {
                _ribbonTabSelectors.PostProcessCollection(this);
            }
        }

        internal MenuGroup MenuGroup
        {
            get
            {
                return Parent as MenuGroup;
            }
        }
        /// <summary>
        /// Each collection is created on first access with this root as its owner.
        /// </summary>
        public RibbonPanelSourceCollection RibbonPanelSources
        {
            get
            {
                _ribbonPanels = _ribbonPanels ?? new RibbonPanelSourceCollection(this);
                return _ribbonPanels;
            }
        }
        public RibbonTabSourceCollection RibbonTabSources
        {
            get
            {
                _ribbonTabs = _ribbonTabs ?? new RibbonTabSourceCollection(this);
                return _ribbonTabs;
            }
        }
        public RibbonTabSelectorCollection RibbonTabSelectors
        {
            get
            {
                _ribbonTabSelectors = _ribbonTabSelectors ?? new RibbonTabSelectorCollection(this);
                return _ribbonTabSelectors;
            }
        }
    }
}
