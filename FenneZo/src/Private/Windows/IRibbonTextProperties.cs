/*
 * Items and controls whose text runs horizontally or vertically.
 */
using System.Windows.Controls;

namespace Solvania.Private.Windows
{
    public interface IRibbonTextProperties
    {
        Orientation Orientation { get; }
    }
}
