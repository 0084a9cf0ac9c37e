using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Class that defines the workspace root element by creating a wroksapce config and workspace collection.Which is serialized
    /// along with the complete menu group element.
    /// </summary>
    [XmlRoot("WorkspaceRoot")]
    internal class WorkspaceRoot : CustomizationElement
    {
        private WorkspaceConfigurationCollection _workspaceConfigurationCollection;
        private WorkspaceCollection _workspaces;

        /// <summary>
        ///  Constructor
        /// </summary>
        internal WorkspaceRoot()
            : base(null)
        {
            _workspaceConfigurationCollection = new WorkspaceConfigurationCollection();
        }

        /// <summary>
        ///  Constructor that takes the menu group
        /// </summary>
        /// <param name="menuGroup">Group the workspace belongs to</param>
        internal WorkspaceRoot(MenuGroup menuGroup)
            : base(menuGroup)
        {
            _workspaceConfigurationCollection = new WorkspaceConfigurationCollection();
        }
        /// <summary>
        /// Copies the workspce root values  and its children from the (C3DWorkspaceRoot) object passed.
        /// </summary>
        /// <param name="obj">(C3DWorkspaceRoot) instance</param>
        public void CopyFrom(object obj)
        {
            if( obj.GetType().ToString() ==  this.GetType().ToString())
            {
                WorkspaceRoot wsRoot = obj as WorkspaceRoot;
                _workspaceConfigurationCollection = wsRoot.WorkspaceConfigurations;
                _workspaces = wsRoot.Workspaces;
                _workspaces.WorkspaceConfigurations = _workspaceConfigurationCollection;
            }
        }
        /// <summary>
        /// Parent, group the workspace belongs to
        /// </summary>
        internal MenuGroup MenuGroup
        {
            get { return Parent as MenuGroup; }
        }
        /// <summary>
        ///  Collection of workspace configuration classes
        /// </summary>
        [XmlElement("WorkspaceConfigRoot")]
        internal WorkspaceConfigurationCollection WorkspaceConfigurations
        {
            get
            {
                if (_workspaceConfigurationCollection == null)
                {
                    _workspaceConfigurationCollection = new WorkspaceConfigurationCollection();
                }
                return _workspaceConfigurationCollection;
            }
            set
            {
                foreach( WorkspaceConfig wsConfig in value.WorkspaceConfigs )
                {
                    _workspaceConfigurationCollection.WorkspaceConfigs.Add( wsConfig );
                }
            }
        }
        /// <summary>
        ///  Collection of workspace classes
        /// </summary>
        [ XmlElement( ElementName = "Workspace" ) ]
        public WorkspaceCollection Workspaces
        {
            get
            {
                _workspaces = _workspaces ?? new WorkspaceCollection();
                return _workspaces;
            }
        }
    }
}
