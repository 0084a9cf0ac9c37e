using Solvania.Renvevel.Customization;
using Solvania.Renvevel.DatabaseServices;
using System;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Internal
{
	public unsafe partial class InternalUtils
	{
		// get the min width of LayoutTab Ctrl
		public static int GetLayoutTabCtrlMinWidth()
		{
			return Module1.GetMinTabCtrlWidth();
		}
		
		// decrease reference count of pointers
		public static void CloseDbObject(DBObject obj)
		{
			if (obj != null)
			{
				obj.Dispose();
			}
		}

		// ConvertLfHeightToFontSize
		public static double ConvertLfHeightToFontSize(int lfheight)
		{
			HDC__* dc = Module1.GetDC(null);
			double result;
			int deviceCaps = Module1.GetDeviceCaps(dc, 90);
            result = Math.Abs(lfheight) * 96.0 / deviceCaps;
			Module1.ReleaseDC(null, dc);
			return result;
		}

		// Get whether the inputMethod switch should be hidden
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsHideInputMethodSwitch()
		{
			return Module1.ShouldHideInputMethodSwitch();
		}
	}
}
