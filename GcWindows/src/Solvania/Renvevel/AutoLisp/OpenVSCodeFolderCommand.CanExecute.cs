/*
 * The other half of OpenVSCodeFolderCommand: like OpenUriCommand, it can run once something listens for
 * CanExecuteChanged, which is where Execute hands the work.
 */
namespace Solvania.Renvevel.AutoLisp
{
    public partial class OpenVSCodeFolderCommand
    {
        public bool CanExecute(object parameter)
        {
            return CanExecuteChanged != null;
        }
    }
}
