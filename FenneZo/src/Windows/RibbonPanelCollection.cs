/*
 * Observable collection type for ribbon panels; it adds nothing to its base.
 */
using Solvania.Private.Windows;

namespace Solvania.Windows
{
	[PublicApi]
	public class RibbonPanelCollection : RibbonObservableCollection<RibbonPanel>
	{
	}
}
