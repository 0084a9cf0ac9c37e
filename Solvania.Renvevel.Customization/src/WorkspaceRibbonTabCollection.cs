/*
 * Holds the ordered tab references of a WSRibbonRoot with typed access over the base collection's
 * List. Add refuses a tab already present unless the section is parsing, Remove(tab) does nothing
 * for an absent tab, and PostProcessCollection passes the owning ribbon root to each tab's
 * PostProcess.
 */
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    public class WorkspaceRibbonTabCollection : CustomizationCollection
    {
        internal WorkspaceRibbonTabCollection() : base(null) 
        { 
        }

        internal WorkspaceRibbonTabCollection(WSRibbonRoot owner) :
                                      base(owner)
        {
        }

        public void Add(WSRibbonTabSourceReference wsTab)
        {
            // don't even allow the same tab twice but allow dupes in CuiLoad
            if (!CustomizationSection.IsParsing && Contains(wsTab))
                return;

            // OnInsert is told the tab's future index, List.Count, before the tab is appended;
            // with three tabs present the new one goes to index 3.
            OnInsert(List.Count, wsTab);
            List.Add(wsTab);
        }

        public bool Contains(WSRibbonTabSourceReference value)
        {
            return List.Contains(value);
        }

        public void CopyTo(WSRibbonTabSourceReference[] array, int index)
        {
            List.CopyTo(array, index);
        }

        public int IndexOf(WSRibbonTabSourceReference value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, WSRibbonTabSourceReference value)
        {
            // Insert writes straight to List without Add's duplicate check, so a tab already
            // present can be inserted again.
            List.Insert(index, value);
        }

        public void Remove(int index)
        {
            List.RemoveAt(index);
        }

        public void Remove(WSRibbonTabSourceReference wsTab)
        {
            if (!List.Contains(wsTab))
                return;

            List.Remove(wsTab);
        }

        internal override void PostProcessCollection(CustomizationElement owner)
        {
            // The base receives the owner cast to WSRibbonRoot, null for any other element type,
            // and then each tab is post-processed with this collection's Owner.
            base.PostProcessCollection(owner as WSRibbonRoot);
            foreach (WSRibbonTabSourceReference wstab in List)
                wstab.PostProcess(Owner);
        }

        protected override void OnValidate(object value)
        {
            base.OnValidate(value);
        }

        [XmlIgnore()]
        public WSRibbonRoot Owner
        {
            get
            {
                return base.Owner as WSRibbonRoot;
            }

            set
            {
                base.Owner = value as WSRibbonRoot;
            }
        }

        public WSRibbonTabSourceReference this[int index]
        {
            get
            {
                // Returns null when the entry at index is not a WSRibbonTabSourceReference.
                return this.List[index] as WSRibbonTabSourceReference;
            }

            set
            {
                this.List[index] = value;
            }
        }

    }//class WorkspaceRibbonTabCollection
}//namespace
