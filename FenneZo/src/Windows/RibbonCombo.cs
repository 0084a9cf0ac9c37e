/*
 * A combo box item: a list whose current item is shown in the box, optionally editable, with
 * extra menu items below the list. EditableText can be redirected to the binding given in
 * BindingDatas under EditableTextPropertyName. Galleries derive from it.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace Solvania.Windows
{
    [PublicApi]
    public class RibbonCombo : RibbonList
    {
        public RibbonCombo()
        {
            // The constructor creates the RibbonComboImpl at once, so MenuItems, IsEditable and
            // the other properties can be read straight after construction.
            InitImpl();
        }

        [HcUseOnly]
        internal override void InitImpl()
        {
            // Because of the null check, only the first call creates an impl, and later calls keep
            // it.
            if (_impl == null)
            {
                _impl = new RibbonComboImpl(this);
                CheckImpl();
            }
        }

        /// <summary>
        /// Every RibbonCombo property goes through this typed view. An _impl of any other type
        /// makes it throw ArgumentException, so a derived item's impl has to derive from
        /// RibbonComboImpl.
        /// </summary>
        [HcUseOnly]
        internal RibbonComboImpl Impl
        {
            get
            {
                if (_impl is RibbonComboImpl impl)
                {
                    return impl;
                }
                throw new ArgumentException("_impl is not RibbonComboImpl!");
            }
        }

        /// <summary>Items shown as menu entries below the list.</summary>
        [PublicApi]
        public RibbonItemCollection MenuItems
        {
            // The collection belongs to the impl and is never replaced, so callers add to and
            // remove from this same instance.
            get { return Impl.MenuItems; }
        }

        [DefaultValue(false)]
        [PublicApi]
        public bool IsEditable
        {
            get { return Impl.IsEditable; }
            set { Impl.IsEditable = value; }
        }

        /// <summary>The text typed in an editable combo.</summary>
        [DefaultValue(null)]
        [PublicApi]
        public string EditableText
        {
            // Reads and writes go through the impl, which prefers a binding stored in BindingDatas
            // under EditableTextPropertyName and otherwise falls back to its own field.
            get { return Impl.EditableText; }
            set { Impl.EditableText = value; }
        }

        /// <summary>Path of the item property shown as the item's text in an editable combo.</summary>
        [DefaultValue(null)]
        [PublicApi]
        public string TextPath
        {
            get { return Impl.TextPath; }
            set { Impl.TextPath = value; }
        }

        [DefaultValue(null)]
        [PublicApi]
        public ICommand CommandHandler
        {
            get { return Impl.CommandHandler; }
            set { Impl.CommandHandler = value; }
        }

        /// <summary>The least height of the combo box.</summary>
        [DefaultValue(0.0)]
        [PublicApi]
        public double MinHeight
        {
            get { return Impl.MinHeight; }
            set { Impl.MinHeight = value; }
        }

        /// <summary>
        /// The impl raises this with the old and new text both for a plain field change and for a
        /// change of the bound indirect property.
        /// </summary>
        [PublicApi]
        public event EventHandler<RibbonPropertyChangedEventArgs> EditableTextChanged;

        [PublicApi]
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
        }

        /// <summary>
        /// These strings name the properties in change notifications, and EditableTextPropertyName
        /// is also the BindingDatas key for the editable text binding.
        /// </summary>
        [PublicApi]
        public static readonly string MenuItemsPropertyName = "MenuItems";
        [PublicApi]
        public static readonly string IsEditablePropertyName = "IsEditable";
        [PublicApi]
        public static readonly string EditableTextPropertyName = "EditableText";
        [PublicApi]
        public static readonly string TextPathPropertyName = "TextPath";
        [PublicApi]
        public static readonly string CommandHandlerPropertyName = "CommandHandler";
        [PublicApi]
        public static readonly string MinHeightPropertyName = "MinHeight";

        [HcUseOnly]
        internal class RibbonComboImpl : RibbonListImpl
        {
            /// <summary>
            /// The field is readonly, so CopyFrom fills this collection from the source instead of
            /// swapping in the source's collection.
            /// </summary>
            private readonly RibbonItemCollection _menuItems = new RibbonItemCollection();
            private bool _isEditable = false;
            private string _editableText = null;
            private string _textPath = null;
            private ICommand _commandHandler = null;
            private double _minHeight = 0.0;

            public RibbonComboImpl(RibbonItem item)
                : base(item)
            {
                // Combos resize by width, so a panel can narrow or widen the box rather than drop
                // the item.
                ResizeStyle = RibbonItemResizeStyles.ResizeWidth;
            }

            /// <summary>
            /// Fields are assigned directly, so copying raises no property notification and no
            /// EditableTextChanged. The command handler reference is shared with the source.
            /// </summary>
            public override void CopyFrom(RibbonItemImpl impl)
            {
                base.CopyFrom(impl);
                if (impl is RibbonComboImpl source)
                {
                    _menuItems.CopyFrom(source._menuItems);
                    _isEditable = source._isEditable;
                    _editableText = source._editableText;
                    _textPath = source._textPath;
                    _commandHandler = source._commandHandler;
                    _minHeight = source._minHeight;
                }
            }

            /// <summary>
            /// A change of the indirect editable text property becomes an EditableTextChanged,
            /// which is how a bound text reports changes. All other properties go to the base
            /// handling.
            /// </summary>
            protected override void OnDependencyPropertyChanged(DependencyPropertyChangedEventArgs e)
            {
                if (e.Property == EditableTextIndirectProperty)
                {
                    OnEditableTextChanged(e.OldValue, e.NewValue);
                }
                else
                {
                    base.OnDependencyPropertyChanged(e);
                }
            }

            public RibbonItemCollection MenuItems
            {
                get { return _menuItems; }
            }

            public bool IsEditable
            {
                get { return _isEditable; }
                set { SetField(ref _isEditable, value, RibbonCombo.IsEditablePropertyName); }
            }

            public string EditableText
            {
                get
                {
                    object value;
                    // When GetBindingValue yields a value through the stored binding, that value's
                    // ToString is returned and null stays null. The field is used only when it
                    // does not.
                    if (GetBindingValue(EditableTextIndirectProperty, BindingDatas[RibbonCombo.EditableTextPropertyName], out value))
                    {
                        return value?.ToString();
                    }
                    return _editableText;
                }
                set
                {
                    // If the value went to the binding, the field keeps its old content and no
                    // event is raised here.
                    if (SetBindingValue(EditableTextIndirectProperty, BindingDatas[RibbonCombo.EditableTextPropertyName], value))
                    {
                        return;
                    }
                    // Strings compare by value, so setting "A" twice raises one change, and
                    // setting null over null raises none.
                    if (_editableText != value)
                    {
                        string oldText = _editableText;
                        _editableText = value;
                        OnEditableTextChanged(oldText, value);
                    }
                }
            }

            public string TextPath
            {
                get { return _textPath; }
                set { SetField(ref _textPath, value, RibbonCombo.TextPathPropertyName); }
            }

            public ICommand CommandHandler
            {
                get { return _commandHandler; }
                set { SetField(ref _commandHandler, value, RibbonCombo.CommandHandlerPropertyName); }
            }

            public double MinHeight
            {
                get { return _minHeight; }
                set { SetField(ref _minHeight, value, RibbonCombo.MinHeightPropertyName); }
            }

            /// <summary>
            /// The property notification is sent first. The public event follows only while the
            /// weakly held owner is still alive and is a RibbonCombo.
            /// </summary>
            private void OnEditableTextChanged(object oldText, object newText)
            {
                NotifyRibbonItemPropertyChanged(RibbonCombo.EditableTextPropertyName);
                RibbonItem owner;
                if (_owner.TryGetTarget(out owner) && owner is RibbonCombo combo)
                {
                    combo.EditableTextChanged?.Invoke(combo, new RibbonPropertyChangedEventArgs(oldText, newText));
                }
            }

            private static readonly string EditableTextIndirectPropertyName = "EditableTextIndirect";

            /// <summary>
            /// The property is typed object so that a binding can deliver any value, and the
            /// EditableText getter turns it into text with ToString.
            /// </summary>
            public static readonly DependencyProperty EditableTextIndirectProperty =
                DependencyProperty.Register(EditableTextIndirectPropertyName, typeof(object), typeof(RibbonComboImpl), new PropertyMetadata(null, OnDependencyPropertyChanged));
        }
    }
}
