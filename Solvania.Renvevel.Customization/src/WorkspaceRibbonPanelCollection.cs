/*
 * Holds the ordered panel references of one WSRibbonTabSourceReference with typed access over the
 * base collection's List. Add skips a panel already present except while parsing, Remove(panel)
 * ignores an absent panel, and PostProcessCollection forwards the owning tab to each panel's
 * PostProcess.
 */
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    public class WorkspaceRibbonPanelCollection : CustomizationCollection
    {
        internal WorkspaceRibbonPanelCollection() : base(null) 
        { 
        }

        internal WorkspaceRibbonPanelCollection(WSRibbonTabSourceReference owner) :
                                            base(owner)
        {
        }

        public void Add(WSRibbonPanelSourceReference wsPanel)
        {
            // don't even allow the same panel twice but allow dupes in CuiLoad
            if (!CustomizationSection.IsParsing && Contains(wsPanel))
                return;

            // OnInsert receives List.Count, the index the panel takes once appended; adding the
            // same panel twice outside parsing leaves Count unchanged.
            OnInsert(List.Count, wsPanel);
            List.Add(wsPanel);
        }

        public bool Contains(WSRibbonPanelSourceReference value)
        {
            return List.Contains(value);
        }

        public void CopyTo(WSRibbonPanelSourceReference[] array, int index)
        {
            List.CopyTo(array, index);
        }

        public int IndexOf(WSRibbonPanelSourceReference value)
        {
            return List.IndexOf(value);
        }

        public void Insert(int index, WSRibbonPanelSourceReference value)
        {
            // Insert does not perform Add's duplicate check, so the same panel can appear twice
            // through this path.
            List.Insert(index, value);
        }

        public void Remove(int index)
        {
            List.RemoveAt(index);
        }

        public void Remove(WSRibbonPanelSourceReference panel)
        {
            if (!List.Contains(panel))
                return;

            List.Remove(panel);
        }

        internal override void PostProcessCollection(CustomizationElement owner)
        {
            // The base receives the owner cast to WSRibbonTabSourceReference, which is null for
            // any other element type; each panel is then post-processed with this collection's
            // Owner.
            base.PostProcessCollection(owner as WSRibbonTabSourceReference);
            foreach (WSRibbonPanelSourceReference wspanel in List)
                wspanel.PostProcess(Owner);
        }

        protected override void OnValidate(object value)
        {
            base.OnValidate(value);
        }

        [XmlIgnore()]
        public WSRibbonTabSourceReference Owner
        {
            get
            {
                return base.Owner as WSRibbonTabSourceReference;
            }

            set
            {
                base.Owner = value as WSRibbonTabSourceReference;
            }
        }

        public WSRibbonPanelSourceReference this[int index]
        {
            get
            {
                // Returns null when the entry at index is not a WSRibbonPanelSourceReference.
                return this.List[index] as WSRibbonPanelSourceReference;
            }

            set
            {
                this.List[index] = value;
            }
        }

    }//class WorkspaceRibbonPanelCollection
}//namespace
