/*
 * The other half of InstallExtensionCommand: like OpenUriCommand, it can run once something listens for
 * CanExecuteChanged, which is where Execute hands the work.
 */
namespace Solvania.Renvevel.AutoLisp
{
    public partial class InstallExtensionCommand
    {
        public bool CanExecute(object parameter)
        {
            return CanExecuteChanged != null;
        }
    }
}
