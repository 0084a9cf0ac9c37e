using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

using Solvania.Internal.Windows;
using Solvania.Internal.Windows.ToolBars;
using Solvania.Private.Windows.ToolBars;

namespace Solvania.Windows.ToolBars
{
	/// <summary>
	/// Share button for the toolbar.
	/// This class derives from the ribbontogglebutton
	/// </summary>
	public class ToolBarShareButton : RibbonToggleButton
	{
		public ToolBarShareButton()
		{
			IsToolTipEnabled = true;
		}
	}
}
