/*
 * A tab page whose content is laid out like a ribbon tab (the info-center toolbar is hosted in
 * one). Content that changes its size while the ribbon is minimized tells the tab through
 * NotifyMinimizedContentChanged.
 */
using System.Windows.Controls;

namespace Solvania.Windows
{
    [InternalUseOnly]
    public class RibbonTabItem : HeaderedContentControl
    {
        /// <summary>Lays the tab out again for content whose size changed.</summary>
        public void NotifyMinimizedContentChanged(object content)
        {
            InvalidateMeasure();
        }
    }
}
