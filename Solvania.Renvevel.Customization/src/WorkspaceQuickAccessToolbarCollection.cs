using System;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// Class to represent the list of C3DWorkspaceQuickAccessToolbars.
    /// </summary>
    internal class WorkspaceQuickAccessToolbarCollection : CustomizationCollection
    {
        /// <summary>
        /// Class constructor for sub-collection.
        /// </summary>
        internal WorkspaceQuickAccessToolbarCollection()
            : base(null)
        {
        }

        /// <summary>
        /// Class constructor that takes Owner.
        /// </summary>
        internal WorkspaceQuickAccessToolbarCollection(Workspace owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Gets/Sets the item at the specified index in the collection.
        /// </summary>
        /// <param name="index">the index for the item to get/set</param>
        /// <returns>the C3DWorkspaceQuickAccessToolbar item at the specified index</returns>
        public WorkspaceQuickAccessToolbar this[int index]
        {
            get { return List[index] as WorkspaceQuickAccessToolbar; }
            set { List[index] = value; }
        }

        /// <summary>
        /// Add an C3DWorkspaceQuickAccessToolbar item to this collection.
        /// </summary>
        /// <param name="item">The item to add</param>
        public void Add(WorkspaceQuickAccessToolbar item)
        {
            if (CustomizationSection.IsParsing || !Contains(item))
                List.Add(item);
        }

        /// <summary>
        /// Remove the C3DWorkspaceQuickAccessToolbar element at the specified index.
        /// </summary>
        /// <param name="index">the index to a C3DWorkspaceQuickAccessToolbar</param>
        public void Remove(int index)
        {
            List.RemoveAt(index);
        }
        
        /// <summary>
        /// Remove the specified C3DWorkspaceQuickAccessToolbar.
        /// </summary>
        /// <param name="item">The C3DWorkspaceQuickAccessToolbar</param>
        public void Remove(WorkspaceQuickAccessToolbar item)
        {
            if (List.Contains(item))
                List.Remove(item);
        }

        internal override void PostProcessCollection(CustomizationElement ws)
        {
            base.PostProcessCollection(ws as Workspace);

            foreach (WorkspaceQuickAccessToolbar item in List)
            {
                item.PostProcess(ws);
            }
        }
    }
}
