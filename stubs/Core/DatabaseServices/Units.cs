// Stand-in for the host's drawing units and value data types.
namespace Solvania.Renvevel.DatabaseServices
{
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
}
