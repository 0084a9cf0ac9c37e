using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Summary
    ///    Represents the Ribbon Quick Access Toolbar (QAT) in a workspace.
    ///
    /// Description
    ///    When the EnterWorkspace command is executed, the QAT settings on
    ///    the referenced workspace element are applied to the current Ribbon.
    ///    The QAT setting for the workspace element can also be changed programmatically.
    /// </summary>
    public class WorkspaceQuickAccessToolbar : CustomizationElement
    {
        private string _sMenuGroup;     //MenuGroup
        private string _sToolbarId;     //ToolbarId
        private string _sRevisionLabel; //Revision Label
        private QuickAccessToolbarOrientation _orientation; //below Ribbon or above Ribbon

        [System.Obsolete("This constructor is for internal use only and may not be available in a later release.")]
        public WorkspaceQuickAccessToolbar() : base(null)
        {
        }


        public WorkspaceQuickAccessToolbar(Workspace parent, string puid):
                                       base(parent)
        {
            ToolbarId = puid;

            // At this point we dont have reference on P-Menu
            // so no MenuGroup is set
            Parent.WorkspaceQuickAccessToolbar = this;
        }

        public WorkspaceQuickAccessToolbar(Workspace parent, QuickAccessToolbar qatToolbar):
                                       base(parent)
        {
            if (qatToolbar != null)
            {
                ToolbarId = qatToolbar.ElementID;
                if (qatToolbar.CustomizationSection != null)
                {
                    MenuGroup = qatToolbar.CustomizationSection.MenuGroupName;
                }
            }
            Parent.WorkspaceQuickAccessToolbar = this;
        }

        public WorkspaceQuickAccessToolbar(Workspace parent, WorkspaceQuickAccessToolbar fromWQAT) :
                                base(parent)
        {
            // Copy content of the "from" onto this.
            if (fromWQAT != null)
            {
                this.ToolbarId = fromWQAT.ToolbarId;
                this.MenuGroup = fromWQAT.MenuGroup;
                this.Orientation = fromWQAT.Orientation;
            }
            Parent.WorkspaceQuickAccessToolbar = this;
        }

        [XmlIgnore()]
        public new Workspace Parent
        {
            get
            {
                return base.Parent as Workspace;
            }

            set
            {
                base.Parent = value as Workspace;
            }
        }

        /// <summary>
        /// MenuGroup - Name of the the menu group that is being
        /// used to resolve the toolbar properties.
        /// </summary>
        public string MenuGroup   // when alias manager used, need a list ex toolbar1 from menu group me, toolbar1 from menugroup you
        {
            get
            {
                return _sMenuGroup;
            }
            set
            {
                if (_sMenuGroup == value)
                {
                    return;
                }
                _sMenuGroup = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// The ToolbarId is the ElementID of the QuickAccessToolbar object in the CUI file.
        /// </summary>
        [XmlAttribute()]
        public string ToolbarId        // unique id for each toolbar
        {
            get
            {
                return _sToolbarId;
            }
            set
            {
                if (_sToolbarId == value)
                {
                    return;
                }
                _sToolbarId = value;
                FireRevisionChanged();
            }
        }

        [XmlAttribute("RevisionLabel")]        // use official elementId for serialization
        internal string RevisionLabel
        {
            get
            {
                return _sRevisionLabel;
            }
            set
            {
                if (_sRevisionLabel == value)
                {
                    return;
                }
                _sRevisionLabel = value;
                FireRevisionChanged();
            }
        }

        public QuickAccessToolbarOrientation Orientation
        {
            get
            {
                return _orientation;
            }
            set
            {
                if (_orientation == value)
                {
                    return;
                }
                _orientation = value;
                FireRevisionChanged();
            }
        }

        //
        // Summary
        //    Resolve references is performed in this method.
        //
        internal override void PostProcess(ElementBase workspace)
        {
            base.PostProcess(workspace as Workspace);
        }

        //
        // Summary
        //    Fill the workspace QuickAccessToolbar element into a property bag
        //    so the workspace UI can display the property page for
        //    a selected workspace QAT
        //
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }
    }//class
}//namespace
