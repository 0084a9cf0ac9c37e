/*
 * A ribbon tab header button that activates its RibbonTab on press and toggles the ribbon's
 * auto-hide mode with a double click. A press records in _isClickActiveTab whether the tab was
 * already active, and OnDoubleClick uses that to switch between CollapsePanels and None or to
 * force None. In CollapsePanels mode a single click opens the popup panel bar and disables pinning
 * on the tab's panels, and _isFirstDoubleClick skips that once after a double click enters
 * CollapsePanels. Key tips focus and click the button, and drag-over is refused.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Solvania.JalveTor.KeyTip;
using Solvania.Internal.Windows;
using Solvania.Windows;

namespace Solvania.Private.Windows
{
    internal class RibbonTabItemButton : System.Windows.Controls.Button
    {
        static RibbonTabItemButton()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonTabItemButton), new FrameworkPropertyMetadata(typeof(RibbonTabItemButton)));
            EventManager.RegisterClassHandler(typeof(RibbonTabItemButton), Solvania.JalveTor.KeyTip.HcKeyTipService.ActivatingKeyTipEvent, new System.Windows.Controls.ActivatingKeyTipEventHandler(OnActivatingKeyTipThunk));
            EventManager.RegisterClassHandler(typeof(RibbonTabItemButton), Solvania.JalveTor.KeyTip.HcKeyTipService.KeyTipAccessedEvent, new System.Windows.Controls.KeyTipAccessedEventHandler(OnKeyTipAccessedThunk));

            EventManager.RegisterClassHandler(typeof(RibbonTabItemButton), UIElement.MouseLeftButtonDownEvent, new RoutedEventHandler(OnMouseLeftButtonDown));
        }

        public RibbonTabItemButton()
        {
            // AllowDrop lets drag events reach OnDragOver, which then refuses them;
            // ClickMode.Press raises Click on mouse down rather than on release.
            AllowDrop = true;
            this.ClickMode = ClickMode.Press;
            Click += new RoutedEventHandler(RibbonTabItemButton_Click);

            MouseDoubleClick += new MouseButtonEventHandler(OnDoubleClick);
        }
        
        /// <summary>
        /// True when the tab was already active at the last click; OnDoubleClick reads it.
        /// </summary>
        private bool _isClickActiveTab = false;
        /// <summary>
        /// Set when a double click enters CollapsePanels; the next OnSingleClick skips its
        /// panel-bar step and clears it.
        /// </summary>
        private bool _isFirstDoubleClick = false;

        /// <summary>
        /// A press on a tab inside a RibbonTabItemsSpillPanel sets
        /// IsPopupPanelBarOpenInHidePanelBarMode on the ribbon; presses elsewhere change nothing
        /// here.
        /// </summary>
        private static void OnMouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            RibbonTabItemButton button = sender as RibbonTabItemButton;
            if(button != null)
            {
                //Check the source of the effect is ribbonTabItems panel
                if(RibbonUtil.GetAncestor(button, typeof(RibbonTabItemsSpillPanel)) is RibbonTabItemsSpillPanel)
                {
                    ComponentManager.Ribbon.IsPopupPanelBarOpenInHidePanelBarMode = true;
                }
            }
        }
        #region KeyTip Members
        private static void OnActivatingKeyTipThunk(object sender, System.Windows.Controls.ActivatingKeyTipEventArgs e)
        {
            RibbonTabItemButton tabItemButton;
            if ((tabItemButton = sender as RibbonTabItemButton) != null)
            {
                tabItemButton.OnActivatingKeyTip(e);
            }
        }
        /// <summary>
        /// Places the key tip as for a tab, only for the tab itself; the event is left unhandled.
        /// </summary>
        internal virtual void OnActivatingKeyTip(System.Windows.Controls.ActivatingKeyTipEventArgs e)
        {
            if (e.OriginalSource == this)
            {
                RibbonHelper.SetKeyTipPlacementForTab(this, e);
            }
        }
        private static void OnKeyTipAccessedThunk(object sender, System.Windows.Controls.KeyTipAccessedEventArgs e)
        {

            RibbonTabItemButton tabItemButton;
            if ((tabItemButton = sender as RibbonTabItemButton) != null)
            {
                tabItemButton.OnKeyTipAccessed(sender, e);
            }

        }
        /// <summary>
        /// Accessing the tab's key tip acts like a click: focus, then OnClick, which raises Click
        /// and so runs RibbonTabItemButton_Click.
        /// </summary>
        protected virtual void OnKeyTipAccessed(object sender, System.Windows.Controls.KeyTipAccessedEventArgs e)
        {
            if (e.OriginalSource == this)
            {
                this.Focus();
                OnClick();
                e.Handled = true;
            }
        }
        #endregion
        #region ActiveTabSelected Event Handler
        /// <summary>
        /// Activating an inactive tab also sets its ribbon's IsPopupPanelBarOpenInHidePanelBarMode
        /// to false; OnSingleClick runs whether or not DataContext is a RibbonTab.
        /// </summary>
        private void RibbonTabItemButton_Click(object sender, RoutedEventArgs e)
        {
            RibbonTab ribbonTab = this.DataContext as RibbonTab;
            if (ribbonTab != null)
            {
                _isClickActiveTab = ribbonTab.IsActive ? true : false;
                if (!ribbonTab.IsActive)
                {
                    ribbonTab.IsActive = true;
                    ribbonTab.RibbonControl.IsPopupPanelBarOpenInHidePanelBarMode = false;
                }
            }

            OnSingleClick(sender, e);

        }

        public void SetPanelIsEnablePin(RibbonPanelCollection panels, bool isEnable)
        {
            foreach (RibbonPanel panel in panels)
            {
                panel.IsEnablePin = isEnable;
            }
        }

        /// <summary>
        /// Only in CollapsePanels mode, and only if the bar isn't open yet, does this open the
        /// popup panel bar and disable pinning on the tab's panels; while _isFirstDoubleClick is
        /// set the step is skipped and the flag cleared, so it covers a single click.
        /// </summary>
        public void OnSingleClick(object sender, RoutedEventArgs e)
        {
            if (!_isFirstDoubleClick)
            {
                RibbonTab ribbonTab = this.DataContext as RibbonTab;
                if ( ribbonTab != null && ribbonTab.RibbonControl != null)
                {
                    if (ribbonTab.RibbonControl.AutoHideMode == Solvania.Internal.Windows.RibbonAutoHideMode.CollapsePanels)
                    {
                        if (!ribbonTab.RibbonControl.IsPopupPanelBarOpenInHidePanelBarMode)
                        {
                            ribbonTab.RibbonControl.IsPopupPanelBarOpenInHidePanelBarMode = true;
                            SetPanelIsEnablePin(ribbonTab.Panels, false);
                        }
                    }
                }
            }

            if (_isFirstDoubleClick)
            {
                _isFirstDoubleClick = false;
            }
        }
        #endregion

        #region DoubleClick Event Handler
        /// <summary>
        /// On a tab that was already active, CollapsePanels switches to None and re-enables
        /// pinning, None switches to CollapsePanels, and other modes stay as they are; on a tab
        /// that wasn't already active, the mode is forced to None.
        /// </summary>
        public void OnDoubleClick(object sender, RoutedEventArgs e)
        {
            RibbonTab ribbonTab = this.DataContext as RibbonTab;
            if (ribbonTab != null && ribbonTab.RibbonControl != null)
            {
                if ( _isClickActiveTab )
                {
                    if( ribbonTab.RibbonControl.AutoHideMode == Solvania.Internal.Windows.RibbonAutoHideMode.CollapsePanels)
                    {
                        ribbonTab.RibbonControl.AutoHideMode = Solvania.Internal.Windows.RibbonAutoHideMode.None;
                        SetPanelIsEnablePin(ribbonTab.Panels, true);
                    }    
                    else if(ribbonTab.RibbonControl.AutoHideMode == Solvania.Internal.Windows.RibbonAutoHideMode.None)
                    {
                        ribbonTab.RibbonControl.AutoHideMode = Solvania.Internal.Windows.RibbonAutoHideMode.CollapsePanels;
                        _isFirstDoubleClick = true;
                    }
                }
                else
                {
                    ribbonTab.RibbonControl.AutoHideMode = Solvania.Internal.Windows.RibbonAutoHideMode.None;
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Refuses every drop on the tab header and marks drag-over handled so it goes no further.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);            
            e.Effects = DragDropEffects.None;
            e.Handled = true;
        }
    }
}
