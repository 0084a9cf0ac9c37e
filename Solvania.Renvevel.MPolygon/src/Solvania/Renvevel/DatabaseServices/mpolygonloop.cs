/*
 * Loop of bulge vertices; DefaultMember makes its indexer the default member.
 */
using System.Reflection;

namespace Solvania.Renvevel.DatabaseServices;

#pragma warning disable 591
[DefaultMember("Item")]
public sealed class MPolygonLoop : BulgeVertexCollection
{
}
#pragma warning restore 591
