/*
 * An item control whose content is composed by its user (a data template or elements), such as
 * the theme switch of the host's toolbar.
 */
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    [InternalUseOnly]
    public class RibbonCompositeItem : RibbonItemControl
    {
    }
}
