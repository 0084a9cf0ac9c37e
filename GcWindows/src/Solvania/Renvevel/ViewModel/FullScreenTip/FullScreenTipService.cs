/*
 * Shows the clean-screen hint whenever the CLEANSCREENSTATE system variable changes, then fades it
 * out. Initialize must run first to hook system variable changes. A change to "1" raises the
 * static event, opens a topmost floating panel holding the hint control docked to the top, and
 * starts a two-second timer. The timer's tick starts a three-second opacity fade whose completion
 * closes the panel, and any other value raises the event with false and closes the panel at once.
 * Closing discards the control, so each showing builds a fresh control and panel.
 */
using System;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Media.Animation;

using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.ApplicationServices.Core;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Windows.Layout;

using Solvania.Windows;
using System.Windows.Markup;

namespace Solvania.Renvevel.ViewModel.FullScreenTip
{
    /// <summary>
    /// 全屏信息类，单例模式。
    /// </summary>
    internal class FullScreenTipService
    {
        #region 定义

        /// <summary>
        /// The hint stays fully visible for this long and then fades for
        /// ANIMATION_DURATION_SECONDS, so it is on screen for about five seconds in all.
        /// </summary>
        private const double DISPLAY_DURATION_SECONDS = 2d;
        private const double ANIMATION_DURATION_SECONDS = 3d;
        private const string CLEANSCREENSTATE_NAME = "CLEANSCREENSTATE";

        public delegate void FullScreenEvent(bool enter);
        /// <summary>
        /// Raised on every state change, with true for entering and false for leaving, before the
        /// panel is shown or closed.
        /// </summary>
        public static event FullScreenEvent EnterFullScreenEvent;

        private static FullScreenTipService _instance;
        /// <summary>
        /// Created on first access and then reused.
        /// </summary>
        public static FullScreenTipService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FullScreenTipService();
                }
                return _instance;
            }
        }

        private FullScreenTipControl _fullScreenTipControl;
        /// <summary>
        /// Creates the control on demand. Because ClosePanel clears the field, the first access
        /// after a close builds a new control.
        /// </summary>
        private FullScreenTipControl FullScreenTipControl
        {
            get
            {
                if (_fullScreenTipControl == null)
                {
                    _fullScreenTipControl = new FullScreenTipControl();
                }
                return _fullScreenTipControl;
            }
        }

        private DispatcherTimer _closeTimer;
        private Storyboard _fadeOutStoryboard;

        #endregion

        public FullScreenTipService()
        {
        }

        public void Initialize()
        {
            // Each call adds another subscription, so calling this twice makes the handler run
            // twice per variable change.
            Solvania.Renvevel.ApplicationServices.Core.Application.SystemVariableChanged += Application_SystemVariableChanged;
        }

        #region 事件处理函数
 
        private void Application_SystemVariableChanged(object sender, SystemVariableChangedEventArgs e)
        {
            if (e.Name == CLEANSCREENSTATE_NAME)
            {
                // Any value other than "1", including the "0" fallback used when the variable
                // cannot be read, closes the hint.
                if ("1" == Util.GetSysVariableSafely<string>(CLEANSCREENSTATE_NAME, "0"))
                {
                    EnterFullScreen(true);
                    return;
                }
                EnterFullScreen(false);
            }
        }

        #endregion

        public void EnterFullScreen(bool show)
        {
            if (EnterFullScreenEvent != null)
            {
                EnterFullScreenEvent(show);
            }
            if (show)
            {
                ShowPanel();
                StartTimer();
                return;
            }
            ForceClosePanel();
        }

        private void ShowPanel()
        {
            // The getter never yields null, so this check always passes. Calling it is what fills
            // _fullScreenTipControl, which the next lines read directly.
            if (this.FullScreenTipControl == null)
            {
                return;
            }
            FloatingPanel panel = PanelDockManager.CreateContainerPanel();
            panel.Content = _fullScreenTipControl;
            panel.Topmost = true;
            ThisExpand.ShowModelessWindow(panel);
            FullScreenTipAnchorController.Instance.DockPanel(panel, OrientationEnum.EnTop);
        }

        private void StartTimer()
        {
            // The timer is built once and reused. If it is already running, it is not restarted,
            // so a second show within two seconds keeps the first deadline instead of extending
            // it.
            if (_closeTimer == null)
            {
                _closeTimer = new DispatcherTimer();
                _closeTimer.Interval = TimeSpan.FromSeconds(DISPLAY_DURATION_SECONDS);
                _closeTimer.Tick += OnCloseTimerTick;
            }
            if (!_closeTimer.IsEnabled)
            {
                _closeTimer.Start();
            }
        }

        private void ForceClosePanel()
        {
            // Stopping the timer and the fade first prevents a pending tick or a running animation
            // from carrying on after the panel is closed.
            if (_closeTimer != null && _closeTimer.IsEnabled)
            {
                _closeTimer.Stop();
            }
            if (_fadeOutStoryboard != null)
            {
                _fadeOutStoryboard.Stop();
            }
            ClosePanel();
        }

        private void ClosePanel()
        {
            if (_fullScreenTipControl != null)
            {
                // The control, not its hosting panel, is passed to the dock manager. Clearing the
                // field afterward makes the next show build a new control.
                PanelDockManager.ClosePanel(_fullScreenTipControl);
                _fullScreenTipControl = null;
            }
        }

        private void OnCloseTimerTick(object sender, EventArgs e)
        {
            PlayFadeOutAnimation();
        }

        private void OnAnimationCompleted(object sender, EventArgs e)
        {
            ClosePanel();
        }

        private void PlayFadeOutAnimation()
        {
            // Stopping here makes the tick fire only once per showing.
            if (_closeTimer != null && _closeTimer.IsEnabled)
            {
                _closeTimer.Stop();
            }

            FloatingPanel panel = null;
            if (_fullScreenTipControl != null)
            {
                // The panel is found through the control's parent. If the control was never hosted
                // or has already been removed, the panel closes at once with no animation.
                panel = _fullScreenTipControl.Parent as FloatingPanel;
            }
            if (panel == null)
            {
                ForceClosePanel();
                return;
            }

            // The storyboard is built once and reused. The Completed handler is therefore attached
            // only once; attaching it on every play would make the panel close several times per
            // fade.
            if (_fadeOutStoryboard == null)
            {
                _fadeOutStoryboard = new Storyboard();
                // Opacity goes from 1 to 0 with a quadratic ease-in, so the fade starts slowly: at
                // 1.5 of the 3 seconds, progress is 0.25 and opacity is still 0.75.
                DoubleAnimation fadeOut = new DoubleAnimation
                {
                    From = 1,
                    To = 0,
                    Duration = TimeSpan.FromSeconds(ANIMATION_DURATION_SECONDS),
                    EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseIn }
                };
                Storyboard.SetTargetProperty(fadeOut, new System.Windows.PropertyPath(System.Windows.UIElement.OpacityProperty));
                _fadeOutStoryboard.Children.Add(fadeOut);
                _fadeOutStoryboard.Completed += OnAnimationCompleted;
            }
            // The targets are reset on every play because each showing uses a new panel, and the
            // reused storyboard would otherwise still point at the old one.
            foreach (Timeline timeline in _fadeOutStoryboard.Children)
            {
                Storyboard.SetTarget(timeline, panel);
            }
            _fadeOutStoryboard.Begin();
        }
    }
}
