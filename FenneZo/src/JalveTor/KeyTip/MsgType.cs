/*
 * Lists the window message codes that the key tip handling recognizes, named after the Win32
 * messages they match.
 */
using System.Drawing.Text;
using System.Windows;
using System.Windows.Interop;
using Application = System.Windows.Application;
using Vector = System.Windows.Vector;

namespace Solvania.JalveTor.KeyTip
{
		/// <summary>
		/// Window messages handled by the KeyTip System
		/// </summary>
		internal enum MsgType
		{
				WM_NONE = 0x0000,
				WM_SIZE = 0x0005,
				WM_PAINT = 0x000F,
				WM_ACTIVATEDAPP = 0x001C,
				/// <summary>
				/// WM_KEYFIRST shares its value with WM_KEYDOWN and WM_MOUSEFIRST with
				/// WM_MOUSEMOVE, so converting one of those values back to a name may give either
				/// alias.
				/// </summary>
				WM_KEYFIRST = 0x0100,
				WM_KEYDOWN = 0x0100,
				WM_KEYUP = 0x0101,
				WM_CHAR = 0x0102,
				WM_DEADCHAR = 0x0103,
				WM_SYSKEYDOWN = 0x0104,
				WM_SYSKEYUP = 0x0105,
				WM_SYSCHAR = 0x0106,
				WM_SYSDEADCHAR = 0x0107,
				WM_KEYLAST = 0x0108,
				WM_MOUSEFIRST = 0x0200,
				WM_MOUSEMOVE = 0x0200,
				WM_LBUTTONDOWN = 0x0201,
				WM_LBUTTONUP = 0x0202,
				WM_LBUTTONDBLCLK = 0x0203,
				WM_RBUTTONDOWN = 0x0204,
				WM_RBUTTONUP = 0x0205,
				WM_RBUTTONDBLCLK = 0x0206,
				WM_MBUTTONDOWN = 0x0207,
				WM_MBUTTONUP = 0x0208,
				WM_MBUTTONDBLCLK = 0x0209,
				WM_CAPTURECHANGED = 0x0215,
		}
}
