/*
 * Keeps the application's tooltip preferences in ordinary fields and announces every real change
 * through INotifyPropertyChanged. It uses the public static name strings, so listeners can compare
 * names without literals. Setters compare before assigning, so writing the current value raises
 * nothing, and the integer setters reject out-of-range values before anything changes.
 * IsEnabledInternal is not stored but combines IsEnabled with ComponentManager.IsInternalActive().
 * It is therefore announced again both when IsEnabled changes and when ComponentManager reports a
 * change to IsNCActive or IsApplicationActive, which the constructor subscribes to.
 */
using Solvania.Windows;
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows;

namespace Solvania.Internal.Windows
{
    [InternalUseOnly]
    public class ToolTipSettings : INotifyPropertyChanged
    {
        #region Event Handlers

        #region PropertyChanged Event
        /// <summary>
        /// Handlers run synchronously inside the setter that raised the event, after the backing
        /// field already holds the new value.
        /// </summary>
        [PrivateUseOnly]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion PropertyChanged Event

        #endregion Event Handlers

        #region Public Properties.
        /// <summary>
        /// Tool tips IsEnabled property name. Changes to this property trigger the PropertyChangedEventHandler event.
        /// </summary>
        [InternalUseOnly]
        public static readonly string IsEnabledPropertyName = "IsEnabled";
        /// <summary>
        /// Tool tips IsHelpEnabled property name. Changes to this property trigger the PropertyChangedEventHandler event.
        /// </summary>
        [InternalUseOnly]
        public static readonly string IsHelpEnabledPropertyName = "IsHelpEnabled";
        /// <summary>
        /// Tool tips combined effective IsEnabled property name. Changes to this property trigger the PropertyChangedEventHandler event.
        /// </summary>
        [PrivateUseOnly]
        public static readonly string IsEnabledInternalPropertyName = "IsEnabledInternal";
        /// <summary>
        /// Tool tips IsProgressiveDisplayEnabled property name. Changes to this property trigger the PropertyChangedEventHandler event.
        /// </summary>
        [InternalUseOnly]
        public static readonly string IsProgressiveDisplayEnabledPropertyName = "IsProgressiveDisplayEnabled";
        /// <summary>
        /// Tool tips IsVideoToolClipAutoPlayEnabled property name. Changes to this property trigger the PropertyChangedEventHandler event.
        /// </summary>
        [InternalUseOnly]
        public static readonly string IsVideoToolClipAutoPlayEnabledPropertyName = "IsVideoToolClipAutoPlayEnabled";
        /// <summary>
        /// Tool tips InitialShowDelay property name. Changes to this property trigger the PropertyChangedEventHandler event.
        /// </summary>
        [InternalUseOnly]
        public static readonly string InitialShowDelayPropertyName = "InitialShowDelay";
        /// <summary>
        /// Tool tips ProgressiveDisplayDelay property name. Changes to this property trigger the PropertyChangedEventHandler event.
        /// </summary>
        [InternalUseOnly]
        public static readonly string ProgressiveDisplayDelayPropertyName = "ProgressiveDisplayDelay";
        /// <summary>
        /// Tool tips ShowDuration property name. Changes to this property trigger the PropertyChangedEventHandler event.
        /// </summary>
        [InternalUseOnly]
        public static readonly string ShowDurationPropertyName = "ShowDuration";
        /// <summary>
        /// Tool tips ShowShortcut property name. Changes to this property trigger the PropertyChangedEventHandler event.
        /// </summary>
        [InternalUseOnly]
        public static readonly string ShowShortcutPropertyName = "ShowShortcut";
        /// <summary>
        /// Tool tips ShowOnDisabled property name. Changes to this property trigger the PropertyChangedEventHandler event.
        /// </summary>
        [InternalUseOnly]
        public static readonly string ShowOnDisabledPropertyName = "ShowOnDisabled";
        /// <summary>
        /// Tool tips ShowVideoToolClips property name. Changes to this property trigger the PropertyChangedEventHandler event.
        /// </summary>
        [InternalUseOnly]
        public static readonly string ShowVideoToolClipsPropertyName = "ShowVideoToolClips";

        /// <summary>
        /// Defaults to true, so IsEnabledInternal depends only on the activity check until a caller
        /// turns tooltips off.
        /// </summary>
        private bool _bIsEnabled = true;
        /// <summary>
        /// Gets or sets the value to whether tool tips are enabled. Default value is true i.e. Show tool tips.
        /// </summary>        
        [DefaultValue(true)]
        [InternalUseOnly]
        public bool IsEnabled
        {
            get
            {
                return _bIsEnabled;
            }
            set
            {
                if (_bIsEnabled != value)
                {
                    _bIsEnabled = value;
                    // IsEnabledInternal is derived from this field, so its listeners are told as
                    // well. IsEnabled is announced first, and both handlers already see the new
                    // value.
                    OnPropertyChanged(IsEnabledPropertyName);
                    OnPropertyChanged(IsEnabledInternalPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating if tool tips are configured to be enabled, accounting for policy and display status.
        /// </summary>
        [PrivateUseOnly]
        public bool IsEnabledInternal
        {
            get
            {
                // Checking IsEnabled first means ComponentManager.IsInternalActive() is not
                // consulted while tooltips are off. For example, IsEnabled false returns false
                // whatever the activity state.
                if (!IsEnabled)
                    return false;
                // This result can change without any setter here being called, which is why the
                // ComponentManager handler below raises its name again.
                return ComponentManager.IsInternalActive();
            }
        }

        private bool _bIsVideoToolClipAutoPlayEnabled = false;
        /// <summary>
        /// Gets or sets the value to whether tool tip video will play automatically, instead of the user having to click the play button. 
        /// Default value is false i.e. the user must click the play button to start the video.
        /// </summary>        
        [DefaultValue(false)]
        [InternalUseOnly]
        public bool IsVideoToolClipAutoPlayEnabled
        {
            get
            {
                return _bIsVideoToolClipAutoPlayEnabled;
            }
            set
            {
                if (_bIsVideoToolClipAutoPlayEnabled != value)
                {
                    _bIsVideoToolClipAutoPlayEnabled = value;
                    // Only this name is raised: unlike IsEnabled, no derived property in this
                    // class reads the auto-play flag.
                    OnPropertyChanged(IsVideoToolClipAutoPlayEnabledPropertyName);
                }
            }
        }

        private bool _bIsProgressiveDisplayEnabled = true;
        /// <summary>
        /// Gets or sets the value to whether to support progressive display. 
        /// Default value is true i.e. enable progressive display.
        /// </summary>        
        [DefaultValue(true)]
        [InternalUseOnly]
        public bool IsProgressiveDisplayEnabled
        {
            get
            {
                return _bIsProgressiveDisplayEnabled;
            }
            set
            {
                if (_bIsProgressiveDisplayEnabled != value)
                {
                    _bIsProgressiveDisplayEnabled = value;
                    OnPropertyChanged(IsProgressiveDisplayEnabledPropertyName);
                }
            }
        }

        private bool _bShowOnDisabled = true;
        /// <summary>
        /// Gets or sets the value to whether tool tips should be shown for disabled control. Default value is true i.e. show tool tips 
        /// for disabled controls.
        /// </summary>
        [DefaultValue(true)]
        [InternalUseOnly]
        public bool ShowOnDisabled
        {
            get
            {
                return _bShowOnDisabled;
            }
            set
            {
                if (_bShowOnDisabled != value)
                {
                    _bShowOnDisabled = value;
                    OnPropertyChanged(ShowOnDisabledPropertyName);
                }
            }
        }
        private bool _bShowVideoToolClips = true;
        /// <summary>
        /// Gets or sets the value to whether tool tips should be shown the Video link. Default value is true i.e. show the thumbnail and link to launch the Video ToolClip.
        /// </summary>
        [DefaultValue(true)]
        [InternalUseOnly]
        public bool ShowVideoToolClips
        {
            get
            {
                return _bShowVideoToolClips;
            }
            set
            {
                if (_bShowVideoToolClips != value)
                {
                    _bShowVideoToolClips = value;
                    OnPropertyChanged(ShowVideoToolClipsPropertyName);
                }
            }
        }

        private bool _bIsHelpEnabled = true;
        /// <summary>
        /// Gets or sets value whether to enable/disable the help display. Default value is true i.e. show help link.
        /// </summary>       
        [DefaultValue(true)]
        [InternalUseOnly]
        public bool IsHelpEnabled
        {
            get
            {
                return _bIsHelpEnabled;
            }
            set
            {
                if (_bIsHelpEnabled != value)
                {
                    _bIsHelpEnabled = value;
                    // This flag is separate from the ToolTip class's own IsHelpEnabled dependency
                    // property, and nothing in this class copies one into the other.
                    OnPropertyChanged(IsHelpEnabledPropertyName);
                }
            }
        }

        /// <summary>
        /// Read once when each instance is constructed, so later changes to the system hover time
        /// do not reach an existing instance. TimeSpan.TotalMilliseconds is the whole hover time,
        /// so a 400 ms hover time gives 400.
        /// </summary>
        private int _nInitialShowDelay = (int)SystemParameters.MouseHoverTime.TotalMilliseconds;
        /// <summary>
        /// Gets or sets the delay time (in milliseconds) for the tool tips to appear when the cursor is positioned on a control. Default value is 
        /// the system mouse hover time. See also ProgressiveDisplayDelay.
        /// </summary>
        [InternalUseOnly]
        public int InitialShowDelay
        {
            get
            {
                return _nInitialShowDelay;
            }
            set
            {
                // The equality check comes first, so assigning the current value returns before
                // validation. A negative new value throws ArgumentOutOfRangeException before the
                // field is touched, leaving the old delay in place and raising nothing. Zero is
                // accepted.
                if (_nInitialShowDelay != value)
                {
                    if (value < 0)
                    {
                        throw new ArgumentOutOfRangeException("value", value, "InitialShowDelay must be a non-negative numeric value");
                    }

                    _nInitialShowDelay = value;
                    OnPropertyChanged(InitialShowDelayPropertyName);
                }
            }
        }

        private int _nProgressiveDisplayDelay = 2000;
        /// <summary>
        /// Gets or sets the delay time (in milliseconds) for progressive display to expand the tool tips. Default value is 
        /// 2000 milliseconds. See also InitialShowDelay.
        /// </summary>
        [DefaultValue(2000)]
        [InternalUseOnly]
        public int ProgressiveDisplayDelay
        {
            get
            {
                return _nProgressiveDisplayDelay;
            }
            set
            {
                if (_nProgressiveDisplayDelay != value)
                {
                    // Same rule as InitialShowDelay: 0 is allowed, while setting -1 throws and
                    // leaves the 2000 ms default or the previous value in place.
                    if (value < 0)
                    {
                        throw new ArgumentOutOfRangeException("value", value, "ProgressiveDisplayDelay must be a non-negative numeric value");
                    }

                    _nProgressiveDisplayDelay = value;
                    OnPropertyChanged(ProgressiveDisplayDelayPropertyName);
                }
            }
        }

        /// <summary>
        /// The default is int.MaxValue minus one, which is about 24.8 days in milliseconds.
        /// </summary>
        private int _nShowDuration = 2147483646;
        /// <summary>
        /// Gets or sets the duration (in millisecond) to keep the tool tip open. Default value is 2147483646.
        /// </summary>
        [InternalUseOnly]
        public int ShowDuration
        {
            get
            {
                return _nShowDuration;
            }
            set
            {
                if (_nShowDuration != value)
                {
                    // Unlike the two delays, zero is rejected here as well, since any value of 0
                    // or less throws. ShowDuration is therefore always at least 1.
                    if (value <= 0 )
                    {
                        throw new ArgumentOutOfRangeException("value", value, "ShowDuration requires a positive numerical input greater than zero");
                    }
                    _nShowDuration = value;
                    OnPropertyChanged(ShowDurationPropertyName);
                }
            }
        }
        
        /// <summary>
        /// The getter hands out this same mutable collection, so callers add and remove Uris on it
        /// directly. Collection&lt;T&gt; raises no change notification, so those edits never reach
        /// PropertyChanged listeners.
        /// </summary>
        private Collection<Uri> _contentSources = new Collection<Uri>();
        /// <summary>
        /// Gets the source of tool tip's content:
        /// </summary>
        [InternalUseOnly]
        public Collection<Uri> ContentSources
            => _contentSources;
        
        private bool _bShowShortcut = true;
        /// <summary>
        /// Gets or sets the value indicating whether tool tip should show the shortcuts. Default value is true i.e. shortcuts are shown.
        /// </summary>        
        [DefaultValue(true)]
        [InternalUseOnly]
        public bool ShowShortcut
        {
            get
            {
                return _bShowShortcut;
            }
            set
            {
                if (_bShowShortcut != value)
                {
                    _bShowShortcut = value;
                    OnPropertyChanged(ShowShortcutPropertyName);
                }
            }
        }

        #endregion Public Properties.
        /// <summary>
        /// Constructor
        /// </summary>
        internal ToolTipSettings()
        {
            // The constructor is internal, so instances come only from inside this assembly, and
            // each one subscribes to ComponentManager at creation.
            Initialize();
        }

        #region

        private void Initialize()
        {
            // The event is reached through the ComponentManager type, so the handler keeps this
            // instance referenced for as long as the subscription exists.
            ComponentManager.PropertyChanged += ComponentManager_OnPropertyChanged;
        }

        private void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null and nothing is raised. Every setter and the
            // ComponentManager handler go through here.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region private

        private void ComponentManager_OnPropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            // Names are compared ordinally, so case must match exactly, and a null PropertyName
            // never compares equal and raises nothing. Only IsEnabledInternal is raised again,
            // because it is the one value here computed from ComponentManager's activity state.
            if (0 == String.CompareOrdinal(e.PropertyName, "IsNCActive") ||
                0 == String.CompareOrdinal(e.PropertyName, "IsApplicationActive"))
            {
                OnPropertyChanged(IsEnabledInternalPropertyName);
            }
        }

        #endregion
    }
}
