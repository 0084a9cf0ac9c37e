using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Worksapce class that defines the workspace properties for the CUI. Contains the workspace ID,name, startup state of the group,pop
    /// up menus in the group, default workspace toggle,description,element ID, layoutmodeltabs, menubar, navigationbar, screenmenu, 
    /// scrollbar, toolbar, statusbar and the script to run after the contents of the group are loaded.
    /// </summary>
    public class Workspace : CustomizationElement
    {
        internal enum StatusBarToggle
        {
            [Description("Off")]
            off,
            [Description("On")]
            on
        }

	    // Attributes
        private MenuBarToggle _menuBar;
        private bool _defaultWorkspace;

        private string _script;

        private XlateString _name;
        private XlateString _description;

        // Child Objects

        private WorkspacePopMenuCollection _workspacePopMenus;
        private WorkspaceToolbarCollection _workspaceToolbars;
        private WorkspaceQuickAccessToolbarCollection _workspaceQATToolbar;
        private WorkspaceDockableWindowCollection _dockableWindows;
        private WSRibbonRoot _workspaceRibbonRoot;

        private ModelLayoutIgnoreToggle _startOn = ModelLayoutIgnoreToggle.ignore;
        private OnOffIgnoreToggle _scrollBars = OnOffIgnoreToggle.ignore;
        private OnOffIgnoreToggle _screenMenus = OnOffIgnoreToggle.ignore;
        private ApplicationAndDrawingStatusBarsToggle _statusBar = ApplicationAndDrawingStatusBarsToggle.ApplicationOnly;
        private OnOffIgnoreToggle _navigationBar = OnOffIgnoreToggle.ignore;
        private OnOffIgnoreToggle _layoutModelTabs = OnOffIgnoreToggle.ignore;

        /// <summary>
        /// Constructor
        /// </summary>
        internal Workspace()
            : base(null)
        {
            InitWorkSpaceInfo();
            _navigationBar = OnOffIgnoreToggle.ignore;
        }

        /// <summary>
        /// Constructor that takes the workspace parent
        /// </summary>
        /// <param name="parent">Workspace parent</param>
        internal Workspace(CustomizationSection parent)
            : base(parent)
        {
            BuildInternals(parent);
        }

        /// <summary>
        /// Constructor that takes the workspace parent and name
        /// </summary>
        /// <param name="parent">Workspace parent</param>
        /// <param name="name">Workspace name</param>
        public Workspace(CustomizationSection parent, string name)
            : base(parent)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name", "Cannot create a workspace with null or empty name.");
            BuildInternals(Parent);
            Name = name;
            
        }

        /// <summary>
        /// Constructor that takes the workspace parent and source workspace object
        /// </summary>
        /// <param name="parent">Parent</param>
        /// <param name="source">Source workspace object</param>
        public Workspace(CustomizationSection parent, Workspace source) : base(parent)
        {
            BuildInternals(Parent);
            Description = source.Description;
            MenuBar = source.MenuBar;
            Name = source.Name;
            NavigationBar = source.NavigationBar;
            LayoutModelTabs = source.LayoutModelTabs;
            ScreenMenus = source.ScreenMenus;
            ScrollBars = source.ScrollBars;
            StartOn = source.StartOn;
            StatusBar = source.StatusBar;
            Script = source.Script;

            if (!String.Equals(ElementID, source.ElementID, StringComparison.OrdinalIgnoreCase))
            {
                ElementID = source.ElementID;
            }
        }

        private void InitWorkSpaceInfo()
        {
            _workspaceRibbonRoot = new WSRibbonRoot(this);
            _dockableWindows = new WorkspaceDockableWindowCollection(this);
            _workspacePopMenus = new WorkspacePopMenuCollection(this);
            _workspaceQATToolbar = new WorkspaceQuickAccessToolbarCollection(this);
            _workspaceToolbars = new WorkspaceToolbarCollection(this);
        }

        private void BuildInternals(CustomizationSection parent)
        {
            InitWorkSpaceInfo();

            this.Name = null;
            this.Description = null;
            this.Script = null;

            this.MenuBar = MenuBarToggle.off;
            this.NavigationBar = OnOffIgnoreToggle.ignore;
            this.LayoutModelTabs = OnOffIgnoreToggle.ignore;
            this.ScreenMenus = OnOffIgnoreToggle.ignore;
            this.StartOn = ModelLayoutIgnoreToggle.ignore;
            this.ScrollBars = OnOffIgnoreToggle.ignore;
            this.StatusBar = ApplicationAndDrawingStatusBarsToggle.ApplicationOnly;

            parent.Workspaces.Add(this);
        }

        /// <summary>
        /// Overridden to set a bool indicating workspaces were modified
        /// </summary>
        public override void SetIsModified()
        {
            if (this.Parent != null)
            {
                this.Parent.SetWorkspacesAreModified();
            }
        }

        /// <summary>
        /// PostProcess the workspace and its children
        /// </summary>
        /// <param name="customizationSection">Parent customization section</param>
        internal override void PostProcess(ElementBase customizationSection)
        {
            base.PostProcess(customizationSection as CustomizationSection);

            if (this.WorkspacePopMenus != null)
            {
                this.WorkspacePopMenus.PostProcessCollection(this);
            }

            if (this.WorkspaceToolbars != null)
            {
                this.WorkspaceToolbars.PostProcessCollection(this);
            }

            if (this.WorkspaceQuickAccessToolbars != null )
            {
                this.WorkspaceQuickAccessToolbars.PostProcessCollection(this);
            }

            if (this.DockableWindows != null)
            {
                this.DockableWindows.PostProcessCollection(this);
            }

            if (this.WorkspaceRibbonRoot != null)
            {
                WorkspaceRibbonRoot.PostProcess(this);
            }

            var si = CustomizationSection.UIDTable;
            if (si != null)
            {
                si.PostProcessXlateString(_description);
                si.PostProcessXlateString(_name);
            }
        }

        /// <summary>
        /// This method replaces the referenced element with the element in the paramter. It will replace
        /// all of the elements in the parameters children.
        /// </summary>
        /// <param name="element">The C3DMenuGroup class used to replace the Referenced Element. The 
        /// elementid of the parameter needs to be the same as the elementid referenced in the
        /// WorkspaceReference class. This class must be added to the MenuGroups collection before this function
        /// is called</param>
        public override void Replace(CustomizationElement element)
        {
            base.Replace(element);
        }

        /// <summary>
        /// Function used to retrieve XML Tags from serialized object.
        /// The List contains all of the sub Tags. It must be called after the
        /// C3DCustomizationSection is deserialized.  
        /// </summary>
        /// <param name="bag">The list that will contain all of the tags</param>
        public override void FillPropertyBag(IPropertyBag bag)
        {
            base.FillPropertyBag(bag);
        }

        
        /// <summary>
        /// Read-only - Parent element
        /// </summary>
        [XmlIgnore]
        public new CustomizationSection Parent
        {
            get { return base.Parent as CustomizationSection; }
            set { base.Parent = value; }
        }

        /// <summary>
        /// Workspace start-up mode
        /// </summary>
        public ModelLayoutIgnoreToggle StartOn
        {
            get { return _startOn; }
            
            set
            {
                if (_startOn == value)
                    return; // Short-circuit here
                
                _startOn = value;
                FireRevisionChanged();
            }
        }
        
        /// <summary>
        /// Toggle for turning on/off scrollbars. 
        /// valid values: "on", "off", "ignore".
        /// </summary>
        [XmlAttribute]
        public OnOffIgnoreToggle ScrollBars
        {
            get { return _scrollBars; }
            
            set
            {
                // Short-circuit here
                if (_scrollBars == value)
                    return;
                
                _scrollBars = value; 
                FireModifiedEvent();
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Toggle for turning on/off screenmenus. 
        /// valid values: "on", "off", "ignore".
        /// </summary>
        [XmlAttribute]
        public OnOffIgnoreToggle ScreenMenus
        {
            get { return _screenMenus; }
            
            set
            {
                if (this.ScreenMenus == value)
                    return; // Short-circuit here
                
                _screenMenus = value;
                FireModifiedEvent();
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Toggle for turning on/off ApplicationStatusBar. 
        /// valid: "on", "off"
        /// </summary>
		internal StatusBarToggle AppStatusBar
		{
			get;
			set;
		} 

        /// <summary>
        /// Toggle for turning on/off ApplicationStatusBar or Both bars
        /// valid: "off", "ApplicationOnly", "DrawingStatusBarOnly"
        /// </summary>
        [XmlAttribute]
        public ApplicationAndDrawingStatusBarsToggle StatusBar
        {
            get { return _statusBar; }
            
            set
            {
                // Short-circuit here
                if (_statusBar == value)
                    return;
                
                _statusBar = value;

                FireModifiedEvent();
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Toggle for turning on/off NavigationBar. 
        /// valid values: "on", "off", "ignore".
        /// </summary>
        [XmlAttribute]
        public OnOffIgnoreToggle NavigationBar
        {
            get { return _navigationBar; }
            
            set
            {
                if (_navigationBar == value)
                    return; // Short-circuit here
                
                _navigationBar = value;
                FireModifiedEvent();
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Toggle for turning on/off MenuBar. 
        /// valid values: "on", "off"
        /// </summary>
        [XmlAttribute]
        public MenuBarToggle MenuBar
        {
            get { return _menuBar; }
            
            set
            {
                if (_menuBar == value)
                    return; // Short-circuit here
                
                _menuBar = value;

                FireModifiedEvent();
                FireRevisionChanged();

            }
        }

        /// <summary>
        /// Toggle for turning on/off LayoutModelTabs. 
        /// valid values: "on", "off", "ignore".
        /// </summary>
        [XmlAttribute]
        public OnOffIgnoreToggle LayoutModelTabs
        {
            get { return _layoutModelTabs; }
            set
            {
                if (_layoutModelTabs == value)
                    return; //Short-circuit here

                 _layoutModelTabs = value;
                FireModifiedEvent();
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Default workspace toggle. Indicates if the current workspace is the default workspace.
        /// Default workspace is the workspace that is active when user starts autocad after onetime startup
        /// reset, and gets activated again on subsequent autocad starups.
        /// </summary>
        [XmlAttribute]
        public bool DefaultWorkspace
        {
            get { return _defaultWorkspace; }
        }

        /// <summary>
        /// Settable default workspace flag.
        /// </summary>
        internal bool SerializedDefaultWorkspace
        {
            get { return _defaultWorkspace; }
            set
            {
                if (_defaultWorkspace == value)
                    return; //short-circuit here

                _defaultWorkspace = value;
                FireRevisionChanged();
            }
        }



        /// <summary>
        /// Script file name. Script file is executed after contents of this group are loaded.
        /// </summary>
        [XmlAttribute]
        public string Script
        {
            get { return _script; }
            set
            {
                if (_script == value)
                    return; //short-circuit here

                _script = value;
                FireModifiedEvent();
                FireRevisionChanged();
            }
        }


        /// <summary>
        /// Workspace name
        /// </summary>
        [XmlIgnore]
        public string Name
        {
            get { return XlateString.ToString(_name); }
            set
            {
                if (this.Name == value)
                    return;

                _name = XlateString.Assign(this, _name, value);
                FireModifiedEvent();
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Serialized workspace name
        /// </summary>
        [XmlElement(ElementName = "Name")]
        internal XlateString SerializedName
        {
            get
            {
                if (_name == null) { _name = new XlateString(); }
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Workspace description
        /// </summary>
        [XmlIgnore]
        public string Description
        {
            get { return XlateString.ToString(_description); }
            set
            {
                if (Description == value)
                    return;

                _description = XlateString.Assign(this, _description, value);
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Serialized workspace description
        /// </summary>
        [XmlElement(ElementName = "Description")]
        internal XlateString SerializedDescription
        {
            get { return _description; }
            set { _description = value; }
        }


        /// <summary>
        /// List of pop menus included in this workspace.
        /// </summary>
        public WorkspacePopMenuCollection WorkspacePopMenus
        {
            get
            {
                _workspacePopMenus = _workspacePopMenus ?? new WorkspacePopMenuCollection();
                return _workspacePopMenus;
            }
        }


        /// <summary>
        /// List of C3DWorkspaceToolbars included in this workspace.
        /// </summary>
        public WorkspaceToolbarCollection WorkspaceToolbars
        {
            get
            {
                _workspaceToolbars = _workspaceToolbars ?? new WorkspaceToolbarCollection();
                return _workspaceToolbars;
            }
        }

        /// <summary>
        /// List of C3DWorkspaceQuickAccessToolbars included in this workspace.
        /// </summary>
        [XmlArray("WSQuickAccessToolbarRoot")]
        [XmlArrayItem(ElementName = "WSQuickAccessToolbarReference")]
        internal WorkspaceQuickAccessToolbarCollection WorkspaceQuickAccessToolbars
        {
            get
            {
                if (_workspaceQATToolbar == null)
                {
                    _workspaceQATToolbar = new WorkspaceQuickAccessToolbarCollection();
                }
                return _workspaceQATToolbar;
            }
            set
            {
                if (value == null)
                    return;
                _workspaceQATToolbar = value;
            }
        }

        /// <summary>
        /// C3DWorkspaceQuickAccessToolbar included in this workspace.
        /// </summary>
        public WorkspaceQuickAccessToolbar WorkspaceQuickAccessToolbar
        {
            get
            {
                return _workspaceQATToolbar.Count > 0 ? _workspaceQATToolbar[0] : null;
            }
            set
            {
                if (_workspaceQATToolbar.Count <= 0)
                    _workspaceQATToolbar.Add(value);
                else
                    _workspaceQATToolbar[0] = value;

                if (value == null)
                    return;

                value.Parent = this;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// List of C3DDockableWindows included in this workspace.
        /// </summary>
        public WorkspaceDockableWindowCollection DockableWindows
        {
            get
            {
                _dockableWindows = _dockableWindows ?? new WorkspaceDockableWindowCollection();
                return _dockableWindows;
            }
        }


        /// <summary>
        /// Ribbon root included in this workspace.
        /// </summary>
        public WSRibbonRoot WorkspaceRibbonRoot
        {
            get
            {
                _workspaceRibbonRoot = _workspaceRibbonRoot ?? new WSRibbonRoot();
                return _workspaceRibbonRoot;
            }
            set
            {
                ArgumentNullException.ThrowIfNull(value, "WorkspaceRibbonRoot cannot be set to null.");

                _workspaceRibbonRoot = value;
                FireRevisionChanged();
            }
        }
    }
}
