// Stand-in for the CAD's native B-rep functions that 005 calls, compiled into 005's assembly. A native
// entity (GcBr*) is a handle set to one element of a Topology, or to none (null); it remembers the
// Version of the element's brep when it was set, so that it can tell when the brep changed since.
// A traverser holds the elements of one relation, starting from a given element, and a position.
// Handles and traversers are 8-byte blocks from the process heap, keyed to their state here.
// The names 005 calls are given (cfe ... cit); these are this stand-in's:
//   ckb ckc cks ckf ckl cke ckv ckm ckn  construct a null Brep, Complex, Shell, Face, Loop, Edge, Vertex, Element2d, Node;
//   cma cmz  construct and destruct a traverser (delete frees it);
//   cmb ... cmp  set a traverser on an owner and a starting element (null: the first), one per relation:
//     brep complexes, shells, faces, edges, vertices; complex shells; shell faces; face loops; loop edges,
//     loop vertices; edge loops; vertex edges, vertex loops; mesh elements; element nodes;
//   cmq done, cmr next, cms restart, cmt set an entity to the current element.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

internal static unsafe partial class Module1
{
    private sealed class Handle
    {
        public Topology Target;
        public int Version;
    }

    private sealed class Traverser
    {
        public List<Topology> Items = new List<Topology>();
        public int Position;
    }

    private static readonly ConcurrentDictionary<IntPtr, object> s_objects = new ConcurrentDictionary<IntPtr, object>();

    private static void* New(object state)
    {
        IntPtr p = Marshal.AllocHGlobal(8);
        s_objects[p] = state;
        return p.ToPointer();
    }

    private static T State<T>(void* p) where T : class =>
        s_objects.TryGetValue(new IntPtr(p), out object state) ? state as T : null;

    /// <summary>A new native entity set to target.</summary>
    internal static IntPtr NewHandle(Topology target)
    {
        void* p = New(new Handle());
        Set(p, target);
        return new IntPtr(p);
    }

    internal static Topology Target(void* entity) => State<Handle>(entity)?.Target;

    private static GcBr.ErrorStatus Set(void* entity, Topology target)
    {
        Handle handle = State<Handle>(entity);
        handle.Target = target;
        handle.Version = target == null ? 0 : target.Root.Version;
        return GcBr.ErrorStatus.eOk;
    }

    private static bool Changed(void* entity)
    {
        Handle handle = State<Handle>(entity);
        return handle.Target != null && handle.Target.Root.Version != handle.Version;
    }

    private static GcBr.ErrorStatus Link(void* entity, void* result, Func<Topology, Topology> link)
    {
        Topology target = Target(entity);
        return target == null ? GcBr.ErrorStatus.eUninitializedObject : Set(result, link(target));
    }

    internal static bool cfe(GcBrEntity* entity) => Target(entity)?.IsValid() == true;
    internal static bool cez(GcBrEntity* entity) => Target(entity) == null;
    internal static bool ceu(GcBrEntity* entity) => Changed(entity);
    internal static GcBr.ErrorStatus cel(GcBrEntity* entity, GcBrBrep* brep) => Link(entity, brep, t => t.Root);
    internal static GcBr.ErrorStatus cha(GcBrFace* face, GcBrShell* shell) => Link(face, shell, t => t.Owner);
    internal static GcBr.ErrorStatus ceb(GcBrLoop* loop, GcBrFace* face) => Link(loop, face, t => t.Owner);
    internal static GcBr.ErrorStatus cfv(GcBrShell* shell, GcBrComplex* complex) => Link(shell, complex, t => t.Owner);
    internal static GcBr.ErrorStatus cga(GcBrEdge* edge, GcBrVertex* vertex) => Link(edge, vertex, t => t.Vertex1);
    internal static GcBr.ErrorStatus cgb(GcBrEdge* edge, GcBrVertex* vertex) => Link(edge, vertex, t => t.Vertex2);
    internal static bool cho(GcBrHit* hit) => Target(hit) == null;
    internal static bool chh(GcBrHit* hit) => Changed(hit);
    internal static bool ciw(GcBrMeshEntity* entity) => Target(entity) == null;
    internal static bool cit(GcBrMeshEntity* entity) => Changed(entity);

    /// <summary>Fills the bound block with the box around the entity's vertices; it stays as it was when there are none.</summary>
    internal static GcBr.ErrorStatus cex(GcBrEntity* entity, GcGeBoundBlock3d* block)
    {
        Topology target = Target(entity);
        if (target == null)
            return GcBr.ErrorStatus.eUninitializedObject;
        double* box = (double*)block;
        bool first = true;
        foreach (Topology vertex in target.Vertices())
        {
            double[] xyz = { vertex.Point.X, vertex.Point.Y, vertex.Point.Z };
            for (int i = 0; i < 3; i++)
            {
                box[i] = first ? xyz[i] : Math.Min(box[i], xyz[i]);
                box[i + 3] = first ? xyz[i] : Math.Max(box[i + 3], xyz[i]);
            }
            first = false;
        }
        return GcBr.ErrorStatus.eOk;
    }

    internal static GcBrBrep* ckb() => (GcBrBrep*)New(new Handle());
    internal static GcBrComplex* ckc() => (GcBrComplex*)New(new Handle());
    internal static GcBrShell* cks() => (GcBrShell*)New(new Handle());
    internal static GcBrFace* ckf() => (GcBrFace*)New(new Handle());
    internal static GcBrLoop* ckl() => (GcBrLoop*)New(new Handle());
    internal static GcBrEdge* cke() => (GcBrEdge*)New(new Handle());
    internal static GcBrVertex* ckv() => (GcBrVertex*)New(new Handle());
    internal static GcBrElement2d* ckm() => (GcBrElement2d*)New(new Handle());
    internal static GcBrNode* ckn() => (GcBrNode*)New(new Handle());

    internal static GcBrTraverser* cma() => (GcBrTraverser*)New(new Traverser());

    internal static void cmz(GcBrTraverser* traverser) => s_objects.TryRemove(new IntPtr(traverser), out _);

    internal static void delete(void* p, ulong size) => Marshal.FreeHGlobal(new IntPtr(p));

    /// <summary>Sets the traverser on the owner's related elements, from start on and round to the one before it.</summary>
    private static GcBr.ErrorStatus Start(GcBrTraverser* traverser, void* owner, void* start, Func<Topology, IEnumerable<Topology>> relation)
    {
        Topology target = Target(owner);
        if (target == null)
            return GcBr.ErrorStatus.eUninitializedObject;
        List<Topology> items = relation(target).ToList();
        int first = start == null ? 0 : items.IndexOf(Target(start));
        if (first < 0)
            return GcBr.ErrorStatus.eInvalidInput;
        Traverser state = State<Traverser>(traverser);
        state.Items = items.Skip(first).Concat(items.Take(first)).ToList();
        state.Position = 0;
        return GcBr.ErrorStatus.eOk;
    }

    internal static GcBr.ErrorStatus cmb(GcBrTraverser* t, GcBrBrep* brep, GcBrComplex* start) => Start(t, brep, start, o => o.Below(TopologyKind.Complex));
    internal static GcBr.ErrorStatus cmc(GcBrTraverser* t, GcBrBrep* brep, GcBrShell* start) => Start(t, brep, start, o => o.Below(TopologyKind.Shell));
    internal static GcBr.ErrorStatus cmd(GcBrTraverser* t, GcBrBrep* brep, GcBrFace* start) => Start(t, brep, start, o => o.Below(TopologyKind.Face));
    internal static GcBr.ErrorStatus cme(GcBrTraverser* t, GcBrBrep* brep, GcBrEdge* start) => Start(t, brep, start, o => o.Below(TopologyKind.Edge));
    internal static GcBr.ErrorStatus cmf(GcBrTraverser* t, GcBrBrep* brep, GcBrVertex* start) => Start(t, brep, start, o => o.Vertices());
    internal static GcBr.ErrorStatus cmg(GcBrTraverser* t, GcBrComplex* complex, GcBrShell* start) => Start(t, complex, start, o => o.Below(TopologyKind.Shell));
    internal static GcBr.ErrorStatus cmh(GcBrTraverser* t, GcBrShell* shell, GcBrFace* start) => Start(t, shell, start, o => o.Below(TopologyKind.Face));
    internal static GcBr.ErrorStatus cmi(GcBrTraverser* t, GcBrFace* face, GcBrLoop* start) => Start(t, face, start, o => o.Below(TopologyKind.Loop));
    internal static GcBr.ErrorStatus cmj(GcBrTraverser* t, GcBrLoop* loop, GcBrEdge* start) => Start(t, loop, start, o => o.Below(TopologyKind.Edge));
    internal static GcBr.ErrorStatus cmk(GcBrTraverser* t, GcBrLoop* loop, GcBrVertex* start) => Start(t, loop, start, o => o.Vertices());
    internal static GcBr.ErrorStatus cml(GcBrTraverser* t, GcBrEdge* edge, GcBrLoop* start) => Start(t, edge, start, o => o.Users);
    internal static GcBr.ErrorStatus cmm(GcBrTraverser* t, GcBrVertex* vertex, GcBrEdge* start) => Start(t, vertex, start, o => o.Users);
    internal static GcBr.ErrorStatus cmn(GcBrTraverser* t, GcBrVertex* vertex, GcBrLoop* start) => Start(t, vertex, start, o => o.Users.SelectMany(e => e.Users).Distinct());
    internal static GcBr.ErrorStatus cmo(GcBrTraverser* t, GcBrMesh2d* mesh, GcBrElement2d* start) => Start(t, mesh, start, o => o.Below(TopologyKind.Element));
    internal static GcBr.ErrorStatus cmp(GcBrTraverser* t, GcBrElement2d* element, GcBrNode* start) => Start(t, element, start, o => o.Below(TopologyKind.Node));

    internal static bool cmq(GcBrTraverser* traverser)
    {
        Traverser state = State<Traverser>(traverser);
        return state.Position >= state.Items.Count;
    }

    internal static GcBr.ErrorStatus cmr(GcBrTraverser* traverser)
    {
        State<Traverser>(traverser).Position++;
        return GcBr.ErrorStatus.eOk;
    }

    internal static GcBr.ErrorStatus cms(GcBrTraverser* traverser)
    {
        State<Traverser>(traverser).Position = 0;
        return GcBr.ErrorStatus.eOk;
    }

    internal static GcBr.ErrorStatus cmt(GcBrTraverser* traverser, void* entity)
    {
        Traverser state = State<Traverser>(traverser);
        return cmq(traverser) ? GcBr.ErrorStatus.eInvalidInput : Set(entity, state.Items[state.Position]);
    }
}
