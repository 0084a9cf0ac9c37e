/*
 * Handler contract for panel window position changes.
 */
namespace Solvania.Renvevel.Windows.Layout
{
    internal interface IPanelWindowPosChanged
    {
        void OnPanelWindowPosChanged(object sender, PanelWindowPosChangedEventArgs e);
    }
}
