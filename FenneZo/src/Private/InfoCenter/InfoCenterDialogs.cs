/*
 * The OK buttons of the info-center's dialogs close the dialog with a true result.
 */
using System.Windows;

namespace Solvania.Private.InfoCenter
{
    public partial class AddRssSubscriptionDialog
    {
        private void OnOk(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }

    public partial class AddSearchLocationDialog
    {
        private void OnOk(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
