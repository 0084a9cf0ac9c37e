// Stand-in for the host's geometry value type: a point in the plane.
namespace Solvania.Renvevel.Geometry
{
    public struct Point2d
    {
        public Point2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }

        public override string ToString() => "(" + X + "," + Y + ")";
    }
}
