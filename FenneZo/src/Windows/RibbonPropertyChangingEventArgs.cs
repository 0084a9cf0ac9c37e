/*
 * The value an item property is about to take; a handler may replace it.
 */
namespace Solvania.Windows
{
    [PublicApi]
    public class RibbonPropertyChangingEventArgs : EventArgs
    {
        public RibbonPropertyChangingEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        [PublicApi]
        public object NewValue { get; set; }
    }
}
