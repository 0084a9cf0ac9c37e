/*
 * Typed list of a menu group's workspaces, serialized under
 * Customization.ElementnameWORKSPACEROOT. The indexer returns null for an item that is not a
 * Workspace, and Add calls OnInsert before appending.
 */
using System;
using System.Xml.Serialization;

using Solvania.AutoCAD.Customization;

namespace Solvania.Renvevel.Customization
{
    [XmlRoot(Customization.ElementnameWORKSPACEROOT)]
    public partial class WorkspaceCollection : MenuGroupItemsCollection
    {
        internal WorkspaceCollection()
		{
		}

		internal WorkspaceCollection(MenuGroup owner) : base (owner)
        {
        }

        public new Workspace this[int index]
        {
            get { return List[index] as Workspace; }
            set { List[index] = value; }
        }

		public void Add(Workspace item)
		{
			OnInsert(List.Count, item);
			List.Add(item);
		}

	}
}
