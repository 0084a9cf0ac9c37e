using Solvania.Windows;
using System;
using System.Windows.Interop;

namespace Solvania.Private.Windows.ToolBars
{
	/// <summary>
	/// HwndSource for Windows KeyTips
	/// </summary>
	[PrivateUseOnly]
	public class ToolBarHwndSource : HwndSource
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ToolBarHwndSource(HwndSourceParameters srcParams)
		  : base(srcParams)
		{
		}

	}
}
