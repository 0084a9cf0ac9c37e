using System;
using System.Xml.Serialization;

using Solvania.AutoCAD.Customization;

namespace Solvania.Renvevel.Customization
{
	/// <summary>
	/// A class that represents a collection of toolbars of a MenuGroup, restricting
	/// all of the items to being of type ToolbarGroup.
	/// </summary>
	[XmlRoot(Customization.ElementToolbarRoot)]
    public partial class ToolbarCollection : ButtonGroupCollection
	{
		internal ToolbarCollection()
		{
		}

        internal ToolbarCollection(MenuGroup parent, BUTTONPREFIX prefix): base(parent, prefix)
        {
        }

		/// <summary>
		/// Creates a new ToolbarGroup object and adds it to the end of the list.
		/// </summary>
		public new ToolbarGroup Add()
		{
			ToolbarGroup newitem = new ToolbarGroup((MenuGroup) this.Parent);
			OnInsert(List.Count, newitem);
			List.Add(newitem);
			return newitem;
		}

		/// <summary>
		/// Creates a new ToolbarGroup object and adds it to the end of the list.
		/// This version of the overloaded function supports a property bag that contains
		/// responses to question gathered by the user interface.
		/// </summary>
		public new ToolbarGroup Add(IPropertyBag bag)
		{
			ToolbarGroup newitem = new ToolbarGroup((MenuGroup) this.Parent, bag);
			OnInsert(List.Count, newitem);
			List.Add(newitem);
			return newitem;
		}

		public bool IsNameFree(string name)
		{
			if (List != null)
			{
                foreach (ToolbarGroup buttonMenu in List)
                {
                    if (buttonMenu.Name != null)
                    {
                        if (String.Equals(buttonMenu.Name.ToString(), name, StringComparison.OrdinalIgnoreCase))
                        {
                            return false;
                        }
                    }
                }
                return true;
			}
			return true;
		}

		public new ToolbarGroup Add(ToolbarGroup value)
		{
			OnInsert(List.Count, value);
			List.Add(value);
			return value;
		}

		public new ToolbarGroup this[int index]
		{
			get { return ( List[index] as ToolbarGroup); }
			set { List[index] = value; }
		}

		public new bool Contains(ToolbarGroup value)
		{
			return List.Contains(value);
		}

		public new void CopyTo(ToolbarGroup[] array, int index)
		{
			List.CopyTo(array, index);
		}

		public new int IndexOf(ToolbarGroup value)
		{
			return List.IndexOf(value);
		}

		public new void Insert(int index, ToolbarGroup value)
		{
			List.Insert(index, value);
		}
    }
}
