/*
 * Collection of mouse button groups serialized under MouseButtonRoot. Construction and storage
 * come from ButtonGroupCollection, and CopyFrom appends another collection's groups only when its
 * runtime type name matches exactly.
 */
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization
{
    // Collection of the mouse button groups of a menu group.
	[XmlRoot("MouseButtonRoot")]
    public class MouseButtonGroupCollection : ButtonGroupCollection
	{
        internal MouseButtonGroupCollection()
		{
		}
        internal MouseButtonGroupCollection(MenuGroup parent, BUTTONPREFIX prefix): base(parent, prefix)
        {
        }

		private void CopyFrom(object obj)
		{
			if (obj.GetType().ToString() != this.GetType().ToString())
				return;

            MouseButtonGroupCollection buttonGroupCollection = (obj as MouseButtonGroupCollection);
            foreach (ButtonGroup buttonGroup in buttonGroupCollection.List)
				Add(buttonGroup);
		}

    }
}
