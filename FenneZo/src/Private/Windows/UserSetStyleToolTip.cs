/*
 * The tooltip of ribbon items and of the quick access toolbar's customize button; its users give
 * it the "UserSetStyleToolTipStyle" resource as style.
 */
using System.Windows.Controls;

namespace Solvania.Private.Windows
{
    internal class UserSetStyleToolTip : ToolTip
    {
    }
}
