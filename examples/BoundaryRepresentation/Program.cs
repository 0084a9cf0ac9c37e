// Builds a box (one shell, six faces with a loop each, twelve edges, eight vertices) and a crossing
// array in the native stand-ins, as the CAD would, then walks them through the wrappers of 005 and 001.
using System;
using System.Collections.Generic;
using System.Linq;
using Solvania.Renvevel.BoundaryRepresentation;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

static class Program
{
    static void Main()
    {
        // A 2 by 1 by 1 box whose corners run from (0,0,0) to (2,1,1), the range the bound block
        // line prints.
        Brep box = BuildBox(2, 1, 1);
        // BuildBox adds 1 complex, 1 shell, 6 faces, 12 edges and 8 vertices, the counts expected
        // here.
        Console.WriteLine($"box: {box.Complexes.Count()} complex, {box.Shells.Count()} shell, {box.Faces.Count()} faces, " +
            $"{box.Edges.Count()} edges, {box.Vertices.Count()} vertices; valid: {box.CheckEntity()}");
        Console.WriteLine($"bound block: {box.BoundBlock.MinPoint} to {box.BoundBlock.MaxPoint}");

        Shell shell = box.Shells.First();
        Console.WriteLine($"shell: {shell.Faces.Count()} faces, in a complex of {shell.Complex.Shells.Count()} shell");
        foreach (Face face in shell.Faces)
        {
            BoundaryLoop loop = face.Loops.Single();
            Console.WriteLine($"face {Corners(face)}: {face.Loops.Count()} loop of {loop.Edges.Count()} edges " +
                $"through {string.Join(" ", loop.Vertices.Select(At))}; back up: loop's face {Corners(loop.Face)}, " +
                $"face's shell has {face.Shell.Faces.Count()} faces");
        }

        Edge edge = box.Edges.First();
        // Every box edge lies in the loops of two faces, so two loops are expected.
        Console.WriteLine($"edge {At(edge.Vertex1)} to {At(edge.Vertex2)}: in {edge.Loops.Count()} loops, " +
            $"of faces {string.Join(" and ", edge.Loops.Select(l => Corners(l.Face)))}");
        Vertex vertex = edge.Vertex1;
        // A box corner meets three edges, and GetEdgesStartingFrom lists them starting at the
        // vertex's second edge, printing each edge's Vertex2.
        Console.WriteLine($"vertex {At(vertex)}: {vertex.Edges.Count()} edges, {vertex.Loops.Count()} loops, " +
            $"edges from the second: {string.Join(" ", vertex.GetEdgesStartingFrom(vertex.Edges.ElementAt(1)).Select(e => At(e.Vertex2)))}");
        Console.WriteLine($"brep changed since the first wrapper was taken: {box.IsBrepChanged}; " +
            $"since a fresh one: {edge.Brep.IsBrepChanged}");

        // The using disposes the array before LiveBlocks is printed, so the count shows what
        // outlives both the array and each crossing ValueOf disposed.
        using (MPolygonCrossingCollection crossings = MPolygonStandIn.NewCrossingArray(101, 102, 103))
        {
            Console.WriteLine($"crossings: {crossings.Count}: {string.Join(" ", crossings.Cast<MPolygonCrossing>().Select(ValueOf))}");
            using (MPolygonCrossing crossing = MPolygonStandIn.NewCrossing(104))
                crossings.Insert(1, crossing);
            // After Insert(1, 104) the order is 101 104 102 103, and RemoveAt(0) leaves 104 102
            // 103, which the next lines print.
            crossings.RemoveAt(0);
            var copy = new MPolygonCrossing[crossings.Count];
            crossings.CopyTo(copy, 0);
            Console.WriteLine($"after insert at 1 and remove at 0: {string.Join(" ", copy.Select(ValueOf))}");
        }
        Console.WriteLine($"native blocks left after the crossings are released: {MPolygonStandIn.LiveBlocks}");
    }

    static Brep BuildBox(double dx, double dy, double dz)
    {
        // Vertex i sits at x = bit 1, y = bit 2, z = bit 4 of i; an edge joins two vertices one bit apart.
        Brep brep = BrepStandIn.NewBrep();
        Shell shell = BrepStandIn.AddShell(BrepStandIn.AddComplex(brep));
        // For i = 5 (binary 101) the vertex lands at (dx, 0, dz).
        Vertex[] vertices = Enumerable.Range(0, 8)
            .Select(i => BrepStandIn.AddVertex(brep, new Point3d((i & 1) * dx, (i >> 1 & 1) * dy, (i >> 2 & 1) * dz))).ToArray();
        var edges = new Dictionary<(int, int), Edge>();
        // Each vertex is joined to the vertex with one unset bit added, so each edge is keyed
        // (lower, higher) just once: 8 vertices times 3 bits, halved, gives 12.
        for (int i = 0; i < 8; i++)
            foreach (int bit in new[] { 1, 2, 4 })
                if ((i & bit) == 0)
                    edges[(i, i | bit)] = BrepStandIn.AddEdge(vertices[i], vertices[i | bit]);
        foreach (int bit in new[] { 1, 2, 4 })
        {
            // c and d are the two axis bits other than bit, namely (2,4), (1,4) and (1,2); side 0
            // or bit picks the face on the low or high side of that axis.
            int c = bit == 1 ? 2 : 1, d = bit == 4 ? 2 : 4;
            foreach (int side in new[] { 0, bit })
            {
                // For bit 1 and side 1 the ring is 1, 3, 7, 5, the four corners at x = dx in order
                // around the face.
                int[] ring = { side, side | c, side | c | d, side | d };
                Face face = BrepStandIn.AddFace(shell);
                // Each pair of neighbouring corners, wrapping from the last back to the first, is
                // looked up with the smaller index first to match the edge keys.
                BrepStandIn.AddLoop(face, Enumerable.Range(0, 4)
                    .Select(k => edges[(Math.Min(ring[k], ring[(k + 1) % 4]), Math.Max(ring[k], ring[(k + 1) % 4]))]).ToArray());
            }
        }
        return brep;
    }

    // A crossing read from the array is a copy of its own: released once read.
    static long ValueOf(MPolygonCrossing crossing)
    {
        using (crossing)
            return MPolygonStandIn.ValueOf(crossing);
    }

    static string At(Vertex vertex) => vertex.BoundBlock.MinPoint.ToString();

    static string Corners(BrepEntity entity) => entity.BoundBlock.MinPoint + "-" + entity.BoundBlock.MaxPoint;
}
