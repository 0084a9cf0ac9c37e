/*
 * The WPF status bar that StatusBarService hosts on the main frame: on the right the panes, the
 * panes the host added (IsExtend) and the tray items of StatusBarService's StatusBar, on the left
 * either a message or the progress bar. WorkMode tells which of the two the left side shows.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Solvania.Renvevel.Internal.Windows;

namespace Solvania.Renvevel.StatusBar
{
    internal partial class StatusBarControl : UserControl
    {
        internal enum WorkModeType
        {
            Null,
            Normal,
            Information,
            Progress,
        }

        public static readonly DependencyProperty UseIconModeProperty =
            DependencyProperty.Register("UseIconMode", typeof(bool), typeof(StatusBarControl), new FrameworkPropertyMetadata(true));

        private readonly IntPtr _parentHwnd;

        public StatusBarControl(IntPtr parentHwnd)
        {
            _parentHwnd = parentHwnd;
            InitializeComponent();
            ProgressBar.Visibility = Visibility.Collapsed;
            StatusBar statusBar = StatusBarService.Instance.StatusBar;
            PaneItems.ItemsSource = PanesView(statusBar, false);
            AddtionalItems.ItemsSource = PanesView(statusBar, true);
            TrayItems.ItemsSource = statusBar.TrayItems;
            WorkMode = WorkModeType.Normal;
            AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(PopupPaneButton_Click));
        }

        /// <summary>Whether the panes show their images rather than their text.</summary>
        public bool UseIconMode
        {
            get { return (bool)GetValue(UseIconModeProperty); }
            set
            {
                SetValue(UseIconModeProperty, value);
                StatusBarService.Instance.StatusBar.UseIconMode = value;
            }
        }

        public WorkModeType WorkMode { get; private set; } = WorkModeType.Null;

        public bool BeginProgress(string label, double min, double max)
        {
            InformationText.Visibility = Visibility.Collapsed;
            ProgressBar.Visibility = Visibility.Visible;
            ProgressBar.beg(label, min, max);
            WorkMode = WorkModeType.Progress;
            return true;
        }

        /// <summary>Moves the progress bar; false when no progress was begun.</summary>
        public bool UpdateProgressPos(double value)
        {
            if (WorkMode != WorkModeType.Progress)
                return false;
            ProgressBar.updatePos(value);
            return true;
        }

        /// <summary>Ends the progress and clears the message.</summary>
        public bool ProgressDone()
        {
            if (WorkMode == WorkModeType.Progress)
                ProgressBar.end();
            ProgressBar.Visibility = Visibility.Collapsed;
            InformationText.Text = string.Empty;
            InformationText.Visibility = Visibility.Visible;
            WorkMode = WorkModeType.Normal;
            return true;
        }

        /// <summary>Shows the message in place of any progress.</summary>
        public bool UpdateInformation(string message)
        {
            if (WorkMode == WorkModeType.Progress)
                ProgressBar.end();
            ProgressBar.Visibility = Visibility.Collapsed;
            InformationText.Text = message;
            InformationText.Visibility = Visibility.Visible;
            WorkMode = WorkModeType.Information;
            return true;
        }

        /// <summary>The width the panes and tray items need.</summary>
        public double GetContentMinWidth()
        {
            ItemsStackPanel.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            return ItemsStackPanel.DesiredSize.Width;
        }

        /// <summary>Shows the panes while a drawing is open, hides them when none is.</summary>
        public void SetItemsStackPanelVisiblity(bool visible)
        {
            ItemsStackPanel.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
        }

        public void themeChange()
        {
            ProgressBar.updateTheme();
        }

        /// <summary>A click on a popup pane's button opens the popup beside it when the pane holds items.</summary>
        private void PopupPaneButton_Click(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource is StatusBarPaneToggleButton button && button.DataContext is PopupPane pane
                && pane.Items?.Count > 0 && button.Parent is Panel panel)
            {
                foreach (StatusBarPopup popup in panel.Children.OfType<StatusBarPopup>())
                    popup.IsOpen = true;
            }
        }

        private static ICollectionView PanesView(StatusBar statusBar, bool additional)
        {
            ICollectionView view = new ListCollectionView((System.Collections.IList)statusBar.Panes);
            view.Filter = item => (item as StatusBarItem)?.IsExtend == additional;
            return view;
        }
    }

    /// <summary>The status bar's lists: each entry sits in a container that passes presses to its item.</summary>
    internal class StatusBarListBox : ListBox
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new StatusBarListBoxItemControl();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is StatusBarListBoxItemControl;
        }
    }

    /// <summary>The theme brush of the status bar's progress, frozen so that the progress bar's own thread can use it.</summary>
    internal class AsyncProgressBarHelp
    {
        public const string BackgroundKey = "AsyncProgressBarBackground";

        public System.Windows.Media.Brush getAsyncProgressBackground()
        {
            var brush = StatusBarService.Instance.StatusBarControl?.TryFindResource(BackgroundKey) as System.Windows.Media.Brush;
            if (brush == null)
                return null;
            brush = brush.Clone();
            brush.Freeze();
            return brush;
        }
    }
}
