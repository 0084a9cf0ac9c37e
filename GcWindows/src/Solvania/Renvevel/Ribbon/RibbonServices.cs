/*
 * Creates the ribbon palette set once, hooks it into the host's message flow, and serves the
 * ribbon's keyboard, help and application-menu needs. CreateRibbonPaletteSet builds the palette
 * set and raises RibbonPaletteSetCreated. It then hooks PreTranslateMessage and the WPF thread
 * message filter, builds the application menu, quick access and theme toolbars on the native
 * ribbon bar window, and widens the ribbon to match that window. Most other members dereference
 * the static _ribbonPaletteSet, so they assume creation has already run. Keyboard messages pass
 * through a priority chain: key tips, then F1 help, then context-menu keys.
 */
using Solvania.Windows;
using Solvania.Renvevel.DatabaseServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using AcAp = Solvania.Renvevel.ApplicationServices.Application;
using AcCoreAp = Solvania.Renvevel.ApplicationServices.Core.Application;
using AcWin = Solvania.Renvevel.Windows.Data;
using AcCui = Solvania.Renvevel.Customization;
using HcKeyTip = Solvania.JalveTor.KeyTip;

namespace Solvania.Renvevel.Ribbon;
/// <summary>
/// Every member is static, so there is one shared palette set per process; the shown code never
/// sets _ribbonPaletteSet back to null once it is assigned.
/// </summary>
public static class RibbonServices
{

#region static variables
    /// <summary>
    /// The palette set
    /// </summary>
    private static RibbonPaletteSet _ribbonPaletteSet = null;//Global variable, used to storage the RibbonPaletteSet

    /// <summary>
    /// The _help document service
    /// </summary>
    private static Solvania.Renvevel.Internal.Windows.HelpDocService _helpDocService = null;

    /// <summary>
    /// The _context menu service
    /// </summary>
    private static Solvania.Renvevel.Internal.Windows.ContextMenuService _contextMenuService = null;

    /// <summary>
    /// The MFC ribbon bar HWND
    /// </summary>
    private static IntPtr _mfcRibbonBarHwnd = IntPtr.Zero;

    /// <summary>
    /// The MFC command line HWND
    /// </summary>
    private static IntPtr _mfcCommandLineHwnd = IntPtr.Zero;

    /// <summary>
    /// The cuix file last write time
    /// </summary>
    internal static DateTime _CUIXFileLastWriteTime = DateTime.MinValue;
#endregion

#region static properties
    /// <summary>
    /// Gets the ribbon bar MFC window handle.
    /// </summary>
    /// <value>
    /// The MFC ribbon bar HWND.
    /// </value>
    private static IntPtr MfcRibbonBarHwnd
    {
        get { return _mfcRibbonBarHwnd; }
        set
        {
            if (_mfcRibbonBarHwnd != value)
            {
                _mfcRibbonBarHwnd = value;
            }
        }
    }

    /// <summary>
    /// Gets the ribbon palette set.
    /// </summary>
    /// <value>
    /// The ribbon palette set.
    /// </value>
    public static RibbonPaletteSet RibbonPaletteSet
    {
        // Returns null until CreateRibbonPaletteSet assigns the instance. The assignment comes
        // before Initialize, so a non-null value does not prove that initialization finished.
        get
        {
            return _ribbonPaletteSet;
        }
    }
#endregion

#region static methods
#region Get dynamic help data
    /// <summary>
    /// Gets the ribbon dynamic help data.
    /// </summary>
    /// <returns></returns>
    /// <exception cref="Solvania.Renvevel.Runtime.Exception">(ErrorStatus.NotImplementedYet)</exception>
    public static string GetRibbonDynamicHelpData()
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }
#endregion

#region ribbon paletteset create
    /// <summary>
    /// Handles the RibbonPaletteSetCreated event.
    /// </summary>
    public static event EventHandler RibbonPaletteSetCreated;

    /// <summary>
    /// Determines whether [is item clicked need restore selection] [the specified ribbon item].
    /// </summary>
    /// <param name="ribbonItem">The ribbon item.</param>
    /// <returns>
    ///   <c>true</c> if [is item clicked need restore selection] [the specified ribbon item]; otherwise, <c>false</c>.
    /// </returns>
    internal static bool IsItemClickedNeedRestoreSelection(Solvania.Windows.RibbonItem ribbonItem)
    {
        // Returns false without asking the ribbon control when there is no item or the current
        // selection is empty, since there is nothing to restore; otherwise it defers to the
        // control, which requires the palette set to exist.
        if (ribbonItem == null || AcAp.UIBindings.Collections.Selection.Count == 0)
        {
            return false;
        }

        return _ribbonPaletteSet.RibbonControl.IsItemClickedNeedRestoreSelection(ribbonItem);
    }

    /// <summary>
    /// Creates ribbon paletteset.
    /// </summary>
    public static RibbonPaletteSet CreateRibbonPaletteSet()
    {
        // Any exception during creation is swallowed and the method still returns
        // _ribbonPaletteSet. That is null if construction never happened, or a partly set-up
        // instance if a later step threw, and in that second case later calls skip creation
        // entirely because the field is no longer null.
        try
        {
            if (_ribbonPaletteSet == null)
            {
                // 数据绑定时用到，加 private static 会不生效
                if (System.Windows.SystemParameters.MenuDropAlignment)
                {
                    // When SystemParameters.MenuDropAlignment is true, reflection overwrites the
                    // private WPF static field behind it with false so menus and popups use left
                    // alignment; the null-conditional call does nothing if the field is not found.
                    Type systemParameters = typeof(System.Windows.SystemParameters);
                    System.Reflection.FieldInfo fi = systemParameters.GetField("_menuDropAlignment", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                    fi?.SetValue(null, false);
                }

                // STATUSBAR is unboxed as a short; any positive value shows the status bar window
                // and zero hides it. If the variable comes back as another boxed type, the cast
                // throws and the outer catch ends creation here, with the field still null so a
                // later call can retry.
                bool isStatusBarOn = (short)AcCoreAp.GetSystemVariable("STATUSBAR") > 0;
                Internal.Windows.StatusBarService.Instance.ShowStatusBarWnd(isStatusBarOn);

                //Initialize RibbonPaletteSet and Ribbon View
                _ribbonPaletteSet = new RibbonPaletteSet();

                //After RibbonPaletteSet is created, fire RibbonPaletteSetCreated event
                if (RibbonPaletteSetCreated != null)
                {
                    // Subscribers receive the new instance before Initialize runs, so they cannot
                    // rely on initialized ribbon content. A handler exception is swallowed by the
                    // outer catch and skips all remaining setup.
                    RibbonPaletteSetCreated(_ribbonPaletteSet, new EventArgs());
                }

                _ribbonPaletteSet.Initialize();
                // Both singletons are captured here because the thread message filter checks these
                // fields for null before it forwards F1 and menu keys.
                _helpDocService = Internal.Windows.HelpDocService.Instance;
                _contextMenuService = Internal.Windows.ContextMenuService.Instance;

                // Both hooks are attached only inside the null check, so they are registered once.
                // They come after the palette set exists because the thread filter calls
                // IsKeytipCanUse, which dereferences it.
                AcCoreAp.PreTranslateMessage += OnAppPreTranslateMessage;
                ComponentDispatcher.ThreadFilterMessage += OnThreadFilterMsgComponentDispatcher;

                // The native ribbon bar window is the parent for the application menu, quick
                // access toolbar and theme toolbar. When no handle comes back, those three are
                // neither created nor loaded, yet the Show calls below still run.
                MfcRibbonBarHwnd = AcWin.RibbonInterface.Instance.GetRibbonBarWindowHwnd();
                if (MfcRibbonBarHwnd != IntPtr.Zero)
                {
                    CreateApplicationMenu(MfcRibbonBarHwnd);
                    CreateQuickAccessToolBar(MfcRibbonBarHwnd);
                    CreateThemeToolBar(MfcRibbonBarHwnd);
                }

                Internal.Windows.MenuServices.ShowApplicationMenu();
                Internal.Windows.QuickAccessToolbarService.ShowQat();
                Internal.Windows.ThemeToolBarServices.ShowThemeToolBar();

                //Init FullScreenTip
                ViewModel.FullScreenTip.FullScreenTipService.Instance.Initialize();

                //ribbon desiredSize width
                if (MfcRibbonBarHwnd != IntPtr.Zero)
                {
                    // DesiredSize is in device-independent units while GetWindowRect returns
                    // physical pixels, so the native width is divided by DpiX/96 before the
                    // comparison. Example: a 1920-pixel bar at 144 DPI gives a scale of 1.5, which
                    // is 1280 units; if the ribbon wanted 1000, the control Width becomes 1280.
                    // This block only ever widens the ribbon, never narrows it.
                    System.Windows.Size ribbonDesiredSize = _ribbonPaletteSet.RibbonControl.DesiredSize;

                    Internal.Windows.NativeMethods.RECT MfcRect;
                    Internal.Windows.NativeMethods.GetWindowRect(MfcRibbonBarHwnd, out MfcRect);
                    double mfcRibbonWidth = (MfcRect.Right - MfcRect.Left);

                    //未修复高PPI下详细UI的宽度有问题，高PPI下显示不全的宽度
                    float dpiScale;
                    using (Graphics graphics = Graphics.FromHwnd(MfcRibbonBarHwnd))
                    {
                        dpiScale = graphics.DpiX / 96;
                    }
                    mfcRibbonWidth = mfcRibbonWidth / dpiScale;
                    if (ribbonDesiredSize.Width < mfcRibbonWidth)
                    {
                        ribbonDesiredSize.Width = mfcRibbonWidth;
                        _ribbonPaletteSet.RibbonControl.Width = mfcRibbonWidth;
                    }
                }

                // UpdateLayout forces a measure and arrange pass so the new Width is applied
                // before ResizeControl aligns the ribbon with the native window size.
                _ribbonPaletteSet.RibbonControl.UpdateLayout();
                //Paintsubclass:在最后重新设置Ribbon尺寸，解决 MFC 与 Ribbon Size 不一致问题
                _ribbonPaletteSet.ResizeControl();

                //每次GC创建时，读取文件的修改时间
                UpdateCUIXFileLastWriteTime();
            }
        }
        catch (System.Exception)
        {
            //Catch exception then do nothing, don't crash the application
        }

        // Repeat calls skip creation and return the same shared instance.
        return _ribbonPaletteSet;

    }

    /// <summary>
    /// Called when [ribbon tab visible property changed].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
    private static void OnRibbonTabVisiblePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only IsVisible changes are forwarded. Other property notifications from the tab are
        // ignored, as are all changes that arrive before the palette set exists.
        if (e.PropertyName.Equals("IsVisible") && _ribbonPaletteSet != null)
        {
            if (sender is Solvania.Windows.RibbonTab ribbonTab)
            {
                // The text is "Tab", the tab Id, then 1 for visible or 0 for hidden; for example,
                // hiding a tab whose Id is Home sends "Tab Home 0" to UpdataCPPCuiData.
                string str = "Tab " + ribbonTab.Id;
                str += ribbonTab.IsVisible ? " 1" : " 0";
                AcWin.RibbonInterface.Instance.UpdataCPPCuiData(str);

                //reset ribbon tab width
                if (RibbonUtil.GetDescendantByType(_ribbonPaletteSet.RibbonControl, typeof(Solvania.Private.Windows.RibbonTabItemsControl)) is Solvania.Private.Windows.RibbonTabItemsControl ribbonTabItemsControl)
                {
                    // The first RibbonTabItemsControl found depth-first under the ribbon control
                    // gets ReSetSpillBtn called on it; if none is found, nothing happens.
                    ribbonTabItemsControl.ReSetSpillBtn();
                }
            }
        }
    }

    /// <summary>
    /// Called when [ribbon panel visible property changed].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
    private static void OnRibbonPanelVisiblePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        //Rebuild RibbonPanel in cuiX again
        if (e.PropertyName.Equals("IsVisible") && _ribbonPaletteSet != null && _ribbonPaletteSet.RibbonControl.ActiveTab != null)
        {
            // The tab part comes from whichever tab is currently active, not from a lookup on the
            // panel. Example: hiding panel Draw while tab Home is active sends "Panel Home;Draw
            // 0".
            Solvania.Windows.RibbonPanel ribbonPanel = sender as Solvania.Windows.RibbonPanel;
            string tabId = _ribbonPaletteSet.RibbonControl.ActiveTab.Id;
            string str = "Panel " + tabId + ";" + ribbonPanel.Source.Id;
            str += ribbonPanel.IsVisible ? " 1" : " 0";
            AcWin.RibbonInterface.Instance.UpdataCPPCuiData(str);
        }
    }

    /// <summary>
    /// Creates ribbon tab.
    /// </summary>
    internal static Solvania.Windows.RibbonTab CreateRibbonTab()
    {
        // Only tabs made through this factory get the handler, so a tab constructed directly never
        // reports visibility changes through UpdataCPPCuiData.
        Solvania.Windows.RibbonTab ribbonTab = new Solvania.Windows.RibbonTab();
        ribbonTab.PropertyChanged += OnRibbonTabVisiblePropertyChanged;
        return ribbonTab;
    }

    /// <summary>
    /// Creates ribbon panel.
    /// </summary>
    internal static Solvania.Windows.RibbonPanel CreateRibbonPanel()
    {
        // Panels get the same treatment: only panels created here report their visibility changes.
        Solvania.Windows.RibbonPanel ribbonPanel = new Solvania.Windows.RibbonPanel();
        ribbonPanel.PropertyChanged += OnRibbonPanelVisiblePropertyChanged;
        return ribbonPanel;
    }

    /// <summary>
    /// Mains the MFC window move.
    /// </summary>
    internal static void MainFrmWindowMove()
    {
        // Exceptions from the move notification are swallowed so that a ribbon failure cannot
        // break the host window move; before the palette set exists, nothing happens.
        try
        {
            if (_ribbonPaletteSet != null)
            {
                _ribbonPaletteSet?.OnMainFrmWindowMove();
            }
        }
        catch (System.Exception)
        {
            //Catch exception then do nothing, don't crash the application
        }
    }

    /// <summary>
    /// Syncs the data.
    /// </summary>
    /// <param name="strParam">The string param.</param>
    internal static void syncData(string strParam)
    {
        // Forwards the text unchanged to the SyncData singleton.
        SyncData.Instance.syncData(strParam);
    }

    /// <summary>
    /// e.WantsKeyboardInput at MouseDown is false but the RibbonControl is focused because the mouse is down.
    /// e.KeyboardInput returns non-keyboard inputs (e.g. ARROW_LEFT) when actually they are not.
    /// Keyboard.FocusedElement returns the correct result.
    /// @see http://entwickler-ecke.de/viewtopic.php?f=19&t=118914
    /// @see http://stackoverflow.com/questions/3421759/keyup-not-raised-in-wpf
    /// </summary>
    /// <returns></returns>
    internal static bool IsRibbonControlFocus()
    {
        // Reads the current keyboard focus instead of event data; a focus that is null or not a
        // UIElement returns false.
        UIElement uiElement = System.Windows.Input.Keyboard.FocusedElement as UIElement;

        if (uiElement == null)
            return false;
        else
        {

            // Walks up the visual tree one parent at a time until a RibbonControl is found or
            // GetParent returns null at the root. The focused element itself is never tested, only
            // its ancestors, so focus placed directly on a RibbonControl returns false.
            DependencyObject targetElement = uiElement;
            while (targetElement != null)
            {
                targetElement = System.Windows.Media.VisualTreeHelper.GetParent(targetElement);

                if (targetElement is Solvania.Windows.RibbonControl)
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Gcads the process key.
    /// </summary>
    /// <param name="msg">The MSG.</param>
    /// <returns></returns>
    internal static bool DalvivoProcessKey(System.Windows.Interop.MSG msg)
    {
        // Handles the key tip messages the thread filter leaves alone. The filter processes only
        // messages for which IsNeedProcessFirst is true, and this route only those for which it is
        // false, so the two routes split the messages between them. The palette set must exist,
        // because IsKeytipCanUse dereferences it.
        bool done = false;
        if (IsKeytipCanUse(msg))
        {
            if (!HcKeyTip.HcKeyTipService.Current.IsNeedProcessFirst(msg))
            {
                done = HcKeyTip.HcKeyTipService.Current.ProcessInputEx(msg);
            }
        }

        return done;
    }

    /// <summary>
    /// Sets the application button icon.
    /// </summary>
    /// <param name="icon">The icon.</param>
    internal static void SetApplicationButtonIcon(Icon icon)
    {
        // Goes through a GDI bitmap to build a WPF image, and only the application button's small
        // image changes. It relies on MenuServices already holding the application menu control.
        var image = RibbonUtil.CreateBitmapSourceFromBitmap(icon.ToBitmap());

        Internal.Windows.MenuServices.s_applicationMenuControl.ApplicationMenuButton.SmallImageSource = image as System.Windows.Media.ImageSource;
    }

    /// <summary>
    /// Adds the main panel button.
    /// </summary>
    /// <param name="sText">The s text.</param>
    /// <param name="sTooltip">The s tooltip.</param>
    /// <param name="smallImageSource">The small image.</param>
    /// <param name="largeImageSource">The large image.</param>
    private static void AddMainPanelButton(string sText, string sCmd, string sTooltip, System.Windows.Media.ImageSource smallImageSource, System.Windows.Media.ImageSource largeImageSource)
    {
        // GcAPMExternalButton is the fixed Id that the public overload and RemoveMainPanelButton
        // search for, so callers that go through the public overload keep at most one such button.
        var additionApplicationMenuItem = new Solvania.Windows.ApplicationMenuItem
        {
            Id = "GcAPMExternalButton",
            Text = sText,
            ToolTip = sTooltip,
            CommandHandler = (System.Windows.Input.ICommand)AcAp.UIBindings.Commands[sCmd],
            Image = smallImageSource,
            LargeImage = largeImageSource
        };
        //Set Default Position after SaveAs
        bool isExist = false;
        // Scans NonZeroDocAppMenu for the item whose Id is GcAPMSaveAs and inserts right after it.
        // Example: with that item at index 3, the pre-increment makes i equal 4, and the new item
        // lands at index 4, pushing the old item 4 down.
        for (int i = 0; i < Internal.Windows.RibbonContent.NonZeroDocAppMenu.Items.Count; i++)
        {
            if (Internal.Windows.RibbonContent.NonZeroDocAppMenu.Items[i].Id.CompareTo("GcAPMSaveAs") == 0)
            {
                isExist = true;
                //Insert additional button after saveAs
                Internal.Windows.RibbonContent.NonZeroDocAppMenu.Items.Insert(++i, additionApplicationMenuItem);//i have been `add 1` 
                // The break is required because the list has just grown; continuing the loop would
                // walk over the item that was just inserted.
                break;
            }
        }

        //Add additional button to last if not find saveas
        if (!isExist)
        {
            // When no GcAPMSaveAs item exists, the button is appended at the end instead.
            Internal.Windows.RibbonContent.NonZeroDocAppMenu.Items.Add(additionApplicationMenuItem);
        }
    }

    /// <summary>
    /// Adds the main panel button.
    /// </summary>
    internal static void AddMainPanelButton(string sText, string sCmd, string sTooltip, System.Drawing.Icon hIconSmall, System.Drawing.Icon hIconLarge)
    {
        // Any earlier external button is removed first, so repeated calls replace the entry
        // instead of stacking new ones.
        Solvania.Windows.RibbonItem temp = Internal.Windows.RibbonContent.NonZeroDocAppMenu.Items.Find("GcAPMExternalButton");
        if (temp != null)
        {
            Internal.Windows.RibbonContent.NonZeroDocAppMenu.Items.Remove(temp);
        }
        // Both icons are turned into WPF image sources through GDI bitmaps before the private
        // overload builds and places the menu item.
        System.Windows.Media.ImageSource smallImageSource = RibbonUtil.CreateBitmapSourceFromBitmap(hIconSmall.ToBitmap());
        System.Windows.Media.ImageSource largeImageSource = RibbonUtil.CreateBitmapSourceFromBitmap(hIconLarge.ToBitmap());
        AddMainPanelButton(sText, sCmd, sTooltip, smallImageSource, largeImageSource);
    }

    /// <summary>
    /// Removes the main panel button.
    /// </summary>
    internal static void RemoveMainPanelButton()
    {
        // Removes the external button if it is present; when none exists, the call does nothing.
        Solvania.Windows.RibbonItem temp = Internal.Windows.RibbonContent.NonZeroDocAppMenu.Items.Find("GcAPMExternalButton");
        if (temp != null)
        {
            Internal.Windows.RibbonContent.NonZeroDocAppMenu.Items.Remove(temp);
        }
    }
#endregion

#region MFC 菜单及其它元素，与RibbonPaletteSet 创建关联，可能随 MFC CUI创建
    /// <summary>
    /// Creates the application menu.
    /// </summary>
    private static void CreateApplicationMenu(IntPtr hParent)
    {
        // Creation has to come before loading: the menu is first attached under the given native
        // parent window and then filled.
        Internal.Windows.MenuServices.CreateApplicationMenu(hParent);
        Internal.Windows.MenuServices.LoadApplicationMenu();
    }

    /// <summary>
    /// Create the ThemToolBar
    /// </summary>
    /// <param name="hParent"></param>
    private static void CreateThemeToolBar(IntPtr hParent)
    {
        // The theme toolbar follows the same create-then-load order as the application menu.
        Internal.Windows.ThemeToolBarServices.CreateThemeToolBar(hParent);
        Internal.Windows.ThemeToolBarServices.LoadThemeToolBar();
    }

    /// <summary>
    /// 实时关联变量是否显示
    /// </summary>
    /// <returns></returns>
    internal static bool IsRealShowRibbon()
    {
        // Reports false until the palette set exists and defers to it afterwards.
        if (_ribbonPaletteSet == null)
            return false;
        return _ribbonPaletteSet.IsRealShowRibbon();
    }

    /// <summary>
    /// Creates the quick access tool bar.
    /// </summary>
    /// <param name="hParent">The h parent.</param>
    private static void CreateQuickAccessToolBar(IntPtr hParent)
    {
        // The quick access toolbar follows the same create-then-load order under the native ribbon
        // bar window.
        Internal.Windows.QuickAccessToolbarService.CreateQuickAccessToolBar(hParent);
        Internal.Windows.QuickAccessToolbarService.LoadQuickAccessToolbar();
    }

    /// <summary>
    /// Set the Ribbon's visiblity mode
    /// </summary>
    /// <param name="visiblity"></param>
    internal static void SetRibbonVisibilityMode(bool visiblity)
    {
        // Forwards the flag to SetCurWorkSpaceShowRibbon, with no check here on whether the
        // palette set exists.
        RibbonPaletteSet.SetCurWorkSpaceShowRibbon(visiblity);
    }
#endregion

#region CUIX文件的最后写入时间
    /// <summary>
    /// Gets or sets the CUIX file last write time.
    /// </summary>
    /// <value>
    /// The CUIX file last write time.
    /// </value>
    internal static DateTime CUIXFileLastWriteTime
    {
        get
        {
            return _CUIXFileLastWriteTime;
        }
        // Setting this directly replaces the baseline that isNeedReloadCUIXFile compares against;
        // for example, DateTime.MinValue makes any existing file count as changed.
        set
        {
            _CUIXFileLastWriteTime = value;
        }
    }

    /// <summary>
    /// Updates the cuix file last write time.
    /// </summary>
    internal static void UpdateCUIXFileLastWriteTime()
    {
        // Records the main menu group file's last write time as the baseline. A null or empty path
        // leaves the previous baseline untouched.
        string filePath = AcWin.RibbonInterface.Instance.GetMainMenuGroupPathConfig();
        if (string.IsNullOrEmpty(filePath))
        {
            return;
        }

        _CUIXFileLastWriteTime = System.IO.File.GetLastWriteTime(filePath);
    }

    /// <summary>
    /// 在菜单弹出时，检查CUIX是否有更新，外部保存或者归档时，可能会修改CUIX
    /// </summary>
    /// <returns></returns>
    internal static bool isNeedReloadCUIXFile()
    {
        // A reload is reported only when the file's current write time is strictly later than the
        // baseline; equal times mean no change.
        string filePath = AcWin.RibbonInterface.Instance.GetMainMenuGroupPathConfig();
        if (string.IsNullOrEmpty(filePath))
        {
            return false;
        }

        // The baseline is not moved forward here, so this keeps returning true until
        // UpdateCUIXFileLastWriteTime runs after the reload.
        if (System.IO.File.GetLastWriteTime(filePath) > _CUIXFileLastWriteTime)
            return true;

        return false;
    }
#endregion

#region 快捷键
    /// <summary>
    /// Determines whether [is keytip can use] [the specified MSG].
    /// </summary>
    /// <param name="msg">The MSG.</param>
    /// <returns>
    ///   <c>true</c> if [is keytip can use] [the specified MSG]; otherwise, <c>false</c>.
    /// </returns>
    private static bool IsKeytipCanUse(System.Windows.Interop.MSG msg)
    {
        // Key tips are refused when the ribbon control is disabled or a menu bar is open. While
        // accelerators are disabled, they are allowed only during MText editing. The palette set
        // must exist.
        bool disableAccel = AcWin.RibbonInterface.Instance.IsDisableAccel();
        //如果Ribbon不可用则不显示， 如果Ribbon的菜单是打开状态则不进行显示。
        if (!_ribbonPaletteSet.RibbonControl.IsEnabled || Solvania.Windows.ComponentManager.IsMenuBarOpen || (disableAccel && !RibbonPaletteSet._mbMtextEditing))
        {
            return false;
        }

        // During MText editing, Alt or a key tip character arriving as a system key-down always
        // passes. Once the service is in Pending mode, any other system key-down or key-up closes
        // the key tips and is refused, so this check can have a side effect. Every other message
        // falls through to true.
        if (RibbonPaletteSet._mbMtextEditing)
        {
            HcKeyTip.MsgType msgType = (HcKeyTip.MsgType)msg.message;
            bool isKeyTipMode = (HcKeyTip.HcKeyTipService.KeyTipState.Pending == HcKeyTip.HcKeyTipService.Current.State);
            if (msgType == HcKeyTip.MsgType.WM_SYSKEYDOWN && IsAltOrKeyTipCharKey(msg))
            {
                //Alt can trigger
                return true;
            }

            if (isKeyTipMode)
            {
                // Ordinary keys and Alt can trigger; other system key messages cannot
                if ((msgType == HcKeyTip.MsgType.WM_SYSKEYDOWN || msgType == HcKeyTip.MsgType.WM_SYSKEYUP) && !IsAltOrKeyTipCharKey(msg))
                {
                    //关闭快捷键显示
                    HcKeyTip.HcKeyTipService.Current.DismissKeyTipsByButtonDown();
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Determines whether [is alt or key tip char key] [the specified MSG].
    /// </summary>
    /// <param name="msg">The MSG.</param>
    /// <returns>
    ///   <c>true</c> if [is alt or key tip char key] [the specified MSG]; otherwise, <c>false</c>.
    /// </returns>
    private static bool IsAltOrKeyTipCharKey(System.Windows.Interop.MSG msg)
    {
        // True when the service recognizes either a key tip character or the key tip activation
        // key. msg is a copy of the struct, so passing it by ref cannot change the caller's
        // message.
        if (HcKeyTip.HcKeyTipService.Current.IsKeyTipCharKey(ref msg) || HcKeyTip.HcKeyTipService.Current.IsKeyTipKey(ref msg))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Called when [thread filter MSG component dispatcher].
    /// </summary>
    /// <param name="msg">The MSG.</param>
    /// <param name="handled">
    ///   <c>true</c> if the specified handled; otherwise, <c>false</c>.
    /// </param>
    private static void OnThreadFilterMsgComponentDispatcher(ref System.Windows.Interop.MSG msg, ref bool handled)
    {
        // flag is always true, so the Alt branch below always marks the message handled. Each
        // later stage runs only while handled is still false, in this order: deactivation, Alt
        // with the app menu open, key tips that need processing first, F1 help, then context menu
        // keys.
        bool flag = true;
        if (HcKeyTip.HcKeyTipService.Current.State != HcKeyTip.HcKeyTipService.KeyTipState.None)
        {
            HcKeyTip.MsgType msgType = (HcKeyTip.MsgType)msg.message;

            // WM_ACTIVATEAPP with wParam 0 means the application is losing activation. Key tip
            // mode is left and handled is forced to false, even if an earlier filter set it, so
            // the later stages still see the message.
            if (msgType == HcKeyTip.MsgType.WM_ACTIVATEDAPP)
            {
                if (msg.wParam.ToInt32() == 0)
                {
                    // Application is being deactivated
                    HcKeyTip.HcKeyTipService.Current.LeaveKeyTipMode();
                    handled = false;
                }
            }
        }

        // Alt pressed alone while the application menu is open and key tips are active closes both
        // and consumes the message.
        if (!handled && IsOnlyAltPressAndAppMenuOpen(msg))
        {
            //退出快捷键草图
            HcKeyTip.HcKeyTipService.Current.LeaveKeyTipMode();
            //关闭应用程序菜单
            ComponentManager.ApplicationMenu.IsOpen = false;
            // don't handle Alt + Access Key combination
            handled = handled || flag;
        }

        // Only messages the key tip service wants first are processed here. Keys pressed while Alt
        // is held and the app menu is open are left unhandled, and every other message goes
        // through DalvivoProcessKey.
        if (!handled && IsKeytipCanUse(msg))
        {
            if (HcKeyTip.HcKeyTipService.Current.IsNeedProcessFirst(msg) && !IsAltCharPressAndAppMenuOpen(msg))
            {
                handled = handled || HcKeyTip.HcKeyTipService.Current.ProcessInputEx(msg);
            }
        }

        // An F1 key-down goes to the help service, whose return value decides whether it is
        // consumed; the step is skipped if the service was never captured.
        if (!handled && msg.message == (int)HcKeyTip.MsgType.WM_KEYDOWN && _helpDocService != null)
        {
            if (msg.wParam.ToInt32() == (int)HcKeyTip.VKey.F1)
            {
                handled = handled || _helpDocService.ProcessF1KeyDown();
            }
        }

        //右键菜单 上下左右切换选择菜单项
        if (!handled && msg.message == (int)HcKeyTip.MsgType.WM_KEYDOWN && _contextMenuService != null)
        {
            // The virtual key code of every remaining key-down is offered to the context menu
            // service, and its return value decides whether the message is consumed.
            handled = handled || _contextMenuService.ProcessRibbonBarAccKeyDown(msg.wParam.ToInt32());
        }
    }

    /// <summary>
    /// Determines whether [is only alt press and application menu open] [the specified MSG].
    /// </summary>
    /// <param name="msg">The MSG.</param>
    /// <returns>
    ///   <c>true</c> if [is only alt press and application menu open] [the specified MSG]; otherwise, <c>false</c>.
    /// </returns>
    private static bool IsOnlyAltPressAndAppMenuOpen(System.Windows.Interop.MSG msg)
    {
        // True only with an open application menu, a key tip state other than Invalid, and a
        // key-down or system key-down whose wParam is 0x12; every other combination returns false.
        if (ComponentManager.AppMenu != null && ComponentManager.AppMenu.IsOpen && HcKeyTip.HcKeyTipService.Current.State != HcKeyTip.HcKeyTipService.KeyTipState.None)
        {
            if (msg.message == (int)HcKeyTip.MsgType.WM_KEYDOWN || msg.message == (int)HcKeyTip.MsgType.WM_SYSKEYDOWN)
            {
                // VK_MENU (Alt)
                if (msg.wParam == 0x12)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Determines whether [is alt char press and application menu open] [the specified MSG].
    /// </summary>
    /// <param name="msg">The MSG.</param>
    /// <returns>
    ///   <c>true</c> if [is alt char press and application menu open] [the specified MSG]; otherwise, <c>false</c>.
    /// </returns>
    private static bool IsAltCharPressAndAppMenuOpen(System.Windows.Interop.MSG msg)
    {
        // Uses the same gate as IsOnlyAltPressAndAppMenuOpen, but takes Alt from the live keyboard
        // modifier state, so any key pressed while Alt is held qualifies.
        if (ComponentManager.AppMenu != null && ComponentManager.AppMenu.IsOpen && HcKeyTip.HcKeyTipService.Current.State != HcKeyTip.HcKeyTipService.KeyTipState.None)
        {
            if (msg.message == (int)HcKeyTip.MsgType.WM_KEYDOWN || msg.message == (int)HcKeyTip.MsgType.WM_SYSKEYDOWN)
            {
                if ((System.Windows.Input.Keyboard.Modifiers & System.Windows.Input.ModifierKeys.Alt) == System.Windows.Input.ModifierKeys.Alt)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Called when [application pre translate message].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="Solvania.Renvevel.ApplicationServices.PreTranslateMessageEventArgs"/> instance containing the event data.</param>
    private static void OnAppPreTranslateMessage(object sender, Solvania.Renvevel.ApplicationServices.PreTranslateMessageEventArgs e)
    {
        // The handler never changes e; it only reacts to the messages it sees before translation.
        switch (e.Message.message)
        {
            case (int)HcKeyTip.MsgType.WM_CAPTURECHANGED:
                _ribbonPaletteSet?.ResizeControl();
                break;
            case (int)HcKeyTip.MsgType.WM_PAINT:
                _ribbonPaletteSet?.WndPaint();
                break;
            case (int)HcKeyTip.MsgType.WM_LBUTTONDOWN:
            case (int)HcKeyTip.MsgType.WM_MBUTTONDOWN:
            case (int)HcKeyTip.MsgType.WM_RBUTTONDOWN://鼠标按下关闭快捷键显示
                HcKeyTip.HcKeyTipService.Current.DismissKeyTipsByButtonDown();
                break;
            case (int)HcKeyTip.MsgType.WM_SIZE:
            case 30000:
                HcKeyTip.HcKeyTipService.Current.OnWindowSizeChanged();
                break;
            case Internal.Windows.QuickAccessToolbarService.WM_DALVIVO_MINIMIZERIBBON:
                _ribbonPaletteSet?.RibbonControl?.UnpinAndCloseSlideOut();
                break;
        }
    }
#endregion

    /// <summary>
    /// Exceptions from updating the quick access toolbar are swallowed and never reach the caller.
    /// </summary>
    internal static void UpdateQATConfig()
    {
        try
        {
            RibbonPaletteSet.UpdateQAT();
        }
        catch (System.Exception)
        {
            //Catch exception then don't deal with it, don't crash the application
        }
    }
#endregion

}

/// <summary>
/// Stateless helpers for image conversion, layer transparency, auto-hide mode mapping and visual
/// tree search.
/// </summary>
internal static class RibbonUtil
{
    /// <summary>
    /// Creates the bitmap source from bitmap.
    /// </summary>
    /// <param name="bitmap">The bitmap.</param>
    /// <returns></returns>
    public static BitmapSource CreateBitmapSourceFromBitmap(Bitmap bitmap)
    {
        // Uses no palette, the full bitmap and default sizing, with the same ownership rules as
        // the full overload.
        return CreateBitmapSourceFromBitmap(bitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
    }

    /// <summary>
    /// Creates the bitmap source from bitmap.
    /// </summary>
    /// <param name="bitmap">The bitmap.</param>
    /// <param name="palette">The palette.</param>
    /// <param name="sourceRect">The source rect.</param>
    /// <param name="sizeOptions">The size options.</param>
    /// <returns></returns>
    public static BitmapSource CreateBitmapSourceFromBitmap(Bitmap bitmap, IntPtr palette, Int32Rect sourceRect, System.Windows.Media.Imaging.BitmapSizeOptions sizeOptions)
    {
        // Takes ownership of bitmap: on success the GDI handle is deleted and the bitmap is
        // disposed, so callers must not use it afterwards. A null bitmap or a zero handle returns
        // null, and in the zero-handle case the bitmap is left undisposed.
        if (bitmap != null)
        {
            IntPtr hBitmap = bitmap.GetHbitmap();

            if (hBitmap != IntPtr.Zero)
            {
                BitmapSource bs = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, palette, sourceRect, sizeOptions);

                Internal.Windows.NativeMethods.DeleteObject(hBitmap);

                bitmap.Dispose();

                return bs;
            }
        }

        return null;
    }

    /// <summary>
    /// Gets the transparent bitmap source from hbitmap.
    /// </summary>
    /// <param name="hBitmap">The h bitmap.</param>
    /// <param name="transparentColor">Color of the transparent.</param>
    /// <returns></returns>
    public static BitmapSource GetTransparentBitmapSourceFromHBitmap(IntPtr hBitmap, System.Windows.Media.Color transparentColor)
    {
        // Also takes ownership of hBitmap and deletes it before returning. Pixels equal to
        // transparentColor are made transparent, then the bitmap is converted. The result is
        // frozen so it cannot change and can be shared across threads, and it is null when the
        // conversion produced nothing.
        BitmapSource bs;
        using (Bitmap bitmap = Bitmap.FromHbitmap(hBitmap))
        {
            System.Drawing.Color color = MediaColorConverttoColor(transparentColor);
            bitmap.MakeTransparent(color);

            bs = CreateBitmapSourceFromBitmap(bitmap);

            Internal.Windows.NativeMethods.DeleteObject(hBitmap);

            if (bs != null)
            {
                bs.Freeze();
            }
        }

        return bs;
    }

    /// <summary>
    /// Medias the color converttocolor.
    /// </summary>
    /// <param name="color">The color.</param>
    /// <returns></returns>
    private static System.Drawing.Color MediaColorConverttoColor(System.Windows.Media.Color color)
    {
        // Copies the alpha, red, green and blue bytes one to one.
        return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
    }

    /// <summary>
    /// Gets the layer transparency value.
    /// </summary>
    /// <param name="layerId">The layer id.</param>
    /// <returns></returns>
    public static int GetLayerTransparencyValue(ObjectId layerId)
    {
        // Returns 0 for an invalid id, when there is no working database, or when the layer's
        // transparency is not given as an alpha value.
        if (!layerId.IsValid)
        {
            return 0;
        }

        Database db = HostApplicationServices.WorkingDatabase;
        if (db == null)
        {
            return 0;
        }

        int iTransparentVal = 0;
        // A read-only open-close transaction reads the record. The id must name a
        // LayerTableRecord, since the cast throws otherwise.
        using (Transaction trans = db.TransactionManager.StartOpenCloseTransaction())
        {
            using (LayerTableRecord layerTableRecord = (LayerTableRecord)trans.GetObject(layerId, OpenMode.ForRead))
            {
                Solvania.Renvevel.Colors.Transparency transparency = layerTableRecord.Transparency;
                if (transparency.IsByAlpha)
                {
                    // Integer arithmetic maps alpha 255 to 0 and alpha 0 to 100; for example,
                    // alpha 128 gives (127 * 100) / 255 = 49.
                    iTransparentVal = (255 - transparency.Alpha) * 100 / 255;
                }
                else
                {
                    iTransparentVal = 0;
                }
            }
            trans.Commit();
        }

        return iTransparentVal;
    }

    /// <summary>
    /// Converts the ribbon automatic hide mode.
    /// </summary>
    /// <param name="style">The style.</param>
    /// <returns></returns>
    public static Solvania.Internal.Windows.RibbonAutoHideMode ConvertRibbonAutoHideMode(AcCui.RibbonAutoHideMode style)
    {
        // Only FullAutoHide maps to None (auto-hide disabled); every other style maps to Enable.
        Solvania.Internal.Windows.RibbonAutoHideMode autoHideMode;
        if (style == AcCui.RibbonAutoHideMode.FullAutoHide)
        {
            autoHideMode = Solvania.Internal.Windows.RibbonAutoHideMode.None;
        }
        else
        {
            autoHideMode = Solvania.Internal.Windows.RibbonAutoHideMode.Enable;
        }

        return autoHideMode;
    }

    /// <summary>
    /// Gets the descendant by type.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="typeToFind">The type to find.</param>
    /// <returns></returns>
    public static Visual GetDescendantByType(Visual element, Type typeToFind)
    {
        // Depth-first pre-order search. It returns element itself if it already matches; otherwise
        // it returns the first match among the children in child order, recursing fully into each
        // child before moving to the next. It returns null for a null element or when nothing
        // matches, and skips children that are not Visual.
        if (element != null)
        {
            if (!typeToFind.IsInstanceOfType(element))
            {
                Visual retValue = null;

                int childrenCount = System.Windows.Media.VisualTreeHelper.GetChildrenCount(element);

                for (int i = 0; i < childrenCount; i++)
                {

                    Visual child = System.Windows.Media.VisualTreeHelper.GetChild(element, i) as Visual;

                    if (child == null)
                        continue;



                    retValue = GetDescendantByType(child, typeToFind);

                    if (retValue != null)
                        break;
                }

                return retValue;
            }
            else
            {
                return element;
            }
        }
        return null;
    }
}
