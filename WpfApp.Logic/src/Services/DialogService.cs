/*
 * Wraps the WPF MessageBox and the Microsoft.Win32 save and open file dialogs behind
 * IDialogService, so callers can report errors, messages and warnings or ask the user for a path
 * without using those types directly. Each message box offers only an OK button, and the three
 * kinds differ only in their icon. Each file dialog is modal, and its path is returned only when
 * ShowDialog reports true.
 */
using System.Windows;
using Microsoft.Win32;

namespace WpfApp.Services
{
    /// <summary>Message boxes and file dialogs.</summary>
    public interface IDialogService
    {
        void ShowError(string message, string caption);
        void ShowMessage(string message, string caption);
        void ShowWarning(string message, string caption);
        /// <returns>The chosen path, or null when cancelled.</returns>
        string ShowSaveFileDialog(string fileName, string filter, string defaultExt);
        /// <returns>The chosen path, or null when cancelled.</returns>
        string ShowOpenFileDialog(string filter, string defaultExt);
    }

    /// <summary>The WPF message boxes and file dialogs.</summary>
    public class DialogService : IDialogService
    {
        public void ShowError(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public void ShowMessage(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public void ShowWarning(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        public string ShowSaveFileDialog(string fileName, string filter, string defaultExt)
        {
            var dialog = new SaveFileDialog { FileName = fileName, Filter = filter, DefaultExt = defaultExt };
            // ShowDialog returns a nullable bool, and both false (cancelled) and null fall through
            // to null, so callers must test for null before using the path.
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }

        public string ShowOpenFileDialog(string filter, string defaultExt)
        {
            var dialog = new OpenFileDialog { Filter = filter, DefaultExt = defaultExt };
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }
    }
}
