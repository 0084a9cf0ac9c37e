// Stand-in for the host's geometry collections: lists of points and of doubles.
using System.Collections.ObjectModel;

namespace Solvania.Renvevel.Geometry
{
    public class Point3dCollection : Collection<Point3d>
    {
    }

    public class DoubleCollection : Collection<double>
    {
    }
}
