/*
 * Holds the shared contract for render list items: a description text and a separator flag.
 */
using System.Windows;
using Solvania.Renvevel.Windows.Features;

namespace Solvania.Renvevel.Windows.Features.Render
{
    internal static class RenderCommon
    {
        public interface IStyleCommonProperties
        {
            string Description { get; set; }
            bool IsSeparator { get; set; }
        }
    }
}
