/*
 * Builds a small solid through BrepStandIn and checks that the boundary-representation wrappers
 * walk it down from brep to vertices and back up through owners and users. The tests also check
 * enumeration from a chosen element, validity, bounds and change, and the ErrorStatus raised on
 * null entities or on a starting element from elsewhere. Each test builds its own topology, so no
 * state is shared between them. The last test runs the same kind of checks over a two-dimensional
 * mesh of elements and nodes.
 */
using System.Linq;
using Solvania.Renvevel.BoundaryRepresentation;
using Solvania.Renvevel.Geometry;
using Xunit;
using BrepException = Solvania.Renvevel.BoundaryRepresentation.Exception;

namespace Solvania.Tests.BoundaryRepresentation
{
    public class BoundaryRepresentationTests
    {
        // A tetrahedron on the points O, X, Y and Z, with a loop per face.
        sealed class Tetrahedron
        {
            /// <summary>
            /// Field initializers run before the constructor body, so the brep exists before the
            /// shell, vertices, edges and faces are added into it.
            /// </summary>
            public readonly Brep Brep = BrepStandIn.NewBrep();
            public readonly Shell Shell;
            public readonly Vertex[] Vertices;
            public readonly Edge[] Edges;
            public readonly Face[] Faces;

            public Tetrahedron()
            {
                Shell = BrepStandIn.AddShell(BrepStandIn.AddComplex(Brep));
                Vertices = new[] { new Point3d(0, 0, 0), new Point3d(1, 0, 0), new Point3d(0, 1, 0), new Point3d(0, 0, 1) }
                    .Select(p => BrepStandIn.AddVertex(Brep, p)).ToArray();
                // Edge i joins the two vertex indices listed: 0 is O-X, 1 is X-Y, 2 is Y-O, 3 is
                // O-Z, 4 is X-Z and 5 is Y-Z.
                int[][] ends = { new[] { 0, 1 }, new[] { 1, 2 }, new[] { 2, 0 }, new[] { 0, 3 }, new[] { 1, 3 }, new[] { 2, 3 } };
                Edges = ends.Select(e => BrepStandIn.AddEdge(Vertices[e[0]], Vertices[e[1]])).ToArray();
                // Each loop lists edge indices, so face 0 is the base triangle O, X, Y, and each
                // edge lies in exactly two loops; edge 1, for example, is in faces 0 and 3.
                int[][] loops = { new[] { 0, 1, 2 }, new[] { 3, 0, 4 }, new[] { 2, 5, 3 }, new[] { 1, 5, 4 } };
                Faces = loops.Select(l =>
                {
                    Face face = BrepStandIn.AddFace(Shell);
                    BrepStandIn.AddLoop(face, l.Select(i => Edges[i]).ToArray());
                    return face;
                }).ToArray();
            }
        }

        /// <summary>
        /// Reads a vertex's position as the minimum corner of its bound block, which the assertions
        /// treat as the vertex's point.
        /// </summary>
        static Point3d At(Vertex vertex) => vertex.BoundBlock.MinPoint;

        static Point3d[] At(System.Collections.Generic.IEnumerable<Vertex> vertices) => vertices.Select(At).ToArray();

        [Fact]
        public void BrepIsWalkedDownAndBackUp()
        {
            var solid = new Tetrahedron();
            Brep brep = solid.Brep;
            Assert.Single(brep.Complexes);
            Assert.Single(brep.Complexes.Single().Shells);
            Assert.Equal(4, brep.Shells.Single().Faces.Count());
            Assert.Equal(4, brep.Faces.Count());
            Assert.Equal(6, brep.Edges.Count());
            // The brep's vertices come out in the order its edges first reach them, O, X, Y, Z,
            // which matches the construction order here.
            Assert.Equal(At(solid.Vertices), At(brep.Vertices));

            foreach (Face face in brep.Faces)
            {
                BoundaryLoop loop = face.Loops.Single();
                Assert.Equal(3, loop.Edges.Count());
                Assert.Equal(3, loop.Vertices.Count());
                Assert.Equal(face.BoundBlock.MaxPoint, loop.Face.BoundBlock.MaxPoint);
                Assert.Equal(4, face.Shell.Faces.Count());
                Assert.Single(face.Shell.Complex.Shells);
            }
            // Edge 1 was drawn from X to Y and is shared by the loops of faces 0 and 3; the origin
            // ends edges 0, 2 and 3 and lies on the loops of faces 0, 1 and 2.
            Edge edge = solid.Edges[1];
            Assert.Equal(new[] { new Point3d(1, 0, 0), new Point3d(0, 1, 0) }, new[] { At(edge.Vertex1), At(edge.Vertex2) });
            Assert.Equal(2, edge.Loops.Count());
            Vertex origin = solid.Vertices[0];
            Assert.Equal(3, origin.Edges.Count());
            Assert.Equal(3, origin.Loops.Count());
        }

        [Fact]
        public void EnumerationStartsFromTheGivenElementAndVisitsEachOnce()
        {
            var solid = new Tetrahedron();
            // Starting from Y, the brep's vertex order O, X, Y, Z is rotated to Y, Z and then
            // wraps round to O, X; the face 1 check below likewise rotates its loop's Z, O, X to
            // X, Z, O.
            Assert.Equal(At(new[] { solid.Vertices[2], solid.Vertices[3], solid.Vertices[0], solid.Vertices[1] }),
                At(solid.Brep.GetVerticesStartingFrom(solid.Vertices[2])));

            // Face 1's loop goes round Z, O, X: its first edge is drawn O to Z, against the loop.
            Assert.Equal(new[] { new Point3d(1, 0, 0), new Point3d(0, 0, 1), new Point3d(0, 0, 0) },
                solid.Faces[1].Loops.Single().GetVerticesStartingFrom(solid.Vertices[1]).Select(At));

            BoundaryLoop loop = solid.Faces[0].Loops.Single();

            // Face 0's loop holds edges 0, 1 and 2, so starting from edge 2 the first edge
            // returned is the one drawn from Y.
            using (var edges = loop.GetEdgesStartingFrom(solid.Edges[2]).GetEnumerator())
            {
                Assert.True(edges.MoveNext());
                Assert.Equal(new Point3d(0, 1, 0), At(edges.Current.Vertex1));
                while (edges.MoveNext())
                {
                }
                // Once the enumerator has run past its end, reading Current fails with
                // InvalidInput, and Reset puts it back on the starting edge rather than on the
                // loop's first edge.
                Assert.Equal(ErrorStatus.InvalidInput, Assert.Throws<BrepException>(() => edges.Current).ErrorStatus);
                edges.Reset();
                Assert.True(edges.MoveNext());
                Assert.Equal(new Point3d(0, 1, 0), At(edges.Current.Vertex1));
            }
        }

        [Fact]
        public void StartingFromAnElementTheOwnerLacksFailsWithInvalidInput()
        {
            var solid = new Tetrahedron();
            BoundaryLoop otherLoop = solid.Faces[1].Loops.Single();
            // ToList runs the enumeration inside the lambda, so the failure is caught whether it
            // comes from the call itself or from the first step.
            var error = Assert.Throws<BrepException>(() => solid.Faces[0].GetLoopsStartingFrom(otherLoop).ToList());
            Assert.Equal(ErrorStatus.InvalidInput, error.ErrorStatus);
        }

        [Fact]
        public void QueriesReportValidityBoundsAndChange()
        {
            var solid = new Tetrahedron();
            Assert.False(solid.Brep.IsNull);
            Assert.True(solid.Brep.CheckEntity());
            // The solid's corners span the unit cube, while face 0 lies in the z = 0 plane, so its
            // maximum is (1, 1, 0).
            Assert.Equal(new Point3d(0, 0, 0), solid.Brep.BoundBlock.MinPoint);
            Assert.Equal(new Point3d(1, 1, 1), solid.Brep.BoundBlock.MaxPoint);
            Assert.Equal(new Point3d(1, 1, 0), solid.Faces[0].BoundBlock.MaxPoint);

            Assert.True(solid.Brep.IsBrepChanged);
            // A brep got from the face after all the building has no change to report, while the
            // builder's own brep has seen every addition since it was made.
            Brep fresh = solid.Faces[0].Brep;
            Assert.False(fresh.IsBrepChanged);

            Face open = BrepStandIn.AddFace(solid.Shell);
            // Edges 0 and 1 run O to X and X to Y, leaving O and Y each at one end only, so this
            // loop does not close; the new face and the brep holding it fail their check while
            // face 0 still passes.
            BrepStandIn.AddLoop(open, solid.Edges[0], solid.Edges[1]);
            Assert.True(fresh.IsBrepChanged);
            Assert.False(open.CheckEntity());
            Assert.False(solid.Brep.CheckEntity());
            Assert.True(solid.Faces[0].CheckEntity());
        }

        [Fact]
        public void QueriesOnANullEntityFailWithUninitializedObject()
        {
            // A default-constructed face wraps nothing: its flags and check answer without
            // failing, and its Brep is a null brep, but reading its owner, its bounds, an edge's
            // vertex or a brep's faces fails with UninitializedObject.
            var face = new Face();
            Assert.True(face.IsNull);
            Assert.False(face.CheckEntity());
            Assert.False(face.IsBrepChanged);
            Assert.True(face.Brep.IsNull);
            Assert.Equal(ErrorStatus.UninitializedObject, Assert.Throws<BrepException>(() => face.Shell).ErrorStatus);
            Assert.Equal(ErrorStatus.UninitializedObject, Assert.Throws<BrepException>(() => face.BoundBlock).ErrorStatus);
            Assert.Equal(ErrorStatus.UninitializedObject, Assert.Throws<BrepException>(() => new Edge().Vertex1).ErrorStatus);
            // ToList forces the enumeration, so the lambda reaches the failure even if it comes
            // only once the faces are walked.
            Assert.Equal(ErrorStatus.UninitializedObject, Assert.Throws<BrepException>(() => new Brep().Faces.ToList()).ErrorStatus);
        }

        [Fact]
        public void EmptyCollectionsYieldNothing()
        {
            // A brep with nothing added holds no shells and fails its check; a face with no loops
            // yields no loops, and the brep then has no edges and so no vertices.
            Brep brep = BrepStandIn.NewBrep();
            Assert.Empty(brep.Shells);
            Assert.False(brep.CheckEntity());
            Face face = BrepStandIn.AddFace(BrepStandIn.AddShell(BrepStandIn.AddComplex(brep)));
            Assert.Empty(face.Loops);
            Assert.Empty(brep.Vertices);
        }

        [Fact]
        public void MeshElementsAndTheirNodesAreWalked()
        {
            Mesh2d mesh = BrepStandIn.NewMesh2d();
            Node[] nodes = Enumerable.Range(0, 5).Select(_ => BrepStandIn.AddNode(mesh)).ToArray();
            Element2d triangle = BrepStandIn.AddElement2d(mesh, nodes[0], nodes[1], nodes[2]);
            // The quad shares nodes 1 and 2 with the triangle, so five nodes serve the two
            // elements.
            Element2d quad = BrepStandIn.AddElement2d(mesh, nodes[1], nodes[3], nodes[4], nodes[2]);

            Assert.Equal(new[] { 3, 4 }, mesh.Element2ds.Select(e => e.Nodes.Count()));
            // Elements come in the order they were added, and starting from the quad gives the
            // quad and then wraps round to the triangle.
            Assert.Equal(new[] { 4, 3 }, mesh.GetElement2dsStartingFrom(quad).Select(e => e.Nodes.Count()));
            Assert.Equal(3, triangle.GetNodesStartingFrom(nodes[2]).Count());
            Assert.False(mesh.Element2ds.First().IsNull);
            Assert.True(new Node().IsNull);
            // The triangle was obtained before the quad was added, so it reports a change, while
            // the element read from the mesh now does not.
            Assert.True(triangle.IsBrepChanged);
            Assert.False(mesh.Element2ds.First().IsBrepChanged);
        }
    }
}
