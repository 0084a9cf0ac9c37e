/*
 * Represents one drawing-content suggestion on the command line: a block, layer, hatch pattern,
 * text style, dimension style or visual style. On construction it picks a prefix, an icon and a
 * command string for the content type and builds a display name such as "Prefix: name". When the
 * user picks the item, GetCommandExecutableString returns the command to run. Layer commands are
 * built at that moment, because they depend on the layer's current state and may ask the user.
 */
namespace Solvania.Renvevel.ViewModel.CommandLine
{
    using Solvania.Renvevel.Colors;
    using Solvania.Renvevel.GraphicsInterface;
    using Solvania.Renvevel.Internal;
    using Solvania.Renvevel.Internal.Windows;
    using Solvania.Renvevel.Ribbon;
    using Solvania.Renvevel.Windows.Data;
    using System.Windows.Interop;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using Color = Solvania.Renvevel.Colors.Color;

    internal class CmdContentHintItem : HcHintItem
    {
        public INamedValue NamedValue { get; set; }

        public ContentHintItemType HitItemType = ContentHintItemType.eBlock;

        private const int ItemIconSize = 16;
        private ContentHintItemInfo _contentHintItemInfo;
        private sealed class ContentHintItemInfo
        {
            public string ContentPrefix = string.Empty;
            public ImageSource Icon;
            public string CmdExecutableString = string.Empty;
        }

        public CmdContentHintItem(string name, ContentHintItemType hitItemType)
        {
            Value = name;
            Init(hitItemType);
            // Value must be set before Init, because the hatch info reads it. Name comes last,
            // because DisplayString uses the prefix that Init stores.
            Name = DisplayString(name);
        }

        public CmdContentHintItem(INamedValue namedValue, ContentHintItemType hitItemType)
        {
            // A null value leaves Value, Name and the content info unset.
            if (namedValue == null)
            {
                return;
            }

            NamedValue = namedValue;
            Value = namedValue.Name;
            Init(hitItemType);
            Name = DisplayString(namedValue.Name);
        }

        private void Init(ContentHintItemType hitItemType)
        {
            Type = HintCategoryType.DwgContent;
            HitItemType = hitItemType;
            _contentHintItemInfo = GetContentHintItemInfo();
            ShowsToolTip = false;
        }

        private ContentHintItemInfo GetContentHintItemInfo()
        {
            ContentHintItemInfo info = new ContentHintItemInfo();
            switch (HitItemType)
            {
                case ContentHintItemType.eBlock:
                    info.ContentPrefix = Solvania.Windows.ComponentManager.Resources.ResStrHelper["CmdLine_Block_Content"];
                    info.Icon = ObservableThemedImageSource.Instance.Images["RCDATA_16_DINSER"];
                    // Every command starts with the same two-character escape prefix, followed by
                    // the command and its arguments.
                    info.CmdExecutableString = "\x1b\x1b_-INSERT " + NamedValue.Name;
                    break;
                case ContentHintItemType.eLayer:
                    info.ContentPrefix = Solvania.Windows.ComponentManager.Resources.ResStrHelper["CmdLine_Layer_Content"];
                    info.Icon = GetLayerItemIcon();
                    break;
                case ContentHintItemType.eHatch:
                    info.ContentPrefix = Solvania.Windows.ComponentManager.Resources.ResStrHelper["CmdLine_Hatch_Content"];
                    info.Icon = GetHatchHintItemIcon();
                    // Gradient patterns are chosen by a 1-based position and regular patterns by
                    // name. For example, a gradient at list index 2 produces "_GFNAME 3", a
                    // newline, and then "_GRADIENT".
                    int index = HatchPatterns.Instance.GradientPatterns.IndexOf(Value);
                    info.CmdExecutableString = (index >= 0) ? $"\x1b\x1b_GFNAME {index + 1}\n_GRADIENT" : "\x1b\x1b_HPNAME " + Value + "\n_HATCH";
                    break;
                case ContentHintItemType.eTextStyle:
                    info.ContentPrefix = Solvania.Windows.ComponentManager.Resources.ResStrHelper["CmdLine_TextStyle_Content"];
                    info.Icon = ObservableThemedImageSource.Instance.Images["RCDATA_16_TXTSTYLE"];
                    info.CmdExecutableString = "\x1b\x1b_TEXTSTYLE " + NamedValue.Name;
                    break;
                case ContentHintItemType.eDimStyle:
                    info.ContentPrefix = Solvania.Windows.ComponentManager.Resources.ResStrHelper["CmdLine_DimStyle_Content"];
                    info.Icon = ObservableThemedImageSource.Instance.Images["RCDATA_16_DIMSTY"];
                    info.CmdExecutableString = "\x1b\x1b_-DIMSTYLE _R " + NamedValue.Name;
                    break;
                case ContentHintItemType.eVisualStyle:
                    info.ContentPrefix = Solvania.Windows.ComponentManager.Resources.ResStrHelper["CmdLine_VisualStyle_Content"];
                    info.Icon = ObservableThemedImageSource.Instance.Images["RCDATA_16_VS_STYLE_PALETTE"];
                    info.CmdExecutableString = GetVisualStyleExecutableString();
                    break;
                default:
                    break;
            }

            return info;
        }

        private ImageSource GetHatchHintItemIcon()
        {
            // The converter expects these six slots in this order. The last four stay null for
            // ordinary hatch patterns.
            var arrayValue = new object[6]
            {
                Value, // name
                Util.GetSysVariableSafely<bool>("HPDOUBLE", false), //bool double
                null,//double angle for gradient
                null,//bool centered shade
                null,//Color1 
                null//Color2
            };
            // Gradients take their angle, shift and colors from system variables, with
            // black-to-white colors as the default.
            if (HatchPatterns.Instance.GradientPatterns.Contains(Value))
            {
                arrayValue[2] = Util.GetSysVariableSafely<double>("GFANG", 0.0);
                // Any nonzero GFSHIFT value counts as a centered shade.
                arrayValue[3] = Util.GetSysVariableSafely("GFSHIFT", defaultValue: 0) != 0;
                arrayValue[4] = Color.FromRgb(0, 0, 0);
                arrayValue[5] = Color.FromRgb(255, 255, 255);
                Color clr = Color.FromRgb(0, 0, 0);
                // A color is replaced only when the read succeeds and does not return a "none"
                // color; otherwise the default stays.
                if (CMLContentSearchPreviews.GetColorFromSysvarSettings("GFCLR1", ref clr) && !clr.IsNone)
                {
                    arrayValue[4] = clr;
                }

                if (CMLContentSearchPreviews.GetColorFromSysvarSettings("GFCLR2", ref clr) && !clr.IsNone)
                {
                    arrayValue[5] = clr;
                }
            }

            HatchAllPatternImageConverter hatchConverter = new HatchAllPatternImageConverter();
            return hatchConverter.Convert(arrayValue, null, ItemIconSize, null) as ImageSource;
        }

        private ImageSource GetLayerItemIcon()
        {
            IDataItem dataItem = NamedValue.Value as IDataItem;
            if (dataItem == null)
            {
                return null;
            }

            LayerInfo info = Util.GetLayerInfo(dataItem.ObjectId);
            // Draws a native 16x16 bitmap in the layer color. If the drawing fails, the themed
            // generic color icon is used instead.
            nint ptr = InternalUtils.DrawThumbnailColor(info.LayerColor, ItemIconSize, ItemIconSize);
            if (ptr == System.IntPtr.Zero)
            {
                return ObservableThemedImageSource.Instance.Images["RCDATA_16_COLOR"];
            }

            BitmapSource image = Imaging.CreateBitmapSourceFromHBitmap(ptr, System.IntPtr.Zero, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            // The native handle is deleted once the BitmapSource has been made from it.
            NativeMethods.DeleteObject(ptr);
            return image;
        }

        /// <summary>
        /// Called each time the item is executed rather than cached in Init, since it reads the
        /// layer's current frozen and off state and may show a dialog.
        /// </summary>
        private string GetLayerItemExecutableString()
        {
            string sCommand = string.Empty;
            IDataItem dataItem = NamedValue.Value as IDataItem;
            if (dataItem != null)
            {
                LayerInfo info = Util.GetLayerInfo(dataItem.ObjectId);
                // A frozen layer cannot be made current, so the user is told and an empty command
                // is returned.
                if (info.IsFrozen)
                {
                    Windows.Data.RibbonInterface.Instance.ShowSetCurlayerIsFreezenDlg();
                    return string.Empty;
                }

                // For a layer that is off, confirming the dialog turns it on and sets it current
                // in one sequence; the final blank lines end the LAYER prompts. Declining falls
                // through to a plain CLAYER.
                if (info.IsOff && Windows.Data.RibbonInterface.Instance.ShowCurrentLayerOnOrOffDlg())
                {
                    return $"\x1b\x1b_-LAYER _ON {NamedValue.Name}\n_S {NamedValue.Name}\n\n";
                }
            }

            sCommand = "\x1b\x1b_CLAYER " + NamedValue.Name;
            return sCommand;
        }

        /// <summary>
        /// Paper space gets the bare command. In model space, non-default styles are set by name
        /// with "_O". Default styles use their global name with the spaces removed, so "A B"
        /// becomes "_AB".
        /// </summary>
        public string GetVisualStyleExecutableString()
        {
            string sCommand = "\x1b\x1b_VSCURRENT";
            if (!Util.IsInPaperSpace())
            {
                IDataItem dataItem = NamedValue as IDataItem;
                if (dataItem == null || !VisualStyleHintItem.IsVisualStyleDefault(dataItem.ObjectId))
                {
                    return sCommand + " _O " + NamedValue.Name;
                }

                string sPredefinedName = VisualStyleHintItem.VisualStyleGlobalName(NamedValue);
                sPredefinedName = sPredefinedName.Replace(" ", "");
                return sCommand + " _" + sPredefinedName;
            }

            return sCommand;
        }

        protected override object CreateTooltip()
        {
            return null;
        }

        protected override ImageSource CreateItemIcon()
        {
            return _contentHintItemInfo.Icon;
        }

        /// <summary>
        /// Layer commands are rebuilt on every call; all other types use the string prepared in
        /// Init.
        /// </summary>
        public override string GetCommandExecutableString()
        {
            if (HitItemType == ContentHintItemType.eLayer)
            {
                return GetLayerItemExecutableString();
            }

            return _contentHintItemInfo.CmdExecutableString;
        }

        private string DisplayString(string sName)
        {
            // Default visual styles are shown under their localized names, while Value keeps the
            // stored name.
            if (HitItemType == ContentHintItemType.eVisualStyle && NamedValue != null)
            {
                IDataItem dataItem = NamedValue.Value as IDataItem;
                if (dataItem != null && VisualStyleHintItem.IsVisualStyleDefault(dataItem.ObjectId))
                {
                    sName = VisualStyleHintItem.VisualStyleName2Local(sName);
                }
            }

            // With a prefix the result reads "Prefix: name"; otherwise it is the bare name.
            if (!string.IsNullOrEmpty(_contentHintItemInfo.ContentPrefix))
            {
                return string.Format("{0}: {1}", _contentHintItemInfo.ContentPrefix, sName);
            }
            return sName;
        }
    }
}
