/*
 * Keeps the ordered list of a Workspace's dockable windows with typed access over the base
 * collection's List. Add refuses a window already in the list except while the customization
 * section is parsing, whereas Insert and the index setter write to List directly. Lookups find a
 * window by case-insensitive name or by exact class name, and PostProcessCollection passes the
 * owning Workspace to each window's PostProcess.
 */
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    public class WorkspaceDockableWindowCollection : CustomizationCollection
    {
        internal WorkspaceDockableWindowCollection() : base(null)
        { 
        }

        internal WorkspaceDockableWindowCollection(Workspace owner) :
                                      base(owner)
        {
        }

        public void Add(WorkspaceDockableWindow workspaceDockableWindow)
        {
            // cannot add the same dockable window twice
            if (!CustomizationSection.IsParsing && Contains(workspaceDockableWindow))
                return;

            // OnInsert receives List.Count, the index the window will take, before the window is
            // appended.
            OnInsert(List.Count, workspaceDockableWindow);
            List.Add(workspaceDockableWindow);
        }

        public WorkspaceDockableWindow FindDockableWindow(string windowName)
        {
            // A null name returns null at once, before any window is examined.
            if (windowName == null)
            {
                return null;
            }

            foreach (WorkspaceDockableWindow dockableWindow in List)
            {
                // The first window whose Name matches while ignoring case wins; searching
                // "properties" finds a window named "Properties".
                if (dockableWindow.Name != null &&
                    string.Equals(dockableWindow.Name, windowName, System.StringComparison.OrdinalIgnoreCase))
                {
                    return dockableWindow;
                }
            }

            return null;
        }

        public int IndexOfClassName(string className)
        {
            // index counts every visited item, so on a match it equals that item's position: with
            // class names A, B, C, searching B stops at 1. A miss returns -1 even though index has
            // reached Count - 1, and the comparison is ordinal and case-sensitive.
            int index = -1;
            bool foundIt = false;

            foreach (WorkspaceDockableWindow item in List)
            {
                index++;
                if (className.Equals(item.ClassName))
                {
                    foundIt = true;
                    break;
                }
            }

            if (!foundIt)
            {
                return -1;
            }

            return index;
        }

        public bool Contains(WorkspaceDockableWindow value)
        {
            return List.Contains(value);
        }

        public void CopyTo(WorkspaceDockableWindow[] array, int index)
        {
            List.CopyTo(array, index);
        }

        public int IndexOf(WorkspaceDockableWindow value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, WorkspaceDockableWindow value)
        {
            List.Insert(index, value);
        }

        public void Remove(int index)
        {
            List.RemoveAt(index);
        }

        public void Remove(WorkspaceDockableWindow workspaceDockableWindow)
        {
            // Removing a window that is not in the list does nothing.
            if (!List.Contains(workspaceDockableWindow))
                return;

            List.Remove(workspaceDockableWindow);
        }

        internal override void PostProcessCollection(CustomizationElement owner)
        {
            // The base receives the owner cast to Workspace; each window is then post-processed
            // with this collection's Owner.
            base.PostProcessCollection(owner as Workspace);
            foreach (WorkspaceDockableWindow wdw in List)
                wdw.PostProcess(Owner);
        }

        protected override void OnValidate(object value)
        {
            base.OnValidate(value);
        }

        [XmlIgnore()]
        public Workspace Owner
        {
            get
            {
                return base.Owner as Workspace;
            }

            set
            {
                base.Owner = value as Workspace;
            }
        }

        public WorkspaceDockableWindow this[int index]
        {
            get
            {
                // Returns null when the entry at index is not a WorkspaceDockableWindow.
                return this.List[index] as WorkspaceDockableWindow;
            }

            set
            {
                this.List[index] = value;
            }
        }

    }//class WorkspaceDockableWindowCollection
}//namespace
