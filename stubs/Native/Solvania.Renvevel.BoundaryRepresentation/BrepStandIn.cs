// Stand-in for the CAD's side of 005: it builds a topology in the native stand-in as the CAD's kernel
// would, and wraps its elements as the CAD does. Only the example and the tests call it.
using System.Linq;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public static unsafe class BrepStandIn
    {
        public static Brep NewBrep() => new Brep(Module1.NewHandle(new Topology(TopologyKind.Brep, null, null)), true);

        public static Complex AddComplex(Brep brep) => new Complex(Add(brep, TopologyKind.Complex), true);

        public static Shell AddShell(Complex complex) => new Shell(Add(complex, TopologyKind.Shell), true);

        public static Face AddFace(Shell shell) => new Face(Add(shell, TopologyKind.Face), true);

        public static Vertex AddVertex(Brep brep, Point3d point)
        {
            var vertex = new Topology(TopologyKind.Vertex, null, Target(brep)) { Point = point };
            return new Vertex(Module1.NewHandle(vertex), true);
        }

        public static Edge AddEdge(Vertex vertex1, Vertex vertex2)
        {
            Topology start = Target(vertex1), end = Target(vertex2);
            var edge = new Topology(TopologyKind.Edge, null, start.Root) { Vertex1 = start, Vertex2 = end };
            start.Users.Add(edge);
            if (end != start)
                end.Users.Add(edge);
            return new Edge(Module1.NewHandle(edge), true);
        }

        /// <summary>A new loop of the face, through the edges in order.</summary>
        public static BoundaryLoop AddLoop(Face face, params Edge[] edges)
        {
            Topology loop = Target(face).Add(TopologyKind.Loop);
            loop.Use(edges.Select(Target));
            return new BoundaryLoop(Module1.NewHandle(loop), true);
        }

        public static Mesh2d NewMesh2d() => new Mesh2d(Module1.NewHandle(new Topology(TopologyKind.Mesh, null, null)), true);

        public static Node AddNode(Mesh2d mesh) => new Node(Module1.NewHandle(new Topology(TopologyKind.Node, null, Target(mesh))), true);

        /// <summary>A new element of the mesh, through the nodes in order.</summary>
        public static Element2d AddElement2d(Mesh2d mesh, params Node[] nodes)
        {
            Topology element = Target(mesh).Add(TopologyKind.Element);
            element.Use(nodes.Select(Target));
            return new Element2d(Module1.NewHandle(element), true);
        }

        private static System.IntPtr Add(Solvania.Renvevel.Runtime.RXObject owner, TopologyKind kind) => Module1.NewHandle(Target(owner).Add(kind));

        private static Topology Target(Solvania.Renvevel.Runtime.RXObject entity) => Module1.Target(entity.UnmanagedObject.ToPointer());
    }
}
