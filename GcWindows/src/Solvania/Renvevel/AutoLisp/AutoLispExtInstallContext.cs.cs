/*
 * Binding source for the AutoLISP extension install window, exposing download and help URIs and an
 * insiders flag. The setters are private, so only this class can assign them.
 */
using System.ComponentModel;

namespace Solvania.Renvevel.AutoLisp
{
    public class AutoLispExtInstallContext : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when handlers are attached.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public bool IsVSCodeInsiders { get; private set; }

        public string AutolispExtDownloadUri { get; private set; }

        public string OnlineHelpUri { get; private set; }

        public string VSCodeDownloadUri { get; private set; }
    }
}
