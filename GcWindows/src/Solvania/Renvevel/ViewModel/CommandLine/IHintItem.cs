/*
 * One command line hint: name, value, icon, object thumbnail and command string.
 */
using System.Windows.Media;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    public interface IHintItem
    {
        string GetName();

        string GetValue();

        ImageSource CreateItemIcon();

        ImageSource GetObjectThumbnail();

        string GetCommandExecutableString();
    }
}
