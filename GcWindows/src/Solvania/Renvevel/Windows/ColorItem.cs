/*
 * Describes one entry in the colour picker: a display name, a WPF colour and the program's own
 * Color. It also carries read-only flags and static entries for the ByBlock, ByLayer, None and
 * UseCurrent choices, along with factory methods for index and true colours.
 */
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Runtime;
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace Solvania.Renvevel.Windows
{
    /// <summary>
    /// This attribute makes string and type conversions for ColorItem, such as from XAML attribute
    /// text or property grids, go through ColorItemConverter.
    /// </summary>
    [TypeConverter(typeof(ColorItemConverter))]
    public sealed class ColorItem
    {
        public string Name { get; set; }

        public System.Windows.Media.Color Color { get; set; }

        public Solvania.Renvevel.Colors.Color DalvivoColor { get; set; }

        public bool IsByBlock { get; }

        public bool IsByLayer { get; }

        public bool IsNone { get; }

        public bool IsUseCurrent { get; }

        public ColorItem(Solvania.Renvevel.Colors.Color acadColor)
        {
        }

        public override string ToString()
        {
            return null;
        }

        public override bool Equals(object obj)
        {
            return false;
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public static ColorItem ByBlock { get; }

        public static ColorItem ByLayer { get; }

        public static ColorItem None { get; }

        public static ColorItem UseCurrent { get; }

        public static ColorItem GetIndexColorItem(System.Int16 index)
        {
            return null;
        }

        public static ColorItem GetTrueColorItem(System.Windows.Media.Color color)
        {
            return null;
        }

        public static object ByLayerColor { get; }

        public string LocalName { get; }
    }
}
