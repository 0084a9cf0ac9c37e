using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    //
    // Summary
    //
    // Represents the toolbar in a workspace.
    //
    //
    public class WorkspaceToolbar : CustomizationElement
    {
        #region public variables
        private int _nDisplay;
        private int _nXCoordinate;
        private int _nYCoordinate;
        private int _nRows;
        private int _nDockRow;
        private int _nDockColumn;
        private string _sMenuGroup;  // Toolbar MenuGroup
        private string _sToolbarId;   // Toolbar ID
        private string _sRevisionLabel; // Toolbar Name
        #endregion

        // change event
        public event WSToolbarChangedEventHandler WSToolbarChanged;

        private void FireWSToolbarChanged(WorkspaceToolbar wstoolbar)
        {
            if (WSToolbarChanged is not null)
            {
                WSToolbarChanged(this, new WSToolbarChangedEventArgs(wstoolbar));
            }
        }

        private ToolbarOrient _toolbarOrient = ToolbarOrient.floating;  // Default toolbarOrient for a toolbar

        internal WorkspaceToolbar() : base(null)
        {
        }

        internal WorkspaceToolbar(Workspace parent, string puid) :
                             base((Workspace)parent)
        {
            ToolbarId = puid;

            // At this point we dont have reference on P-Menu
            // so no MenuGroup is set
            Parent.WorkspaceToolbars.Add(this);
        }

        #region constructor overloads

        private void initWorkspaceToolbar(CustomizationElement copyfromToolbar)
        {
            // Construct a workspace toolbar with a from toolbar
            if (copyfromToolbar is Toolbar)
            {
                Toolbar fromToolbar = copyfromToolbar as Toolbar;
                ToolbarId = fromToolbar.ElementID;
                Display = (fromToolbar.ToolbarVisible == ToolbarVisible.show ? 1 : 0);
                ToolbarOrient = fromToolbar.ToolbarOrient;
                XCoordinate = fromToolbar.XCoordinate;
                YCoordinate = fromToolbar.YCoordinate;
                Rows = fromToolbar.Rows;
                DockRow = 1;    // to be consistent with what is in CUIx.cs
                DockColumn = 1;
                Parent.WorkspaceToolbars.Add(this);
            }
            else if (copyfromToolbar is WorkspaceToolbar)
            {
                WorkspaceToolbar w
                    = copyfromToolbar as WorkspaceToolbar;
                ToolbarId = w.ToolbarId;
                MenuGroup = w.MenuGroup;
                Display = w.Display;
                ToolbarOrient = w.ToolbarOrient;
                XCoordinate = w.XCoordinate;
                YCoordinate = w.YCoordinate;
                Rows = w.Rows;
                DockRow = w.DockRow;
                DockColumn = w.DockColumn;
                Parent.WorkspaceToolbars.Add(this);
            }
        }

        public WorkspaceToolbar(Workspace parentWorkspace, Toolbar fromToolbar)
                                : base(parentWorkspace)
        {
            initWorkspaceToolbar(fromToolbar);
        }

        public WorkspaceToolbar(Workspace parentWorkspace, WorkspaceToolbar workspaceToolbar)
                                : base(parentWorkspace)
        {
            initWorkspaceToolbar(workspaceToolbar);
        }

        #endregion

        //
        // Summary
        //
        // Resolve references is performed in this method
        //
        internal override void PostProcess(ElementBase workspace)
        {
            base.PostProcess(workspace);
        }

        //
        // Fill the workspace toolbar element into a property bag
        // so the workspace UI can display the property page for
        // a selected workspace tool bar
        //
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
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

        public string MenuGroup   // when alias manager used, need a list ex toolbar1 from menu group me, toolbar1 from menugroup you
        {
            get
            {
                return _sMenuGroup;
            }
            set
            {
                if (_sMenuGroup == value)
                    return;

                _sMenuGroup = value;
                FireRevisionChanged();
            }
        }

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
                    return;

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
                    return;

                _sRevisionLabel = value;
                FireRevisionChanged();
            }

        }

        // Summary
        //    Does the toolbar displayed / hidden in the workspace
        //    It is not related to Toolbar.ToolbarVisible attribute!
        //
        [XmlAttribute()]
        public int Display
        {
            get
            {
                return _nDisplay;
            }
            set
            {
                if (_nDisplay == value)
                    return;

                _nDisplay = value;
                FireRevisionChanged();
            }
        }

        // Summary
        //     Gets or sets the toolbar orientation to either 
        //     floating, left, top, right, or bottom
        //
        [XmlAttribute()]
        public ToolbarOrient ToolbarOrient
        {
            get
            {
                return _toolbarOrient;
            }
            set
            {
                if (_toolbarOrient == value)
                    return;

                _toolbarOrient = value;

                // For Manage UI (MUI) to determine if float/dock try to see if
                // it needs to move postion back and forth from RibbonPanel/Toolbar
                FireWSToolbarChanged(this);    // fire change for manageUI to listen for floating/docking change

                FireRevisionChanged();
            }
        }

        //
        // Summary
        //     Gets or sets x coordinate of the toolbar in pixel
        //
        [XmlAttribute()]
        public int XCoordinate
        {
            get
            {
                return _nXCoordinate;
            }
            set
            {
                if (_nXCoordinate == value)
                    return;

                _nXCoordinate = value;
                FireRevisionChanged();
            }
        }

        //
        // Summary
        //     Gets or sets y coordinate of the toolbar in pixel
        //
        [XmlAttribute()]
        public int YCoordinate
        {
            get
            {
                return _nYCoordinate;
            }
            set
            {
                if (_nYCoordinate == value)
                    return;

                _nYCoordinate = value;
                FireRevisionChanged();
            }
        }

        //
        // Summary
        //     Gets or sets the number of rows in the toolbar
        //
        [XmlAttribute()]
        public int Rows
        {
            get
            {
                return _nRows;
            }
            set
            {
                if (_nRows == value)
                    return;

                _nRows = value;
                FireRevisionChanged();
            }
        }

        //
        // Summary
        //     Gets or sets the the row the dockable toolbar is docked to
        //
        [XmlAttribute()]
        public int DockRow
        {
            get
            {
                return _nDockRow;
            }
            set
            {
                if (_nDockRow == value)
                    return;

                _nDockRow = value;
                FireRevisionChanged();
            }
        }

        //
        // Summary
        //     Gets or sets the the column the dockable toolbar is docked to
        //
        [XmlAttribute()]
        public int DockColumn
        {
            get
            {
                return _nDockColumn;
            }
            set
            {
                if (_nDockColumn == value)
                    return;

                _nDockColumn = value;
                FireRevisionChanged();
            }
        }
    }//class WorkspaceToolbar
}//namespace
