/*
 * Builds the remaining in-place text editor ribbon parts (the options menu with character sets,
 * editor settings and help, plus the paragraph alignment toggle group) and provides the item
 * factories and the control registry for the class. Registered controls live in the
 * _controlSuports dictionary, keyed by string; AddSupportControl writes to it, and GetControl, the
 * indexer and Count read it. Init runs the whole set of InitXxx builders once, guarded by
 * _isInited. InitRes, reached through InitForRes, chooses the light or dark theme from COLORTHEME
 * and loads string and SVG resource dictionaries by reflection from ribbonuires.dll in the
 * application directory. CreateBindings is the shared helper that every builder uses to fill an
 * item's BindingDatas.
 */
using Solvania.Internal.Windows;
using Solvania.Windows;
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using Application = Solvania.Renvevel.ApplicationServices.Application;


namespace Solvania.Renvevel.Internal
{
    partial class RibbonSupport
    {
        /// <summary>
        /// 增加其他选项按钮子菜单
        /// </summary>
        private void AddGcIPEOptionsMenuSubItems(RibbonMenuButton hostButton)
        {
            //Character Set
            var characterSetMenu = new RibbonMenuItem
            {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_CharacterSet"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_CharacterSet"],
                ShowText = true,
                ShowImage = false,
                IsCheckable = false
            };
            // The character-set parameters run from 400 to 413 in a row; CreateCharacterSetItem
            // subtracts 400 for the checked binding, so Central Europe (400) is compared with
            // language index 0 and Thai (413) with 13.
            characterSetMenu.Items.Add(CreateCharacterSetItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_CentralEurope"], 400, "MTEXT"));
            characterSetMenu.Items.Add(CreateCharacterSetItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_Cyrillic"], 401, "MTEXT"));
            characterSetMenu.Items.Add(CreateCharacterSetItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_Hebrew"], 402, "MTEXT"));
            characterSetMenu.Items.Add(CreateCharacterSetItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_Arabic"], 403, "MTEXT"));
            characterSetMenu.Items.Add(CreateCharacterSetItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_Baltic"], 404, "MTEXT"));
            characterSetMenu.Items.Add(CreateCharacterSetItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_Greek"], 405, "MTEXT"));
            characterSetMenu.Items.Add(CreateCharacterSetItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_Turkish"], 406, "MTEXT"));
            characterSetMenu.Items.Add(CreateCharacterSetItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_Vietnamese"], 407, "MTEXT"));
            characterSetMenu.Items.Add(CreateCharacterSetItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_Japanese"], 408, "MTEXT"));
            characterSetMenu.Items.Add(CreateCharacterSetItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_Korean"], 409, "MTEXT"));
            characterSetMenu.Items.Add(CreateCharacterSetItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_CHINESEGB2312"], 410, "MTEXT"));
            characterSetMenu.Items.Add(CreateCharacterSetItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_CHINESEBIG5"], 411, "MTEXT"));
            characterSetMenu.Items.Add(CreateCharacterSetItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_Western"], 412, "MTEXT"));
            characterSetMenu.Items.Add(CreateCharacterSetItem(ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_Thai"], 413, "MTEXT"));
            //更多菜单--->编辑设置菜单
            var editSettingMenu = new RibbonMenuItem
            {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_EditorSettings"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_EditorSettings"],
                ShowText = true,
                ShowImage = false,
                IsCheckable = false
            };
            // The editor-setting items all share the Options command and differ only by
            // CommandParameter (600, 601, 603, 607); the checkable ones bind IsChecked to an
            // editor boolean.
            RibbonMenuItem wysiwygmenu = new RibbonMenuItem
            {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_AlwaysDisplay"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_AlwaysDisplay"],//始终显示编辑框
                ShowText = true,
                ShowImage = true,
                IsCheckable = true,
                CommandParameter = 600,
                CommandHandler = Application.UIBindings.InplaceTextEditor.Options
            };
            // CreateBindings is called with its defaults here (no converter parameter, no
            // converter, Default mode), so the check mark mirrors IsWysiwyg directly.
            wysiwygmenu.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsWysiwyg");
            RibbonMenuItem showToolBarMenu = new RibbonMenuItem
            {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_ShowToolbar"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_ShowToolbar"],//显示工具提示
                ShowText = true,
                ShowImage = true,
                IsCheckable = true,
                CommandParameter = 601,
                CommandHandler = Application.UIBindings.InplaceTextEditor.Options
            };
            // Check mark mirrors IsShowToolbarEnabled; toggling the item sends 601 to the Options
            // command.
            showToolBarMenu.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsShowToolbarEnabled");
            RibbonMenuItem showBackgroundMenu = new RibbonMenuItem()
            {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_ShowBackground"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_ShowBackground"],//显示背景
                ShowText = true,
                ShowImage = true,
                IsCheckable = true,
                CommandParameter = 603,
                CommandHandler = Application.UIBindings.InplaceTextEditor.Options
            };
            // Check mark mirrors IsOpaqueBackgroundEnabled; toggling the item sends 603 to the
            // Options command.
            showBackgroundMenu.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.IsOpaqueBackgroundEnabled");
            // The highlight-colour entry is not checkable and has no binding; it only sends 607 to
            // Options.
            RibbonMenuItem textHightLigthMenu = new RibbonMenuItem
            {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_TextHighlightColor"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_TextHighlightColor"],//文本高亮颜色
                ShowText = true,
                ShowImage = true,
                IsCheckable = false,
                CommandParameter = 607,
                CommandHandler = Application.UIBindings.InplaceTextEditor.Options
            };
            // The four settings items become a submenu of the editor-settings entry rather than
            // direct children of the host button.
            editSettingMenu.Items.Add(wysiwygmenu);
            editSettingMenu.Items.Add(showToolBarMenu);
            editSettingMenu.Items.Add(showBackgroundMenu);
            editSettingMenu.Items.Add(textHightLigthMenu);
            //帮助
            var helpMenu = new RibbonMenuItem()
            {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_Help"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_MoreMenuItem_Help"],//帮助
                ShowText = true,
                ShowImage = false,
                IsCheckable = false,
                CommandParameter = 61,
                CommandHandler = Application.UIBindings.InplaceTextEditor.Options
            };
            // Top-level order is character sets, editor settings, then help; help reuses the
            // Options command with parameter 61.
            hostButton.Items.Add(characterSetMenu);
            hostButton.Items.Add(editSettingMenu);
            hostButton.Items.Add(helpMenu);
        }
        /// <summary>
        /// 创建定义字符菜单
        /// </summary>
        private RibbonMenuItem CreateDefinedSymbolsItem(string text, int nParam, bool ShowImage, string sImageName)
        {
            // Builds one item for the DefinedSymbols command with nParam as its parameter; whether
            // it shows an image is up to the caller.
            var characterSetMenuItem = new RibbonMenuItem()
            {
                Text = text,
                ToolTip = text,
                CommandParameter = nParam,
                CommandHandler = Application.UIBindings.InplaceTextEditor.DefinedSymbols,
                ShowText = true,
                ShowImage = ShowImage,
                IsCheckable = false
            };
            // Image bindings are attached only when an image is requested, so items without one
            // never look up an image key.
            if (ShowImage)
            {
                // The key is built by inserting sImageName, so "IPE_NUMBERS" gives the path
                // "Images[RCDATA_16_IPE_NUMBERS]" for the small image and the RCDATA_32 form for
                // the large one.
                characterSetMenuItem.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_" + sImageName + "]");
                characterSetMenuItem.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_" + sImageName + "]");
            }
            return characterSetMenuItem;
        }
        /// <summary>
        /// 字符集菜单项创建
        /// </summary>
        private RibbonMenuItem CreateCharacterSetItem(string text, int nParam, string sImageName)
        {
            // nParam serves twice: as the CharacterSet command parameter and, minus 400, as the
            // converter parameter for the checked binding against LanguageIndexType; for example
            // 405 checks the item when the converter matches index 5.
            var characterSetMenuItem = new RibbonMenuItem
            {
                Text = text,
                ToolTip = text,
                CommandParameter = nParam,
                CommandHandler = Application.UIBindings.InplaceTextEditor.CharacterSet,
                ShowText = true,
                ShowImage = false,
                IsCheckable = true,
                BindingDatas =
                {
                  [RibbonCommandItem.IsCheckedPropertyName] =CreateBindings(Application.UIBindings,"InplaceTextEditor.LanguageIndexType",nParam-400,Convert("GcLanguageIndexTypeToBoolConverter",typeof(Solvania.Renvevel.Ribbon.GcLanguageIndexTypeToBoolConverter)),BindingMode.OneWay)
                }
            };
            return characterSetMenuItem;
        }

        /// <summary>
        /// 创建行距菜单选项
        /// </summary>
        private RibbonMenuItem CreateLineSpacingItem(string text, int nCmdParam, double convertParam)
        {
            // The integer nCmdParam goes to LineSpacingMultiples, while the double convertParam is
            // only the converter parameter compared against LineSpacingFactor, so the two can
            // differ (index 0 with factor 1.0).
            var lineSpacingMenuItem = new RibbonMenuItem()
            {
                Text = text,
                ToolTip = text,
                CommandParameter = nCmdParam,
                CommandHandler = Application.UIBindings.InplaceTextEditor.LineSpacingMultiples,
                IsToolTipEnabled = true,
                ShowText = true,
                IsCheckable = true,
                BindingDatas =
                {
                  [RibbonCommandItem.IsCheckedPropertyName] =CreateBindings(Application.UIBindings,"InplaceTextEditor.LineSpacingFactor",convertParam,Convert("GclinespacingToBoolConverter",typeof(Solvania.Renvevel.Ribbon.GclinespacingToBoolConverter)),BindingMode.OneWay)
                }
            };
            return lineSpacingMenuItem;
        }


        /// <summary>
        /// 增加对齐按钮组子选项
        /// </summary>
        private void AddIpeAlignButtonGroupSubItems(RibbonRadioButtonGroup groupButton)
        {
            // Each alignment toggle is tagged "MTEDIT", gets a KeyTip, themed small and large
            // images, and a checked state bound to ParagraphAlignment with its own alignment value
            // as converter parameter.
            var alignToggleButton1 = new RibbonToggleButton()
            {
                Tag="MTEDIT",
                ToolTip = _ribbonToolTip["ToolTip_MTEXT_Align_Default"],//在编辑器内的默认对齐
                ShowImage = true,
                ShowText = false,
                KeyTip = "PA"
            };
            alignToggleButton1.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_DEFAULTPARAGRAPH]");
            alignToggleButton1.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_DEFAULTPARAGRAPH]");
            // TwoWay differs from the one-way menu bindings: toggling the button pushes a value
            // back through the converter's ConvertBack to ParagraphAlignment instead of going
            // through a command.
            alignToggleButton1.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.ParagraphAlignment", IPEParagraphAlignmentType.AlignmentDefault, Convert("GcAlignTypeToBoolConverter", typeof(Solvania.Renvevel.Ribbon.GcAlignTypeToBoolConverter)), BindingMode.TwoWay);
            // Each toggle is registered under its own key before it is added to the group, so the
            // registry and the group hold the same instance.
            AddSupportControl("AcDefaultAlignIPEToggleButton", alignToggleButton1);

            // Left alignment uses the same pattern, with AlignmentLeft as the converter parameter
            // and the left-align icons.
            var alignToggleButton2 = new RibbonToggleButton()
            {
                Tag="MTEDIT",
                ToolTip = _ribbonToolTip["ToolTip_MTEXT_Align_Left"],//左对齐
                ShowImage = true,
                ShowText = false,
                KeyTip = "PL"

            };
            alignToggleButton2.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_LEFT_ALIGN]");
            alignToggleButton2.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_LEFT_ALIGN]");
            alignToggleButton2.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.ParagraphAlignment", IPEParagraphAlignmentType.AlignmentLeft, Convert("GcAlignTypeToBoolConverter", typeof(Solvania.Renvevel.Ribbon.GcAlignTypeToBoolConverter)), BindingMode.TwoWay);
            AddSupportControl("AcLeftAlignIPEToggleButton", alignToggleButton2);
            // Centre alignment uses the same pattern, with AlignmentCenter as the converter
            // parameter.
            var alignToggleButton3 = new RibbonToggleButton()
            {
                Tag="MTEDIT",
                  ToolTip = _ribbonToolTip["ToolTip_MTEXT_Align_Mid"],//居中
                  ShowImage = true,
                ShowText = false,
                KeyTip = "PC"

            };
            alignToggleButton3.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_CENTER_ALIGN]");
            alignToggleButton3.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_CENTER_ALIGN]");
            alignToggleButton3.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.ParagraphAlignment", IPEParagraphAlignmentType.AlignmentCenter, Convert("GcAlignTypeToBoolConverter", typeof(Solvania.Renvevel.Ribbon.GcAlignTypeToBoolConverter)), BindingMode.TwoWay);
            AddSupportControl("AcCenterAlignIPEToggleButton", alignToggleButton3);
            // Right alignment uses the same pattern, with AlignmentRight as the converter
            // parameter.
            var alignToggleButton4 = new RibbonToggleButton()
            {
                Tag="MTEDIT",
                ToolTip = _ribbonToolTip["ToolTip_MTEXT_Align_Right"],//右对齐
                ShowImage = true,
                ShowText = false,
                KeyTip = "PR"

            };
            alignToggleButton4.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_RIGHT_ALIGN]");
            alignToggleButton4.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_RIGHT_ALIGN]");
            alignToggleButton4.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.ParagraphAlignment", IPEParagraphAlignmentType.AlignmentRight, Convert("GcAlignTypeToBoolConverter", typeof(Solvania.Renvevel.Ribbon.GcAlignTypeToBoolConverter)), BindingMode.TwoWay);
            AddSupportControl("AcRightAlignIPEToggleButton", alignToggleButton4);
            // Justify uses the same pattern, with AlignmentJustify as the converter parameter.
            var alignToggleButton5 = new RibbonToggleButton()
            {
                Tag="MTEDIT",
                ToolTip = _ribbonToolTip["ToolTip_MTEXT_Align_Justify"],//对正
                ShowImage = true,
                ShowText = false,
                KeyTip = "PJ"

            };
            alignToggleButton5.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_JUSTIFY_ALIGN]");
            alignToggleButton5.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_JUSTIFY_ALIGN]");
            alignToggleButton5.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.ParagraphAlignment", IPEParagraphAlignmentType.AlignmentJustify, Convert("GcAlignTypeToBoolConverter", typeof(Solvania.Renvevel.Ribbon.GcAlignTypeToBoolConverter)), BindingMode.TwoWay);
            AddSupportControl("AcJustifyAlignIPEToggleButton", alignToggleButton5);
            // Distribute uses the same pattern, with AlignmentDistribute as the converter
            // parameter.
            var alignToggleButton6 = new RibbonToggleButton()
            {
                Tag="MTEDIT",
                ToolTip = _ribbonToolTip["ToolTip_MTEXT_Align_Distribute"],//分散对齐
                ShowImage = true,
                ShowText = false,
                KeyTip = "PD"

            };
            alignToggleButton6.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_DISTRIBUTE_ALIGN]");
            alignToggleButton6.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_DISTRIBUTE_ALIGN]");
            alignToggleButton6.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(Application.UIBindings, "InplaceTextEditor.ParagraphAlignment", IPEParagraphAlignmentType.AlignmentDistribute, Convert("GcAlignTypeToBoolConverter", typeof(Solvania.Renvevel.Ribbon.GcAlignTypeToBoolConverter)), BindingMode.TwoWay);

            AddSupportControl("AcDistributeAlignIPEToggleButton", alignToggleButton6);
            // Adding the buttons in this order sets their order inside the radio group: default,
            // left, centre, right, justify, distribute.
            groupButton.Items.Add(alignToggleButton1);
            groupButton.Items.Add(alignToggleButton2);
            groupButton.Items.Add(alignToggleButton3);
            groupButton.Items.Add(alignToggleButton4);
            groupButton.Items.Add(alignToggleButton5);
            groupButton.Items.Add(alignToggleButton6);
        }
        /// <summary>
        /// Public entry point for resource loading; the success flag from InitRes is dropped, so
        /// callers cannot tell whether the resource DLL was found.
        /// </summary>
        public void InitForRes()
        {
            InitRes();
        }
        // 公共函数 

        /// <summary>
        /// 初始化数据
        /// </summary>
        public bool Init()
        {
            // Any later call returns true at once without rebuilding anything.
            if (_isInited)
            {
                return _isInited;
            }
            // The builders run in this fixed order; the tooltip collection is initialised first,
            // and builders such as the alignment group read _ribbonToolTip.
            InitToolTips();
            InitRibbonCommonControl();
            InitRibbonCommandButtonControl();
            InitRibbonMenuItemControl();
            InitRibbonCommandItemControl();
            InitRibbonSliderControl();
            InitRibbonToggleButtonControl();
            InitRibbonCompositeItemControl();
            InitRibbonButtonControl();
            InitRibbonDataBoundDropDownControl();
            InitRibbonSplitButtonControl();
            InitRibbonListButtonControl();
            InitRibbonComboControl();
            InitRibbonMenuButtonControl();
            InitRibbonSpinnerControl();
            InitArrayTextBoxControl();
            InitQuickAccessToolBarItemControl();
            InitApplicationMenuContent();
            InitMTextControl();
            InitHatchControl();
            InitImageControl();
            InitTableCellControl();
            // The flag is set only after every builder returns, so if one throws, the next Init
            // call runs all of them again; AddSupportControl skips existing keys, so controls
            // registered on the first pass are kept rather than duplicated.
            _isInited = true;
            return true;
        }

        /// <summary>
        /// 获取控件
        /// </summary>
        public RibbonItem GetControl(string key)
        {
            // Returns null both when the registry dictionary is null and when the key is missing;
            // the null-conditional call skips TryGetValue entirely in the first case.
            RibbonItem control = null;
            _controlSuports?.TryGetValue(key, out control);
            return control;
        }
        /// <summary>
        /// 获取控件
        /// </summary>
        public RibbonItem this[string key]
        {
            get
            {
                // The indexer is a shorthand for GetControl and has the same null result for
                // unknown keys.
                return GetControl(key);
            }
        }
        /// <summary>
        /// 返回控件数量
        /// </summary>
        public int Count()
        {
            // Reports 0 instead of throwing when the registry has not been created.
            if (_controlSuports != null)
            {
                return _controlSuports.Count;
            }
            return 0;
        }
        /// <summary>
        /// 增加控件
        /// </summary>
        private static void AddSupportControl(string key, RibbonItem value)
        {
            // The first registration of a key wins; a later call with the same key is silently
            // ignored and leaves the earlier control in place.
            if (!_controlSuports.ContainsKey(key))
            {
                _controlSuports.Add(key, value);
            }
        }
        /// <summary>
        /// 初始化工具提示集合
        /// </summary>
        private bool InitToolTips()
        {
            // Builds a component URI from the running assembly's simple name, so an assembly named
            // A would load "/A;component/Resources/RibbonToolTips.xaml".
            if(!_ribbonToolTip.Init(new Uri($"/{this.GetType().Assembly.GetName().Name};component/Resources/RibbonToolTips.xaml", UriKind.RelativeOrAbsolute)))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 从dll中读取资源
        /// </summary>
        private bool InitRes()
        {
            try
            {
                // The unboxing cast requires COLORTHEME to hold a boxed short; 0 selects Light and
                // any other value selects Dark, and a value of another type throws, which the
                // catch below turns into false.
                if ((short)Application.UIBindings.SystemVariables["COLORTHEME"].Value == 0)
                {
                    ThemeManager.Instance.CurrentTheme = ThemeId.Light;
                }
                else
                {
                    ThemeManager.Instance.CurrentTheme = ThemeId.Dark;
                }
                //加载资源
                string fileName = AppDomain.CurrentDomain.BaseDirectory;
                // When BaseDirectory is empty, the main module's full file path is used instead;
                // GetDirectoryName then yields its folder, and for a base directory ending in a
                // separator it yields that same folder.
                if (fileName == "")
                {
                    fileName = Process.GetCurrentProcess().MainModule.FileName;
                }
                fileName = Path.GetDirectoryName(fileName) + "\\ribbonuires.dll";
                // A missing DLL returns false after the theme has already been set, so the theme
                // change is kept even without resources.
                if (!File.Exists(fileName))
                {
                    return false;
                }
                Assembly dll1 = Assembly.LoadFrom(fileName);
                if (dll1 == null)
                {
                    return false;
                }
                // If the string resource type is missing, the method stops before reaching the SVG
                // resources.
                Type t1 = dll1.GetType("RibbonRes.StringResource");
                if (t1 == null)
                {
                    return false;
                }
                // Looks up the public instance getter of the SourceDic property by its accessor
                // name, then calls it on an instance made with the type's parameterless
                // constructor.
                MethodInfo interfaceMethod1 = t1.GetMethod("get_SourceDic",
                    BindingFlags.Public | BindingFlags.Instance);
                if (interfaceMethod1 != null)
                {
                    object iClass1 = Activator.CreateInstance(t1);
                    object returnValue1 = interfaceMethod1.Invoke(iClass1, new object[] { });
                    if (returnValue1 != null)
                    {
                        // Only a ResourceDictionary is handed on to the string resources; a null
                        // or other result is skipped without error and loading continues with the
                        // SVG type.
                        if (returnValue1 is ResourceDictionary)
                        {
                            var dic = returnValue1 as ResourceDictionary;
                            Solvania.Windows.ComponentManager.Resources.InitStrResource(dic);
                        }
                    }
                }
                // A missing SVG type returns false even though the string dictionary may already
                // have been installed.
                Type t2 = dll1.GetType("RibbonRes.SvgResource");
                if (t2 == null)
                {
                    return false;
                }
                MethodInfo interfaceMethod2 = t2.GetMethod("get_SourceDic",
                    BindingFlags.Public | BindingFlags.Instance);
                if (interfaceMethod2 != null)
                {
                    object iClass2 = Activator.CreateInstance(t2);
                    object returnValue2 = interfaceMethod2.Invoke(iClass2, new object[] { });
                    if (returnValue2 != null)
                    {
                        if (returnValue2 is ResourceDictionary)
                        {
                            var dic = returnValue2 as ResourceDictionary;
                            // The SVG dictionary goes to the SvgSource of the shared themed image
                            // source, the same Images object that the image bindings above read
                            // from.
                            Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance.Images.SvgSource.InitSvgResource(dic);
                        }
                    }
                }
                // True is returned even when either SourceDic getter was absent and nothing was
                // installed for it.
                return true;
            }
            catch (Exception)
            {
                // Any exception during theme or resource loading, including a failed cast, load or
                // invoke, turns into false.
                return false;
            }
        }

        /// <summary>
        /// 初始化命令控件库
        /// </summary>
        private void InitRibbonCommonControl()
        {
            // Registers one fresh instance of each generic control type under a fixed key; because
            // AddSupportControl keeps the first entry, these survive any re-run of Init.
            AddSupportControl("AcRibbonSplitButton", new RibbonSplitButton());//分割按钮
            AddSupportControl("AcRibbonChecklistButton", new Renvevel.Ribbon.ToolbarCheckListButton());//检查列表按钮
            AddSupportControl("AcRibbonSeparator", new RibbonSeparator()); //分割
            AddSupportControl("AcRibbonCommandButton", new Renvevel.Ribbon.RibbonCommandButton());//命令按钮
            AddSupportControl("AcRibbonCommandToggleButton", new RibbonToggleButton());//切换按钮
            AddSupportControl("AcRibbonDataBoundDropDown", new Renvevel.Ribbon.RibbonDataBoundDropDown());//数据绑定
            AddSupportControl("AcRibbonMenuButton", new RibbonSplitButton());//菜单按钮
            AddSupportControl("AcRibbonPanelBreak", new RibbonPanelBreak());//换行
        }

        /// <summary>
        /// 创建命令绑定数据
        /// </summary>
        /// <exception cref="Exception"></exception>
        private static BindingBase CreateBindings(object source, object sourcePath, object targetDefaultValue = null, IValueConverter convert = null, BindingMode mode = BindingMode.Default)
        {
            // Setting Source explicitly makes the binding read from the given object instead of
            // the target's DataContext.
            var bind = new Binding();
            bind.Source = source;
            try
            {
                // The path is taken from sourcePath.ToString(), so indexer paths such as
                // "Images[...]" and dotted paths such as "InplaceTextEditor.NumberingType" pass
                // through unchanged; if parsing fails, the caller gets a plain Exception carrying
                // the same message.
                bind.Path = new PropertyPath(sourcePath.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            bind.Mode = mode;
            bind.Converter = convert;
            // Despite its name, targetDefaultValue is only used as the converter parameter;
            // callers pass the enum value, index or factor that the converter compares against, or
            // null when there is no converter.
            bind.ConverterParameter = targetDefaultValue;
            return bind;
        }
    }
}
