/*
 * Records which pop menu a workspace shows, by menu group, pop menu id and a Display flag.
 * MenuGroup, PopMenuID and Display are plain public fields, so assigning them raises no revision
 * change. Each constructor that takes a parent adds the new element to that Workspace's
 * WorkspacePopMenus collection.
 */
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    public class WorkspacePopMenu : CustomizationElement
    {
        [XmlAttribute("RevisionLabel")]
        internal string RevisionLabel { set; get; }

        #region public attributes
        [XmlAttribute()]
        public string MenuGroup;

        [XmlAttribute()]
        public string PopMenuID;

        [XmlAttribute()]
        public int Display;
        #endregion

        internal WorkspacePopMenu() : base(null)
        { 
        }

        internal WorkspacePopMenu(Workspace parent, string puid) : 
                             base(parent)
        {
            // On this path MenuGroup stays null and Display stays 0.
            PopMenuID = puid;

            // At this point we dont have reference on P-Menu so no RevisionLabel is set
            Parent.WorkspacePopMenus.Add(this);
        }

        public WorkspacePopMenu(Workspace parent, PopMenu popMenu): 
                           base(parent)
        {
            PopMenuID = popMenu.ElementID;

            // The element is added before Display is set to 1, so at the moment it enters the
            // collection its Display is still 0.
            Parent.WorkspacePopMenus.Add(this);

            // Don't forget to set Display attribute to show
            Display = 1;
        }

        public WorkspacePopMenu(Workspace parent, WorkspacePopMenu from): 
                           base(parent)
        {
            // Copy content of the "from" onto this.
            this.PopMenuID = from.PopMenuID;
            // RevisionLabel is not copied from the source.
            this.MenuGroup = from.MenuGroup;
            this.Display = from.Display;
            Parent.WorkspacePopMenus.Add(this);
        }

        internal override void PostProcess(ElementBase workspace)
        {
            base.PostProcess(workspace as Workspace);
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
                base.Parent = value;
            }
        }

    }//class WorkspacePopMenu
}//namespace
