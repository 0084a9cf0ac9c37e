/*
 * Defines the abstract tooltip model: title, description content, small and large images, image
 * size, custom content, a help flag, and a help source and topic. The outer class only forwards
 * each property to a nested implementation object created by the virtual InitImpl. Its
 * PropertyChanged event is rerouted to that object's OwnerPropertyChanged, so every notification
 * is raised by the implementation with the owner as sender. Image and LargeImage can instead be
 * backed by dependency properties through the binding helpers. The change callbacks of those
 * properties are turned into notifications under the public property names.
 */
using System.ComponentModel;
using Solvania.JalveTors.Ribbon;
using System.Windows;
using System.Windows.Media;
using System;
using System.Windows.Markup;
using Solvania.Private.Windows;

#region PUBLIC_STATEMENT

namespace Solvania.Windows
{
    /// <summary>
    /// <para>The RibbonToolTip class is the base object for content tooltip built directly in Ribbon code.</para>
    /// </summary>
    [ContentProperty("Content")]
    [PublicApi]
    public abstract class RibbonToolTipBase : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the implementation. The constructor fills it once through InitImpl, and derived
        /// classes may store a subclass here that their own Impl accessor casts back.
        /// </summary>
        internal RibbonToolTipBaseImpl _impl = null;

        /// <summary>
        /// Calling the virtual InitImpl from the constructor runs a derived override before the
        /// derived constructor body, so the override must not rely on fields that the derived
        /// constructor sets.
        /// </summary>
        protected RibbonToolTipBase()
        {
            InitImpl();
        }

        /// <summary>
        /// Creates the base implementation only when nothing has been stored yet, so an override
        /// that runs first, or a second call, keeps the existing object.
        /// </summary>
        [HcUseOnly]
        internal virtual void InitImpl()
        {
            if (_impl == null)
            {
                _impl = new RibbonToolTipBaseImpl();
                CheckImpl();
            }
        }

        /// <summary>
        /// Every public property goes through this accessor, so reading or writing any of them
        /// before InitImpl has run throws ArgumentException rather than a null reference error.
        /// </summary>
        [HcUseOnly]
        internal RibbonToolTipBaseImpl Impl
        {
            get
            {
                RibbonToolTipBaseImpl impl = _impl;
                if (impl == null)
                    throw new ArgumentException("_impl is not RibbonToolTipBaseImpl!");
                else
                    return impl;
            }
        }

        /// <summary>
        /// Always returns true; InitImpl calls it after creating the implementation and ignores the
        /// result.
        /// </summary>
        [HcUseOnly]
        internal bool CheckImpl()
        {
            return true;
        }

        /// <summary> Gets or sets the title of the tooltip object.</summary>
        [System.ComponentModel.DefaultValue(null)]
        [PublicApi]
        public string Title
        {
            get { return Impl.Title; }
            set { Impl.Title = value; }
        }

        /// <summary> Gets or sets the description of the tooltip object.</summary>
        [System.ComponentModel.DefaultValue(null)]
        [TypeConverter(typeof(ToolTipResolverConverter))]
        [PublicApi]
        public object Content
        {
            get { return Impl.Content; }
            set { Impl.Content = value; }
        }

        /// <summary> Gets or sets the small image of the tooltip object.</summary>
        [System.ComponentModel.DefaultValue(null)]
        [TypeConverter(typeof(RibbonImageSourceConverter))]
        [PublicApi]
        public ImageSource Image
        {
            get { return Impl.Image; }
            set { Impl.Image = value; }
        }

        /// <summary> Gets or sets the large image of the tooltip object.</summary>
        [System.ComponentModel.DefaultValue(null)]
        [InternalUseOnly]
        internal ImageSource LargeImage
        {
            get { return Impl.LargeImage; }
            set { Impl.LargeImage = value; }
        }

        /// <summary>
        /// <para>Got or set image size.</para>
        /// </summary>
        [System.ComponentModel.DefaultValue(RibbonItemSize.Standard)]
        [InternalUseOnly]
        internal RibbonItemSize ImageSize
        {
            get
            {
                return Impl.ImageSize;
            }
            set
            {
                Impl.ImageSize = value;
            }
        }

        /// <summary>
        /// Override the default balloon help content
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [TypeConverter(typeof(ToolTipResolverConverter))]
        [PublicApi]
        public Object CustomContent
        {
            get { return Impl.CustomContent; }
            set { Impl.CustomContent = value; }
        }

        /// <summary>
        /// IsHelpEnabled is a boolean value indicating that the ToolTip will show balloon help when 
        /// hovering the mouse on the control rather than a tooltip box.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [PublicApi]
        public bool IsHelpEnabled
        {
            get { return Impl.IsHelpEnabled; }
            set { Impl.IsHelpEnabled = value; }
        }

        /// <summary>
        /// Provide the Help Topic Source for the Balloon Help   
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [PublicApi]
        public Uri HelpSource
        {
            get { return Impl.HelpSource; }
            set { Impl.HelpSource = value; }
        }

        /// <summary>
        /// Provide the Help Topic Id for the Balloon Help   
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [PublicApi]
        public string HelpTopic
        {
            get { return Impl.HelpTopic; }
            set { Impl.HelpTopic = value; }
        }

        [System.ComponentModel.DefaultValue(null)]
        [HcUseOnly]
        internal HcBindingDatas BindingDatas
        {
            // Reads _impl directly instead of through Impl, so with no implementation this throws
            // a null reference error rather than ArgumentException.
            get { return _impl.BindingDatas; }
        }

        [PrivateUseOnly]
        public object ResolvedContent
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
        }
        [PrivateUseOnly]
        public object ResolvedCustomContent
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
        }

        /// <summary>
        /// <para>Occurs when a property value changes.</para>
        /// </summary>
        [PrivateUseOnly]
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Subscribers are attached to the implementation's event rather than stored here,
            // which is why notifications raised inside the implementation reach them with the
            // tooltip as sender.
            add
            {
                Impl.OwnerPropertyChanged += value;
            }
            remove
            {
                Impl.OwnerPropertyChanged -= value;
            }
        }

        /// <summary>
        /// Lets derived classes raise a change by name. The call goes through the implementation,
        /// so it reaches listeners only when that object can resolve its owner.
        /// </summary>
        protected internal void NotifyPropertyChanged(string propertyName)
        {
            Impl.NotifyPropertyChanged(propertyName);
        }

        //---------------------
        // Property Keys


        /// <summary>
        /// Name of <see cref="Content"/> 
        /// </summary>
        [PublicApi]
        public static readonly string ContentPropertyName = "Content";
        /// <summary>
        /// Name of <see cref="CustomContent"/> 
        /// </summary>
        [PublicApi]
        public static readonly string CustomContentPropertyName = "CustomContent";
        /// <summary>
        /// Name of <see cref="HelpSource"/> 
        /// </summary>
        [PublicApi]
        public static readonly string HelpSourcePropertyName = "HelpSource";
        /// <summary>
        /// Name of <see cref="HelpTopic"/> 
        /// </summary>
        [PublicApi]
        public static readonly string HelpTopicPropertyName = "HelpTopic";
        /// <summary>
        /// Name of <see cref="IsHelpEnabled"/> 
        /// </summary>
        [PublicApi]
        public static readonly string IsHelpEnabledPropertyName = "IsHelpEnabled";
        [PublicApi]
        public static readonly string ImagePropertyName = "Image";
        [PublicApi]
        public static readonly string TitlePropertyName = "Title";
        [HcUseOnly]
        internal static readonly string ImageSizePropertyName = "ImageSize";
        [HcUseOnly]
        internal static readonly string LargeImagePropertyName = "LargeImage";

        //---------------------
        // Classes

        /// <summary>
        /// Implementation
        /// </summary>
        [HcUseOnly]
        internal class RibbonToolTipBaseImpl : HcBindings
        {
            /// <summary>
            /// Field defaults match the DefaultValue attributes on the outer properties: references
            /// start null, image size starts as Standard and help starts disabled.
            /// </summary>
            private string _title = null;
            private object _content = null;
            private ImageSource _image = null;
            private ImageSource _largeImage = null;
            private RibbonItemSize _ImageSize = RibbonItemSize.Standard;
            private object _customContent = null;
            private bool _isHelpEnabled = false;
            private Uri _helpSource = null;
            private string _helpTopic = null;

            /// <summary>
            /// Weak reference to the outer tooltip, used as the event sender. It starts with no
            /// target, and while it has none NotifyPropertyChanged raises nothing; being weak, it
            /// does not keep the owner alive.
            /// </summary>
            protected WeakReference<RibbonToolTipBase> _owner = new WeakReference<RibbonToolTipBase>(null);

            /// <summary>
            /// Per-object binding data looked up by public property name, for example the entry for
            /// "Image", and passed with the indirect dependency property to the binding helpers.
            /// </summary>
            private HcBindingDatas _bindingDatas = new HcBindingDatas();

            public RibbonToolTipBaseImpl()
            {
            }

            public string Title
            {
                get { return _title; }
                set
                {
                    // String comparison is by value, so assigning an equal title raises no
                    // notification.
                    if (_title != value)
                    {
                        _title = value;
                        NotifyPropertyChanged(RibbonToolTipBase.TitlePropertyName);
                    }
                }
            }
            [System.ComponentModel.DefaultValue(null)]
            [PublicApi]
            public object Content
            {
                get { return _content; }
                set
                {
                    // Content is typed object, so != compares references: a new but equal string
                    // or object still counts as a change.
                    if (_content != value)
                    {
                        _content = value;
                        NotifyPropertyChanged(ContentPropertyName);
                    }
                }
            }

            [System.ComponentModel.DefaultValue(null)]
            [TypeConverter(typeof(RibbonImageSourceConverter))]
            [PublicApi]
            public ImageSource Image
            {
                get
                {
                    object tmp;
                    // The value first comes from the binding helper: when it reports a value for
                    // ImageIndirectProperty, that value is returned, cast with as so that any
                    // non-ImageSource becomes null; otherwise the plain field is returned.
                    if (GetBindingValue(ImageIndirectProperty, BindingDatas[RibbonToolTipBase.ImagePropertyName], out tmp))
                        return tmp as ImageSource;
                    return _image;
                }
                set
                {
                    // When the helper accepts the value for the indirect dependency property, the
                    // field is left untouched and no notification is raised here; the dependency
                    // property callback raises it instead. The field is compared and updated only
                    // when the helper declines.
                    if (SetBindingValue(ImageIndirectProperty, BindingDatas[RibbonToolTipBase.ImagePropertyName], value))
                        return;
                    if (_image != value)
                    {
                        _image = value;
                        NotifyPropertyChanged(RibbonToolTipBase.ImagePropertyName);
                    }
                }
            }

            /// <summary>
            /// Follows the same helper-first pattern as Image, using LargeImageIndirectProperty and
            /// the LargeImage key.
            /// </summary>
            internal ImageSource LargeImage
            {
                get
                {
                    object tmp;
                    if (GetBindingValue(LargeImageIndirectProperty, BindingDatas[RibbonToolTipBase.LargeImagePropertyName], out tmp))
                        return tmp as ImageSource;
                    return _largeImage;
                }
                set
                {
                    if (SetBindingValue(LargeImageIndirectProperty, BindingDatas[RibbonToolTipBase.LargeImagePropertyName], value))
                        return;
                    if (_largeImage != value)
                    {
                        _largeImage = value;
                        NotifyPropertyChanged(RibbonToolTipBase.LargeImagePropertyName);
                    }
                }
            }
            internal RibbonItemSize ImageSize
            {
                get
                {
                    return _ImageSize;
                }
                set
                {
                    if (_ImageSize != value)
                    {
                        _ImageSize = value;
                    }
                    NotifyPropertyChanged(RibbonToolTipBase.ImageSizePropertyName);
                }
            }

            [System.ComponentModel.DefaultValue(null)]
            [PublicApi]
            public Object CustomContent
            {
                get { return _customContent; }
                set
                {
                    if (_customContent != value)
                    {
                        _customContent = value;
                        NotifyPropertyChanged(RibbonToolTipBase.CustomContentPropertyName);
                    }
                }
            }
            public bool IsHelpEnabled
            {
                get { return _isHelpEnabled; }
                set
                {
                    // Bool comparison, so only a real flip notifies; the derived RibbonToolTipImpl
                    // sets this to true in its constructor.
                    if (_isHelpEnabled != value)
                    {
                        _isHelpEnabled = value;
                        NotifyPropertyChanged(IsHelpEnabledPropertyName);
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
                        NotifyPropertyChanged(RibbonToolTipBase.HelpSourcePropertyName);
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
                        NotifyPropertyChanged(RibbonToolTipBase.HelpTopicPropertyName);
                    }
                }
            }

            public HcBindingDatas BindingDatas
            {
                get
                {
                    return _bindingDatas;
                }
            }

            /// <summary>
            /// Maps changes of the two indirect dependency properties to notifications under the
            /// public Image and LargeImage names, so listeners see the same names whether the value
            /// came from the helper or from the field. Changes to other properties raise nothing
            /// here.
            /// </summary>
            protected virtual void OnDependencyPropertyChanged(DependencyPropertyChangedEventArgs e)
            {
                if (e.Property == ImageIndirectProperty)
                {
                    NotifyPropertyChanged(RibbonToolTipBase.ImagePropertyName);
                }
                if (e.Property == LargeImageIndirectProperty)
                {
                    NotifyPropertyChanged(RibbonToolTipBase.LargeImagePropertyName);
                }
            }

            /// <summary>
            /// Registered as the change callback for both indirect properties. It casts the changed
            /// object to this type and dispatches to the instance overload, which a subclass may
            /// override.
            /// </summary>
            protected static void OnDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
            {
                ((RibbonToolTipBaseImpl)d)?.OnDependencyPropertyChanged(e);
            }

            /// <summary>
            /// Raises OwnerPropertyChanged with the resolved owner as sender and a fresh
            /// PropertyChangedEventArgs. If the owner is gone or was never set, or no handler is
            /// attached, nothing happens.
            /// </summary>
            public void NotifyPropertyChanged(string propertyName)
            {
                RibbonToolTipBase ribbonToolTip;
                if (_owner.TryGetTarget(out ribbonToolTip))
                {
                    OwnerPropertyChanged?.Invoke(ribbonToolTip, new PropertyChangedEventArgs(propertyName));
                }
            }

            /// <summary>
            /// Backing event for the outer PropertyChanged, whose add and remove accessors attach
            /// handlers here.
            /// </summary>
            public event PropertyChangedEventHandler OwnerPropertyChanged;

            /// <summary>
            /// These names are used only when registering the two dependency properties; they
            /// differ from the public Image and LargeImage keys used in notifications.
            /// </summary>
            private static readonly string ImageIndirectPropertyName = "ImageIndirect";
            private static readonly string LargeImageIndirectPropertyName = "LargeImageIndirect";

            /// <summary>
            /// Registered once for the type with a null default. GetBindingValue and
            /// SetBindingValue receive it as the store for Image, and its changes reach listeners
            /// through the callback above.
            /// </summary>
            public static readonly DependencyProperty ImageIndirectProperty =
                    DependencyProperty.Register(ImageIndirectPropertyName, typeof(ImageSource), typeof(RibbonToolTipBase.RibbonToolTipBaseImpl), new PropertyMetadata(null, OnDependencyPropertyChanged));

            /// <summary>
            /// Counterpart of ImageIndirectProperty for LargeImage, with the same null default and
            /// callback.
            /// </summary>
            public static readonly DependencyProperty LargeImageIndirectProperty =
                    DependencyProperty.Register(LargeImageIndirectPropertyName, typeof(ImageSource), typeof(RibbonToolTipBase.RibbonToolTipBaseImpl), new PropertyMetadata(null, OnDependencyPropertyChanged));


        }
    }
}
#endregion
