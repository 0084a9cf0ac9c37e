/*
 * The toolbars of a tray (the quick access toolbar's tray, the status bar's tray). The tray takes
 * at most maxItems toolbars and keeps at least minItems: its collection asks OnCanInsertItem,
 * OnCanSetItem and OnCanRemoveItem before each change, and these refuse a null toolbar, an
 * insert beyond the maximum and a removal below the minimum.
 */
using System.ComponentModel;
using System.Windows.Markup;

namespace Solvania.Windows.ToolBars
{
    [ContentProperty("Items")]
    [PublicApi]
    public class ToolBarTraySource : INotifyPropertyChanged
    {
        private readonly int _maxItems;
        private readonly int _minItems;
        private readonly ToolBarSourceCollection _items = new ToolBarSourceCollection();

        [PublicApi]
        public ToolBarTraySource(int maxItems, int minItems)
        {
            _maxItems = maxItems;
            _minItems = minItems;
            _items.CanInsertItemEvent += OnCanInsertItem;
            _items.CanSetItemEvent += OnCanSetItem;
            _items.CanRemoveItemEvent += OnCanRemoveItem;
        }

        [PublicApi]
        public ToolBarSourceCollection Items
        {
            get { return _items; }
        }

        [InternalUseOnly]
        protected virtual void OnCanInsertItem(object sender, ValidateItemEventArgs e)
        {
            if (e.Item == null)
            {
                e.IsValid = false;
                e.Exception = new ArgumentNullException("item");
            }
            else if (_items.Count >= _maxItems)
            {
                e.IsValid = false;
                e.Exception = new InvalidOperationException("The tray holds at most " + _maxItems + " toolbars.");
            }
        }

        [InternalUseOnly]
        protected virtual void OnCanSetItem(object sender, ValidateItemEventArgs e)
        {
            if (e.Item == null)
            {
                e.IsValid = false;
                e.Exception = new ArgumentNullException("item");
            }
        }

        private void OnCanRemoveItem(object sender, ValidateItemEventArgs e)
        {
            if (_items.Count <= _minItems)
            {
                e.IsValid = false;
                e.Exception = new InvalidOperationException("The tray keeps at least " + _minItems + " toolbars.");
            }
        }

        [PrivateUseOnly]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
