/*
 * A ribbon button type with no members of its own, so all of its behaviour comes from
 * RibbonButton.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using Solvania.Internal.Windows;
using Solvania.Internal.Windows.ToolBars;

namespace Solvania.Windows.ToolBars
{
	/// <summary>
	/// Quick Access Redo Button
	/// </summary>
	[InternalUseOnly]
	public class QuickAccessRedoButton : RibbonButton
	{
		/// <summary>
		/// Empty constructor, so every setting is inherited from RibbonButton.
		/// </summary>
		[InternalUseOnly]
		public QuickAccessRedoButton()
		{
		}
	}
}
