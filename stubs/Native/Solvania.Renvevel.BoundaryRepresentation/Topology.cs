// Stand-in for the CAD's B-rep kernel: the topology its caller builds, as plain linked objects with no
// geometry beyond a point per vertex. A brep holds complexes, a complex shells, a shell faces, a face
// loops and a loop its edges; an edge joins two vertices, and edges and vertices know their users.
// A 2D mesh holds elements, an element its nodes. Every change to a brep or mesh counts up its Version.
using System.Collections.Generic;
using System.Linq;
using Solvania.Renvevel.Geometry;

internal enum TopologyKind
{
    Brep, Complex, Shell, Face, Loop, Edge, Vertex, Mesh, Element, Node,
}

internal sealed class Topology
{
    internal Topology(TopologyKind kind, Topology owner, Topology root)
    {
        Kind = kind;
        Owner = owner;
        Root = root ?? this;
        Root.Version++;
    }

    internal readonly TopologyKind Kind;
    internal readonly Topology Owner;
    internal readonly Topology Root;
    internal readonly List<Topology> Items = new List<Topology>();
    internal readonly List<Topology> Users = new List<Topology>();
    internal Topology Vertex1, Vertex2;
    internal Point3d Point;
    internal int Version;

    /// <summary>A new element held by this one.</summary>
    internal Topology Add(TopologyKind kind)
    {
        var item = new Topology(kind, this, Root);
        Items.Add(item);
        return item;
    }

    /// <summary>Adds existing elements (a loop's edges, an element's nodes) and records this one as their user.</summary>
    internal void Use(IEnumerable<Topology> items)
    {
        foreach (Topology item in items)
        {
            Items.Add(item);
            item.Users.Add(this);
        }
        Root.Version++;
    }

    /// <summary>The elements of a kind under this one, each once, in order.</summary>
    internal IEnumerable<Topology> Below(TopologyKind kind) =>
        Kind == kind ? new[] { this } : Items.SelectMany(item => item.Below(kind)).Distinct();

    /// <summary>The vertices under this element, each once; a loop's go round the loop, from its first edge's start.</summary>
    internal IEnumerable<Topology> Vertices() =>
        Kind == TopologyKind.Vertex ? new[] { this }
            : Kind == TopologyKind.Loop ? Items.SelectMany((edge, i) => Ends(edge, Items[(i + Items.Count - 1) % Items.Count])).Distinct()
            : Below(TopologyKind.Edge).SelectMany(edge => new[] { edge.Vertex1, edge.Vertex2 }).Distinct();

    /// <summary>An edge's two vertices, the one it shares with the edge before it in its loop first.</summary>
    private static Topology[] Ends(Topology edge, Topology previous)
    {
        var shared = new[] { previous.Vertex1, previous.Vertex2 };
        return !shared.Contains(edge.Vertex1) && shared.Contains(edge.Vertex2)
            ? new[] { edge.Vertex2, edge.Vertex1 } : new[] { edge.Vertex1, edge.Vertex2 };
    }

    /// <summary>Every level down to the edges holds something, each edge has both ends, and each loop closes.</summary>
    internal bool IsValid()
    {
        switch (Kind)
        {
            case TopologyKind.Vertex:
                return true;
            case TopologyKind.Edge:
                return Vertex1 != null && Vertex2 != null;
            case TopologyKind.Loop:
                return Items.Count > 0 && Items.All(edge => edge.IsValid())
                    && Items.SelectMany(edge => new[] { edge.Vertex1, edge.Vertex2 }).GroupBy(v => v).All(ends => ends.Count() % 2 == 0);
            default:
                return Items.Count > 0 && Items.All(item => item.IsValid());
        }
    }
}
