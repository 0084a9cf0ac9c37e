// Stand-in for the host's bulge vertices: a 2D vertex with the bulge of the arc that leaves it, and a list of them.
using System.Collections;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.DatabaseServices
{
    public sealed class BulgeVertex
    {
        public BulgeVertex(Point2d vertex, double bulge)
        {
            Vertex = vertex;
            Bulge = bulge;
        }

        public Point2d Vertex { get; }
        public double Bulge { get; }
    }

    public class BulgeVertexCollection : CollectionBase
    {
        public int Add(BulgeVertex value) => InnerList.Add(value);

        public BulgeVertex this[int index] => (BulgeVertex)InnerList[index];
    }
}
