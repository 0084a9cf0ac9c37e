/*
 * A ribbon button type that adds no members and behaves exactly as RibbonButton does.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

using Solvania.Internal.Windows;
using Solvania.Internal.Windows.ToolBars;

namespace Solvania.Windows.ToolBars
{
	/// <summary>
	/// Quick Access Undo Button
	/// </summary>
	[InternalUseOnly]
	public class QuickAccessUndoButton : RibbonButton
	{
		/// <summary>
		/// Empty constructor, so every setting comes from RibbonButton.
		/// </summary>
		[InternalUseOnly]
		public QuickAccessUndoButton()
		{
		}
	}
}
