/*
 * How a gallery shows itself in a panel: as a window of images or as a button.
 */
namespace Solvania.Windows
{
    [PublicApi]
    public enum GalleryDisplayMode
    {
        Window,
        LargeButton,
        SmallButton
    }
}
