// Stand-in for the host's geometry value type: a vector in 3D space.
namespace Solvania.Renvevel.Geometry
{
    public struct Vector3d
    {
        public Vector3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public override string ToString() => "(" + X + "," + Y + "," + Z + ")";
    }
}
