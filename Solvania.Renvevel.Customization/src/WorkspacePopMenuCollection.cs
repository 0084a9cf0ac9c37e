using System;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Class for workspace pop menu
    /// </summary>
    public class WorkspacePopMenuCollection : CustomizationCollection
    {
        /// <summary>
        /// Constructor
        /// </summary>
        internal WorkspacePopMenuCollection()
            : base(null)
        {
        }

        /// <summary>
        /// Workspace pop menu collection
        /// </summary>
        /// <param name="par">Workspace</param>
        internal WorkspacePopMenuCollection(Workspace par)
            : base(par)
        {
        }
        /// <summary>
        /// Workspace pop menu instance of the specified index
        /// </summary>
        /// <param name="index">index where the workspace instance is stored</param>
        /// <returns>Workspace instance</returns>
        public WorkspacePopMenu this[int index]
        {
            get { return List[index] as WorkspacePopMenu; }
            set { List[index] = value; }
        }

        /// <summary>
        /// Adds workspace pop menu to the collection
        /// </summary>
        /// <param name="workspacePopMenu">Workspace pop menu instance</param>
        public void Add(WorkspacePopMenu workspacePopMenu)
        {
            if (!CustomizationSection.IsParsing && Contains(workspacePopMenu))
                return;

            OnInsert(List.Count, workspacePopMenu);
            List.Add(workspacePopMenu);
        }

        /// <summary>
        /// Boostraps whether the workspace pop menu instance is present in the collection or not
        /// </summary>
        /// <param name="element">Workspace pop menu instance</param>
        /// <returns>true/false</returns>
        public bool Contains(WorkspacePopMenu element)
        {
            return List.Contains(element);
        }
        /// <summary>
        /// Copies the vales to the array at the specified index
        /// </summary>
        /// <param name="array">Array of workspace pop menu instances</param>
        /// <param name="index">Index where the value needs to be stored</param>
        public void CopyTo(WorkspacePopMenu[] array, int index)
        {
            List.CopyTo(array, index);
        }

        /// <summary>
        /// Searches the workspace pop menu instance for a specified group name and pop menu id
        /// </summary>
        /// <param name="popMenuElementId">pop menu id</param>
        /// <param name="MenuGroup">name of the workspace pop menu to look for</param>
        /// <returns>instance of workspace pop menu class</returns>
        public WorkspacePopMenu FindWorkspacePopMenu(string popMenuElementId, string MenuGroup)
        {
            for (int count = 0; count < List.Count; count++)
            {
                WorkspacePopMenu workspacePopMenu = List[count] as WorkspacePopMenu;
                if (String.Equals(workspacePopMenu.MenuGroup,
                        MenuGroup, StringComparison.InvariantCultureIgnoreCase) &&
                        String.Equals(workspacePopMenu.PopMenuID, popMenuElementId,
                                                StringComparison.InvariantCultureIgnoreCase))
                {
                    return workspacePopMenu;
                }
            }
            return null;
        }

        /// <summary>
        /// Index of the specified workspace pop menu instance
        /// </summary>
        /// <param name="element">workspace pop menu instance whose index has to be queried</param>
        /// <returns>Index of the specified workspace pop menu</returns>
        public int IndexOf(WorkspacePopMenu element)
        {
            return List.IndexOf(element);
        }

        /// <summary>
        /// Inserts the specified workspace pop menu at the specified index
        /// </summary>
        /// <param name="index">Index where to insert the specified element</param>
        /// <param name="element">Workspace pop menu instance being inserted</param>
        public void Insert(int index, WorkspacePopMenu element)
        {
            List.Insert(index, element);
        }
        
        /// <summary>
        /// Removes the element at the specified index
        /// </summary>
        /// <param name="index">index of the workspace pop menu that needs to be removed</param>
        public void Remove(int index)
        {
            List.RemoveAt(index);
        }

        /// <summary>
        /// Removes the specified workspace pop menu instance
        /// </summary>
        /// <param name="workspacePopMenu">Workspace pop menu instance</param>
        public void Remove(WorkspacePopMenu workspacePopMenu)
        {
            if (!List.Contains(workspacePopMenu))
                return;

            List.Remove(workspacePopMenu);
        }

        internal override void PostProcessCollection(CustomizationElement ws)
        {
            base.PostProcessCollection(ws as Workspace);
            foreach (WorkspacePopMenu item in List)
            {
                item.PostProcess(ws);
            }
        }
        protected override void OnValidate(Object value)
        {
            base.OnValidate(value);
        }

        /// <summary>
        /// Parent of workspace pop menu
        /// </summary>
        [XmlIgnore]
        public new Workspace Owner
        {
            get { return base.Owner as Workspace; }
            set { base.Owner = value; }
        }


    }
}
