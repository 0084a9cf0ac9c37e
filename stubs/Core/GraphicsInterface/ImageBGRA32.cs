// Stand-in for the host's 32-bit BGRA image.
namespace Solvania.Renvevel.GraphicsInterface
{
    public class ImageBGRA32
    {
    }
}
