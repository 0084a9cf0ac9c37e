/*
 * Value converters of the hatch ribbon that work with the host's bindings: edits of the selected
 * hatches run as -HATCHEDIT macros through the host's commands, the pattern gallery finds its
 * current pattern or gradient among the host's patterns and draws their swatches, the colour
 * combos find or add the entry of a colour, the layer combo the entry of a layer, and the
 * transparency controls read and write the transparency as a method (by layer, by block, by
 * value, use current) and a percentage. LockedObjectsChecker refuses an edit while selected
 * objects lie on locked layers.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Windows.Data;
using Solvania.Windows;
using GcApplication = Solvania.Renvevel.ApplicationServices.Application;
using Utils = Solvania.Renvevel.Internal.Utils;
using Color = Solvania.Renvevel.Colors.Color;

namespace Solvania.Renvevel.Ribbon
{
    /// <summary>
    /// Passes values to the ribbon; an edit of the selection passes only when no selected object
    /// lies on a locked layer (the host then warns and the edit is dropped).
    /// </summary>
    internal class LockedObjectsChecker : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return HatchCommands.CheckObjectsOnLockedLayer() ? Binding.DoNothing : value;
        }
    }

    /// <summary>
    /// Passes values to the ribbon; an edit runs a -HATCHEDIT macro on the selected hatches
    /// instead of writing the property. With IsOptimizationEnabled an edit to the value last shown runs nothing.
    /// </summary>
    internal abstract class HatchEditCommandConverter : IValueConverter
    {
        private object _shown;

        public bool IsOptimizationEnabled { get; set; } = true;

        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            _shown = value;
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || (IsOptimizationEnabled && Equals(value, _shown)))
                return Binding.DoNothing;
            string macro = Macro(value);
            if (!string.IsNullOrEmpty(macro))
                GcApplication.UIBindings.Commands[macro]?.Execute(null);
            return Binding.DoNothing;
        }

        protected abstract string Macro(object value);

        internal static string Number(object value)
        {
            return System.Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString("0.########", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>The selection's hatch type (0 pattern, 1 gradient); choosing the other one edits the hatches.</summary>
    internal class HatchTypeToCommandConverter : HatchEditCommandConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return base.Convert(HatchEditContext.ToShort(value) ?? value, targetType, parameter, culture);
        }

        protected override string Macro(object value)
        {
            if (HatchEditContext.ToShort(value) == HatchEditContext.GradientType)
                return "'_-hatchedit\n_p\n_g\n\n\n;";
            string pattern = HatchEditContext.BareName(Util.GetSysVariableSafely("HPNAME", string.Empty));
            return string.IsNullOrEmpty(pattern) ? null : "'_-hatchedit\n_p\n" + pattern + "\n\n\n";
        }
    }

    /// <summary>The selection's pattern name; choosing another pattern edits the hatches.</summary>
    internal class PatternNameAndHatchTypeToCommandConverter : HatchEditCommandConverter
    {
        protected override string Macro(object value)
        {
            return value is string name && name.Length > 0 ? "'_-hatchedit\n_p\n" + HatchEditContext.BareName(name) + "\n\n\n" : null;
        }
    }

    /// <summary>An angle in radians; an edit runs the macro with the angle in degrees in place of {0}.</summary>
    internal class HatchPatternAngleCommandConverter : HatchEditCommandConverter
    {
        private readonly string _format;

        public HatchPatternAngleCommandConverter(string format)
        {
            _format = format;
        }

        protected override string Macro(object value)
        {
            if (!(value is IConvertible) || value is string)
                return null;
            return string.Format(CultureInfo.InvariantCulture, _format, Number(System.Convert.ToDouble(value, CultureInfo.InvariantCulture) * 180.0 / Math.PI));
        }
    }

    /// <summary>The host's patterns for the pattern gallery, as the host lists them.</summary>
    internal class HatchPatternItemsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    /// <summary>
    /// HATCHTYPE, the pattern name and the gradient name as the gallery's entry (the parameter's
    /// entry of that name); choosing an entry sets the type and the pattern or gradient name.
    /// </summary>
    internal class HatchCurrentPatternConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 3 || !(parameter is RibbonList gallery))
                return DependencyProperty.UnsetValue;
            string name = HatchEditContext.ToShort(values[0]) == HatchEditContext.GradientType ? values[2] as string : HatchEditContext.BareName(values[1] as string);
            foreach (object item in gallery.Items)
            {
                if (string.Equals(item?.ToString(), name, StringComparison.OrdinalIgnoreCase))
                    return item;
            }
            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            string name = value?.ToString();
            if (string.IsNullOrEmpty(name))
                return new[] { Binding.DoNothing, Binding.DoNothing, Binding.DoNothing };
            if (HatchPatterns.Instance.GradientPatterns.Contains(name))
                return new object[] { HatchEditContext.GradientType, Binding.DoNothing, name };
            return new object[] { HatchEditContext.PatternType, name, Binding.DoNothing };
        }
    }

    /// <summary>
    /// True when the hatch is a pattern whose kind is one of the parameter's kinds, as bits of
    /// PatPatternCategory (16: ISO patterns, whose pen width can be set).
    /// </summary>
    internal class MultiValueToHatchTypeBooleanConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 2 || HatchEditContext.ToShort(values[0]) != HatchEditContext.PatternType || !(values[1] is string name) || name.Length == 0)
                return false;
            int mask = HatchEditContext.ToShort(parameter) ?? 0;
            int category = (int)HatchPatterns.ValidPatternName(HatchEditContext.BareName(name));
            return category >= 0 && (mask & (1 << category)) != 0;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>The selection's gradient name as the gallery shows it, and back.</summary>
    internal class HatchGradientNameToDislayTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is string name && name.Length > 0 ? (object)name : Binding.DoNothing;
        }
    }

    /// <summary>GFNAME, a number from 1, as the name of that gradient in the host's gradient list, and back.</summary>
    internal class GradientSysvarNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            short? index = HatchEditContext.ToShort(value);
            var gradients = HatchPatterns.Instance.GradientPatterns;
            return index >= 1 && index <= gradients.Count ? gradients[index.Value - 1] : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int index = HatchPatterns.Instance.GradientPatterns.IndexOf(value as string);
            return index < 0 ? Binding.DoNothing : (object)(short)(index + 1);
        }
    }

    /// <summary>The selection's gradient shift as whether the gradient is shifted (GFSHIFT's sense), and back.</summary>
    internal class GradientShiftToIsMiddleConverter : IValueConverter
    {
        private const double Shift = 0.25;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is IConvertible number) || value is string)
                return value;
            return System.Convert.ToDouble(number, culture) != 0.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool shifted ? (object)(shifted ? Shift : 0.0) : Binding.DoNothing;
        }
    }

    /// <summary>
    /// The second gradient colour: GFCLR2, or in one colour mode (GFCLRSTATE 1) the first colour
    /// darkened (GFCLRLUM below 0.5) or lightened (above 0.5).
    /// </summary>
    internal class HatchSysToGradientColor2Converter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 4)
                return DependencyProperty.UnsetValue;
            if (HatchEditContext.ToShort(values[2]) != 1)
                return values[0] is string text ? Color.Parse(text) : values[0];
            Color first = ComboCollectionView.ColorOf(values[1]);
            if (first == null || !(values[3] is IConvertible lum) || values[3] is string)
                return DependencyProperty.UnsetValue;
            double tint = System.Convert.ToDouble(lum, culture);
            Func<byte, byte> shade = channel => (byte)Math.Round(tint < 0.5 ? channel * tint * 2 : channel + (255 - channel) * (tint - 0.5) * 2);
            return Color.FromRgb(shade(first.Red), shade(first.Green), shade(first.Blue));
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// A named colour as the entry of the host's colour list, added to the list when it is not
    /// there; ExtraColorItem stands for a colour the objects themselves carry (BYENTITY).
    /// </summary>
    internal class HatchAddNewColorToCollectionsConverter : IValueConverter
    {
        public static readonly INamedValue ExtraColorItem = new NewDataItem("BYENTITY", "BYENTITY");

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is NewDataItem item ? GcApplication.UIBindings.Collections.Colors.AddIfNotContain(item) : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>Runs its converter on values that are set; null (varies) and unset values pass unchanged.</summary>
    internal class CustomFilterConverter : IValueConverter
    {
        public IValueConverter Converter { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null || value == DependencyProperty.UnsetValue || Converter == null ? value : Converter.Convert(value, targetType, parameter, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null || value == DependencyProperty.UnsetValue || Converter == null ? value : Converter.ConvertBack(value, targetType, parameter, culture);
        }
    }

    /// <summary>
    /// A hatch colour as the entry of its combo (the parameter, a HatchColorComboCollectionView):
    /// the first value only makes the binding read again; the selection's colour wins over the
    /// system variable's text ("." for the current colour). A colour without an entry gets one.
    /// Choosing an entry sets the selection's colour and the system variable's text.
    /// </summary>
    internal class HatchPatternColorStringItemsConverter : IMultiValueConverter
    {
        private const string UseCurrent = ".";

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 3 || !(parameter is ComboCollectionView view))
                return DependencyProperty.UnsetValue;
            Color color = values[1] as Color;
            string text = values[2] as string;
            if (color == null && text == UseCurrent)
                return view.Find(value => value as string == UseCurrent);
            if (color == null && !string.IsNullOrEmpty(text))
                color = Color.Parse(text);
            return color == null ? null : view.ColorEntry(color);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            object chosen = (value as CollectDataItem)?.Value;
            if (chosen as string == UseCurrent)
                return new object[] { Binding.DoNothing, Binding.DoNothing, UseCurrent };
            if (!(chosen is Color color))
                return new[] { Binding.DoNothing, Binding.DoNothing, Binding.DoNothing };
            return new object[] { Binding.DoNothing, color, color.ToString() };
        }
    }

    /// <summary>
    /// The hatch layer: the layer of the selected hatches, or HPLAYER ("." the current layer);
    /// the first value only makes the binding read again. Choosing a layer moves the selected
    /// hatches to it and sets HPLAYER.
    /// </summary>
    internal class HatchHPLayerConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 3)
                return DependencyProperty.UnsetValue;
            if (values[1] is DatabaseServices.ObjectId id && id.IsValid)
                return Util.GetRecordName(id);
            return values[2];
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            if (!(value is string name) || name.Length == 0)
                return new[] { Binding.DoNothing, Binding.DoNothing, Binding.DoNothing };
            object layerId = Binding.DoNothing;
            foreach (object layer in GcApplication.UIBindings.Collections.Layers)
            {
                if (layer is IDataItem item && string.Equals((layer as INamedValue)?.Name, name, StringComparison.OrdinalIgnoreCase))
                    layerId = item.ObjectId;
            }
            return new[] { Binding.DoNothing, layerId, name };
        }
    }

    /// <summary>A layer name as the entry of that name in the layer combo's view (the parameter), and back.</summary>
    internal class HatchLayerSelectionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return NamedEntry(parameter as ComboCollectionView, value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as CollectDataItem)?.Name ?? Binding.DoNothing;
        }

        /// <summary>The entry of the view whose name is the value's name (a text, or a named value).</summary>
        internal static object NamedEntry(ComboCollectionView view, object value)
        {
            string name = (value as INamedValue)?.Name ?? value?.ToString();
            if (view == null || string.IsNullOrEmpty(name))
                return null;
            foreach (object item in view.Items)
            {
                if (string.Equals((item as CollectDataItem)?.Name ?? item?.ToString(), name, StringComparison.OrdinalIgnoreCase))
                    return item;
            }
            return null;
        }
    }

    /// <summary>
    /// A transparency (of the selection, or HPTRANSPARENCY's text) as the entry of the
    /// transparency drop-down (the parameter) whose SystemVariableValue is its method: 0 by layer,
    /// 1 by block, 2 by value, 3 use current (".").
    /// </summary>
    internal class HatchTransparencyOptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int method = Method(value);
            if (method < 0 || !(parameter is RibbonListButton list))
                return null;
            foreach (RibbonItem item in list.Items)
            {
                if ((item as RibbonCommandButton)?.SystemVariableValue is int entryMethod && entryMethod == method)
                    return item;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!((value as RibbonCommandButton)?.SystemVariableValue is int method))
                return Binding.DoNothing;
            if (targetType == typeof(TransparencyItem))
            {
                if (method > 2)
                    return Binding.DoNothing;
                return new TransparencyItem(method == 0 ? new Transparency(TransparencyMethod.ByLayer) : method == 1 ? new Transparency(TransparencyMethod.ByBlock) : new Transparency(255), string.Empty);
            }
            return method == 0 ? "ByLayer" : method == 1 ? "ByBlock" : method == 3 ? "." : "0";
        }

        internal static int Method(object value)
        {
            if (value is TransparencyItem item)
                return item.Transparency.IsByLayer ? 0 : item.Transparency.IsByBlock ? 1 : item.Transparency.IsByAlpha ? 2 : -1;
            if (!(value is string text))
                return -1;
            text = text.Trim();
            if (text == ".")
                return 3;
            if (string.Equals(text, "ByLayer", StringComparison.OrdinalIgnoreCase))
                return 0;
            if (string.Equals(text, "ByBlock", StringComparison.OrdinalIgnoreCase))
                return 1;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out _) ? 2 : -1;
        }
    }

    /// <summary>
    /// The selection's transparency as a percentage (parameter "0", for the slider) or as text
    /// (parameter "1": the percentage, ByLayer or ByBlock), and a percentage or text back.
    /// </summary>
    internal class HatchTransparencyValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is TransparencyItem item))
                return value;
            return parameter as string == "1" ? TransparencyConverter.Text(item) : (object)TransparencyConverter.Percent(item);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return TransparencyConverter.FromPercent(value, culture) ?? Binding.DoNothing;
        }
    }

    /// <summary>
    /// HPTRANSPARENCY as a percentage (parameter "0") or text (parameter "1"): "." takes
    /// CETRANSPARENCY, ByLayer and ByBlock the drawing's effective transparency. A percentage or
    /// text goes back to HPTRANSPARENCY.
    /// </summary>
    internal class HatchMultiValueTransparencyValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 5 || !(values[0] is string text))
                return DependencyProperty.UnsetValue;
            text = text.Trim();
            if (text == ".")
                text = values[3] as string ?? text;
            int method = HatchTransparencyOptionConverter.Method(text);
            if (method == 2)
                return parameter as string == "1" ? (object)text : double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
            if (parameter as string == "1")
                return text;
            return values[4] is TransparencyItem effective ? TransparencyConverter.Percent(effective) : 0.0;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            object[] result = { Binding.DoNothing, Binding.DoNothing, Binding.DoNothing, Binding.DoNothing, Binding.DoNothing };
            if (value is string text && HatchTransparencyOptionConverter.Method(text) >= 0)
                result[0] = text.Trim();
            else if (value is IConvertible number && !(value is string))
                result[0] = Math.Round(System.Convert.ToDouble(number, culture)).ToString(CultureInfo.InvariantCulture);
            return result;
        }
    }

    /// <summary>
    /// The swatch of a pattern or gradient (the values: name, double, gradient angle, centred,
    /// first and second colour) at the size of the parameter, drawn by the host.
    /// </summary>
    internal class HatchAllPatternImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is object[] values) || values.Length < 6 || !(values[0] is string name))
                return null;
            int size = HatchEditContext.ToShort(parameter) ?? 16;
            Color black = Color.FromRgb(0, 0, 0);
            Color none = Color.FromColorIndex(ColorMethod.None, 257);
            IntPtr bitmap;
            if (HatchPatterns.Instance.GradientPatterns.Contains(name))
                bitmap = Utils.GetGradientSwatchImage(name, values[2] is double angle ? angle : 0.0, values[3] is true, values[4] as Color ?? black, values[5] as Color ?? black, size, size);
            else if (HatchEditContext.IsUserDefined(name))
                bitmap = Utils.GetUserDefinedSwatchImage(values[1] is true, black, none, size, size);
            else if (HatchPatterns.ValidPatternName(name) == PatPatternCategory.kInvalid)
                bitmap = Utils.GetUnknownPatternSwatchImage(size, size);
            else
                bitmap = Utils.GetPatSwatchImage(name, black, none, size, size);
            if (bitmap == IntPtr.Zero)
                return null;
            try
            {
                return Imaging.CreateBitmapSourceFromHBitmap(bitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                Internal.Windows.NativeMethods.DeleteObject(bitmap);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
