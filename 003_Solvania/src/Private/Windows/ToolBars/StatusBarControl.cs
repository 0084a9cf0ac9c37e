using Solvania.Windows;
using System;

namespace Solvania.Private.Windows.ToolBars
{
	[PrivateUseOnly]
	public class StatusBarControl : ToolBarControl
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public StatusBarControl()
		{
			throw new Exception("NotImplementedYet");
		}

	}
}
