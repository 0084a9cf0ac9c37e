// Stand-in for the host's kinds of visual style, by the names the command line's hints read.
namespace Solvania.Renvevel.GraphicsInterface
{
    public enum VisualStyleType
    {
        Wireframe2D,
        Wireframe3D,
        Hidden,
        Realistic,
        Conceptual,
        ShadesOfGray,
        Sketchy,
        XRay,
        ShadedWithEdges,
        Shaded,
    }
}
