/*
 * Observable collection type for ribbon tabs, adding no members to its base.
 */
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Xaml;
using Solvania.JalveTor.KeyTip;
using Solvania.Private.Windows;

namespace Solvania.Windows
{
	[PublicApi]
	public class RibbonTabCollection : RibbonObservableCollection<RibbonTab>
	{
	}
}
