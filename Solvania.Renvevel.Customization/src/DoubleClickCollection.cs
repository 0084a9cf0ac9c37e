/*
 * Holds a menu group's double-click actions in order and gives typed access to the underlying
 * list. Clone builds a copy positioned before a given action. PostProcessCollection runs the base
 * step and then each action's PostProcess with the owning group.
 */
using System;
using System.Xml.Serialization;
using System.Linq;
using System.Collections.Generic;

namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// This object connects dxfNames and double clicks to a macro.
    /// </summary>
    [XmlRoot("DoubleClickRoot")]
    public class DoubleClickCollection : MenuGroupItemsCollection
    {
        internal DoubleClickCollection()
            : base(null)
        {
        }

        internal DoubleClickCollection(MenuGroup owner)
            : base(owner)
        {
        }

        public void Add(DoubleClickAction item)
        {
            // OnInsert receives the position the item is about to take, the current count, before
            // the item is appended.
            OnInsert(this.List.Count, item);
            this.List.Add(item);
        }

        public DoubleClickAction Clone(DoubleClickAction sourceDoubleClickAction,
            DoubleClickAction insertBefore)
        {
            // A null or absent insertBefore leaves -1, which the new action's constructor treats
            // as append. That constructor itself adds the action to Owner's collection, so the
            // returned action must not be added again.
            int insertIdx = -1;
            if (insertBefore != null)
                insertIdx = IndexOf(insertBefore);
            return new DoubleClickAction(Owner, sourceDoubleClickAction, insertIdx);
        }

        public override CustomizationElement Clone(CustomizationElement source,
            CustomizationElement insertBefore, ref ContainerCloneAction action)
        {
            return base.Clone(source, insertBefore, ref action);
        }

        public bool Contains(DoubleClickAction value)
        {
            return List.Contains(value);
        }

        public void CopyTo(DoubleClickAction[] array, int index)
        {
            List.CopyTo(array, index);
        }

        public DoubleClickAction this[int index]
        {
            get
            {
                // An entry that is not a DoubleClickAction reads as null.
                return List[index] as DoubleClickAction;
            }
            set
            {
                this.List[index] = value;
            }
        }

        public int IndexOf(DoubleClickAction value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, DoubleClickAction value)
        {
            List.Insert(index, value);
        }

        private void CopyFrom(object obj)
        {
            if (obj.GetType().ToString() != GetType().ToString())
                return;
            foreach (DoubleClickAction action in ((DoubleClickCollection)obj).List) {
                Add(action as DoubleClickAction);
            }
        }

        public void Remove(int index)
        {
            this.List.RemoveAt(index);
        }

        public void Remove(DoubleClickAction element)
        {
            // Removing an element that is not present does nothing.
            if (List.Contains(element))
                List.Remove(element);
        }

        internal override void PostProcessCollection(MenuGroup owner)
        {
            base.PostProcessCollection(owner);
            for (int x = 0; x < List.Count; x++) {
                DoubleClickAction action = List[x] as DoubleClickAction;
                // Entries that are not DoubleClickAction instances are skipped.
                if (action != null)
                    action.PostProcess(owner);
            }
        }
    }
}
