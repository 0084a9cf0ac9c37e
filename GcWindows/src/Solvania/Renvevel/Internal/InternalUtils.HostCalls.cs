using System;
using System.Reflection;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Internal.Reactors;

namespace Solvania.Renvevel.Internal
{
	// The shell's calls into the host's editor and windows, each handed on to the host.
	public unsafe partial class InternalUtils
	{
		// send a command string to the host (see Utils.Do_Cmd)
		public static void Do_Cmd(string command, bool inProgress, bool activate, bool wrapUpInactive, bool echo)
		{
			Utils.Do_Cmd(command, inProgress, activate, wrapUpInactive, echo);
		}

		// cancel the running command
		public static void Do_Cancel(bool echo)
		{
			Module1.gcedCancelCommand(echo);
		}

		// open the object of the id
		public static DBObject OpenDbObject(ObjectId id, OpenMode mode)
		{
			return Utils.OpenDbObject(id, mode, false);
		}

		// a colour swatch bitmap of the given size
		public static IntPtr DrawThumbnailColor(Solvania.Renvevel.Colors.Color color, int width, int height)
		{
			return Module1.DrawThumbnailColor(color, width, height);
		}

		// the shortcut key text of a menu macro
		public static string GetAccTextByMacroID(string macroId)
		{
			return Module1.GetAccTextByMacroID(macroId);
		}

		// the font the host's command line is set to use
		public static bool GetCmdBarFontInfo(ref string fontName, ref double fontSize, ref bool italic, ref bool bold)
		{
			return Module1.GetCmdBarFontInfo(ref fontName, ref fontSize, ref italic, ref bold);
		}

		// the customization file a load event is about, and whether it is unloaded; false for an event about a workspace
		public static bool GetCuiLoadEventArgsPrivateField(CuiLoadEventArgs e, ref string cuiFile, ref bool isUnload)
		{
			if (e == null)
				return false;
			string name = (string)typeof(CuiLoadEventArgs).GetField("msCuiName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(e);
			if (string.IsNullOrEmpty(name))
				return false;
			cuiFile = name;
			isUnload = (bool)typeof(CuiLoadEventArgs).GetField("mIsUnload", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(e);
			return true;
		}

		public static IntPtr GetCurDocWindowHandle()
		{
			return Module1.GetCurDocWindowHandle();
		}

		// the print preview's view, in pixels
		public static System.Windows.Rect GetPreviewViewRect()
		{
			return Module1.GetPreviewViewRect();
		}

		public static bool IsCNDalveraCAD()
		{
			return Module1.IsCNEdition();
		}

		public static bool IsConstrainsLoaded()
		{
			return Module1.IsConstraintsLoaded();
		}

		public static bool IsCurDocWindowFloating()
		{
			return Module1.IsCurDocWindowFloating();
		}

		// let the drawing view see a command-line message before and after the command line
		public static bool PreRouteCmdMsgToDwgView(IntPtr hwnd, int message, IntPtr wParam, IntPtr lParam)
		{
			return Module1.RouteCmdMsgToDwgView(true, hwnd, message, wParam, lParam);
		}

		public static void PostRouteCmdMsgToDwgView(IntPtr hwnd, int message, IntPtr wParam, IntPtr lParam)
		{
			Module1.RouteCmdMsgToDwgView(false, hwnd, message, wParam, lParam);
		}

		public static void RegisterCmdLineFloatingPanel(IntPtr hwnd)
		{
			Module1.RegisterCmdLineFloatingPanel(hwnd, true);
		}

		public static void UnregisterCmdLineFloatingPanel(IntPtr hwnd)
		{
			Module1.RegisterCmdLineFloatingPanel(hwnd, false);
		}

		public static void UpdateFloatingCmdZOrder(IntPtr hwnd)
		{
			Module1.UpdateFloatingCmdZOrder(hwnd);
		}

		// switch the input method on or off for the command line
		public static void SwitchInputMode(bool on)
		{
			Module1.SwitchInputMode(on);
		}

		public static void UpdateSuggestListPopupOpenStatus(bool open)
		{
			Module1.UpdateSuggestListPopupOpenStatus(open);
		}

		public static void UpdateCmdLineHistory()
		{
			Module1.UpdateCmdLineHistory();
		}
	}
}
