/*
 * Walks the nodes of an Element2d; Module1.cmp binds the traverser made by the base constructor to
 * the element with an optional start node.
 */
using System;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class Element2dNodeEnumerator : Solvania.Renvevel.BoundaryRepresentation.TraverserEnumerator<Solvania.Renvevel.BoundaryRepresentation.Node>
    {
        unsafe internal Element2dNodeEnumerator (Element2d element, Node node)
        {
            GcBrNode* start = node == null ? null : node.GetImpObj();
            Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cmp(this.GetImpObj(), element.GetImpObj(), start));
        }
    }
}
