/*
 * Resize contract: takes a new width and height, and position notices.
 */
namespace Solvania.Renvevel.Windows.Layout
{
    internal interface IResizePanel
    {
        void Panel_OnSize(double width, double height);

        void WndProc_OnPosition(object sender, WndProcOnPositionEventArgs e);
    }
}
