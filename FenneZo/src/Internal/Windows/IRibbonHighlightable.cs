/*
 * Lets a ribbon element expose a read-write HighlightMode so that highlighting is set and queried
 * the same way everywhere.
 */
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// Defines methods used to handle Information Roll Over (IRO) highlighting
    /// of Ribbon elements.
    /// </summary>
    [PublicApi]
    public interface IRibbonHighlightable
    {
        [PublicApi]
        HighlightMode Highlight { get; set; }
    }
}
