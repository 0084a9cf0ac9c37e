using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Threading;

using Solvania.AutoCAD.Customization;

namespace Solvania.Renvevel.Customization
{
	/// <summary>
	/// This class represents the collection of active property lists.  It is important
	/// to note that this customization file CAN BE created, but CANNOT be saved to disk.
	/// That is because the only way to tell that the state of the QuickProperties Collection
	/// has changed is to poll it and compare it at different times.
	/// </summary>
	[XmlRoot(Customization.ElementnameQUICKPROPERTIESROOT)]
    public partial class QuickPropertiesCollection : MenuGroupItemsCollection
    {
        internal QuickPropertiesCollection()
        {
		}

		internal QuickPropertiesCollection(MenuGroup owner) : base (owner)
		{
		}

		public new QuickPropertySet this[int index]
		{
			get { return ( List[index] as QuickPropertySet ); }
			set { List[index] = value; }
		}

		public void Add(QuickPropertySet item)
		{
			OnInsert(List.Count, item);
			List.Add(item);
		}

		public QuickPropertySet GetQuickPropertySetForObject(string strLookupClass)
		{
			// Try to find it the easiest way possible.
			foreach(QuickPropertySet qps in List)
			{
				if(qps.ObjectName == strLookupClass)
                    return qps;
			}

			// If we haven't found it yet, try the next easiest way.
			// Look for derived classes, which is harder.
			MainApplication application = MainApplication.Instance;
			IComponentManager m = application.ComponentManager;
			Type t = m.ToolkitHost.GetType(strLookupClass);


			if(t != null)
			{
				Type ct;
				foreach(QuickPropertySet qps in List)
				{
					ct = m.ToolkitHost.GetType(qps.ObjectName);
					if(ct != null && ct.IsAssignableFrom(t))
							return qps;
				}
			}
			return null;
		}

		/// <summary>
		/// This is an old construct, left over from the time when QuickProperties could be enabled/disabled
		/// via a special check box.  The value is still preserved in the CUI file for migration purposes.
		/// </summary>
		[XmlElement(Customization.ElementnameQUICKPROPERTIESTOGGLE)]
        public bool QuickProperties { get; set; }
    }


}
