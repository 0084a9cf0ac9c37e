/*
 * Provides the title bar of a ribbon panel as a ContentControl with dependency properties for its
 * title, the visibility of a slide-out indicator, a pin button and a dialog launcher, and a
 * checked state with an enabled flag for a toggle button. All three accessories default to
 * Collapsed, IsChecked defaults to false and the toggle starts enabled. The metadata flags decide
 * what a change does to layout: the pin button and slide-out indicator re-measure the bar itself,
 * Title re-measures its parent, and the other properties trigger no layout pass. Automation
 * clients reach the bar through RibbonControlAutomationPeer.
 */
namespace Solvania.Private.Windows
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;

    internal class PanelTitleBar : ContentControl, INotifyPropertyChanged, IKeyTipPlacementTarget
    {
        #region Properties
        /// <summary>
        /// Title is registered with AffectsParentMeasure, so a new title makes the element
        /// containing the bar measure again, not just the bar itself.
        /// </summary>
        public string Title
        {
            get { return (string)GetValue(TitleProperty);  }
            set { SetValue(TitleProperty, value);  }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// AffectsMeasure means showing or collapsing the indicator re-measures the bar, because
        /// Collapsed takes no layout space.
        /// </summary>
        internal Visibility SlideOutIndicatorVisibility
        {
            get { return (Visibility)GetValue(SlideOutIndicatorVisibilityProperty); }
            set { SetValue(SlideOutIndicatorVisibilityProperty, value); }
        }

        /// <summary>
        /// Registered with AffectsMeasure like the slide-out indicator, so toggling it re-measures
        /// the bar.
        /// </summary>
        internal Visibility PinButtonVisibility
        {
            get { return (Visibility)GetValue(PinButtonVisibilityProperty); }
            set { SetValue(PinButtonVisibilityProperty, value); }
        }

        /// <summary>
        /// Unlike the pin button and slide-out indicator, this property is registered without
        /// AffectsMeasure, so changing it does not itself request a measure pass.
        /// </summary>
        internal Visibility DialogLauncherVisibility
        {
            get { return (Visibility)GetValue(DialogLauncherVisibilityProperty); }
            set { SetValue(DialogLauncherVisibilityProperty, value); }
        }

        internal bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        internal bool IsToggleButtonEnabled
        {
            get { return (bool)GetValue(IsToggleButtonEnabledProperty); }
            set { SetValue(IsToggleButtonEnabledProperty, value); }
        }


        /// <summary>
        /// Copying the delegate to a local before the null check means a handler removed in between
        /// cannot cause a call on null.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propChanged = PropertyChanged;
            if (propChanged != null)
            {
                propChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        internal static readonly DependencyProperty DialogLauncherVisibilityProperty =
            DependencyProperty.Register("DialogLauncherVisibility", typeof(Visibility), typeof(PanelTitleBar), new FrameworkPropertyMetadata(Visibility.Collapsed, FrameworkPropertyMetadataOptions.None, null));
        /// <summary>
        /// The two trailing nulls are the property-changed and coerce callbacks, so every assigned
        /// value is stored as it is, with no side effects.
        /// </summary>
        internal static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool), typeof(PanelTitleBar), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None,
            null, null));
        internal static readonly DependencyProperty IsToggleButtonEnabledProperty = 
            DependencyProperty.Register("IsToggleButtonEnabled", typeof(bool), typeof(PanelTitleBar),
            new FrameworkPropertyMetadata(true,FrameworkPropertyMetadataOptions.None,null,null));
        internal static readonly DependencyProperty PinButtonVisibilityProperty = 
            DependencyProperty.Register("PinButtonVisibility", typeof(Visibility), typeof(PanelTitleBar), new FrameworkPropertyMetadata(Visibility.Collapsed, FrameworkPropertyMetadataOptions.AffectsMeasure, null));
        internal static readonly DependencyProperty SlideOutIndicatorVisibilityProperty =
            DependencyProperty.Register("SlideOutIndicatorVisibility", typeof(Visibility), typeof(PanelTitleBar), new FrameworkPropertyMetadata(Visibility.Collapsed, FrameworkPropertyMetadataOptions.AffectsMeasure, null));
        internal static readonly DependencyProperty TitleProperty = 
            DependencyProperty.Register("Title", typeof(string), typeof(PanelTitleBar), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentMeasure, null));
        /// <summary>
        ///  Creates AutomationPeer ( <see cref="UIElement.OnCreateAutomationPeer"/>) 
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Replaces ContentControl's default automation peer, so UI automation clients see the
            // bar through RibbonControlAutomationPeer.
            return new RibbonControlAutomationPeer(this);
        }
        #endregion Properties

        #region IKeyTipPlacementTarget 
        public Rect AdjustKeyTipLocation(PanelTitleBarDock dock, Rect keyTipRect)
        {
            throw new Exception("NotImplementedYet");
        }
        #endregion
    }

}
