/*
 * Observable collection of panel sources that can deep-copy itself and look up an entry by Id.
 */
using System;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Xaml;
using System.Windows.Threading;
using System.Windows.Markup;
using Solvania.Private.Windows;

namespace Solvania.Windows
{
	[PublicApi]
	public class RibbonPanelSourceCollection : RibbonObservableCollection<RibbonPanelSource>, ICloneable
	{
		#region ICloneable Members

		object ICloneable.Clone()
		{
			// Creating the runtime type keeps a subclass a subclass in the clone; the type needs a
			// public parameterless constructor.
			RibbonPanelSourceCollection clone =
				(RibbonPanelSourceCollection)System.Activator.CreateInstance(GetType());
			clone.CopyFrom(this);

			return clone;
		}

		#endregion

		[PublicApi]
		public RibbonPanelSourceCollection Clone()
		{
			return (RibbonPanelSourceCollection)((ICloneable)this).Clone();
		}

		[PublicApi]
		public void CopyFrom(RibbonPanelSourceCollection source)
		{
			// Existing entries are discarded first, and source items that do not implement
			// ICloneable are skipped rather than shared.
			Clear();

			foreach (RibbonPanelSource item in source.Items)
			{
				ICloneable tempItem = item as ICloneable;
				if (tempItem != null)
					Add((RibbonPanelSource)tempItem.Clone());
			}
		}

		[PublicApi]
		public RibbonPanelSource Find(string id)
		{
			// A null or empty id never matches; otherwise the first entry with an equal Id wins.
			if(string.IsNullOrEmpty(id))
				return null;

			foreach (RibbonPanelSource panelSource in Items)
			{
				if (panelSource.Id == id)
					return panelSource;
			}

			return null;
		}
	}
}
