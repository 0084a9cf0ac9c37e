// Stand-in for the host's geometry value type: a 3D transformation (the bridge passes it on only).
namespace Solvania.Renvevel.Geometry
{
    public struct Matrix3d
    {
    }
}
