/*
 * Opens a string parameter through the shell, so the system's default handler for that URI
 * receives it.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;

namespace Solvania.Renvevel.AutoLisp
{
    public class OpenUriCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Enabled only while something subscribes to CanExecuteChanged.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            if (CanExecuteChanged == null)
            {
                return false;
            }
            return true;
        }

        public void Execute(object parameter)
        {
            string uri = parameter as string;
            // Parameters that are null or not strings are ignored.
            if (uri != null)
            {
                // On .NET, UseShellExecute defaults to false, and it must be true to open a URI.
                Process.Start(new ProcessStartInfo { FileName = uri, UseShellExecute = true });
            }
        }
    }
}
