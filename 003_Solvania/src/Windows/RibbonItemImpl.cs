/*
 * The implementation object behind RibbonItem: it keeps the property values, compares before it
 * stores and raises each change on the owning item by the public property name. Image,
 * LargeImage, IsEnabled and IsVisible first ask the binding helpers with the entry of
 * BindingDatas under the public name; only when no binding is given is the field used. Changes
 * of the indirect dependency properties are raised under the public names too.
 */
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
                set
                {
                    if (_id != value)
                    {
                        _id = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.IdPropertyName);
                    }
                }
            }

            public string Name
            {
                get { return _name; }
                set
                {
                    if (_name != value)
                    {
                        _name = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.NamePropertyName);
                    }
                }
            }

            public string Text
            {
                get { return _text; }
                set
                {
                    if (_text != value)
                    {
                        _text = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.TextPropertyName);
                    }
                }
            }

            public string Description
            {
                get { return _description; }
                set
                {
                    if (_description != value)
                    {
                        _description = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.DescriptionPropertyName);
                    }
                }
            }

            public ImageSource Image
            {
                get
                {
                    object value;
                    if (GetBindingValue(ImageIndirectProperty, BindingDatas[RibbonItem.ImagePropertyName], out value))
                    {
                        return value as ImageSource;
                    }
                    return _image;
                }
                set
                {
                    if (SetBindingValue(ImageIndirectProperty, BindingDatas[RibbonItem.ImagePropertyName], value))
                    {
                        return;
                    }
                    if (_image != value)
                    {
                        _image = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.ImagePropertyName);
                    }
                }
            }

            public ImageSource LargeImage
            {
                get
                {
                    object value;
                    if (GetBindingValue(LargeImageIndirectProperty, BindingDatas[RibbonItem.LargeImagePropertyName], out value))
                    {
                        return value as ImageSource;
                    }
                    return _largeImage;
                }
                set
                {
                    if (SetBindingValue(LargeImageIndirectProperty, BindingDatas[RibbonItem.LargeImagePropertyName], value))
                    {
                        return;
                    }
                    if (_largeImage != value)
                    {
                        _largeImage = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.LargeImagePropertyName);
                    }
                }
            }

            public object ToolTip
            {
                get { return _toolTip; }
                set
                {
                    if (_toolTip != value)
                    {
                        _toolTip = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.ToolTipPropertyName);
                    }
                }
            }

            public RibbonItemSize Size
            {
                get { return _size; }
                set
                {
                    if (_size != value)
                    {
                        _size = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.SizePropertyName);
                    }
                }
            }

            public bool ShowText
            {
                get { return _showText; }
                set
                {
                    if (_showText != value)
                    {
                        _showText = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.ShowTextPropertyName);
                    }
                }
            }

            public bool ShowImage
            {
                get { return _showImage; }
                set
                {
                    if (_showImage != value)
                    {
                        _showImage = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.ShowImagePropertyName);
                    }
                }
            }

            public bool IsVisible
            {
                get
                {
                    object value;
                    if (GetBindingValue(IsVisibleIndirectProperty, BindingDatas[RibbonItem.IsVisiblePropertyName], out value))
                    {
                        return value is bool visible && visible;
                    }
                    return _isVisible;
                }
                set
                {
                    if (SetBindingValue(IsVisibleIndirectProperty, BindingDatas[RibbonItem.IsVisiblePropertyName], value))
                    {
                        return;
                    }
                    if (_isVisible != value)
                    {
                        _isVisible = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.IsVisiblePropertyName);
                    }
                }
            }

            public bool IsEnabled
            {
                get
                {
                    object value;
                    if (GetBindingValue(IsEnabledIndirectProperty, BindingDatas[RibbonItem.IsEnabledPropertyName], out value))
                    {
                        return value is bool enabled && enabled;
                    }
                    return _isEnabled;
                }
                set
                {
                    if (SetBindingValue(IsEnabledIndirectProperty, BindingDatas[RibbonItem.IsEnabledPropertyName], value))
                    {
                        return;
                    }
                    if (_isEnabled != value)
                    {
                        _isEnabled = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.IsEnabledPropertyName);
                    }
                }
            }

            public string KeyTip
            {
                get { return _keyTip; }
                set
                {
                    if (_keyTip != value)
                    {
                        _keyTip = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.KeyTipPropertyName);
                    }
                }
            }

            public string HelpTopic
            {
                get { return _helpTopic; }
                set
                {
                    if (_helpTopic != value)
                    {
                        _helpTopic = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.HelpTopicPropertyName);
                    }
                }
            }

            public Uri HelpSource
            {
                get { return _helpSource; }
                set
                {
                    if (_helpSource != value)
                    {
                        _helpSource = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.HelpSourcePropertyName);
                    }
                }
            }

            public string GroupName
            {
                get { return _groupName; }
                set
                {
                    if (_groupName != value)
                    {
                        _groupName = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.GroupNamePropertyName);
                    }
                }
            }

            public string UID
            {
                get { return _uid; }
                set
                {
                    if (_uid != value)
                    {
                        _uid = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.UIDPropertyName);
                    }
                }
            }

            public object Tag
            {
                get { return _tag; }
                set
                {
                    if (_tag != value)
                    {
                        _tag = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.TagPropertyName);
                    }
                }
            }

            public double Width
            {
                get { return _width; }
                set
                {
                    if (!_width.Equals(value))
                    {
                        _width = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.WidthPropertyName);
                    }
                }
            }

            public double MinWidth
            {
                get { return _minWidth; }
                set
                {
                    if (!_minWidth.Equals(value))
                    {
                        _minWidth = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.MinWidthPropertyName);
                    }
                }
            }

            public double Height
            {
                get { return _height; }
                set
                {
                    if (!_height.Equals(value))
                    {
                        _height = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.HeightPropertyName);
                    }
                }
            }

            public RibbonItemResizeStyles ResizeStyle
            {
                get { return _resizeStyle; }
                set
                {
                    if (_resizeStyle != value)
                    {
                        _resizeStyle = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.ResizeStylePropertyName);
                    }
                }
            }

            public bool IsToolTipEnabled
            {
                get { return _isToolTipEnabled; }
                set
                {
                    if (_isToolTipEnabled != value)
                    {
                        _isToolTipEnabled = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.IsToolTipEnabledPropertyName);
                    }
                }
            }

            public HighlightMode Highlight
            {
                get { return _highlight; }
                set
                {
                    if (_highlight != value)
                    {
                        _highlight = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.HighlightPropertyName);
                    }
                }
            }

            public bool IsInQAT
            {
                get { return _isInQAT; }
                set
                {
                    if (_isInQAT != value)
                    {
                        _isInQAT = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.IsInQATPropertyName);
                    }
                }
            }

            public bool AllowInToolBar
            {
                get { return _allowInToolBar; }
                set
                {
                    if (_allowInToolBar != value)
                    {
                        _allowInToolBar = value;
                        NotifyRibbonItemPropertyChanged(RibbonItem.AllowInToolBarPropertyName);
                    }
                }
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
