/*
 * The entry lists of the ribbon's combo boxes. A view follows one of the host's collections
 * (colours, layers, text styles, table cell styles, workspaces, or fixed texts) and keeps in Items
 * the fixed entries of its combo first and then an entry for each value of the collection that the
 * combo offers. An entry is a CollectDataItem holding the host's value (an INamedValue); the combo's
 * converters find the current entry there, and add one when a value has none.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Windows.Data;

namespace Solvania.Renvevel.Ribbon
{
    /// <summary>One entry of a combo: the host's value it stands for, shown by its name.</summary>
    public class CollectDataItem
    {
        public object DataItemValue { get; set; }

        public string Name
        {
            get { return (DataItemValue as INamedValue)?.Name ?? DataItemValue?.ToString(); }
        }

        /// <summary>The value inside the entry: the named value's value, or the entry's own value.</summary>
        public object Value
        {
            get { return DataItemValue is INamedValue namedValue ? namedValue.Value : DataItemValue; }
        }

        public override string ToString()
        {
            return Name ?? string.Empty;
        }
    }

    /// <summary>
    /// The entries of a combo. While NotificationsEnabled is false, changes raise no events, so a
    /// converter can add or drop an entry while the combo reads its current entry.
    /// </summary>
    public class ComboItemCollection : ObservableCollection<object>
    {
        public bool NotificationsEnabled { get; set; } = true;

        /// <summary>The first entry whose value the test accepts, or null.</summary>
        public object Find(Func<object, bool> test)
        {
            foreach (object item in this)
            {
                if (test(item is CollectDataItem entry ? entry.Value : item))
                    return item;
            }
            return null;
        }

        /// <summary>The entry of the colour, added after the others when there is none.</summary>
        public object ColorEntry(Color color)
        {
            object entry = Find(value => color.Equals(value as Color));
            if (entry != null)
                return entry;
            var added = new CollectDataItem { DataItemValue = ComboCollectionView.NamedColor(color) };
            Add(added);
            return added;
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (NotificationsEnabled)
                base.OnCollectionChanged(e);
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (NotificationsEnabled)
                base.OnPropertyChanged(e);
        }
    }

    /// <summary>
    /// A combo's entries over one of the host's collections, built when first read and again
    /// whenever the collection changes.
    /// </summary>
    public class ComboCollectionView
    {
        private readonly IEnumerable _source;
        private readonly ComboItemCollection _items = new ComboItemCollection();
        private bool _built;

        public ComboCollectionView(IEnumerable source)
        {
            _source = source;
            if (source is INotifyCollectionChanged changing)
                changing.CollectionChanged += (sender, e) => { if (_built) Refresh(); };
        }

        public ComboItemCollection Items
        {
            get
            {
                if (!_built)
                    Refresh();
                return _items;
            }
        }

        /// <summary>Builds the entries again: the fixed ones, then the collection's values that are kept.</summary>
        public void Refresh()
        {
            _built = true;
            _items.Clear();
            foreach (object value in FixedValues())
            {
                if (value != null)
                    _items.Add(Entry(value));
            }
            if (_source == null)
                return;
            foreach (object value in _source)
            {
                if (Keeps(value))
                    _items.Add(Entry(value));
            }
        }

        /// <summary>The first entry whose value the test accepts, or null.</summary>
        public object Find(Func<object, bool> test) => Items.Find(test);

        /// <summary>The entry of the colour, added after the others when the view has none.</summary>
        public object ColorEntry(Color color) => Items.ColorEntry(color);

        protected virtual IEnumerable<object> FixedValues()
        {
            yield break;
        }

        protected virtual bool Keeps(object value)
        {
            return true;
        }

        protected virtual object Entry(object value)
        {
            return new CollectDataItem { DataItemValue = value };
        }

        internal static Color ColorOf(object value)
        {
            return (value as INamedValue)?.Value as Color ?? value as Color;
        }

        internal static object NamedColor(Color color)
        {
            return new ColorToNamedValueConverter().Convert(color, typeof(INamedValue), null, null);
        }
    }

    /// <summary>The colours of a line colour combo, as the host lists them.</summary>
    public class LineColorComboCollectionView : ComboCollectionView
    {
        public LineColorComboCollectionView(IEnumerable colors) : base(colors) { }
    }

    /// <summary>
    /// The colours of one hatch colour combo (PropertyName: Color, GradientColor1, GradientColor2
    /// or BackgroundColor): the current setting (".") first where it may be used, None where the
    /// colour may be none, and the host's colours without ByLayer and ByBlock where they may not be used.
    /// </summary>
    public class HatchColorComboCollectionView : ComboCollectionView
    {
        private readonly bool _useCurrent;
        private readonly bool _byLayer;
        private readonly bool _byBlock;
        private readonly bool _none;

        public HatchColorComboCollectionView(IEnumerable colors, string propertyName, bool useCurrent, bool byLayer, bool byBlock, bool none)
            : base(colors)
        {
            PropertyName = propertyName;
            _useCurrent = useCurrent;
            _byLayer = byLayer;
            _byBlock = byBlock;
            _none = none;
        }

        public string PropertyName { get; }

        protected override IEnumerable<object> FixedValues()
        {
            if (_useCurrent)
                yield return new ValueToNamedValueConverter().Convert(".", typeof(string), null, null);
            if (_none)
                yield return NamedColor(Color.FromColorIndex(ColorMethod.None, 257));
        }

        protected override bool Keeps(object value)
        {
            Color color = ColorOf(value);
            return color == null || !((color.IsByLayer && !_byLayer) || (color.IsByBlock && !_byBlock) || color.IsNone);
        }
    }

    /// <summary>The table cell background colours: None first, then the host's colours but ByLayer and ByBlock.</summary>
    public class TableCellBkColorComboCollectionView : ComboCollectionView
    {
        public TableCellBkColorComboCollectionView(IEnumerable colors) : base(colors) { }

        protected override IEnumerable<object> FixedValues()
        {
            yield return NamedColor(Color.FromColorIndex(ColorMethod.None, 257));
        }

        protected override bool Keeps(object value)
        {
            Color color = ColorOf(value);
            return color == null || !(color.IsByLayer || color.IsByBlock || color.IsNone);
        }
    }

    /// <summary>The layers of the hatch layer combo: the current layer (".") first, then the drawing's layers.</summary>
    public class HatchLayersComboCollectionView : ComboCollectionView
    {
        public HatchLayersComboCollectionView(IEnumerable layers) : base(layers) { }

        protected override IEnumerable<object> FixedValues()
        {
            yield return new ValueToNamedValueConverter().Convert(".", typeof(string), null, null);
        }
    }

    /// <summary>The layers of the text editor's layer combo.</summary>
    public class MTextLayersComboCollectionView : ComboCollectionView
    {
        public MTextLayersComboCollectionView(IEnumerable layers) : base(layers) { }
    }

    /// <summary>The table cell styles of the cell style combo.</summary>
    public class TableCellStyleComboCollectionView : ComboCollectionView
    {
        public TableCellStyleComboCollectionView(IEnumerable cellStyles) : base(cellStyles) { }
    }

    /// <summary>The workspaces of the quick access toolbar's workspace combo, as the workspace items themselves.</summary>
    public class WorkspaceComboCollectionView : ComboCollectionView
    {
        public WorkspaceComboCollectionView(IEnumerable workspaces) : base(workspaces) { }

        protected override object Entry(object value)
        {
            return value;
        }
    }

    /// <summary>The texts of the retain boundaries combo: do not retain, polyline, region.</summary>
    public class HatchRetainBoundariesComboCollectionView : ComboCollectionView
    {
        public HatchRetainBoundariesComboCollectionView(IEnumerable texts) : base(texts) { }

        protected override object Entry(object value)
        {
            return value;
        }
    }
}
