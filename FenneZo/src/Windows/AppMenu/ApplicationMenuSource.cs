/*
 * What the application menu shows: its content (items, main buttons, recent documents). The
 * menu model keeps one and the menu control binds to it.
 */
using System.ComponentModel;

namespace Solvania.Windows.AppMenu
{
    [InternalUseOnly]
    public class ApplicationMenuSource : INotifyPropertyChanged
    {
        private MenuContent _menuContent = new MenuContent();

        public MenuContent MenuContent
        {
            get { return _menuContent; }
            set
            {
                if (_menuContent != value)
                {
                    _menuContent = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MenuContent)));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
