using System.Collections;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    ///  Class that acts as a collection of worksapcce configuration elements
    /// </summary>
    internal class WorkspaceConfigurationCollection : ElementBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public WorkspaceConfigurationCollection()
            : base(null)
        {
            WorkspaceConfigs = new ArrayList();
        }

        /// <summary>
        /// Consturctor
        /// </summary>
        /// <param name="parent">Workspace configuration parent</param>
        public WorkspaceConfigurationCollection( HeaderSection parent )
            : base(parent)
        {
            WorkspaceConfigs = new ArrayList();
        }

        /// <summary>
        /// PostProcess the object
        /// </summary>
        internal  override void PostProcess(ElementBase ele)
        {
            base.PostProcess(ele as HeaderSection);
            foreach (WorkspaceConfig wsConfig in WorkspaceConfigs)
            {
                wsConfig.PostProcess(Parent);
            }
        }
        /// <summary>
        /// Headersection parent which creates the workspace configuration collection in turn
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
        /// Collection of workspace configuration elements
        /// </summary>
        [ XmlElement("WorkspaceConfig", typeof(WorkspaceConfig))]
        public ArrayList WorkspaceConfigs
        {
            get;
            set;
        }
    }
}
