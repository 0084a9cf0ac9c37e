/*
 * The command of a ribbon gallery: an ICommand that the gallery runs for the item picked in it.
 */
namespace Solvania.Windows
{
    public interface IGalleryCommand : System.Windows.Input.ICommand
    {
    }
}
