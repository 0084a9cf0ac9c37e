/*
 * Holds the private state behind CustomizationSection's file and menu group properties, the names
 * its package parts are stored under, and two platform-invoke declarations for kernel32 exports.
 */
using System;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Xml.Serialization;


namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// 用于表示 CUI 自定义节的类型。
    /// </summary>
    public partial class CustomizationSection : ElementBase
    {
        /// <summary>
        /// Set through CUIFileName and directly by the constructors; CUIFileBaseName derives its
        /// cached value from it.
        /// </summary>
        private string _fileName;

        private string mstrBaseFileName;

        private MenuGroup mMenuGroup;

        /// <summary>
        /// Part names inside the package. OpenPackageMenu loads Header.cui first, and each part
        /// maps to its CUIList key by the stem before the dot.
        /// </summary>
        private const string HeaderCui = "Header.cui";
        private const string WorkspaceRootCui = "WorkspaceRoot.cui";
        private const string RibbonRootCui = "RibbonRoot.cui";
        private const string MenuGroupCui = "MenuGroup.cui";
        private const string QuickAccessToolbarRootCui = "QuickAccessToolbarRoot.cui";
        private const string PanelSetRootCui = "PanelSetRoot.cui";
        private const string ToolPanelRootCui = "ToolPanelRoot.cui";
        private const string AcceleratorRootCui = "AcceleratorRoot.cui";
        private const string DoubleClickRootCui = "DoubleClickRoot.cui";
        private const string DigitizerButtonRootCui = "DigitizerButtonRoot.cui";
        private const string MouseButtonRootCui = "MouseButtonRoot.cui";
        private const string OverrideRootCui = "OverrideRoot.cui";
        private const string PopMenuRootCui = "PopMenuRoot.cui";
        private const string ToolbarRootCui = "ToolbarRoot.cui";
        private const string QuickPropertiesRootCui = "QuickPropertiesRoot.cui";
        private const string RolloverTooltipRootCui = "RolloverTooltipRoot.cui";
        private const string ScreenMenuRootCui = "ScreenMenuRoot.cui";
        private const string ImageMenuRootCui = "ImageMenuRoot.cui";
        private const string TabletMenuRootCui = "TabletMenuRoot.cui";
        private const string LSPFilesCui = "LSPFiles.cui";

        /// <summary>
        /// ExactSpelling with Ansi marshalling binds straight to kernel32's GetProcAddress, which
        /// takes an ANSI name and has no A or W variant.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern nuint GetProcAddress(nint hModule, string proName);

        /// <summary>
        /// With ExactSpelling off and the default Ansi character set, the runtime looks up
        /// GetModuleHandle and falls back to the A-suffixed export.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetModuleHandle")]
        public static extern nint GetModuleHandle(string lpModuleName);
    }
}
