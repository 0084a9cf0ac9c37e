// Stand-in for the host's colour: an indexed colour (1-255), a true colour, or "by layer" / "by block",
// with an optional name; its converter reads and writes the forms ToString gives.
using System;
using System.ComponentModel;
using System.Globalization;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Colors
{
    /// <summary>
    /// Only six methods are named here; the host's enum also names by pen, layer off and layer
    /// frozen (0xC4, 0xC6, 0xC7), which have no name in this stub.
    /// </summary>
    public enum ColorMethod
    {
        ByLayer = 0xC0,
        ByBlock = 0xC1,
        ByColor = 0xC2,
        ByAci = 0xC3,
        Foreground = 0xC5,
        None = 0xC8,
    }

    [Serializable]
    [TypeConverter(typeof(ColorConverter))]
    public sealed class Color : DisposableWrapper, IEquatable<Color>
    {
        /// <summary>A colour with no method set: "none".</summary>
        public Color()
            : this(ColorMethod.None, 0, 0, 0, 0)
        {
        }

        private Color(ColorMethod method, short index, byte red, byte green, byte blue)
        {
            ColorMethod = method;
            ColorIndex = index;
            Red = red;
            Green = green;
            Blue = blue;
        }

        public ColorMethod ColorMethod { get; }
        public short ColorIndex { get; }
        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }
        /// <summary>The colour's name; the stand-in's colours have none.</summary>
        public string ColorName => "";

        public bool HasColorName => false;

        /// <summary>The colour packed as one value: the method in the high byte, then the index or red, green and blue.</summary>
        public EntityColor EntityColor =>
            new EntityColor(((int)ColorMethod << 24) | (ColorMethod == ColorMethod.ByColor ? (Red << 16) | (Green << 8) | Blue : ColorIndex & 0xFFFF));
        public bool IsByAci => ColorMethod == ColorMethod.ByAci;
        public bool IsByLayer => ColorMethod == ColorMethod.ByLayer;
        public bool IsByBlock => ColorMethod == ColorMethod.ByBlock;
        public bool IsNone => ColorMethod == ColorMethod.None;

        public static Color FromRgb(byte red, byte green, byte blue) =>
            new Color(ColorMethod.ByColor, 0, red, green, blue);

        public static Color FromColorIndex(ColorMethod colorMethod, short colorIndex)
        {
            if (colorMethod == ColorMethod.ByLayer)
                colorIndex = 256;
            else if (colorMethod == ColorMethod.ByBlock)
                colorIndex = 0;
            // Red, green and blue stay 0 for index, by-layer and by-block colours here, whereas
            // the host's colour reports an index colour's palette red, green and blue.
            return new Color(colorMethod, colorIndex, 0, 0, 0);
        }

        public bool Equals(Color other) =>
            !ReferenceEquals(other, null) && ColorMethod == other.ColorMethod && ColorIndex == other.ColorIndex &&
            Red == other.Red && Green == other.Green && Blue == other.Blue;

        public override bool Equals(object obj) => Equals(obj as Color);

        public override int GetHashCode() => ((int)ColorMethod << 24) ^ (ColorIndex << 16) ^ (Red << 8) ^ Green ^ (Blue << 4);

        public static bool operator ==(Color a, Color b) => ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b));

        public static bool operator !=(Color a, Color b) => !(a == b);

        public override string ToString()
        {
            switch (ColorMethod)
            {
                case ColorMethod.ByLayer: return "BYLAYER";
                case ColorMethod.ByBlock: return "BYBLOCK";
                case ColorMethod.None: return "NONE";
                case ColorMethod.ByAci: return ColorIndex.ToString(CultureInfo.InvariantCulture);
                default: return Red + "," + Green + "," + Blue;
            }
        }

        /// <summary>Reads the forms ToString writes: BYLAYER, BYBLOCK, NONE, an index, or "r,g,b".</summary>
        public static Color Parse(string text)
        {
            string s = (text ?? "").Trim();
            if (string.Equals(s, "BYLAYER", StringComparison.OrdinalIgnoreCase))
                return FromColorIndex(ColorMethod.ByLayer, 256);
            if (string.Equals(s, "BYBLOCK", StringComparison.OrdinalIgnoreCase))
                return FromColorIndex(ColorMethod.ByBlock, 0);
            if (string.Equals(s, "NONE", StringComparison.OrdinalIgnoreCase))
                return FromColorIndex(ColorMethod.None, 0);
            string[] parts = s.Split(',');
            if (parts.Length == 3)
                return FromRgb(byte.Parse(parts[0].Trim(), CultureInfo.InvariantCulture), byte.Parse(parts[1].Trim(), CultureInfo.InvariantCulture), byte.Parse(parts[2].Trim(), CultureInfo.InvariantCulture));
            short index = short.Parse(s, CultureInfo.InvariantCulture);
            if (index < 1 || index > 255)
                throw new FormatException("colour index out of range: " + s);
            return FromColorIndex(ColorMethod.ByAci, index);
        }
    }

    public class ColorConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) =>
            sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) =>
            destinationType == typeof(string) || base.CanConvertTo(context, destinationType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
            value is string text ? Color.Parse(text) : base.ConvertFrom(context, culture, value);

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) =>
            destinationType == typeof(string) && value is Color color ? color.ToString() : base.ConvertTo(context, culture, value, destinationType);
    }
}
