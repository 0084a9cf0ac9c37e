using System;
using System.Collections.Generic;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Windows.Data
{
	// The shell's calls into the host's main frame, each handed on to the host.
	public partial class RibbonInterface
	{
		public void EnableMTextEditorFocus(bool enable, bool immediatelyFocus)
		{
			Module1.EnableMTextEditorFocus(enable, immediatelyFocus);
		}

		// the host's text for a ribbon message
		public string GetDalvivoStrRes(DalvivoRibbonMessage message)
		{
			return Module1.GetDalvivoStrRes(message);
		}

		// the path of the workspace settings file
		/// <summary>The true colour the host shows for a colour index.</summary>
		public Solvania.Renvevel.Colors.Color gcedGetRGB(int colorIndex)
		{
			int rgb = Module1.gcedGetRGB(colorIndex);
			return Solvania.Renvevel.Colors.Color.FromRgb((byte)(rgb & 0xFF), (byte)((rgb >> 8) & 0xFF), (byte)((rgb >> 16) & 0xFF));
		}

		public string GetGWSPathConfig()
		{
			return Module1.GetGWSPathConfig();
		}

		// the path of the main customization file
		public string GetMainMenuGroupPathConfig()
		{
			return Module1.GetMainMenuGroupPathConfig();
		}

		// let the user pick a layer colour, starting from the given one
		public Solvania.Renvevel.Colors.Color GetLayerColorByColorDialg(Solvania.Renvevel.Colors.Color color)
		{
			return Module1.GetLayerColorByColorDialog(color);
		}

		// the overriding workspace from the user settings
		public bool GetOverrideWorkspaceFromHCU(int workspace)
		{
			return Module1.GetOverrideWorkspaceFromHCU(workspace);
		}

		// the overriding workspace from the machine settings
		public bool GetOverrideWorkspaceFromHLM(ref int workspace)
		{
			return Module1.GetOverrideWorkspaceFromHLM(ref workspace);
		}

		public IntPtr GetRibbonBarWindowHwnd()
		{
			return Module1.GetRibbonBarWindowHwnd();
		}

		public void HideSysMenu()
		{
			Module1.HideSysMenu();
		}

		public bool IsDisableAccel()
		{
			return Module1.IsDisableAccel();
		}

		public bool IsDisableCommand()
		{
			return Module1.IsDisableCommand();
		}

		public bool IsDisableMenu()
		{
			return Module1.IsDisableMenu();
		}

		public void OpenDocumentFile(string fileName)
		{
			Module1.OpenDocumentFile(fileName);
		}

		// the full path of a customization file
		public string ReadCustFile(string custFile)
		{
			return Module1.ReadCustFile(custFile);
		}

		public List<int> ReadQuickAccessToolBarItemsReg(IntPtr parentHwnd)
		{
			return Module1.ReadQuickAccessToolBarItems(parentHwnd);
		}

		public bool WriteQuickAccessToolBarItemsReg(IntPtr parentHwnd, List<int> commands)
		{
			return Module1.WriteQuickAccessToolBarItems(parentHwnd, commands);
		}

		public void RibbonSystemMenuClick(int id)
		{
			Module1.RibbonSystemMenuClick(id);
		}

		public void SetDalvivoTheme(int theme)
		{
			Module1.SetDalvivoTheme(theme);
		}

		public void SetDalvivoThemeIndex(int theme)
		{
			Module1.SetDalvivoThemeIndex(theme);
		}

		public void ShowCmdBar(bool show)
		{
			Module1.ShowCmdBar(show);
		}

		public bool ShowCurrentLayerOnOrOffDlg()
		{
			return Module1.ShowCurrentLayerOnOrOffDialog();
		}

		public void ShowDalvivoMessagebox(string title, DalvivoRibbonMessage message, ulong style)
		{
			Module1.ShowDalvivoMessagebox(title, message, style);
		}

		public void ShowMenuBar()
		{
			Module1.ShowMenuBar();
		}

		public void ShowScorllBar()
		{
			Module1.ShowScrollBar();
		}

		public void ShowSetCurlayerIsFreezenDlg()
		{
			Module1.ShowSetCurrentLayerIsFrozenDialog();
		}

		public void TrackLayerFilterWnd(int ptX, int ptY)
		{
			Module1.TrackLayerFilterWnd(ptX, ptY);
		}

		// hand changed customization data to the native ribbon
		public void UpdataCPPCuiData(string data)
		{
			Module1.UpdateCppCuiData(data);
		}

		public bool isArrayEditing()
		{
			return Module1.IsArrayEditing();
		}

		public bool isDockAboveStatusBar()
		{
			return Module1.IsDockAboveStatusBar();
		}

		public bool isObjInArrayEditItem(ObjectId id)
		{
			return Module1.IsObjectInArrayEditItem(id.OldIdPtr);
		}

		public bool isObjInRefEditWorkset(ObjectId id)
		{
			return Module1.IsObjectInRefEditWorkset(id.OldIdPtr);
		}

		public bool isRefEditting()
		{
			return Module1.IsRefEditing();
		}

		public bool isViewScrollbarVisible()
		{
			return Module1.IsViewScrollbarVisible();
		}
	}
}
