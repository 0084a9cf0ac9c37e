using System;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Class to hold workspace toolbar class collection
    /// </summary>
    public class WorkspaceToolbarCollection : CustomizationCollection
    {
        /// <summary>
        /// Constructor
        /// </summary>
        internal WorkspaceToolbarCollection()
            : base(null)
        {
        }

        /// <summary>
        /// Constructor that specifies workspace owner
        /// </summary>
        /// <param name="owner">owner of the workspace element</param>
        internal WorkspaceToolbarCollection(Workspace owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Workspace toolbar instance for the specified index
        /// </summary>
        /// <param name="index">index of the workspace toolbar instance</param>
        /// <returns>C3D workspace toolbar</returns>
        public WorkspaceToolbar this[int index]
        {
            get { return List[index] as WorkspaceToolbar; }
            set { List[index] = value; }
        }

        /// <summary>
        /// Adds workspace toolbar to the collection
        /// </summary>
        /// <param name="workspaceToolbar">C3D workspace toolbar instance</param>
        public void Add(WorkspaceToolbar workspaceToolbar)
        {
            if (!CustomizationSection.IsParsing && Contains(workspaceToolbar))
                return;

            OnInsert(List.Count, workspaceToolbar);
            List.Add(workspaceToolbar);
        }
        
        /// <summary>
        /// Checks whether the C3D workspace toolbar instance exists in this collection
        /// </summary>
        /// <param name="value">C3D workspace toolbar instance being checked</param>
        /// <returns>true/false</returns>
        public bool Contains(WorkspaceToolbar value)
        {
            return List.Contains(value);
        }

        /// <summary>
        /// COpy the C3D workspace toolbar elements to an array
        /// </summary>
        /// <param name="array">Array of C3D workspace toolbar instances</param>
        /// <param name="index">Index where the instances need to be copied</param>
        public void CopyTo(WorkspaceToolbar[] array, int index)
        {
            List.CopyTo(array, index);
        }

        /// <summary>
        /// Searches the workspace toolbar instance for specified toolbar element id and menu group
        /// </summary>
        /// <param name="toolbarElementId">Toolbar element id</param>
        /// <param name="menuGroup">Menu group that the toolbar element belongs to</param>
        /// <returns>null or concerened C3D workspace toolbar</returns>
        public WorkspaceToolbar FindWorkspaceToolbar(string toolbarElementId, string menuGroup)
        {
            for (int count = 0; count < List.Count; count++)
            {
                WorkspaceToolbar workspaceToolbar = List[count] as WorkspaceToolbar;
                if (workspaceToolbar != null &&
                    String.Equals(workspaceToolbar.MenuGroup,
                        menuGroup, StringComparison.InvariantCultureIgnoreCase) &&
                        String.Equals(workspaceToolbar.ToolbarId, toolbarElementId, 
                                                    StringComparison.InvariantCultureIgnoreCase))
                {
                    return workspaceToolbar;
                }
            }
            return null;
        }

        /// <summary>
        /// Query the index of a specified class instance
        /// </summary>
        /// <param name="value">C3D workspace toolbar instance who's index needs to be searched</param>
        /// <returns>Index of the C3D workspace toolbar instance or -1 if object is not found</returns>
        public int IndexOf(WorkspaceToolbar value)
        {
            return List.IndexOf(value);
        }

        /// <summary>
        /// Inserts the specified C3D workspace toolbar instance at the specified index
        /// </summary>
        /// <param name="index">index where the specified value needs to be inserted</param>
        /// <param name="value">C3D workspace toolbar instance</param>
        public void Insert(int index, WorkspaceToolbar value)
        {
            List.Insert(index, value);
        }

        /// <summary>
        /// Removes the element of the specified index
        /// </summary>
        /// <param name="index">index of the element to be removed</param>
        public void Remove(int index)
        {
            List.RemoveAt(index);
        }

        /// <summary>
        /// Removes the specified C3D workspace toolbar instance from the C3D workspace toolbar collection
        /// </summary>
        /// <param name="workspaceToolbar">C3D workspace toolbar instance that needs to be removed</param>
        public void Remove(WorkspaceToolbar workspaceToolbar)
        {
            if (!List.Contains(workspaceToolbar))
                return;

            List.Remove(workspaceToolbar);
        }
        internal override void PostProcessCollection(CustomizationElement ws)
        {
            base.PostProcessCollection(ws as Workspace);
            foreach (WorkspaceToolbar item in List)
            {
                item.PostProcess(ws);
            }
        }
        protected override void OnValidate(Object value)
        {
            base.OnValidate(value);
        }

        /// <summary>
        /// The owner of this collection
        /// </summary>
        public new Workspace Owner
        {
            get { return base.Owner as Workspace; }
            set { base.Owner = value; }
        }
    }
}
