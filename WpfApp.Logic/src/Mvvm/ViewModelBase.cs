using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace WpfApp.Mvvm
{
    /// <summary>
    /// Base of the view-models: raises PropertyChanged for the bindings of the view.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
