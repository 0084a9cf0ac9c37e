/*
 * Converts the address of a tooltip's video, written as text in XAML, into a Uri.
 */
using System;

namespace Solvania.Private.Windows
{
    public class RibbonVideoElementConverter : UriTypeConverter
    {
    }
}
