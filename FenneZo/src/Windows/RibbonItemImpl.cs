/*
 * The implementation object behind RibbonItem: it keeps the property values, compares before it
 * stores and raises each change on the owning item by the public property name. Image,
 * LargeImage, IsEnabled and IsVisible first ask the binding helpers with the entry of
 * BindingDatas under the public name; only when no binding is given is the field used. Changes
 * of the indirect dependency properties are raised under the public names too.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using Solvania.Internal.Windows;
using Solvania.JalveTors.Ribbon;

namespace Solvania.Windows
{
    public partial class RibbonItem
    {
        [HcUseOnly]
        internal class RibbonItemImpl : HcBindings
        {
            /// <summary>
            /// Weak reference to the owning item, the sender of every notification.
            /// </summary>
            protected internal WeakReference<RibbonItem> _owner;

            private readonly HcBindingDatas _bindingDatas = new HcBindingDatas();

            private string _id = null;
            private string _name = null;
            private string _text = null;
            private string _description = null;
            private ImageSource _image = null;
            private ImageSource _largeImage = null;
            private object _toolTip = null;
            private RibbonItemSize _size = RibbonItemSize.Standard;
            private bool _showText = false;
            private bool _showImage = true;
            private bool _isVisible = true;
            private bool _isEnabled = true;
            private string _keyTip = null;
            private string _helpTopic = null;
            private Uri _helpSource = null;
            private string _groupName = null;
            private string _uid = null;
            private object _tag = null;
            private double _width = double.NaN;
            private double _minWidth = 0.0;
            private double _height = double.NaN;
            private RibbonItemResizeStyles _resizeStyle = RibbonItemResizeStyles.HideText;
            private bool _isToolTipEnabled = true;
            private HighlightMode _highlight = HighlightMode.None;
            private bool _isInQAT = false;
            private bool _allowInToolBar = true;
            private bool _isInitialized = false;

            public RibbonItemImpl(RibbonItem item)
            {
                _owner = new WeakReference<RibbonItem>(item);
            }

            /// <summary>
            /// Copies the values of another implementation. The id, the unique id and the
            /// quick-access-toolbar state stay this item's own.
            /// </summary>
            public virtual void CopyFrom(RibbonItemImpl impl)
            {
                _name = impl._name;
                _text = impl._text;
                _description = impl._description;
                _image = impl._image;
                _largeImage = impl._largeImage;
                _toolTip = impl._toolTip;
                _size = impl._size;
                _showText = impl._showText;
                _showImage = impl._showImage;
                _isVisible = impl._isVisible;
                _isEnabled = impl._isEnabled;
                _keyTip = impl._keyTip;
                _helpTopic = impl._helpTopic;
                _helpSource = impl._helpSource;
                _groupName = impl._groupName;
                _tag = impl._tag;
                _width = impl._width;
                _minWidth = impl._minWidth;
                _height = impl._height;
                _resizeStyle = impl._resizeStyle;
                _isToolTipEnabled = impl._isToolTipEnabled;
                _highlight = impl._highlight;
                _allowInToolBar = impl._allowInToolBar;
                _bindingDatas.CopyFrom(impl._bindingDatas);
                _id = impl._id;
            }

            public HcBindingDatas BindingDatas
            {
                get { return _bindingDatas; }
            }

            /// <summary>
            /// A binding to the named property of source, for binding data entries of other
            /// objects (a tooltip shows its item's images this way).
            /// </summary>
            public static BindingBase CreateBindings(object source, string path)
            {
                Binding binding = new Binding(path);
                binding.Source = source;
                return binding;
            }

            #region Notification

            /// <summary>
            /// Raises the change on the owning item, then lets derived implementations react.
            /// Nothing happens once the owner is gone.
            /// </summary>
            public void NotifyRibbonItemPropertyChanged(string propertyName)
            {
                RibbonItem owner;
                if (_owner.TryGetTarget(out owner))
                {
                    owner.OnPropertyChanged(propertyName);
                    OnOwnerPropertyChanged(propertyName);
                }
            }

            /// <summary>
            /// Stores the value when it differs from the field and raises the change under the
            /// public property name.
            /// </summary>
            protected void SetField<T>(ref T field, T value, string propertyName)
            {
                if (!EqualityComparer<T>.Default.Equals(field, value))
                {
                    field = value;
                    NotifyRibbonItemPropertyChanged(propertyName);
                }
            }

            /// <summary>
            /// The value of a property that may be bound indirectly: the bound value when the
            /// entry of BindingDatas under the public name gives a binding, else the field.
            /// </summary>
            protected T GetBound<T>(DependencyProperty indirect, string propertyName, T field)
            {
                object value;
                if (GetBindingValue(indirect, BindingDatas[propertyName], out value))
                {
                    return value is T bound ? bound : default(T);
                }
                return field;
            }

            /// <summary>
            /// Sets a property that may be bound indirectly: through the binding when there is
            /// one, else into the field with the change raised.
            /// </summary>
            protected void SetBound<T>(DependencyProperty indirect, string propertyName, ref T field, T value)
            {
                if (!SetBindingValue(indirect, BindingDatas[propertyName], value))
                {
                    SetField(ref field, value, propertyName);
                }
            }

            protected virtual void OnOwnerPropertyChanged(string propertyName)
            {
            }

            /// <summary>
            /// Raises the changes of the indirect properties under the public names.
            /// </summary>
            protected virtual void OnDependencyPropertyChanged(DependencyPropertyChangedEventArgs e)
            {
                if (e.Property == ImageIndirectProperty)
                {
                    NotifyRibbonItemPropertyChanged(RibbonItem.ImagePropertyName);
                }
                else if (e.Property == LargeImageIndirectProperty)
                {
                    NotifyRibbonItemPropertyChanged(RibbonItem.LargeImagePropertyName);
                }
                else if (e.Property == IsEnabledIndirectProperty)
                {
                    NotifyRibbonItemPropertyChanged(RibbonItem.IsEnabledPropertyName);
                }
                else if (e.Property == IsVisibleIndirectProperty)
                {
                    NotifyRibbonItemPropertyChanged(RibbonItem.IsVisiblePropertyName);
                }
            }

            /// <summary>
            /// Change callback of the indirect properties of this class and its subclasses.
            /// </summary>
            protected static void OnDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
            {
                ((RibbonItemImpl)d)?.OnDependencyPropertyChanged(e);
            }

            #endregion

            #region Initialization

            public bool IsInitialized
            {
                get { return _isInitialized; }
            }

            public virtual void OnInitialized(object sender, EventArgs e)
            {
                _isInitialized = true;
            }

            public virtual RibbonSupportedSubPanelStyle SupportedSubPanel
            {
                get { return RibbonSupportedSubPanelStyle.RibbonRowPanel | RibbonSupportedSubPanelStyle.RibbonFlowPanel; }
            }

            #endregion

            #region Properties

            public string Id
            {
                get { return _id; }
                set { SetField(ref _id, value, RibbonItem.IdPropertyName); }
            }

            public string Name
            {
                get { return _name; }
                set { SetField(ref _name, value, RibbonItem.NamePropertyName); }
            }

            public string Text
            {
                get { return _text; }
                set { SetField(ref _text, value, RibbonItem.TextPropertyName); }
            }

            public string Description
            {
                get { return _description; }
                set { SetField(ref _description, value, RibbonItem.DescriptionPropertyName); }
            }

            public ImageSource Image
            {
                get { return GetBound(ImageIndirectProperty, RibbonItem.ImagePropertyName, _image); }
                set { SetBound(ImageIndirectProperty, RibbonItem.ImagePropertyName, ref _image, value); }
            }

            public ImageSource LargeImage
            {
                get { return GetBound(LargeImageIndirectProperty, RibbonItem.LargeImagePropertyName, _largeImage); }
                set { SetBound(LargeImageIndirectProperty, RibbonItem.LargeImagePropertyName, ref _largeImage, value); }
            }

            public object ToolTip
            {
                get { return _toolTip; }
                set { SetField(ref _toolTip, value, RibbonItem.ToolTipPropertyName); }
            }

            public RibbonItemSize Size
            {
                get { return _size; }
                set { SetField(ref _size, value, RibbonItem.SizePropertyName); }
            }

            public bool ShowText
            {
                get { return _showText; }
                set { SetField(ref _showText, value, RibbonItem.ShowTextPropertyName); }
            }

            public bool ShowImage
            {
                get { return _showImage; }
                set { SetField(ref _showImage, value, RibbonItem.ShowImagePropertyName); }
            }

            public bool IsVisible
            {
                get { return GetBound(IsVisibleIndirectProperty, RibbonItem.IsVisiblePropertyName, _isVisible); }
                set { SetBound(IsVisibleIndirectProperty, RibbonItem.IsVisiblePropertyName, ref _isVisible, value); }
            }

            public bool IsEnabled
            {
                get { return GetBound(IsEnabledIndirectProperty, RibbonItem.IsEnabledPropertyName, _isEnabled); }
                set { SetBound(IsEnabledIndirectProperty, RibbonItem.IsEnabledPropertyName, ref _isEnabled, value); }
            }

            public string KeyTip
            {
                get { return _keyTip; }
                set { SetField(ref _keyTip, value, RibbonItem.KeyTipPropertyName); }
            }

            public string HelpTopic
            {
                get { return _helpTopic; }
                set { SetField(ref _helpTopic, value, RibbonItem.HelpTopicPropertyName); }
            }

            public Uri HelpSource
            {
                get { return _helpSource; }
                set { SetField(ref _helpSource, value, RibbonItem.HelpSourcePropertyName); }
            }

            public string GroupName
            {
                get { return _groupName; }
                set { SetField(ref _groupName, value, RibbonItem.GroupNamePropertyName); }
            }

            public string UID
            {
                get { return _uid; }
                set { SetField(ref _uid, value, RibbonItem.UIDPropertyName); }
            }

            public object Tag
            {
                get { return _tag; }
                set { SetField(ref _tag, value, RibbonItem.TagPropertyName); }
            }

            public double Width
            {
                get { return _width; }
                set { SetField(ref _width, value, RibbonItem.WidthPropertyName); }
            }

            public double MinWidth
            {
                get { return _minWidth; }
                set { SetField(ref _minWidth, value, RibbonItem.MinWidthPropertyName); }
            }

            public double Height
            {
                get { return _height; }
                set { SetField(ref _height, value, RibbonItem.HeightPropertyName); }
            }

            public RibbonItemResizeStyles ResizeStyle
            {
                get { return _resizeStyle; }
                set { SetField(ref _resizeStyle, value, RibbonItem.ResizeStylePropertyName); }
            }

            public bool IsToolTipEnabled
            {
                get { return _isToolTipEnabled; }
                set { SetField(ref _isToolTipEnabled, value, RibbonItem.IsToolTipEnabledPropertyName); }
            }

            public HighlightMode Highlight
            {
                get { return _highlight; }
                set { SetField(ref _highlight, value, RibbonItem.HighlightPropertyName); }
            }

            public bool IsInQAT
            {
                get { return _isInQAT; }
                set { SetField(ref _isInQAT, value, RibbonItem.IsInQATPropertyName); }
            }

            public bool AllowInToolBar
            {
                get { return _allowInToolBar; }
                set { SetField(ref _allowInToolBar, value, RibbonItem.AllowInToolBarPropertyName); }
            }

            #endregion

            #region Indirect properties

            private static readonly string ImageIndirectPropertyName = "ImageIndirect";
            private static readonly string LargeImageIndirectPropertyName = "LargeImageIndirect";
            private static readonly string IsEnabledIndirectPropertyName = "IsEnabledIndirect";
            private static readonly string IsVisibleIndirectPropertyName = "IsVisibleIndirect";

            public static readonly DependencyProperty ImageIndirectProperty =
                DependencyProperty.Register(ImageIndirectPropertyName, typeof(ImageSource), typeof(RibbonItemImpl), new PropertyMetadata(null, OnDependencyPropertyChanged));

            public static readonly DependencyProperty LargeImageIndirectProperty =
                DependencyProperty.Register(LargeImageIndirectPropertyName, typeof(ImageSource), typeof(RibbonItemImpl), new PropertyMetadata(null, OnDependencyPropertyChanged));

            public static readonly DependencyProperty IsEnabledIndirectProperty =
                DependencyProperty.Register(IsEnabledIndirectPropertyName, typeof(bool), typeof(RibbonItemImpl), new PropertyMetadata(true, OnDependencyPropertyChanged));

            public static readonly DependencyProperty IsVisibleIndirectProperty =
                DependencyProperty.Register(IsVisibleIndirectPropertyName, typeof(bool), typeof(RibbonItemImpl), new PropertyMetadata(true, OnDependencyPropertyChanged));

            #endregion
        }
    }
}
