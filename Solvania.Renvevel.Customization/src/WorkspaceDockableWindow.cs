/*
 * Holds one workspace's layout for a single dockable window: display and dock state, floating
 * position and size, docked row, column and size, transparency, and the window's class, command
 * and translatable name. Every setter returns early when the value is unchanged and otherwise
 * stores it and calls FireRevisionChanged, so only real changes raise a revision notice. The
 * public constructors register the new instance in the parent Workspace's DockableWindows
 * collection, either after resetting the layout fields to their unset values or after copying them
 * from another window. PostProcess resolves the stored name through the section's UIDTable, and
 * OrientationProperty presents Orientation and DockFloat as one combined value.
 */
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    //
    // Summary
    //     Represents a Dockable Window in the workspace. Dockable windows are:
    //
    //     Design Center
    //     Tool Palettes
    //     Properties
    //     Command line
    //
    // Description
    //     Dockable windows show certain application objects like Design Center, Tool Palettes etc..
    //     and display their status on a floatable or dockable window inside the application.
    //     When the EnterWorkspace command is executed, the WorkspaceDockableWindow that was
    //     stored in the Workspace element gets loaded into the CUI Window thus displaying
    //     the dockable window on the screen. The XCoordinate YCoordinate attributes are
    //     ignored in docked windows.
    // 
    public class WorkspaceDockableWindow : CustomizationElement
    {
        /// <summary>
        /// Zero is the value InitWorkspaceDockableWindow assigns here when no source window is
        /// given, so a reset window keeps the default and raises no revision change for this field.
        /// </summary>
        private int _anchorPosition;
        [XmlAttribute("AnchorPosition")]
        internal int AnchorPosition
        {
            get
            {
                return _anchorPosition;
            }
            set
            {
                if (_anchorPosition == value)
                    return;

                _anchorPosition = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// The three-state fields start at ignore, so a new window leaves docking, auto hide,
        /// display, orientation and transparency unspecified until something assigns them.
        /// </summary>
        private YesNoIgnoreToggle _allowDock = YesNoIgnoreToggle.ignore;
        public YesNoIgnoreToggle AllowDock
        {
            get
            {
                return _allowDock;
            }
            set
            {
                if (_allowDock == value)
                    return;

                _allowDock = value;
                FireRevisionChanged();
            }
        }

        private OnOffIgnoreToggle _autoHide = OnOffIgnoreToggle.ignore;
        public OnOffIgnoreToggle AutoHide
        {
            get
            {
                return _autoHide;
            }
            set
            {
                if (_autoHide == value)
                    return;

                _autoHide = value;
                FireRevisionChanged();
            }
        }

        private int _commandPosition;
        [XmlAttribute("CommandPosition")]
        internal int CommandPosition
        {
            get
            {
                return _commandPosition;
            }
            set
            {
                if (_commandPosition == value)
                    return;

                _commandPosition = value;
                FireRevisionChanged();
            }
        }

        private YesNoIgnoreToggle _display = YesNoIgnoreToggle.ignore;
        [XmlAttribute()]
        public YesNoIgnoreToggle Display
        {
            get
            {
                return _display;
            }
            set
            {
                if (_display == value)
                    return;

                _display = value;
                FireRevisionChanged();
            }
        }

        private DockedFloatingIgnoreToggle _dockFloat = DockedFloatingIgnoreToggle.ignore;
        [XmlAttribute()]
        public DockedFloatingIgnoreToggle DockFloat
        {
            get
            {
                return _dockFloat;
            }
            set
            {
                if (_dockFloat == value)
                    return;

                _dockFloat = value;
                FireRevisionChanged();
            }
        }

        private DockableWindowOrient _orientation = DockableWindowOrient.ignore;
        public DockableWindowOrient Orientation
        {
            get
            {
                return _orientation;
            }
            set
            {
                if (_orientation == value)
                    return;

                _orientation = value;
                FireRevisionChanged();
            }
        }

        private YesNoIgnoreToggle _useTransparency = YesNoIgnoreToggle.ignore;
        public YesNoIgnoreToggle UseTransparency
        {
            get
            {
                return _useTransparency;
            }
            set
            {
                if (_useTransparency == value)
                    return;

                _useTransparency = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// InitWorkspaceDockableWindow does not touch this field when no source window is given, so
        /// a reset window keeps 0 here; only the copying path changes it.
        /// </summary>
        private int _transparencyAmount;
        public int TransparencyAmount
        {
            get
            {
                return _transparencyAmount;
            }
            set
            {
                if (_transparencyAmount == value)
                    return;

                _transparencyAmount = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// XCoordinate and YCoordinate start at 0, but the reset path of
        /// InitWorkspaceDockableWindow sets both to int.MinValue, its marker for an unset position,
        /// which raises a revision change for each.
        /// </summary>
        private int _xval;
        public int XCoordinate
        {
            get
            {
                return _xval;
            }
            set
            {
                if (_xval == value)
                    return;

                _xval = value;
                FireRevisionChanged();
            }
        }

        private int _yval;
        public int YCoordinate
        {
            get
            {
                return _yval;
            }
            set
            {
                if (_yval == value)
                    return;

                _yval = value;
                FireRevisionChanged();
            }
        }

        private int _height;
        public int Height
        {
            get
            {
                return _height;
            }
            set
            {
                if (_height == value)
                    return;

                // The screen limit applies only to a window that has a parent and only outside
                // parsing, so sizes read from a file are stored as they are. For example, with
                // Util.ScreenHeight() returning 1080, assigning 1200 to an attached window throws
                // and keeps the old height, while 1080 is accepted.
                if (Parent != null && 
                    !CustomizationSection.IsParsing &&
                    Util.ScreenHeight() < value)
                {
                    string message = "MSG_InvalidValue";
                    // The exception carries the property name, the rejected value and a message
                    // formatted with 0 and the current screen height as arguments.
                    throw new System.ArgumentOutOfRangeException("Height", value, System.String.Format(message, 0, Util.ScreenHeight()));
                }
                
                _height = value;
                FireRevisionChanged();
            }
        }

        private int _width;
        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                if (_width == value)
                    return;

                // Same rule as Height, checked against Util.ScreenWidth(): an attached window
                // outside parsing cannot take a width larger than the screen, and the throw
                // happens before the field changes.
                if (Parent != null &&
                    !CustomizationSection.IsParsing &&
                    Util.ScreenWidth() < value)
                {
                    string message = "MSG_InvalidValue";
                    throw new System.ArgumentOutOfRangeException("Width", value, System.String.Format(message, 0, Util.ScreenWidth()));
                }

                _width = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// DockColumn and DockRow are reset to int.MinValue rather than 0 by
        /// InitWorkspaceDockableWindow when no source window is given.
        /// </summary>
        private int _dockxval;
        public int DockColumn
        {
            get
            {
                return _dockxval;
            }
            set
            {
                if (_dockxval == value)
                    return;

                _dockxval = value;
                FireRevisionChanged();
            }
        }

        private int _dockyval;
        public int DockRow
        {
            get
            {
                return _dockyval;
            }
            set
            {
                if (_dockyval == value)
                    return;

                _dockyval = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// DockWidth and DockHeight are reset to 0 like Height and Width, but unlike those two
        /// their setters do not compare the value with the screen size.
        /// </summary>
        private int _dockwidth;
        [XmlAttribute("DockWidth")]
        public int DockWidth
        {
            get
            {
                return _dockwidth;
            }
            set
            {
                if (_dockwidth == value)
                    return;

                _dockwidth = value;
                FireRevisionChanged();
            }
        }

        private int _dockheight;
        public int DockHeight
        {
            get
            {
                return _dockheight;
            }
            set
            {
                if (_dockheight == value)
                    return;

                _dockheight = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// The reset path stores an empty string here rather than leaving null.
        /// </summary>
        private string _defaultGroup;
        public string DefaultGroup
        {
            get
            {
                return _defaultGroup;
            }
            set
            {
                if (_defaultGroup == value)
                    return;

                _defaultGroup = value;
                FireRevisionChanged();
            }
        }

        private string _className;
        public string ClassName
        {
            get
            {
                return _className;
            }
            set
            {
                if (_className == value)
                    return;

                _className = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// Within this class it is set only by the constructor that takes a command and by the
        /// copying path of InitWorkspaceDockableWindow.
        /// </summary>
        private string _commandName;
        [XmlAttribute()]
        internal string CommandName
        {
            get
            {
                return _commandName;
            }
            set
            {
                if (_commandName == value)
                    return;

                _commandName = value;
                FireRevisionChanged();
            }
        }

        /// <summary>
        /// _name holds the translatable string object; Name exposes it as plain text and
        /// SerializedName exposes the object itself, so both views read and write the same field.
        /// </summary>
        private XlateString _name;      //WindowClass's name
        [XmlIgnore()]
        public string Name
        {
            get
            {
                return XlateString.ToString(_name);
            }
            set
            {
                // The comparison uses the converted text, not the stored object, so assigning the
                // text already shown neither replaces _name nor raises a revision change.
                if (Name == value)
                    return;

                // XlateString.Assign receives this element and the current object and returns the
                // object to keep, which replaces _name before the revision change fires.
                _name = XlateString.Assign(this, _name, value);
                FireRevisionChanged();
            }
        }

        [XmlElement(ElementName = "Name")]
        internal XlateString SerializedName
        {
            // The getter creates and stores an empty XlateString when none exists, so it never
            // returns null.
            get { _name = _name ?? new XlateString(); return _name; }
            set { _name = value; }
        }

        [XmlIgnore()]
        internal DockableWindowOrient OrientationProperty
        {
            get
            {
                // A docked window reports its stored Orientation, a floating one reports floating
                // whatever Orientation holds, and any other DockFloat value, including ignore,
                // reports ignore; for example, with DockFloat floating the getter returns floating
                // even if Orientation holds another value.
                switch (DockFloat)
                {
                    case DockedFloatingIgnoreToggle.docked:
                        return Orientation;
                    case DockedFloatingIgnoreToggle.floating:
                        return DockableWindowOrient.floating;
                };

                return DockableWindowOrient.ignore;
            }

            set
            {
                // Orientation is written first, then DockFloat is derived from the same value:
                // floating gives floating, ignore gives ignore, and every other orientation gives
                // docked, so reading the property right afterwards returns the value just
                // assigned.
                Orientation = value;

                switch (value)
                {
                    case DockableWindowOrient.floating:
                        DockFloat = DockedFloatingIgnoreToggle.floating;
                        break;
                    case DockableWindowOrient.ignore:
                        DockFloat = DockedFloatingIgnoreToggle.ignore;
                        break;
                    default:
                        DockFloat = DockedFloatingIgnoreToggle.docked;
                        break;
                }
            }
        }

        /// <summary>
        /// Creates a window with no parent and registers it in no collection.
        /// </summary>
        internal WorkspaceDockableWindow() : base(null)
        {
        }

        /// <summary>
        /// This constructor does not reset the layout fields, so they keep their declared defaults
        /// (0 for numbers, ignore for the toggles, null strings); it then adds itself to the parent
        /// Workspace's DockableWindows, so parent must not be null.
        /// </summary>
        public WorkspaceDockableWindow(Workspace parent, string className) :
                                   base(parent)
        {
            ClassName = className;
            Name = null;
            Parent.DockableWindows.Add(this);
        }

        /// <summary>
        /// With no source it resets the layout fields to their unset values and leaves class, name
        /// and command alone; with a source it copies every stored setting, including class,
        /// command and name. Both branches end by adding this window to the parent's
        /// DockableWindows.
        /// </summary>
        private void InitWorkspaceDockableWindow(WorkspaceDockableWindow copyFromWorkspace = null)
        {
            // Construct a workspace dockable window with a from window class
            if (copyFromWorkspace == null)
            {
                // the fields are initialized to unset value
                AnchorPosition = 0;
                CommandPosition = 0;
                Height = 0;
                Width = 0;
                DockWidth = 0;
                DockHeight = 0;
                // int.MinValue is the unset marker for the floating position and for the dock row
                // and column; the setters store it like any other value.
                XCoordinate = int.MinValue;
                YCoordinate = int.MinValue;
                DefaultGroup = @""; // to be consistent with CUIx
                DockColumn = int.MinValue; // to be consistent with CUIx
                DockRow = int.MinValue; // to be consistent with CUIx
                Orientation = DockableWindowOrient.ignore;
                this.Display = YesNoIgnoreToggle.no; // Can only enters yes/no
                this.DockFloat = DockedFloatingIgnoreToggle.ignore;
                this.AutoHide = OnOffIgnoreToggle.ignore;
                this.AllowDock = YesNoIgnoreToggle.ignore;
                this.Display = YesNoIgnoreToggle.ignore;
                this.UseTransparency = YesNoIgnoreToggle.ignore;
                // Registration comes after all fields are set, so the collection receives a fully
                // initialized window; its Add ignores a window already present unless parsing is
                // in progress.
                Parent.DockableWindows.Add(this);
            }
            else
            {
                // Copying goes through the setters, so each value that differs raises a revision
                // change on this window and the Height and Width screen checks apply to the copied
                // sizes.
                this.ClassName = copyFromWorkspace.ClassName;
                this.CommandName = copyFromWorkspace.CommandName;
                this.Name = copyFromWorkspace.Name;
                this.AllowDock = copyFromWorkspace.AllowDock;
                this.AutoHide = copyFromWorkspace.AutoHide;
                this.Display = copyFromWorkspace.Display;
                this.Orientation = copyFromWorkspace.Orientation;
                this.XCoordinate = copyFromWorkspace.XCoordinate;
                this.YCoordinate = copyFromWorkspace.YCoordinate;
                this.DockFloat = copyFromWorkspace.DockFloat;
                this.UseTransparency = copyFromWorkspace.UseTransparency;
                this.TransparencyAmount = copyFromWorkspace.TransparencyAmount;
                this.DockWidth = copyFromWorkspace.DockWidth;
                this.DockHeight = copyFromWorkspace.DockHeight;
                // Because this window already has a parent, outside parsing a source height or
                // width larger than the current screen makes its setter throw, and the window is
                // then never added to the collection.
                this.Height = copyFromWorkspace.Height;
                this.Width = copyFromWorkspace.Width;
                this.AnchorPosition = copyFromWorkspace.AnchorPosition;
                this.DockColumn = copyFromWorkspace.DockColumn;
                this.DockRow = copyFromWorkspace.DockRow;
                this.CommandPosition = copyFromWorkspace.CommandPosition;
                this.DefaultGroup = copyFromWorkspace.DefaultGroup;
                Parent.DockableWindows.Add(this);
            }
        }

        /// <summary>
        /// Class, display name and command are assigned before the reset, and the reset path does
        /// not touch them, so they survive InitWorkspaceDockableWindow.
        /// </summary>
        public WorkspaceDockableWindow(Workspace parentWorkspace, string sClassName, string sName, string sCommand) :
                                   base(parentWorkspace)
        {
            this.ClassName = sClassName;
            this.Name = sName;
            this.CommandName = sCommand;
            InitWorkspaceDockableWindow();
        }

        /// <summary>
        /// Passing null as fromWorkspace takes the reset path instead of copying, which leaves
        /// class, name and command unset.
        /// </summary>
        public WorkspaceDockableWindow(Workspace parentWorkspace, WorkspaceDockableWindow fromWorkspace) :
                                       base(parentWorkspace)
        {
            InitWorkspaceDockableWindow(fromWorkspace);
        }

        //
        // Summary
        //     Resolve references is performed in this method
        // Notice
        //     WorkspaceDockableWindow does not hold reference to E-windowclass
        //     It is purely ClassName => windowclass mapping to be used at CuiLoadApps
        //     Attribute CommandName is really for the Dockable Window class to
        //     construct command C++ version
        //
        internal override void PostProcess(ElementBase workspace)
        {
            // The base receives the argument cast to Workspace, so any other element type arrives
            // there as null.
            base.PostProcess(workspace as Workspace);
            // After the base step, the name is resolved through the section's UID table when one
            // exists; without a table _name is left as it is.
            UIDTable uidTable = this.CustomizationSection.UIDTable;
            if (uidTable != null)
            {
                uidTable.PostProcessXlateString(_name);
            }
        }

        //
        // Fill the dockablewindow element into a property bag
        // so the workspace UI can display the property page for
        // a selected dockable window
        //
        public override void FillPropertyBag(IPropertyBag bag)
        {
            // Adds nothing beyond the base property bag.
            base.FillPropertyBag(bag);
        }

        /// <summary>
        /// Hides the base Parent with a Workspace-typed view; the getter returns null when the base
        /// parent is some other element type.
        /// </summary>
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

    }//class WorkspaceDockableWindow
}//namespace
