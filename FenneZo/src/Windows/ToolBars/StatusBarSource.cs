using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Interop;
using System.Windows.Controls;
using Solvania.Internal.Windows;
using Solvania.Internal.Windows.ToolBars;
using Solvania.Private.Windows.ToolBars;

namespace Solvania.Windows.ToolBars
{
	/// <summary>
	/// Source for the status bar object model
	/// </summary>
	[PublicApi]
	public class StatusBarSource : ToolBarSource
	{
		/// <summary>
		/// create and initialize a standard Status toolbar
		/// </summary>
		[PublicApi]
		public StatusBarSource()
		{ 
			Height = 24;
			HasCustomizeCommand = false;
			AreCustomizeVisibilityItemPositionsFixed = true;
		}

		/// <summary>
		/// Return the desired placement behavior.
		/// </summary>
		[PublicApi, DefaultValueAttribute(ToolBarPopupPlacementMode.Top)]
		public override ToolBarPopupPlacementMode CustomizeMenuPlacement
		{
			get { return ToolBarPopupPlacementMode.Top; }
		}
		
		/// <summary>
		/// Return the desired popup placement behavior.
		/// </summary>
		[PublicApi, DefaultValueAttribute(ToolBarPopupPlacementMode.Top)]
		public override ToolBarPopupPlacementMode OverflowPopupPlacement
		{
			get { return ToolBarPopupPlacementMode.Top; }
		}
	}
}
