/*
 * Declares an empty ContextMenu subclass that adds no members or behaviour of its own.
 */
using System.Windows.Controls;

namespace Solvania.Renvevel.StatusBar
{
    internal class TContextMenu : ContextMenu
    {
    }
}
