/*
 * Handler contracts for application activation and panel location changes, each taking a sender
 * and event arguments.
 */
namespace Solvania.Renvevel.Windows.Layout
{
    internal interface IEventAppActived
    {
        void OnAppActived(object sender, AppActivedEventArgs e);
    }

    internal interface IPanelLocationChanging
    {
        void OnLocationChanging(object sender, LocationChangingEventArgs e);
    }
}
