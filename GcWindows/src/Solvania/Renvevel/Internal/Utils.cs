/*
 * Groups static helpers for the host application under Utils, along with the nested MenuBuilder
 * and OSnapCommand classes and the enums their signatures use. Several helpers pass their
 * arguments straight to native routines on Module1: status-bar menu, progress meter and container
 * height, the command prompt, focus for the drawing view, and hatch or gradient swatch images
 * returned as IntPtr handles. Utils itself holds no static fields, so each such call goes directly
 * through, and only SetStatusBarContainerHeight and SetFocusToDwgView first check a native pointer
 * for null. Aliases settle names that several imported namespaces share: AcCm.Color is
 * Solvania.Renvevel.Colors.Color, Rectangle and Size come from System.Drawing, and Exception is
 * Solvania.Renvevel.Runtime.Exception, which is built from an ErrorStatus.
 */
using AcCm = Solvania.Renvevel.Colors;
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Runtime.InteropServices;
using system = System;
using Microsoft.Win32;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.LayerManager;
using Solvania.Renvevel.Ribbon;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Colors;
using App = Solvania.Renvevel.ApplicationServices.Application;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.GraphicsInterface;
using Solvania.Renvevel.Geometry;
using System.Windows.Shapes;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;
using System.Runtime.InteropServices;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;
using Exception = Solvania.Renvevel.Runtime.Exception;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Internal
{
  public partial class Utils
  {
    public Utils()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void ZoomAuto(short type, double a1, double a2, double a3, double a4)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Passes entId to the two-argument EntNext overload with false as the second argument, so this
    /// form and the overload share one lookup and return the same kind of ObjectId. Callers who
    /// need the other setting of that flag must call the overload directly.
    /// </summary>
    public static ObjectId EntNext(ObjectId entId)
    {
      return EntNext(entId, false);
    }


    public static bool IsOverrideActive()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static Icon GetDwgFrameIcon(Document doc)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    /// <summary>
    /// Hands nId unchanged to the native gcedExecuteApplicationStatusBarMenu inside an unsafe
    /// block; no range check or lookup of the id happens on this side, so an id the native side
    /// does not recognise is handled, or not, entirely there.
    /// </summary>
    public static void ExecuteApplicationStatusBarMenu(int nId)
    {
      unsafe
      {
        Module1.gcedExecuteApplicationStatusBarMenu(nId);
      }
    }


    public static AcCm.Color GetCurrentObjectColor()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static IntPtr DrawLineWeightLine(LineWeight lineWeight, int left, int top, int right, int bottom)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static IntPtr DrawLineWeight(LineWeight weight, int width, int height)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static IntPtr DrawLineType(ObjectId type, int width, int height)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void ShowLineTypeDialog()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    public static IntPtr GetFontImage(ObjectId fontID)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void ViewportTypeChange(int id)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsLinkedObjectExist(Document doc)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void SetQuickViewWindowHandle(IntPtr hWnd)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void ActivateDocument(IntPtr hWndDoc)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    public static Point3d UcsToDisplay(Point3d ucsPoint, bool bPaperSpace)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static Utils.MeshConversionType ShowMeshConversionTaskDialog()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsInCustomizeMode()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    [Obsolete]
    public static void SetQnewTemplateAfterInitialSetup()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static IntPtr GetApplicationFrameHWnd()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    /// <summary>
    /// Returns the native handle from Module1.GetPatSwatchImage as is, with every argument passed
    /// through untouched. AcCm.Color here is the Solvania.Renvevel.Colors.Color type; a bare Color
    /// would not compile in this file, because System.Drawing, System.Windows.Media and
    /// Solvania.Renvevel.Colors each define one. nWidth and nHeight are not checked here, so zero
    /// or negative sizes reach the native routine as given.
    /// </summary>
    public static IntPtr GetPatSwatchImage(string name, AcCm.Color patternColor, AcCm.Color backgroundColor, int nWidth, int nHeight)
    {
      return Module1.GetPatSwatchImage(name, patternColor, backgroundColor, nWidth, nHeight);
    }


    /// <summary>
    /// Forwards to Module1.GetGradientSwatchImage in the same parameter order. startColor and
    /// stopColor are written differently, AcCm.Color and the full Solvania.Renvevel.Colors.Color
    /// name, but through the alias they are the same type, so either colour accepts the same
    /// values. angle and bShifted are passed on without conversion or normalising, so an angle such
    /// as 450 reaches the native side unchanged.
    /// </summary>
    public static IntPtr GetGradientSwatchImage(string displayText, double angle, bool bShifted, AcCm.Color startColor, Solvania.Renvevel.Colors.Color stopColor, int nWidth, int nHeight)
    {
      return Module1.GetGradientSwatchImage(displayText, angle, bShifted, startColor, stopColor, nWidth, nHeight);
    }


    public static IntPtr GetCustomSwatchImage(string name, int nWidth, int nHeight)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static IntPtr GetRealHatchPreviewImage(int nWidth, int nHeight)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Passes bDouble, both colours and the requested size straight to
    /// Module1.GetUserDefinedSwatchImage and returns its IntPtr unchanged; both colour parameters
    /// use the full Solvania.Renvevel.Colors.Color name, the same type as AcCm.Color.
    /// </summary>
    public static IntPtr GetUserDefinedSwatchImage(bool bDouble, Solvania.Renvevel.Colors.Color patternColor, Solvania.Renvevel.Colors.Color backgroundColor, int nWidth, int nHeight)
    {
      return Module1.GetUserDefinedSwatchImage(bDouble, patternColor, backgroundColor, nWidth, nHeight);
    }


    /// <summary>
    /// Asks Module1.GetUnknownPatternSwatchImage for an image of the given size and returns the
    /// handle untouched; unlike the other swatch helpers it takes no name or colours, only the two
    /// dimensions.
    /// </summary>
    public static IntPtr GetUnknownPatternSwatchImage(int nWidth, int nHeight)
    {
      return Module1.GetUnknownPatternSwatchImage(nWidth, nHeight);
    }


    public static void EnableSysButtons(bool bEnable)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static string GetGradientDisplayText(string gradientName)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static string GetGradientDisplayText(int nHatchGradientNameEnum)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static string GetGradientName(string displayText)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static int GetGradientValue(string displayText)
    {
      return 0;
    }


    public static void ShowHideTextWindow(bool bShow)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsAssociativeArrayRibbonContextApplicable(string type, object dataItem)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static Bitmap GetLayoutThumbnail(Document doc, string layoutName)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void OpenDocument()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void NewDocument()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void InitializeCommandLineFont()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    public static object CreateCommandToolTip(ValueType pTooltipInfo)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void RegisterCommandLineWindow(IntPtr window)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void UnregisterCommandLineWindow(IntPtr window)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static string GetProductbrandingName()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    /// <summary>
    /// Reads readiness from the native gcedStatusBarServiceIsReady and converts the int result to
    /// bool in two steps: zero becomes the byte 0 and any other value becomes 1, then the byte is
    /// compared against 0. For example a native result of 5 gives result 1 and returns true, while
    /// 0 returns false. The method only queries the native side; it passes nothing to it.
    /// </summary>
    public static bool NotifyStatusBarServiceReady()
    {
      byte result;
      if (Module1.gcedStatusBarServiceIsReady() == 0)
      {
        result = 0;
      }
      else
      {
        result = 1;
      }
      byte ready = result;
      return ready != 0;
    }


    /// <summary>
    /// Compares the container pointer from gcediGetStatusBarContainer with null before setting the
    /// height, so when no native container exists the call does nothing and reports nothing. The
    /// height is not validated here; a value of 0 or a negative number is forwarded as is once the
    /// container exists.
    /// </summary>
    public unsafe static void SetStatusBarContainerHeight(int height)
    {
      if (Module1.gcediGetStatusBarContainer() != null)
      {
        Module1.gcediSetStatusBarContainerHeight(height);
      }
    }


    public static bool IsInStartup()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void GetLastInsertBlockData(ref bool specifyScaleOnScreen, ref bool specifyRotationOnScreen)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static IntPtr GetBlockImage(ObjectId objectId, int nImgWidth, int nImgHeight, AcCm.Color backgroundColor)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static IntPtr GetDimStyleImage(ObjectId objectId, int nImgWidth, int nImgHeight, AcCm.Color backgroundColor)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static IntPtr GetMLeaderStyleImage(ObjectId objectId, int nImgWidth, int nImgHeight, AcCm.Color backgroundColor)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static IntPtr GetTableStyleImage(ObjectId objectId, int nImgWidth, int nImgHeight, AcCm.Color backgroundColor)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static IntPtr GetTableCellStyleImage(string cellStyleName, int nImgWidth, int nImgHeight, AcCm.Color backgroundColor)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static ObjectId GetCurrentEditBlock()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static string GetWSUID(string sWSName)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static ImageBGRA32 ConvertBitmapToAcGiImageBGRA32(Bitmap bmp)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static ImageBGRA32 ConvertBitmapToAcGiImageBGRA32Ex(Bitmap bmp)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static int StrCompareNatural(string str1, string str2)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool WorkspaceVisible(string strWS)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void EnableDWGResize(bool flag)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    public static bool IsLispCommandDefined(string name)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static int GetCommandVersion()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static CommandTypeFlags IsCommandNameInUse(string name)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsPasteClipCommandAllowed()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsNewTabCommandAllowed()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsInCommandStack(CommandFlags flags)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsCommandReEntered(string name)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsCoreCommand(string name)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsInputPending()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool SetUndoMark(bool begin)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsTextEditorActive()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void DoHelpForCommand(string cmdName)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void SetPropertiesInDatabaseForTPPlayback(Guid itemId, bool bSet)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void InvokeTableStyleDialog()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void EnableDockControlBars(bool bEnable)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void EnableFloatingWindows(bool bEnable)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsPointOverToolbar(int x, int y)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool StartToolbarDragDrop(StringCollection menuGroups, StringCollection names, StringCollection tags, StringCollection commands, StringCollection helpStrs, StringCollection smallImages, StringCollection largeImages, StringCollection resourceFiles)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsInTilemode()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsInPaperSpace()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsNonDrawingDocumentDisabled()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsInBlockEditor()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsDocumentInBlockEditor(Document doc)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    public static bool CancelAndRunCmds(string pStrCmd)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    /// <summary>
    /// Fetches the native drawing view as a CView pointer and, only when it is not null, passes it
    /// on to Module1.jru. With no view present the method returns without effect.
    /// </summary>
    public unsafe static void SetFocusToDwgView()
    {
      CView* dalvivoDwgView = Module1.gcedGetDalvivoDwgView();
      if (dalvivoDwgView != null)
      {
        // The cast to CWnd* works because in MFC CView derives from CWnd, so the same object can
        // be passed where a window pointer is expected.
        Module1.jru((CWnd*)dalvivoDwgView);
      }
    }


    public static void RedrawGrips()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool PreRouteMessageToDwgView(IntPtr handle, int message, IntPtr wParam, IntPtr lParam)
    {
      return false;
    }


    public static bool PostRouteMessageToDwgView(IntPtr handle, int message, IntPtr wParam, IntPtr lParam)
    {
      return false;
    }


    public static void RunFindText(string pStrCmd)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static string GetCurrentFindingContent()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void WriteToCommandLine(string message)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static double GetUnitsConversion(UnitsValue fromUnits, UnitsValue toUnits)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool EvaluateTopLevelNetwork(Database db, bool bRelaxEvaluate)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool DeleteDimConstraints(Database db, bool bKeepAnnotativeDimensions)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static string GetCommandAtLevelForDocument(int level)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool ViewHasChanged()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool HistoryStatus()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    /// <summary>
    /// Calls gcedPostCommandPrompt with no arguments and returns nothing, so the caller gets no
    /// sign of whether a prompt was actually posted.
    /// </summary>
    public static void PostCommandPrompt()
    {
      unsafe
      {
        Module1.gcedPostCommandPrompt();
      }
    }


    public static void ViewportCycle()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void ViewportResize(float sx, float sy, float ex, float ey, bool split)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void ViewportChange(int x, int y)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static Point2d GetTextExtents(ObjectId styleId, string text, double dHeight)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void ReloadMenus(string wsCurrentStr, bool bResetWorkspace, bool bIncrementalReloading)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool SetCurrentWorkspace(string wsCurrent, bool bRestoreUI, bool bAutoSaveWS)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool CUIIsUsingSmallIcon()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void CUIBitmapAdd(string group)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void CUIBitmapRemove(string group)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    public static Bitmap CUIBitmapGet(string group, string id, bool smallIcon)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void CUISaveMenuAndToolbarState()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void TransferToolbarBitmaps()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static string CallButtonEditor(string resId, string packageName)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static string CallButtonEditorWithBitmap(Bitmap bitmap, string resId, string packageName)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static string IconFilePath()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void SetHideWarningDialogs(uint nType, bool bValue)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool GetHideWarningDialogs(uint nType)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void SetMoreHideWarningDialogs(uint nType, bool bValue)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool GetMoreHideWarningDialogs(uint nType)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static IntPtr GetAcadFrameHandle()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsOEM()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsFlagOn(uint id, bool bDefault)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsInDragging()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsCommandDefined(string cmdName)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static string GetDieselEvalString(string text)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static string GetDieselEvalString(string text, ref bool bGrayed, ref bool bChecked)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsDiesel(string text)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool WriteUndoBoundary(Database db, UndoBoundaryEnum boundary, string name)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool DisableUndoRecording(Database db, bool bDisable)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool GetToolPaletteGroups(string schemeName, out StringCollection pGroups)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool WcMatchEx(string str, string pattern, bool ignoreCase)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void Pan()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void Orbit()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void VpMaxCommand()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void VpMinCommand()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static int GetActualIndex(int index)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsInQuiescentState()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void InvokeOptionsDialog(string strPos, bool bInvokedAsChildDlg, uint defaultLabelIdInFileTab, bool bExpanded)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void RegenEntity(ObjectId entId)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void SetCurrentViewportVisualStyle(ObjectId visualStyleId)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void GetVisualStyles(ObjectIdCollection objectIds, List<ImageSource> imageList)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static IntPtr GetVisualStyleImage(ObjectId objectId, System.Windows.Size size)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static ObjectId GetCurrentViewportVisualStyleId()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static string GetPredefinedVisualStyleGlobalName(string localName)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsVisualStyleDefault(ValueType visualStyleId)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool Is3dVisualStyle(string styleName)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static ObjectId visualStyleId(string visualStyleName)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static string visualStyleName(ObjectId id)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static Solvania.Renvevel.Colors.Color GetVisualStyleEdgeColor(ValueType visualStyleId)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static Solvania.Renvevel.Colors.Color GetVisualStyleObscuredEdgeColor(ValueType visualStyleId)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static Solvania.Renvevel.Colors.Color GetVisualStyleIntersectionEdgeColor(ValueType visualStyleId)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    /// <summary>
    /// Calls the native gcedRestoreStatusBar directly. Nothing is cached on this side, so any
    /// status-bar change made through SetApplicationStatusBarProgressMeter is reverted, if at all,
    /// only by the native routine.
    /// </summary>
    public static void RestoreApplicationStatusBar()
    {
      unsafe
      {
        Module1.gcedRestoreStatusBar();
      }
    }


    /// <summary>
    /// Sends nPos unchanged to gcedSetStatusBarProgressMeterPos; positions below zero or past the
    /// end of the meter are not clamped here, so whatever range the native meter uses is the only
    /// limit.
    /// </summary>
    public static void SetApplicationStatusBarProgressMeter(int nPos)
    {
      unsafe
      {
        Module1.gcedSetStatusBarProgressMeterPos(nPos);
      }
    }


    public static void SetRecoverAllMode(bool bOn)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void SetRecoverRequestedMode(bool bOn)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    /// <summary>
    /// Disposes obj when it is not null; a null argument makes the call a no-op rather than an
    /// error, so callers can pass a reference that may or may not have been set. The method is
    /// internal, so only this assembly can reach it.
    /// </summary>
    internal static void CloseDbObject(Solvania.Renvevel.DatabaseServices.DBObject obj)
    {
      if (obj != null && obj != null)
      {
        obj.Dispose();
      }
    }


    public static DialogResult InvokeDataLinkManagerDialog(Database database, int dialogMode, Form parentForm, out ObjectId objectId)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static DialogResult InvokeDataTypeDialog(DataType inDataType, UnitType inUnitType, string sFormatIn, object objValue, int dialogOptions, Form parentForm, string sTitle, string sHelp, out DataType outDataType, out UnitType outUnitType, out string sFormatOut)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static string ApplyAcValueFormat(object objValue, string formatString)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void AddCommand(string cmdGroupName, string cmdGlobalName, string cmdLocalName, Solvania.Renvevel.Runtime.CommandFlags cmdFlags, CommandCallback func)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool RegisterStartupUiCallback(double ordering, UiCallback func, int delayInMs)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool RegisterLeaveStartupUiCallback(UiCallback func)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool InitDialog(bool bUseDialog)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void RemoveCommand(string cmdGroupName, string cmdGlobalName)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static OPMStatus InvokeOpmSetPropertyValue([In] object prop, [In] object val, ObjectIdCollection objIds, Guid guid, OPMModeFlags mode)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static IntPtr GetOpmWindow()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static IntPtr GetQpWindow()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void RegisterLispCommand(string cmdName, string lispName)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void SendMenuStringToExecute(Document doc, string menuString, bool bEchoString)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void FlushGraphics()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static string GetRefEditName()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool PointOnScreen(Point3d pt)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public unsafe static void ConvertCMenuToMenuItem(CMenu* pMenu, System.Windows.Controls.MenuItem menuItem)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static Solvania.Renvevel.Windows.DocumentWindow GetVisibleAndInActiveTopFrame()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool EnsureVisible(ref Int32Rect rect, Utils.EnsureVisibleFlags flags)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsAllowedToFloatDwgFrames()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool SetDbmod(int nDbmod, Database db)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool UpdateDockingTool(PaletteSet paletteSet, bool updateStartupTable, bool forceUpdateStartupTable)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static int GetDbmodFromDocument(Document doc)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static string GetClientId()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static IDisposable CUIBeginBatch()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static System.Windows.Rect GetDocWinClientRect(Solvania.Renvevel.Windows.DocumentWindow docWin)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void DragBackAsMDIChildFrame(IntPtr handle)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void DragOutDwgFrameWindow(IntPtr handle)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void SetCursor(Utils.Cursor cursor)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static void SetHelpContext(string context, string metadata)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }


    public static bool IsScriptActive
    {
      get
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }
    }



    public static bool CaptureOnLayoutSwitch
    {
      set
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }
    }


    public static bool IsCuiCommandEnabled
    {
      get
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }
    }


    public static string SysVarInProgress
    {
      get
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }
    }


    public static bool IsOsThemed
    {
      get
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }
    }


    public static System.Windows.Controls.MenuItem ApplicationToolbarsMenu
    {
      get
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }
    }


    public static System.Windows.Controls.MenuItem ApplicationStatusBarMenu
    {
      get
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }
    }


    public static bool IsEditorReady
    {
      get
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }
    }


    public static bool ImpliedSelectionIsActive
    {
      get
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }
    }


    public static bool IsDocumentOpening
    {
      get
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }
    }

    public static event EventHandler<StartupToolsEventArgs> SavingStartupTools
    {
      add
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }
      remove
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }
    }


    /// <summary>
    /// Holds two MenuItem references and two delegates whose types mirror the private
    /// AddFirstLevelItem and AddSecondLevelItem methods, so instances of those delegates can wrap
    /// those methods.
    /// </summary>
    public class MenuBuilder
    {
      /// <summary>
      /// Separate from m_currentRoot; the builder keeps the starting item and the item currently
      /// being added to as two distinct references.
      /// </summary>
      private System.Windows.Controls.MenuItem m_root;

      private System.Windows.Controls.MenuItem m_currentRoot;

      /// <summary>
      /// Typed as AddFirstLevelItemDelegate, whose single string parameter matches
      /// AddFirstLevelItem(string).
      /// </summary>
      private Utils.MenuBuilder.AddFirstLevelItemDelegate m_first;

      /// <summary>
      /// Typed as AddSecondLevelItemDelegate, whose string, string and bool parameters match
      /// AddSecondLevelItem(text, tag, visible) in the same order.
      /// </summary>
      private Utils.MenuBuilder.AddSecondLevelItemDelegate m_second;


      private void AddFirstLevelItem(string text)
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }


      private void AddSecondLevelItem(string text, string tag, bool visible)
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }


      public MenuBuilder()
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }


      public IntPtr GetFirstLevelFunctionPointer()
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }


      public IntPtr GetSecondLevelFunctionPointer()
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }

      public System.Windows.Controls.MenuItem Root
      {
        get
        {
          throw new Exception(ErrorStatus.NotImplementedYet);
        }
      }


      /// <summary>
      /// The parameter names A_0 and so on carry no meaning; the order string, then string, string
      /// and bool for the second delegate, is what must match the wrapped methods.
      /// </summary>
      private delegate void AddFirstLevelItemDelegate(string A_0);


      private delegate void AddSecondLevelItemDelegate(string A_0, string A_1, bool A_2);
    }


    /// <summary>
    /// Implements System.Windows.Input.ICommand, so an instance can be assigned wherever WPF
    /// expects a command: CanExecute, Execute and the CanExecuteChanged event make up that
    /// contract, and the constructor takes a single b3DOsnap flag.
    /// </summary>
    public class OSnapCommand : ICommand
    {
      public OSnapCommand(bool b3DOsnap)
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }

      public virtual bool CanExecute(object parameter)
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }

      public virtual void Execute(object parameter)
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }

      public virtual event EventHandler CanExecuteChanged
      {
        add
        {
          throw new Exception(ErrorStatus.NotImplementedYet);
        }
        remove
        {
          throw new Exception(ErrorStatus.NotImplementedYet);
        }
      }


      [SpecialName]
      protected virtual void raise_CanExecuteChanged(object value0, EventArgs value1)
      {
        throw new Exception(ErrorStatus.NotImplementedYet);
      }
    }


    /// <summary>
    /// Members take the implicit values None 0, Information 1, Critical 2 and Warning 3, so None is
    /// also the default value of a new variable of this type.
    /// </summary>
    public enum BubbleWindowIconType
    {
      None,
      Information,
      Critical,
      Warning
    }


    /// <summary>
    /// Apart from None each member is a single bit: DIP 1, WorkspaceCoordinates 2, Resize 4, Span
    /// 8, so values can be combined with | and tested with &amp;. For example DIP | Span is 9, and
    /// 9 &amp; Resize is 0, so Resize is not set in that combination.
    /// </summary>
    public enum EnsureVisibleFlags
    {
      None,
      DIP,
      WorkspaceCoordinates,
      Resize = 4,
      Span = 8
    }


    /// <summary>
    /// Referenced as Utils.Cursor in SetCursor, because System.Windows.Input and
    /// System.Windows.Forms, both imported here, also define a Cursor type. None is 0 and No is 1,
    /// while Copy 256, Move 512 and Multi 32768 each occupy a single higher bit (0x100, 0x200,
    /// 0x8000).
    /// </summary>
    public enum Cursor
    {
      None,
      No,
      Copy = 256,
      Move = 512,
      Multi = 32768
    }


    /// <summary>
    /// No member has the value 0, so default(MeshConversionType) equals none of the named values.
    /// UserBreak is 2; FilterMeshObjects starts a separate run at 1001.
    /// </summary>
    public enum MeshConversionType
    {
      UserBreak = 2,
      FilterMeshObjects = 1001,
      /// <summary>
      /// Takes 1002 by implicit increment from FilterMeshObjects, and ConvertToFacetedASM after it
      /// takes 1003; inserting a member between them would shift these numbers.
      /// </summary>
      ConvertToSmoothASM,
      ConvertToFacetedASM
    }
  }
}
