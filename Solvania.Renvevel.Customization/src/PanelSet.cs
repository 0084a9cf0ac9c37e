/*
 * Holds the panel sets of a menu group, each with its own panel collection, serialized under
 * PanelSetRoot. Items go through OnInsert before joining the list. Post-processing runs from the
 * collection down to every set, and from each set to every panel with the set as parent. A change
 * to a set marks the menu group's dashboard panel sets as modified.
 */
using System;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    [XmlRoot("PanelSetRoot")]
    internal class PanelSetCollection : MenuGroupItemsCollection
    {
        internal PanelSetCollection() : base(null)
        {
        }

        internal PanelSetCollection(MenuGroup owner) : base(owner)
        {
        }

        public new PanelSet this[int index]
        {
            get { return List[index] as PanelSet; }
            set { List[index] = value; }
        }

        public void Add(PanelSet item)
        {
            OnInsert(List.Count, item);
            List.Add(item);
        }

		/// <summary>
		/// Appends the sets of obj only when its runtime type name equals this collection's. The
		/// same instances are added, not copies.
		/// </summary>
		public void CopyFrom(object obj)
		{
			if (obj.GetType().ToString() != this.GetType().ToString())
				return;

            PanelSetCollection PanelSets = (obj as PanelSetCollection);
            foreach (PanelSet PanelSet in PanelSets.List)
				Add(PanelSet);
		}

        internal override void PostProcessCollection(MenuGroup menuGroup)
        {
            base.PostProcessCollection(menuGroup);
            foreach (PanelSet PanelSet in List)
                PanelSet.PostProcess(menuGroup);
        }
    }

    public class PanelSet : CustomizationElement, ICustomizationContainer
    {
        internal PanelSet() : base(null)
        {
            mPanels = new PanelCollection(this);
        }

		/// <summary>
		/// The normal constructor used when the parent element is known.
		/// </summary>
		internal PanelSet(MenuGroup parent) : base(parent)
        {
            mPanels = new PanelCollection(this);
            parent.PanelSets.Add(this);
        }

		/// <summary>
		/// Unlike the other constructors, this one neither creates the panel collection nor adds
		/// the set to the parent's PanelSets. Panels still creates the collection on first access.
		/// </summary>
		internal PanelSet(MenuGroup parent, PanelSet source, int index) : base(parent)
		{
		}

        public override void SetIsModified()
        {
            if (Parent != null)
            {
                // Acts only when the parent is a MenuGroup; any other parent is ignored.
                MenuGroup menuGroup = Parent as MenuGroup;
                if (menuGroup != null)
                {
                    menuGroup.SetModifiedItems(MenuGroup.ItemsCollection.DashboardPanelSets);
                }
            }
        }

        internal override void PostProcess(ElementBase mg)
        {
            base.PostProcess(mg);
            foreach (CustomizationElement customizationInfo in Panels)
                customizationInfo.PostProcess(this);
        }

		// From ICustomizationContainer
		public CustomizationCollection ContainerCollection
		{
			get
			{
				return (CustomizationCollection) Panels;
			}
		}

        public PanelCollection Panels
        {
            get
            {
                // Creates the collection lazily, so a set built without one still returns a usable
                // collection.
                mPanels = mPanels ?? new PanelCollection(this);
                return mPanels;
            }
        }

        // Private data members.
        private PanelCollection mPanels;
    }
}
