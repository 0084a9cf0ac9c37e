/*
 * A RibbonButton subclass that adds no members or behaviour of its own.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using Solvania.Internal.Windows.ToolBars;

namespace Solvania.Windows.ToolBars
{
	/// <summary>
	/// Toolbar action button.
	/// </summary>
	[InternalUseOnly]
	public class ToolBarActionButton : RibbonButton
	{
		/// <summary>
		/// Empty constructor, so every default is inherited.
		/// </summary>
		public ToolBarActionButton()
		{
		}
	}
}
