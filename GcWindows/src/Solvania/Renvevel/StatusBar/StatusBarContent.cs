/*
 * Builds, once per instance, the WPF status bar items and object-snap icons that other code reads
 * through two keyed dictionaries. The constructor fills the item dictionary first and the
 * snap-image dictionary second. Neither dictionary gets new entries after that, and both are
 * exposed as live references, so every reader shares the same instances. Every icon is a data
 * binding to the shared ObservableThemedImageSource instance, made through one helper, rather than
 * a fixed image. A separate private routine can set the theme from the COLORTHEME system variable
 * and load string and SVG resource dictionaries by reflection from a ribbonuires.dll beside the
 * application.
 */
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Ribbon;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows;
using Solvania.Internal.Windows;
using Solvania.Windows;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Exception = System.Exception;

namespace Solvania.Renvevel.StatusBar
{
    /// <summary>
    /// Holds status bar items and snap images that are created in the constructor; nothing in this
    /// class removes or replaces an entry afterwards.
    /// </summary>
    internal class StatusBarContent
    {
        /// <summary>
        /// Maps each status bar key, such as "GcSbCoordinate" or "GcSbLock", to its item. Every
        /// entry goes in through Dictionary.Add, so a repeated key throws ArgumentException and
        /// aborts the constructor.
        /// </summary>
        private Dictionary<string, StatusBarItem> _stb = new Dictionary<string, StatusBarItem>();
        /// <summary>
        /// Returns the live dictionary, not a copy, so an addition or removal by one caller is seen
        /// by every other reader of this instance; keys are case-sensitive under the default
        /// comparer.
        /// </summary>
        internal Dictionary<string, StatusBarItem> StatusBarItems => _stb;

        /// <summary>
        /// Maps snap-mode names such as "OSNEND" to a bound Image. InitOsnapImages fills it with
        /// sixteen entries, each key being the image key with its "RCDATA_16_" prefix removed.
        /// </summary>
        private Dictionary<string, Image> _osnapImages = new Dictionary<string, Image>();
        /// <summary>
        /// Also exposes the live dictionary; each value is a WPF element, so a given Image can sit
        /// inside only one parent at a time.
        /// </summary>
        internal Dictionary<string, Image> OsnapImages => _osnapImages;

        /// <summary>
        /// Items are built before snap images; the two steps share nothing but the themed image
        /// source they bind to. An exception from loading the XAML dictionaries or from a duplicate
        /// key propagates out of the constructor.
        /// </summary>
        public StatusBarContent()
        {
            InitStatusBarItemsContent();
            InitOsnapImages();
        }
        /// <summary>
        /// 初始化资源
        /// </summary>
        private bool InitRes()
        {
            // Returns true only when both resource types are found in ribbonuires.dll. It returns
            // false if the file, the assembly or either type is missing, and on any exception,
            // including a failed cast of COLORTHEME to short. COLORTHEME 0 selects Dark and any
            // other value Light, and the theme is set before the file checks, so it stays applied
            // even when the method later returns false.
            try
            {
                //设置主题
                if ((short)Solvania.Renvevel.ApplicationServices.Application.UIBindings.SystemVariables["COLORTHEME"].Value == 0)
                    ThemeManager.Instance.CurrentTheme = ThemeId.Dark;
                else
                    ThemeManager.Instance.CurrentTheme = ThemeId.Light;

                // BaseDirectory normally ends with a separator, so GetDirectoryName yields the
                // folder itself: "C:\App\" becomes "C:\App", giving "C:\App\ribbonuires.dll". When
                // it is empty, the executable's full path is used and GetDirectoryName strips the
                // file name, so "C:\App\gc.exe" gives the same "C:\App".
                string sBaseDir = AppDomain.CurrentDomain.BaseDirectory;
                if (sBaseDir == "")
                    sBaseDir = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
                sBaseDir = Path.GetDirectoryName(sBaseDir) + "\\ribbonuires.dll";
                // A missing file ends the method with false before any assembly is loaded, leaving
                // only the theme set.
                if (!File.Exists(sBaseDir))
                    return false;
                //加载字符串
                System.Reflection.Assembly oAssembly = System.Reflection.Assembly.LoadFrom(sBaseDir);
                // Assembly.LoadFrom throws rather than returning null for a missing or unloadable
                // file, so such failures reach the catch block and also yield false.
                if (oAssembly == null)
                    return false;
                // GetType(string) returns null when the full name is absent; a missing string type
                // stops the method before any resource is registered.
                Type t = oAssembly.GetType("RibbonRes.StringResource");
                if (t == null)
                    return false;
                // get_SourceDic is the getter of a public instance property named SourceDic, so
                // this reads that property. A missing getter skips string loading, but unlike a
                // missing type it does not return false.
                MethodInfo method = t.GetMethod("get_SourceDic", BindingFlags.Instance | BindingFlags.Public);
                if (method != null)
                {
                    // A fresh instance is made with the parameterless constructor only to read the
                    // property; if that constructor is missing or the getter throws, the catch
                    // block turns it into false.
                    object? obj = method.Invoke(Activator.CreateInstance(t), null);
                    if (obj!=null)
                    {
                        // The "as" cast yields null for any value that is not a
                        // ResourceDictionary, in which case the strings are quietly not registered
                        // and execution continues.
                        ResourceDictionary stringResDic = obj as ResourceDictionary;
                        if(stringResDic != null)
                            ComponentManager.Resources.InitStrResource(stringResDic);
                    }
                }

                //添加图标文件
                Type t1 = oAssembly.GetType("RibbonRes.SvgResource");
                // A missing SVG type returns false even though the string dictionary may already
                // have been passed to InitStrResource, so false does not mean nothing was loaded.
                if (t1 == null)
                    return false;
                // Same reflection sequence as for strings; a missing getter or a value that is not
                // a dictionary skips SVG registration and still ends with true.
                MethodInfo method1 = t1.GetMethod("get_SourceDic", BindingFlags.Instance | BindingFlags.Public);
                if (method1 != null)
                {
                    object? obj = method1.Invoke(Activator.CreateInstance(t1), null);
                    if (obj != null)
                    {
                        ResourceDictionary svgResDic = obj as ResourceDictionary;
                        // The dictionary goes to the SvgSource of the same
                        // ObservableThemedImageSource singleton that every image binding in this
                        // class uses as its source.
                        if (svgResDic != null)
                            ObservableThemedImageSource.Instance.Images.SvgSource.InitSvgResource(svgResDic);

                    }
                }
                // True means both types were found and no exception occurred, not that both
                // dictionaries were actually registered.
                return true;
            }
            catch (Exception)
            {
                // Every failure, from file access through reflection to the theme cast, collapses
                // to false with no detail kept.
                return false;
            }
        }

        /// <summary>
        /// 初始化状态栏的绑定
        /// </summary>
        private void InitStatusBarItemsContent()
        {
            // Builds every status bar item and adds it under a fixed key. A ResourceDictionary
            // loads its content when Source is assigned, so a wrong pack path throws at this
            // point. The "/GcWindows;component/" form names a XAML resource compiled into the
            // GcWindows assembly.
            ResourceDictionary rdStatusBar = new ResourceDictionary();
            rdStatusBar.Source = new Uri("/GcWindows;component/Ribbon/controls/StatusBar.xaml", UriKind.RelativeOrAbsolute);
            // Most tooltips use the key "StatusBarToolTip_" plus the item key, but there are
            // exceptions: "GcDview", "GcSbWorkspace" and "GcSbCleanScreen" use other keys, and the
            // Logo item gets a new StatusBarToolTip object instead.
            ResourceDictionary rdToolTips = new ResourceDictionary();
            rdToolTips.Source = new Uri("/GcWindows;component/Resources/StatusBarToolTips.xaml", UriKind.RelativeOrAbsolute);

            // Both coordinate panes share this DataTemplate, the same tooltip and MinWidth 200.
            // Only this one sets the "Coordinates" text and turns off switch status; the other
            // keeps the defaults.
            CustomPane gcSbCoordinate = new CustomPane() { MinWidth = 200, Content = (DataTemplate)rdStatusBar["GcSbCoordinateDataTemplate"], Text = "Coordinates", IsSupportSwitchStatus = false, ToolTip = rdToolTips["StatusBarToolTip_GcSbCoordinate"] };// 坐标
            _stb.Add("GcSbCoordinate", gcSbCoordinate);

            // This pane is stored under "GcDview", not a "GcSb" name, so lookups must use that
            // exact key.
            CustomPane gcSbCoordinate2 = new CustomPane() { MinWidth = 200, Content = (DataTemplate)rdStatusBar["GcSbCoordinateDataTemplate"],  ToolTip = rdToolTips["StatusBarToolTip_GcSbCoordinate"] };//动态坐标 
            _stb.Add("GcDview", gcSbCoordinate2);

            // The mode macro pane and the geographic coordinate pane below get content templates
            // only, with no text or tooltip.
            CustomPane gcSbModeMacro = new CustomPane() { Content = (DataTemplate)rdStatusBar["GcSbModeMacroDataTemplate"] };// 模式宏
            _stb.Add("GcSbModeMacro", gcSbModeMacro);


            CustomPane gcSbGeoCoordSys = new CustomPane() { Content = (DataTemplate)rdStatusBar["GcSbGeoCoordSysDataTemplate"] };// 经纬度坐标
            _stb.Add("GcSbGeoCoordSys", gcSbGeoCoordSys);


            // The header text is read once from ResStrHelper while the pane is built, not bound.
            // It therefore holds whatever string resources are loaded at that moment.
            CustomPane gcOsDivide = new CustomPane() { Text = ComponentManager.Resources.ResStrHelper["STB_Header_OsDivide"], Content = (DataTemplate)rdStatusBar["GcOsDivideDataTemplate"], ToolTip = rdToolTips["StatusBarToolTip_GcOsDivide"], IsSupportSwitchStatus = false };// Divide(定距等分)
            _stb.Add("GcOsDivide", gcOsDivide);

            // Same pattern as the divide pane: fixed header text, its own template and tooltip,
            // and switch status off.
            CustomPane gcOsDistance = new CustomPane() { Text = ComponentManager.Resources.ResStrHelper["STB_Header_OsDistance"], Content = (DataTemplate)rdStatusBar["GcOsDistanceDataTemplate"], ToolTip = rdToolTips["StatusBarToolTip_GcOsDistance"], IsSupportSwitchStatus = false };// Mesure(定距)
            _stb.Add("GcOsDistance", gcOsDistance);

            // Single-icon items bind StatusBarItem.ImageProperty to the indexer path "Images[KEY]"
            // on the themed source. Because this is a binding rather than a one-off read, the icon
            // follows any change the source reports for that entry. This pane has no tooltip.
            Pane gcSbGeoMarkerVis = new Pane();
            gcSbGeoMarkerVis.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_GEOMARKER]"));
            _stb.Add("GcSbGeoMarkerVis", gcSbGeoMarkerVis);//地理标记可见

            // The single-image panes from here on differ only in item key, tooltip key and image
            // key, and each key is added once.
            Pane gcSbSnapMode = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcSbSnapMode"] };
            gcSbSnapMode.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_SNAP]"));
            _stb.Add("GcSbSnapMode", gcSbSnapMode);//捕捉

            Pane gcSbGridDisplay = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcSbGridDisplay"] };
            gcSbGridDisplay.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_GRID]"));
            _stb.Add("GcSbGridDisplay", gcSbGridDisplay);//栅格


            //动态输入
            Pane gcDynamicInput = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcDynamicInput"] };
            gcDynamicInput.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_DYN]"));
            _stb.Add("GcDynamicInput", gcDynamicInput);

            //正交模式
            Pane gcOrthogonalMode = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcOrthogonalMode"] };
            gcOrthogonalMode.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_ORTHO]"));
            _stb.Add("GcOrthogonalMode", gcOrthogonalMode);

            //极轴追踪
            Pane gcPolarGuid = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcPolarGuid"] };
            gcPolarGuid.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_POLAR]"));
            _stb.Add("GcPolarGuid", gcPolarGuid);

            //对象捕捉
            Pane gcObjectCapture = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcObjectCapture"] };
            gcObjectCapture.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_OSNAP]"));
            _stb.Add("GcObjectCapture", gcObjectCapture);

            //对象追踪
            Pane gcObjectGuid = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcObjectGuid"] };
            gcObjectGuid.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_OTRACK]"));
            _stb.Add("GcObjectGuid", gcObjectGuid);

            //视口最小化/最大化
            Pane gcViewPortMinPane = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcViewPortMinPane"] };
            gcViewPortMinPane.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_VP_MINIMIZE]"));
            _stb.Add("GcViewPortMinPane", gcViewPortMinPane);

            Pane gcViewPortMaxPane = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcViewPortMaxPane"] };
            gcViewPortMaxPane.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_VP_MAXIMIZE]"));
            _stb.Add("GcViewPortMaxPane", gcViewPortMaxPane);


            //主动缩放
            Pane gcActiveMagnifier = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcActiveMagnifier"] };
            gcActiveMagnifier.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_MAGNIFIER]"));
            _stb.Add("GcActiveMagnifier", gcActiveMagnifier);

            //自动弹出编辑框
            Pane gcQuickFeatures = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcQuickFeatures"] };
            gcQuickFeatures.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_STATUS_QUICKPROPERTIES]"));
            _stb.Add("GcQuickFeatures", gcQuickFeatures);

           //拾取循环
            Pane gcSelectLoop = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcSelectLoop"] };
            gcSelectLoop.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_SELECTIONCYCLING]"));
            _stb.Add("GcSelectLoop", gcSelectLoop);

            //智能输入
            if (!InternalUtils.IsHideInputMethodSwitch())
            {
                // This item is created only when InternalUtils.IsHideInputMethodSwitch() returns
                // false, so "GcSmartInput" may be absent; readers should use TryGetValue or
                // ContainsKey rather than the indexer.
                Pane gcSmartInput = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcSmartInput"] };
                gcSmartInput.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_SMARTINPUT]"));
                _stb.Add("GcSmartInput", gcSmartInput);
            }               

            //约束状态
            Pane gcConstraintInfer = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcConstraintInfer"] };
            gcConstraintInfer.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_CONSTRAINTINFER]"));
            _stb.Add("GcConstraintInfer", gcConstraintInfer);

            //数字签名
            Pane gcVarfityDigitalSign = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcVarfityDigitalSign"], IsSupportSwitchStatus = false };
            // Switch status is off for the digital signature pane, as it is for the model/paper
            // pane further down.
            gcVarfityDigitalSign.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_DIGITALSIGN]"));
            _stb.Add("GcVarfityDigitalSign", gcVarfityDigitalSign);

            //透明度
            Pane gcTransparency = new Pane();
            // The transparency pane has no tooltip.
            gcTransparency.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_TRANSDISPLAY]"));
            _stb.Add("GcTransparency", gcTransparency);

            //图层状态
            Pane gcAutoLayer = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcAutoLayer"] };
            gcAutoLayer.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_AUTOLAYER]"));
            _stb.Add("GcAutoLayer", gcAutoLayer);

            //线型缩放状态
            Pane gcDrawingLine = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcDrawingLine"] };
            gcDrawingLine.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_MIRRDRAW]"));
            _stb.Add("GcDrawingLine", gcDrawingLine);

            //镜像文字状态
            Pane gcPickMirrAxisPane = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcPickMirrAxisPane"] };
            gcPickMirrAxisPane.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_PICKMIRRAXIS]"));
            _stb.Add("GcPickMirrAxisPane", gcPickMirrAxisPane);

            //线宽状态
            Pane gcLineWeightDisplay = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcLineWeightDisplay"] };
            gcLineWeightDisplay.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_LWEIGHT]"));
            _stb.Add("GcLineWeightDisplay", gcLineWeightDisplay);

            //布局视口显示
            Pane gcModelPaperPane = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcModelPaperPane"], IsSupportSwitchStatus = false };
            gcModelPaperPane.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_MPSPACE]"));
            _stb.Add("GcModelPaperPane", gcModelPaperPane);

            //锁定视口状态
            Pane gcLockUnlockVportPane = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcLockUnlockVportPane"], IsSupportTextMode = false };
            // Multi-state panes set IsSupportTextMode to false and, instead of one ImageProperty
            // binding, fill Images with StatusBarItemStateImage entries keyed by state name. Each
            // entry is bound separately; this pane has three, "STATUS_LOCKVP", "STATUS_UNLOCKVP"
            // and "STATUS_MSELVP".
            StatusBarItemStateImage imgLockVP = new StatusBarItemStateImage();
            imgLockVP.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_LOCKVP]"));
            gcLockUnlockVportPane.Images.Add("STATUS_LOCKVP", imgLockVP);
            StatusBarItemStateImage imgUnlockVP = new StatusBarItemStateImage();
            imgUnlockVP.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_UNLOCKVP]"));
            gcLockUnlockVportPane.Images.Add("STATUS_UNLOCKVP", imgUnlockVP);
            StatusBarItemStateImage imgMSELVP = new StatusBarItemStateImage();
            imgMSELVP.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_MSELVP]"));
            gcLockUnlockVportPane.Images.Add("STATUS_MSELVP", imgMSELVP);
            _stb.Add("GcLockUnlockVportPane", gcLockUnlockVportPane);

            //注释比例缩放显示
            Pane gcAnnoSynScalePane = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcAnnoSynScalePane"], IsSupportTextMode = false };
            // Two states for the annotation sync-scale pane, on and off, each bound to its own
            // image key.
            StatusBarItemStateImage imgAnnoSynOn = new StatusBarItemStateImage();
            imgAnnoSynOn.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_ANNOSYNON]"));
            gcAnnoSynScalePane.Images.Add("STATUS_ANNOSYNON", imgAnnoSynOn);
            StatusBarItemStateImage imgAnnoSynOff = new StatusBarItemStateImage();
            imgAnnoSynOff.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_ANNOSYNOFF]"));
            gcAnnoSynScalePane.Images.Add("STATUS_ANNOSYNOFF", imgAnnoSynOff);
            _stb.Add("GcAnnoSynScalePane", gcAnnoSynScalePane);

            //注释可见
            Pane gcAnnotateVisible = new Pane() { IsSupportTextMode = false };
            // The annotation visibility pane has on and off states but no tooltip.
            StatusBarItemStateImage imgAnnoVisOn = new StatusBarItemStateImage();
            imgAnnoVisOn.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_ANNOVISIBLEON]"));
            gcAnnotateVisible.Images.Add("STATUS_ANNOVISIBLEON", imgAnnoVisOn);
            StatusBarItemStateImage imgAnnoVisOff = new StatusBarItemStateImage();
            imgAnnoVisOff.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_ANNOVISIBLEOFF]"));
            gcAnnotateVisible.Images.Add("STATUS_ANNOVISIBLEOFF", imgAnnoVisOff);
            _stb.Add("GcAnnotateVisible", gcAnnotateVisible);

            //注释比例改变时事件
            Pane gcAnnotateRateChange = new Pane() { ToolTip = rdToolTips["StatusBarToolTip_GcAnnotateRateChange"], IsSupportTextMode = false, IsSupportSwitchStatus = false };
            // The auto-scale pane turns off both text mode and switch status, and has on and off
            // states.
            StatusBarItemStateImage imgAnnoAutoScaleOn = new StatusBarItemStateImage();
            imgAnnoAutoScaleOn.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_ANNOAUTOSCALEON]"));
            gcAnnotateRateChange.Images.Add("STATUS_ANNOAUTOSCALEON", imgAnnoAutoScaleOn);
            StatusBarItemStateImage imgAnnoAutoScaleOff = new StatusBarItemStateImage();
            imgAnnoAutoScaleOff.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_ANNOAUTOSCALEOFF]"));
            gcAnnotateRateChange.Images.Add("STATUS_ANNOAUTOSCALEOFF", imgAnnoAutoScaleOff);
            _stb.Add("GcAnnotateRateChange", gcAnnotateRateChange);

            //Logo
            Pane gcSbLogo = new Pane() { ToolTip = new StatusBarToolTip() };
            // The logo pane has neither an image binding nor state images, only its tooltip
            // object.
            _stb.Add("GcSbLogo", gcSbLogo);

            //注释比例
            PopupPane gcAnnotateRate = new PopupPane();
            // The annotation scale popup is capped at 180 wide and is neither split nor checkable.
            // Each of its two state images has a tooltip under the same key, "STATUS_ANNOSCALE" or
            // "STATUS_VPORTSCALE".
            gcAnnotateRate.MaxWidth = 180;
            gcAnnotateRate.IsSplitPane = false;
            gcAnnotateRate.IsCheckable = false;
            gcAnnotateRate.IsSupportTextMode = false;
            gcAnnotateRate.ToolTip = rdToolTips["StatusBarToolTip_GcAnnotateRate"];
            StatusBarItemStateImage imgAnnoScale = new StatusBarItemStateImage();
            imgAnnoScale.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_ANNOSCALE]"));
            gcAnnotateRate.Images.Add("STATUS_ANNOSCALE", imgAnnoScale);
            StatusBarItemStateImage imgVPortScale = new StatusBarItemStateImage();
            imgVPortScale.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_VPORTSCALE]"));
            gcAnnotateRate.Images.Add("STATUS_VPORTSCALE", imgVPortScale);

            // The STATUS_ANNOSCALE tooltip is the same resource as the pane's default ToolTip set
            // above; the viewport scale state has its own entry.
            gcAnnotateRate.ToolTips.Add("STATUS_ANNOSCALE", rdToolTips["StatusBarToolTip_GcAnnotateRate"]);
            gcAnnotateRate.ToolTips.Add("STATUS_VPORTSCALE", rdToolTips["StatusBarToolTip_GcAnnotateRate_VPORTSCALE"]);
            _stb.Add("GcAnnotateRate", gcAnnotateRate);

            //工作空间
            TrayItem gcSbWorkspace = new TrayItem() { ToolTip = rdToolTips["StatusBarToolTip_GcWorkSpace"] };
            // Tray items follow. This one binds RCDATA_16_STATUS_WORKSPACE twice, as its
            // ImageProperty and as its single state image, and reads its tooltip from
            // "StatusBarToolTip_GcWorkSpace" rather than from the item key.
            gcSbWorkspace.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_WORKSPACE]"));
            StatusBarItemStateImage imgWorkspace = new StatusBarItemStateImage();
            imgWorkspace.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_WORKSPACE]"));
            gcSbWorkspace.Images.Add("STATUS_WORKSPACE", imgWorkspace);
            _stb.Add("GcSbWorkspace", gcSbWorkspace);//工作空间

            //锁定窗口状态
            TrayItem gcSbLock = new TrayItem();
            // The lock and isolate tray items each carry a pair of opposite state images and no
            // tooltip.
            StatusBarItemStateImage imgLock = new StatusBarItemStateImage();
            imgLock.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_LOCK]"));
            gcSbLock.Images.Add("STATUS_LOCK", imgLock);
            StatusBarItemStateImage imgUnLock = new StatusBarItemStateImage();
            imgUnLock.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_UNLOCK]"));
            gcSbLock.Images.Add("STATUS_UNLOCK", imgUnLock);
            _stb.Add("GcSbLock", gcSbLock);

            //隔离对象状态
            TrayItem gcSbIsolate = new TrayItem();
            StatusBarItemStateImage imgIsolate = new StatusBarItemStateImage();
            imgIsolate.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_ISOLATE]"));
            gcSbIsolate.Images.Add("STATUS_ISOLATE", imgIsolate);
            StatusBarItemStateImage imgUnIsolate = new StatusBarItemStateImage();
            imgUnIsolate.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_UNISOLATE]"));
            gcSbIsolate.Images.Add("STATUS_UNISOLATE", imgUnIsolate);
            _stb.Add("GcSbIsolate", gcSbIsolate);
            
            //清屏状态
            TrayItem gcSbCleanScreen = new TrayItem() { ToolTip = rdToolTips["StatusBarToolTip_GcCleanScreen"] };
            // The clean-screen tray item registers a single state image, and its tooltip key is
            // "StatusBarToolTip_GcCleanScreen".
            StatusBarItemStateImage imgClearScreen = new StatusBarItemStateImage();
            imgClearScreen.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_CLEANSCREEN]"));
            gcSbCleanScreen.Images.Add("STATUS_CLEANSCREEN", imgClearScreen);
            _stb.Add("GcSbCleanScreen", gcSbCleanScreen);

            //系统变量监视器
            TrayItem gcSbSysvarMonitor = new TrayItem();
            // The system variable monitor, new-layer and plot tray items bind ImageProperty
            // directly and have no state images or tooltips.
            gcSbSysvarMonitor.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_SYSVARMONITORBUBBLE]"));
            _stb.Add("GcSbSysvarMonitor", gcSbSysvarMonitor);

            //性能状态
            TrayItem gcSbPerformance = new TrayItem();
            // The performance tray item pairs a default state image with an "_ON" one.
            StatusBarItemStateImage imgPerformance = new StatusBarItemStateImage();
            imgPerformance.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_PERFORMANCE]"));
            gcSbPerformance.Images.Add("STATUS_PERFORMANCE", imgPerformance);
            StatusBarItemStateImage imgPerformance1 = new StatusBarItemStateImage();
            imgPerformance1.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_STATUS_PERFORMANCE_ON]"));
            gcSbPerformance.Images.Add("STATUS_PERFORMANCE_ON", imgPerformance1);
            _stb.Add("GcSbPerformance", gcSbPerformance);

            //新图层
            TrayItem gcSbNewLayerNotify = new TrayItem();
            gcSbNewLayerNotify.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_LAYERNOTIFY]"));
            _stb.Add("GcSbNewLayerNotify", gcSbNewLayerNotify);

            //打印作业
            TrayItem gcSbPlotPrint = new TrayItem();
            gcSbPlotPrint.SetBinding(StatusBarItem.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_PLOTNOTIFY]"));
            _stb.Add("GcSbPlotPrint", gcSbPlotPrint);

            //DWG参考
            TrayItem gcSbXrefTray = new TrayItem();
            // The xref and data link trays use state keys without a STATUS_ prefix
            // ("XREFTRAY"/"XREFTRAYMOD", "DATALINKTRAY"/"DATALINKTRAYMOD"). Each pairs a normal
            // icon with a notify icon.
            StatusBarItemStateImage imgXref = new StatusBarItemStateImage();
            imgXref.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_XREFMANAGE]"));
            gcSbXrefTray.Images.Add("XREFTRAY", imgXref);
            StatusBarItemStateImage imgXrefmod = new StatusBarItemStateImage();
            imgXrefmod.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_XREFMANAGENOTIFY]"));
            gcSbXrefTray.Images.Add("XREFTRAYMOD", imgXrefmod);
            _stb.Add("GcSbXrefTray", gcSbXrefTray);

            //数据链接管理器
            TrayItem gcSbDataLink = new TrayItem();
            StatusBarItemStateImage imgDataLink = new StatusBarItemStateImage();
            imgDataLink.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_DATALINK]"));
            gcSbDataLink.Images.Add("DATALINKTRAY", imgDataLink);
            StatusBarItemStateImage imgDatalinkmod = new StatusBarItemStateImage();
            imgDatalinkmod.SetBinding(StatusBarItemStateImage.ImageProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_DATALINKNOTIFY]"));
            gcSbDataLink.Images.Add("DATALINKTRAYMOD", imgDatalinkmod);
            _stb.Add("GcSbDataLink", gcSbDataLink);
        }

        /// <summary>
        /// Creates one Image per snap mode, sixteen in all, each bound through Image.SourceProperty
        /// to the themed source. Each dictionary key is its image key without the prefix, so
        /// "RCDATA_16_OSNEND" becomes "OSNEND". A duplicate key would throw from Add.
        /// </summary>
        private void InitOsnapImages()
        {
            // Each entry gets its own Image rather than sharing one, since an element can have
            // only one parent.
            Image imgOSNEnd = new Image();
            imgOSNEnd.SetBinding(Image.SourceProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OSNEND]"));
            _osnapImages.Add("OSNEND", imgOSNEnd);

            Image imgOSNMid = new Image();
            imgOSNMid.SetBinding(Image.SourceProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OSNMID]"));
            _osnapImages.Add("OSNMID", imgOSNMid);

            Image imgOSNCen = new Image();
            imgOSNCen.SetBinding(Image.SourceProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OSNCEN]"));
            _osnapImages.Add("OSNCEN", imgOSNCen);

            Image imgOSNGeocen = new Image();
            imgOSNGeocen.SetBinding(Image.SourceProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OSNGEOCEN]"));
            _osnapImages.Add("OSNGEOCEN", imgOSNGeocen);

            Image imgOSNNod = new Image();
            imgOSNNod.SetBinding(Image.SourceProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OSNNOD]"));
            _osnapImages.Add("OSNNOD", imgOSNNod);

            Image imgOSNQua = new Image();
            imgOSNQua.SetBinding(Image.SourceProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OSNQUA]"));
            _osnapImages.Add("OSNQUA", imgOSNQua);

            Image imgOSNInt = new Image();
            imgOSNInt.SetBinding(Image.SourceProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OSNINT]"));
            _osnapImages.Add("OSNINT", imgOSNInt);

            Image imgOSNIns = new Image();
            imgOSNIns.SetBinding(Image.SourceProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OSNINS]"));
            _osnapImages.Add("OSNINS", imgOSNIns);

            Image imgOSNPer = new Image();
            imgOSNPer.SetBinding(Image.SourceProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OSNPER]"));
            _osnapImages.Add("OSNPER", imgOSNPer);

            Image imgOSNTan = new Image();
            imgOSNTan.SetBinding(Image.SourceProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OSNTAN]"));
            _osnapImages.Add("OSNTAN", imgOSNTan);

            Image imgOSNNea = new Image();
            imgOSNNea.SetBinding(Image.SourceProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OSNNEA]"));
            _osnapImages.Add("OSNNEA", imgOSNNea);

            Image imgOSNApp = new Image();
            imgOSNApp.SetBinding(Image.SourceProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OSNAPP]"));
            _osnapImages.Add("OSNAPP", imgOSNApp);

            Image imgOSNExt = new Image();
            imgOSNExt.SetBinding(Image.SourceProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OSNEXT]"));
            _osnapImages.Add("OSNEXT", imgOSNExt);

            Image imgOSNPar = new Image();
            imgOSNPar.SetBinding(Image.SourceProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OSNPAR]"));
            _osnapImages.Add("OSNPAR", imgOSNPar);

            Image imgOSNToEnd = new Image();
            imgOSNToEnd.SetBinding(Image.SourceProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OSNTOEND]"));
            _osnapImages.Add("OSNTOEND", imgOSNToEnd);

            Image imgOsnDiv = new Image();
            imgOsnDiv.SetBinding(Image.SourceProperty, CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OSNDIV]"));
            _osnapImages.Add("OSNDIV", imgOsnDiv);
        }

        /// <summary>
        /// Builds a binding whose Source is the given object and whose Path is propPath.ToString().
        /// For example, "Images[RCDATA_16_OSNEND]" is read by WPF as an indexer on the Images
        /// property. Every call here passes only source and path, so the mode stays Default (the
        /// target property's own default) and no converter is set.
        /// </summary>
        private BindingBase CreateBindings(object source, object propPath, object converterParameter = null, IValueConverter converter = null, BindingMode bindMode = BindingMode.Default)
        {
            Binding binding = new Binding();
            binding.Source = source;
            try
            {
                // A null propPath makes ToString() throw. That and any other exception from
                // building the path is rethrown as a new System.Exception carrying only the
                // message, so callers see that type rather than the original one.
                binding.Path = new PropertyPath(propPath.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            // With the converter left null, the ConverterParameter set on the next lines has no
            // effect on the bound value.
            binding.Mode = bindMode;
            binding.Converter = converter;
            binding.ConverterParameter = converterParameter;
            // Each call returns a new Binding, so no binding object is shared between targets.
            return binding;
        }
    }

}
