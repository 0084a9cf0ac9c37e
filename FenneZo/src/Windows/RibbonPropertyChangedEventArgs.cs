/*
 * Old and new value of an item property that changed, for the item's ...Changed events.
 */
namespace Solvania.Windows
{
    [PublicApi]
    public class RibbonPropertyChangedEventArgs : EventArgs
    {
        public RibbonPropertyChangedEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        [PublicApi]
        public object OldValue { get; private set; }

        [PublicApi]
        public object NewValue { get; private set; }
    }
}
