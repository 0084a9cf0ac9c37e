using Solvania.Windows;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Solvania.Private.Windows.ToolBars
{
	/// <summary>
	/// This control represents the button which drops the overflow popup.
	/// </summary>
	[PrivateUseOnly]
	public class ToolBarOverflowButton : ContentPresenter
	{
		#region Event Handling
		/// <summary>
		/// Closes the overflow when the user presses Escape.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			if (e.Key != Key.Escape)
				return;

			ToolBarControl toolBar = TemplatedParent as ToolBarControl;

			if (toolBar != null)
				toolBar.IsOverflowOpen = false;
		}
		#endregion
	}
}
