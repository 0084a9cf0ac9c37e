/*
 * Subclasses HwndHost, whose contract has WPF call BuildWindowCore to create a native child under
 * hwndParent, route its messages to WndProc, call OnWindowPositionChanged when layout moves it and
 * call DestroyWindowCore when it is torn down. Here the constructor and every override throw
 * Runtime.Exception with ErrorStatus.NotImplementedYet. Because construction throws, no instance
 * exists and none of these callbacks is reached.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Windows.Data;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Runtime;
using static System.Windows.SystemColors;

public class QuickPropHwnd : HwndHost
{
   public QuickPropHwnd()
   {
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
   }
   protected override unsafe IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
   {
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
   }
   protected override unsafe HandleRef BuildWindowCore(HandleRef hwndParent)
	{
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
	 }
	protected override void DestroyWindowCore(HandleRef hWnd)
	{
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
	}
   protected override unsafe void OnPreviewKeyDown(KeyEventArgs e)
   {
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
   }
   protected override unsafe void OnWindowPositionChanged(Rect rcBoundingBox)
   {
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
   }
}
