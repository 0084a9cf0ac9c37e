/*
 * One panel of a ribbon tab: it shows a RibbonPanelSource. It knows the tab that holds it (set
 * by the tab's panel collection) and through it the ribbon control. FindItem walks the source's
 * items with RibbonItemEnumerator, so the items of row panels count as the panel's own, and with
 * searchSubItems it also looks into list buttons and menu items. UnpinAndCloseSlideOut tells an
 * open slide-out to close through the SlideOutMustCloseNow notification.
 */
using System.ComponentModel;
using System.Windows.Controls;

namespace Solvania.Windows
{
    [PublicApi]
    public class RibbonPanel : INotifyPropertyChanged, ICloneable, IRibbonContentUid
    {
        private RibbonPanelSource _source = null;
        private bool _isVisible = true;
        private bool _isEnabled = true;
        private bool _isEnablePin = true;
        private string _uid = null;
        private Orientation _floatingOrientation = Orientation.Horizontal;

        public RibbonPanel()
        {
        }

        #region Properties

        [DefaultValue(null)]
        [PublicApi]
        public RibbonPanelSource Source
        {
            get { return _source; }
            set
            {
                if (_source != value)
                {
                    _source = value;
                    NotifyPropertyChanged(SourcePropertyName);
                }
            }
        }

        /// <summary>The tab that holds this panel.</summary>
        [PublicApi]
        public RibbonTab Tab { get; internal set; }

        [PrivateUseOnly]
        public RibbonControl RibbonControl
        {
            get { return Tab?.RibbonControl; }
        }

        [DefaultValue(true)]
        [PublicApi]
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                if (_isVisible != value)
                {
                    _isVisible = value;
                    NotifyPropertyChanged(IsVisiblePropertyName);
                }
            }
        }

        [DefaultValue(true)]
        [PublicApi]
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    NotifyPropertyChanged(IsEnabledPropertyName);
                }
            }
        }

        /// <summary>Whether the slide-out can be pinned open.</summary>
        [DefaultValue(true)]
        [InternalUseOnly]
        public bool IsEnablePin
        {
            get { return _isEnablePin; }
            set
            {
                if (_isEnablePin != value)
                {
                    _isEnablePin = value;
                    NotifyPropertyChanged(IsEnablePinPropertyName);
                }
            }
        }

        [DefaultValue(Orientation.Horizontal)]
        [PublicApi]
        public Orientation FloatingOrientation
        {
            get { return _floatingOrientation; }
            set
            {
                if (_floatingOrientation != value)
                {
                    _floatingOrientation = value;
                    NotifyPropertyChanged(FloatingOrientationPropertyName);
                }
            }
        }

        [DefaultValue(null)]
        [PrivateUseOnly]
        public string UID
        {
            get { return _uid; }
            set
            {
                if (_uid != value)
                {
                    _uid = value;
                    NotifyPropertyChanged(UIDPropertyName);
                }
            }
        }

        #endregion

        #region Find

        /// <summary>
        /// The item with the given id among the source's items (see RibbonPanelSource.FindItem).
        /// Null when none or when the panel has no source.
        /// </summary>
        [PublicApi]
        public RibbonItem FindItem(string id, bool searchSubItems)
        {
            return _source?.FindItem(id, searchSubItems);
        }

        [PublicApi]
        public RibbonItem FindItem(string id)
        {
            return FindItem(id, false);
        }

        #endregion

        #region Slide-out and host events

        /// <summary>Tells an open slide-out of this panel to unpin and close.</summary>
        internal void UnpinAndCloseSlideOut()
        {
            NotifyPropertyChanged("SlideOutMustCloseNow");
        }

        [PrivateUseOnly]
        public event EventHandler<HostEventArgs> HostEvent;

        internal void FireHostEvent(HostEventArgs e)
        {
            HostEvent?.Invoke(this, e);
        }

        #endregion

        #region Copy

        [PublicApi]
        public void CopyFrom(RibbonPanel source)
        {
            Source = source.Source?.Clone();
            IsVisible = source.IsVisible;
            IsEnabled = source.IsEnabled;
            FloatingOrientation = source.FloatingOrientation;
        }

        [PublicApi]
        public RibbonPanel Clone()
        {
            return (RibbonPanel)((ICloneable)this).Clone();
        }

        object ICloneable.Clone()
        {
            RibbonPanel clone = (RibbonPanel)Activator.CreateInstance(GetType());
            clone.CopyFrom(this);
            return clone;
        }

        #endregion

        #region Notification

        [PrivateUseOnly]
        public event PropertyChangedEventHandler PropertyChanged;

        protected internal void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        [PublicApi]
        public static readonly string SourcePropertyName = "Source";
        [PublicApi]
        public static readonly string IsVisiblePropertyName = "IsVisible";
        [PublicApi]
        public static readonly string IsEnabledPropertyName = "IsEnabled";
        [InternalUseOnly]
        public static readonly string IsEnablePinPropertyName = "IsEnablePin";
        [PublicApi]
        public static readonly string FloatingOrientationPropertyName = "FloatingOrientation";
        [PrivateUseOnly]
        public static readonly string UIDPropertyName = "UID";

        #endregion
    }
}
