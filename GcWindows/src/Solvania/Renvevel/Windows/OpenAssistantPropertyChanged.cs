/*
 * Pairs a static command accessor, which throws NotImplementedYet when read, with an explicit
 * PropertyChanged event whose accessors ignore subscriptions, so no change notification is ever
 * raised.
 */
using Solvania.Renvevel.Runtime;
using System.ComponentModel;
using System.Windows.Input;

namespace Solvania.Renvevel.Windows
{
    public class OpenAssistantPropertyChanged : INotifyPropertyChanged
    {
        public static ICommand AssistantPaletteCommand
        {
            get
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { } remove { } }
    }
}
