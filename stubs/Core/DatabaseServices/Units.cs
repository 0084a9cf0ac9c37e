// Stand-in for the host's drawing units, value data types and the unit types of values.
using System;

namespace Solvania.Renvevel.DatabaseServices
{
    /// <summary>
    /// Fewer units than the host's enum, which also names 3 (miles) and values past 6.
    /// </summary>
    public enum UnitsValue
    {
        Undefined = 0,
        Inches = 1,
        Feet = 2,
        Millimeters = 4,
        Centimeters = 5,
        Meters = 6,
    }

    public enum DataType
    {
        None = 0,
        Double = 1,
        Integer = 2,
        Text = 3,
        Point = 4,
    }

    public enum UnitType
    {
        Unitless = 0,
        Distance = 1,
        Angle = 2,
        Area = 3,
        Volume = 4,
        AngleNotTransformed = 5,
        Number = 6,
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class UnitTypeAttribute : Attribute
    {
        public UnitTypeAttribute(UnitType unitType)
        {
            UnitType = unitType;
        }

        public UnitType UnitType { get; }
    }
}
