/*
 * Extension methods that act on a Window through its native window object. Each one reads the
 * window's UnmanagedObject as an HWND, maps it to a CWnd with AcdbGlobal.GetCWndPtr, and calls
 * SetWindowPos with flags that limit the change to size or to position.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Solvania.Renvevel.Windows
{
	public static class WindowExtension
	{
		/// <summary>
		/// Gets the wnd.
		/// </summary>
		/// <param name="window">The window.</param>
		unsafe internal static CWnd* GetWnd(Window window)
		{
			// Does the same HWND-to-CWnd mapping that the two public setters repeat inline.
			IntPtr pUnmanaged = window.UnmanagedObject;
			HWND__* hWnd = (HWND__*)pUnmanaged.ToPointer();
			CWnd* p = AcdbGlobal.GetCWndPtr(hWnd);
			return p;
		}

		/// <summary>Sets the size.</summary>
		public unsafe static void SetSize(this Window window, System.Drawing.Size value)
		{
			if (window == null)
			{
				throw new ArgumentNullException();
			}
			IntPtr pUnmanaged = window.UnmanagedObject;
			HWND__* hWnd = (HWND__*)pUnmanaged.ToPointer();
			CWnd* cWnd = AcdbGlobal.GetCWndPtr(hWnd);
			// Only the size applies: NoMove makes SetWindowPos ignore the 0,0 position, and
			// NoZorder keeps the stacking order. For example, Size(800, 600) resizes the window to
			// 800 by 600 and leaves it where it is.
			cWnd->SetWindowPos(null, 0, 0, value.Width, value.Height, SetWindowPosFlags.NoMove | SetWindowPosFlags.NoZorder);
		}

		/// <summary>Sets the location.</summary>
		public unsafe static void SetLocation(this Window window, System.Drawing.Point value)
		{
			if (window == null)
			{
				throw new ArgumentNullException();
			}
			IntPtr pUnmanaged = window.UnmanagedObject;
			HWND__* hWnd = (HWND__*)pUnmanaged.ToPointer();
			CWnd* cWnd = AcdbGlobal.GetCWndPtr(hWnd);
			// Only the position applies: NoSize makes the 0,0 size ignored, so Point(100, 50)
			// moves the window's top-left corner to 100,50 and keeps its size and stacking order.
			cWnd->SetWindowPos(null, value.X, value.Y, 0, 0, SetWindowPosFlags.NoSize | SetWindowPosFlags.NoZorder);
		}
	}
}
