/*
 * Observable collection of plain object items that adds no members to ObservableCollection.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace Solvania.Renvevel.Ribbon
{
	internal class ObservableObjectCollection : ObservableCollection<object>
	{
	}
}
