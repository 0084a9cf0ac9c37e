using System;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    //
    //Summary
    //   Represents a Workspace ribbon root in a workspace.
    //   WSRibbonRoot hosts a collection of WSRibbonTabSourceReferences.
    //
    public class WSRibbonRoot : CustomizationElement
    {
        #region Public Properties
        //
        // Summary
        //    The Workspace ribbon tabs. This holds a WSRibbonTabSourceReference collection
        //
        private WorkspaceRibbonTabCollection _workspaceTabs;
        public WorkspaceRibbonTabCollection WorkspaceTabs
        {
            get
            {
                _workspaceTabs = _workspaceTabs ?? new WorkspaceRibbonTabCollection();
                return _workspaceTabs;
            }
            internal set
            {
                _workspaceTabs = value;
            }
        }

        //
        // Summary
        //    specifies the workspace ribbon's auto hide mode.
        //
        private RibbonAutoHideMode _autoHideMode;
        public RibbonAutoHideMode AutoHideMode
        {
            get
            {
                return _autoHideMode;
            }
            set
            {
                if (AutoHideMode == value)
                {
                    return;
                }

                _autoHideMode = value;
                FireRevisionChanged();
            }
        }

        //
        // Summary
        //     The Workspace ribbon's dockable lock mode.
        //
        private RibbonLockModes _lockMode;
        public RibbonLockModes LockMode
        {
            get
            {
                return _lockMode;
            }
            set
            {
                if (LockMode == value)
                {
                    return;
                }

                _lockMode = value;
                FireRevisionChanged();
            }
        }

        //
        // Summary
        //     The Workspace ribbon show panel title in horizontal orientation property.
        //
        private bool _showPanelTitleInHorizontalOrientation = true;
        public bool ShowPanelTitleInHorizontalOrientation
        {
            get
            {
                return _showPanelTitleInHorizontalOrientation;
            }
            set
            {
                if (ShowPanelTitleInHorizontalOrientation == value)
                {
                    return;
                }

                _showPanelTitleInHorizontalOrientation = value;
                FireRevisionChanged();
            }
        }

        //
        // Summary
        //     The Workspace ribbon show panel title in vertical orientation property.
        //
        private bool _showPanelTitleInVerticalOrientation = true;
        public bool ShowPanelTitleInVerticalOrientation
        {
            get
            {
                return _showPanelTitleInVerticalOrientation;
            }
            set
            {
                if (ShowPanelTitleInVerticalOrientation == value)
                {
                    return;
                }

                _showPanelTitleInVerticalOrientation = value;
                FireRevisionChanged();
            }
        }

        #endregion Properties

        public WSRibbonRoot() : base(null)
        {
            Initialize();
        }

        internal WSRibbonRoot(Workspace parent) :
                              base(parent)
        {
            Initialize();
        }

        internal WSRibbonRoot(Workspace parent, WSRibbonRoot from) :
                              base(parent)
        {
            Initialize();
            CopyFrom(from);
            parent.WorkspaceRibbonRoot = this;
        }

        private void Initialize()
        {
            _workspaceTabs = new WorkspaceRibbonTabCollection(this);
        }

        public WSRibbonRoot Clone()
        {
            var copy = (WSRibbonRoot)Activator.CreateInstance(this.GetType());
            copy.CopyFrom(this);
            return copy;
        }

        public virtual void CopyFrom(WSRibbonRoot item)
        {
            CopyTabs(item.WorkspaceTabs);
            AutoHideMode = item.AutoHideMode;
            LockMode = item.LockMode;
            ShowPanelTitleInHorizontalOrientation = item.ShowPanelTitleInHorizontalOrientation;
            ShowPanelTitleInVerticalOrientation = item.ShowPanelTitleInVerticalOrientation;
        }

        private void CopyTabs(WorkspaceRibbonTabCollection tabs)
        {
            for (int ind = 0; ind < tabs.Count; ind++)
            {
                var tabSourceRef = tabs[ind];
                if (tabSourceRef != null)
                {
                    var copySourceRef = new WSRibbonTabSourceReference();
                    copySourceRef.Parent = this;
                    copySourceRef.CopyFrom(tabSourceRef);
                    WorkspaceTabs.Add(copySourceRef);
                }
            }
        }

        #region Public Methods

        //
        // Summary
        //    Searches the Workspace's Ribbon Tabs collection for a ribbon tab source reference
        //    matching the given menu group name and id.
        //
        // Parameters
        //    sMenuGroupName
        //    id
        //
        // Return Value
        //    If found, the WSRibbonTabSourceReference instance is returned, otherwise null.
        //
        public WSRibbonTabSourceReference FindTabReference(string sMenuGroupName, string id)
        {
            if (!string.IsNullOrEmpty(sMenuGroupName) && !string.IsNullOrEmpty(id))
            {
                for (int i = 0; i < WorkspaceTabs.Count; i++)
                {
                    WSRibbonTabSourceReference item = WorkspaceTabs[i];
                    if (item != null && string.Equals(item.MenuGroup, sMenuGroupName) && string.Equals(item.TabId, id))
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        #endregion

        #region Public Methods
        internal override void PostProcess(ElementBase parent)
        {
            base.PostProcess(parent);

            _workspaceTabs.Owner = this;
            TabsPostProcess(WorkspaceTabs);
        }

        private void TabsPostProcess(WorkspaceRibbonTabCollection tabs)
        {
            if (tabs == null)
                return;

            foreach (WSRibbonTabSourceReference wstab in tabs)
                wstab.PostProcess(this);
        }
        #endregion

        //
        // Summary
        //    Replaces the element references on this WSRibbonRoot.
        //
        // Parameters
        //    element: the Element to be used as the replacement.
        //              This needs to be of the same type as this.
        //
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
        }

    }//class WSRibbonRoot
}//namespace
