/*
 * A command run by a gallery entry (a colour of a colour gallery, for instance); the gallery
 * passes the entry as the parameter.
 */
using System.Windows.Input;

namespace Solvania.Windows
{
    [InternalUseOnly]
    public interface IGalleryCommand : ICommand
    {
    }
}
