/*
 * Collection of a menu group's rollover tooltips, serialized under the root element named by
 * Customization.ElementnameROLLOVERTOOLTIPROOT. Items go through OnInsert before joining the list.
 * CopyFrom appends another collection's tooltips only when the runtime type names match, and
 * PostProcessCollection runs the base processing before post-processing each tooltip with the menu
 * group.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Solvania.AutoCAD.Customization;
namespace Solvania.Renvevel.Customization
{
    [XmlRoot(Customization.ElementnameROLLOVERTOOLTIPROOT)]
    public partial class RolloverTooltipCollection : MenuGroupItemsCollection
    {

        internal RolloverTooltipCollection() : base(null)
        {
        }

        internal RolloverTooltipCollection(MenuGroup menugroup) : base(menugroup)
        {
        }

        public new RolloverToolTip this[int index]
        {
            get { return List[index] as RolloverToolTip; }
            set { List[index] = value; }
        }

        public void Add(RolloverToolTip item)
        {
            OnInsert(List.Count, item);
            List.Add(item);
        }

		public void CopyFrom(object obj)
		{
			if (obj.GetType().ToString() != this.GetType().ToString())
				return;

            RolloverTooltipCollection rolloverTooltips = (obj as RolloverTooltipCollection);
            foreach (RolloverToolTip rolloverTooltip in rolloverTooltips.List)
				Add(rolloverTooltip);
		}

        internal override void PostProcessCollection(MenuGroup menugroup)
        {
            base.PostProcessCollection(menugroup);

            foreach (RolloverToolTip rolloverTooltip in List)
                rolloverTooltip.PostProcess(menugroup);
        }
    }
}
