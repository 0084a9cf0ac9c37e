/*
 * Carries the old and new image names of an update and, optionally, the macro they belong to; the
 * two-argument constructor leaves Macro null.
 */
namespace Solvania.Renvevel.Customization
{
    public sealed class ImageUpdatedEventArgs
    {
        public ImageUpdatedEventArgs(string oldImage, string newImage)
        {
            OldImageName = oldImage;
            NewImageName = newImage;
            Macro = null;
        }

        public ImageUpdatedEventArgs(string oldImage, string newImage, Macro macro)
        {
            OldImageName = oldImage;
            NewImageName = newImage;
            Macro = macro;
        }

        public string OldImageName { get; }

        public string NewImageName { get; }

        public Macro Macro { get; }
    }
}
