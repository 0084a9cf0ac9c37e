/*
 * The other half of WebMobileHandler: it can run once something listens for CanExecuteChanged,
 * which is where Execute hands the work.
 */
namespace Solvania.Renvevel.Windows.DalvivoDM;

public partial class WebMobileHandler
{
    public bool CanExecute(object parameter)
    {
        return CanExecuteChanged != null;
    }
}
