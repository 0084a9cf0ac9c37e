/*
 * Carries one docking request; the defaults describe a separate, unanchored window with no display
 * mode, and snap contexts such as CreateAnchorContext's override them.
 */
using System.Windows;

namespace Solvania.Renvevel.Windows.Layout
{
    // 吸附操作的上下文参数
    internal class DockContext
    {
        public DockContext()
        {
            IsAnchor = false;
            IsSeparate = true;
            Display = EnumDockDisplay.None;
        }
        //要吸附到窗口或者某个区域。
        public bool IsAnchor { get; set; }

        //果吸附到窗口或者某个区域，那么这里给出想要吸附的的一个坐标点,按此坐标显示并吸附。
        public Point AnchorToPt { get; set; }

        //是否形成浮动窗口，默认为true
        public bool IsSeparate { get; set; }

        public EnumDockDisplay Display { get; set; }

    }
}
