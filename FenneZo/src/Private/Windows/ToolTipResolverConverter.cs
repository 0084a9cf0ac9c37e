/*
 * Converts tooltip content written as text in XAML: the text itself is the content.
 */
using System.ComponentModel;

namespace Solvania.Private.Windows
{
    public class ToolTipResolverConverter : StringConverter
    {
    }
}
