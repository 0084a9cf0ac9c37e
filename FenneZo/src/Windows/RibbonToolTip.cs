/*
 * Extends the base tooltip model with expanded content, image and video, a progressive flag, and
 * shortcut, command and mouse texts. Each public property forwards to a nested implementation
 * object held in the inherited _impl field. The setter there stores the value and raises a change
 * notification, mostly only when the value differs, using the static property-name keys so
 * listeners can compare names. The base constructor calls the overridden InitImpl, so the
 * implementation is already the derived type before this class's constructor body runs, and the
 * Impl accessor depends on that.
 */
using System.ComponentModel;
using Solvania.Private.Windows;
using System.Windows.Media;
using System;

namespace Solvania.Windows
{
    [PublicApi]
    public class RibbonToolTip : RibbonToolTipBase
    {

        /// <summary>
        /// Calls InitImpl again; the base constructor has already dispatched to the override below
        /// and set _impl, so the null check makes this call a no-op.
        /// </summary>
        public RibbonToolTip()
        {
            InitImpl();
        }

        /// <summary>
        /// Overrides the base initializer so that the first call, made from the base constructor,
        /// creates the richer implementation; later calls keep the existing object, so the
        /// implementation and any listeners attached to it are never replaced.
        /// </summary>
        [HcUseOnly]
        internal override void InitImpl()
        {
            if (_impl == null)
            {
                _impl = new RibbonToolTipImpl();
                CheckImpl();
            }
        }

        /// <summary>
        /// Hides the base Impl with a typed view of the same _impl field. The cast yields null if
        /// _impl is null or holds only a base implementation, and then every forwarding property
        /// below throws ArgumentException instead of failing with a null reference.
        /// </summary>
        [HcUseOnly]
        internal RibbonToolTipImpl Impl
        {
            get
            {
                RibbonToolTipImpl impl = _impl as RibbonToolTipImpl;
                if (impl == null)
                    throw new ArgumentException("_impl is not RibbonToolTipImpl!");
                else
                    return impl;
            }
        }

        ///<summary>
        /// The Expanded Content is the component for displaying content above the tooltip description. 
        /// Depending on its visibility, the expanded content is displayed in either a bubble help (maximized) state, or in a tooltip (minimized) state.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [TypeConverter(typeof(ToolTipResolverConverter))]
        [PublicApi]
        public object ExpandedContent
        {
            get { return Impl.ExpandedContent; }
            set { Impl.ExpandedContent = value; }
        }

        ///<summary>
        /// The Expanded Image is the component for displaying an image above the tooltip description. 
        /// Depending on its visibility, the expanded image is displayed in either a bubble help (maximized) state, or in a tooltip (minimized) state.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [TypeConverter(typeof(RibbonImageSourceConverter))]
        [PublicApi]
        public ImageSource ExpandedImage
        {
            get { return Impl.ExpandedImage; }
            set { Impl.ExpandedImage = value; }
        }

        ///<summary>
        /// The ExpandedVideo is the component for displaying a video. 
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [TypeConverter(typeof(RibbonVideoElementConverter))]
        [PublicApi]
        public Uri ExpandedVideo
        {
            get { return Impl.ExpandedVideo; }
            set { Impl.ExpandedVideo = value; }
        }

        ///<summary>
        /// Indicates whether the expanded information if visible progressively or all at once 
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [PublicApi]
        public bool IsProgressive
        {
            get { return Impl.IsProgressive; }
            set { Impl.IsProgressive = value; }
        }

        ///<summary>
        /// The Shortcut component should contain the shortcut key to invoke the command
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [PublicApi]
        public string Shortcut
        {
            get { return Impl.Shortcut; }
            set { Impl.Shortcut = value; }
        }

        ///<summary>
        ///The Command component should contain the command path in the Command line menus.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [PublicApi]
        public string Command
        {
            get { return Impl.Command; }
            set { Impl.Command = value; }
        }

        ///<summary>
        ///  The Mouse component should contain the mouse instruction for the command if applicable. 
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [PublicApi]
        public string Mouse
        {
            get { return Impl.Mouse; }
            set { Impl.Mouse = value; }
        }

        [PrivateUseOnly]
        public object ResolvedExpandedContent
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
        }

        //---------------------
        // Property Keys

        /// <summary>
        /// Property name of <see cref="Command"/> 
        /// </summary>
        [PublicApi]
        public static readonly string CommandPropertyName = "Command";
        /// <summary>
        /// Property name of <see cref="ExpandedContent"/>  
        /// </summary>
        [PublicApi]
        public static readonly string ExpandedContentPropertyName = "ExpandedContent";
        /// <summary>
        /// Property name of <see cref="ExpandedImage"/> 
        /// </summary>
        [PublicApi]
        public static readonly string ExpandedImagePropertyName = "ExpandedImage";
        /// <summary>
        /// Property name of <see cref="ExpandedVideo"/> 
        /// </summary>
        [PublicApi]
        public static readonly string ExpandedVideoPropertyName = "ExpandedVideo";
        /// <summary>
        /// Property name of <see cref="IsProgressive"/> 
        /// </summary>
        [PublicApi]
        public static readonly string IsProgressivePropertyName = "IsProgressive";
        /// <summary>
        /// Property name of <see cref="Mouse"/> 
        /// </summary>
        [PublicApi]
        public static readonly string MousePropertyName = "Mouse";
        /// <summary>
        /// Property name of <see cref="Shortcut"/> 
        /// </summary>
        [PublicApi]
        public static readonly string ShortcutPropertyName = "Shortcut";

        /// <summary>
        /// Implementation
        /// </summary>
        [HcUseOnly]
        internal class RibbonToolTipImpl : RibbonToolTipBase.RibbonToolTipBaseImpl
        {
            /// <summary>
            /// Defaults match the DefaultValue attributes on the public wrappers: every reference
            /// starts null and IsProgressive starts true.
            /// </summary>
            private Object _expandedContent = null;
            private ImageSource _expandedImage = null;
            private Uri _expandedVideo = null;
            private bool _isProgressive = true;
            private string _shortcut = null;
            private string _command = null;
            private string _mouse = null;

            /// <summary>
            /// Turns help on for every tooltip of this kind, overriding the false default held by
            /// the base implementation; the assignment goes through the base setter, so it follows
            /// the same change-notification path.
            /// </summary>
            public RibbonToolTipImpl()
            {
                IsHelpEnabled = true;
            }

            /// <summary>
            /// Exposed to callers through the outer ExpandedContent property; the name key passed
            /// on notify is the outer class's static field, which is reachable here because the
            /// nested class shares its scope.
            /// </summary>
            public Object ExpandedContent
            {
                get { return _expandedContent; }
                set
                {
                    // Comparison on object is by reference, so an equal but distinct instance,
                    // such as a second string with the same text, still counts as a change and
                    // notifies.
                    if (_expandedContent != value)
                    {
                        _expandedContent = value;
                        NotifyPropertyChanged(ExpandedContentPropertyName);
                    }
                }
            }

            /// <summary>
            /// ImageSource values are compared with !=, so assigning the same image instance again
            /// raises no notification.
            /// </summary>
            public ImageSource ExpandedImage
            {
                get
                {
                    return _expandedImage;
                }
                set
                {
                    if (_expandedImage != value)
                    {
                        _expandedImage = value;
                        NotifyPropertyChanged(ExpandedImagePropertyName);
                    }
                }
            }
            public Uri ExpandedVideo
            {
                get { return _expandedVideo; }
                set
                {
                    _expandedVideo = value;
                    NotifyPropertyChanged(ExpandedVideoPropertyName);
                }
            }
            public bool IsProgressive
            {
                get { return _isProgressive; }
                set
                {
                    // Bool comparison, so assigning the current value, for example true on a fresh
                    // object, raises no notification.
                    if (_isProgressive != value)
                    {
                        _isProgressive = value;
                        NotifyPropertyChanged(IsProgressivePropertyName);
                    }
                }
            }
            public string Shortcut
            {
                get { return _shortcut; }
                set
                {
                    // String comparison is by value, so setting "Ctrl+C" twice notifies only the
                    // first time, while changing null to an empty string counts as a change.
                    if (_shortcut != value)
                    {
                        _shortcut = value;
                        NotifyPropertyChanged(ShortcutPropertyName);
                    }
                }
            }
            public string Command
            {
                get { return _command; }
                set
                {
                    // Like Shortcut, this compares the strings by value before storing and
                    // notifying.
                    if (_command != value)
                    {
                        _command = value;
                        NotifyPropertyChanged(CommandPropertyName);
                    }
                }
            }
            public string Mouse
            {
                get { return _mouse; }
                set
                {
                    if (_mouse != value)
                    {
                        _mouse = value;
                        NotifyPropertyChanged(MousePropertyName);
                    }
                }
            }
        }
    }
}
