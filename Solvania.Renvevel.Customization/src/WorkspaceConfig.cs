using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    ///  Class that has information about workspace configuration
    /// </summary>
    internal class WorkspaceConfig : CustomizationElement
    {
        private bool _display;
        private bool _myWorkspace;
        private XlateString _name;
        
        public WorkspaceConfig():
            base(null)
        {
        }
        /// <summary>
        /// Consturctor
        /// </summary>
        /// <param name="par">Parent header section</param>
        public WorkspaceConfig(HeaderSection par) :
            base(par)
        {
            _display = false;
            _myWorkspace = false;
        }

        /// <summary>
        /// Constructor that takes the name and flags
        /// </summary>
        /// <param name="par">Parent header section</param>
        /// <param name="name">Workspace name</param>
        /// <param name="display">Display flag</param>
        /// <param name="myWSFlag">My workspace flag</param>
        public WorkspaceConfig(HeaderSection par, string name, bool display, bool myWSFlag) :
            base(par)
        {
            _display = display;
            Name = name;
            _myWorkspace = myWSFlag;
        } 

        /// <summary>
        /// PostProcess the object
        /// </summary>
        internal override void PostProcess(ElementBase par)
        {
            base.PostProcess(par as HeaderSection);

            var si = CustomizationSection.UIDTable;
            if (si != null)
            {
                si.PostProcessXlateString(_name);
            }

        }
        /// <summary>
        /// parent header section to hold the workspace configuration collection
        /// </summary>
        [XmlIgnore]
        public new HeaderSection Parent
        {
            get
            {
                return base.Parent as HeaderSection;
            }
            set
            {
                base.Parent = value;
            }
        }

        /// <summary>
        /// Display or not the workspace
        /// </summary>
        [XmlAttribute("Display")]
        public bool Display
        {
            get { return _display; }
            set
            {
                if (_display == value)
                    return;
                _display = value;
                FireRevisionChanged();
            }
        }
        /// <summary>
        /// My workspace flag
        /// </summary>
        [XmlAttribute("myWorkspace")]
        public bool myWorkspace
        {
            get { return _myWorkspace; }
            set
            {
                if (_myWorkspace == value)
                    return;
                _myWorkspace = value;
                FireRevisionChanged();
            }
        }
        /// <summary>
        ///  Workspce name
        /// </summary>
        [XmlIgnore]
        public string Name
        {
            get { return XlateString.ToString(_name); }
            set
            {
                if (Name == value)
                    return;
                _name = XlateString.Assign(this, _name, value);
                FireRevisionChanged();
            }
        }
        /// <summary>
        /// Workspace name
        /// </summary>
        [XmlElement(ElementName = "Name")]
        internal XlateString SerializedName
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
