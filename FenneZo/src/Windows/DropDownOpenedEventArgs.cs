/*
 * Raised by a list item when its drop-down opens.
 */
namespace Solvania.Windows
{
    [InternalUseOnly]
    public class DropDownOpenedEventArgs : EventArgs
    {
    }
}
