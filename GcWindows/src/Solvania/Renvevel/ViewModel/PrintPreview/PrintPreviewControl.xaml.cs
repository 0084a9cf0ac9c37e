/*
 * Toolbar control shown during print preview. The constructor creates a PrintPreviewVM as the
 * DataContext and hooks up theme resources. A button click turns the button's x:Name into a
 * command id through ConvertNameToId and hands it to the view model, which forwards every id
 * except -1. Pressing on the drag border starts a dock-manager drag unless the view model reports
 * a locked UI, in which case LockedPanelDrag may take over. When the dock manager changes the
 * control's dock state, OnPropertyChanged tells the view model whether the panel floats, and that
 * makes the view model re-read the lock setting.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Windows.Data;
using Solvania.Renvevel.Windows.Layout;
using Solvania.Internal.Windows;

namespace Solvania.Renvevel.ViewModel.PrintPreview
{
    /// <summary>
    /// PrintPreviewControl.xaml 的交互逻辑
    /// </summary>
    internal partial class PrintPreviewControl : UserControl, IEventAppActived
    {
        #region private_data
        private PrintPreviewVM _printPreviewVM;

        #endregion

        #region about_ICommand

        /// <summary>
        /// Holds the id sent to the view model for each button. The names in ConvertNameToId must
        /// match the x:Name values in the XAML; note that ZoomToOriginalButton is sent
        /// IDC_PRNPREV_FITWINDOW.
        /// </summary>
        public enum PrintPreviewIDC : uint
        {
            IDC_PRNPREV_SHIFT = 59434u,
            IDC_PRNPREV_SCALE = 59435u,
            IDC_PRNPREV_FITWINDOW = 59436u,
            IDC_PRNPREV_SCALERECT = 59437u,
            IDC_PRNPREV_EXIT = 59438u,

            IDC_PRNPREV_PRINT = 0x3A9,  //937
            IDC_PRNPREV_PREVIOUSSHEET = 59432u,
            IDC_PRNPREV_NEXTSHEET = 59433u
        }
        #endregion
        public PrintPreviewControl()
        {
            InitializeComponent();
            // The view model is created before Initialize and lasts for the control's life, so
            // each new control gets its own view model.
            _printPreviewVM = new PrintPreviewVM();
            this.DataContext = _printPreviewVM;
            
            Initialize();

        }

        private void Initialize()
        {
            // 主题加载
            ThemeManager.Instance.ThemeChanged += Instance_ThemeChanged;
            Loaded += (s, e) =>
            {
                ThemeManager.Instance.ThemeChanged -= Instance_ThemeChanged;
                ThemeManager.Instance.ThemeChanged += Instance_ThemeChanged;
            };
            Unloaded += (s, e) => ThemeManager.Instance.ThemeChanged -= Instance_ThemeChanged;
            // Applies the current theme's resources now. Later theme changes swap the old theme's
            // resources for the new ones through Instance_ThemeChanged.
            ModuleThemeHelp.InitModuleThemeResource(Resources, ThemeManager.Instance.Themes[ThemeManager.Instance.CurrentTheme].ThemeResource);
        }

        private void Instance_ThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            ModuleThemeHelp.SetModuleThemeResource(Resources, e.OldTheme.ThemeResource, e.NewTheme.ThemeResource);
        }

        /// <summary>
        /// The print separator follows the print button, and the sheet separator shows when either
        /// sheet button does. For example, (true, false, true) shows Print, its separator, Next and
        /// the sheet separator, but hides Previous. The pan, zoom and Close buttons are not
        /// touched.
        /// </summary>
        public void UpdateBtnVisible(bool isPrintVisible, bool isPreviousSheetVisible, bool isNextSheetVisible)
        {
            PrintButton.Visibility = isPrintVisible ? Visibility.Visible : Visibility.Collapsed;
            PrintSeparator.Visibility = isPrintVisible ? Visibility.Visible : Visibility.Collapsed;
            PreviousSheetButton.Visibility = isPreviousSheetVisible ? Visibility.Visible : Visibility.Collapsed;
            NextSheetButton.Visibility = isNextSheetVisible ? Visibility.Visible : Visibility.Collapsed;
            if (isPreviousSheetVisible || isNextSheetVisible)
            {
                SheetSeparator.Visibility = Visibility.Visible;
            }
            else
            {
                SheetSeparator.Visibility = Visibility.Collapsed;
            }
        }

        #region private_members

        private void Button_OnClicked(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;
            // Only named Buttons act. A name not handled in ConvertNameToId gives -1, which
            // ExecutePreviewCommand ignores.
            if (button == null || string.IsNullOrEmpty(button.Name))
            {
                return;
            }
            if (_printPreviewVM != null)
            {
                _printPreviewVM.ExecutePreviewCommand(ConvertNameToId(button.Name));
            }
        }

        private void DragArea_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ProcessPanelDrag();
        }

        private void ProcessPanelDrag()
        {
            // When the UI is unlocked, the dock manager always drags the panel. When it is locked,
            // the panel is dragged only if LockedPanelDrag returns false.
            if (_printPreviewVM != null && _printPreviewVM.IsLockedUI)
            {
                if (LockedPanelDrag() == true)
                    return;
            }
            PanelDockManager.StartDrag(this);
        }

        private bool LockedPanelDrag()
        {
            // Holding LeftCtrl or Key.Right returns false, which lets the normal dock drag run
            // despite the lock.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.Right))
            {
                return false;
            }
            // Otherwise a DragSupport on the drag border runs instead and sets the No cursor on
            // each drag change. True is returned whether or not that drag started.
            var dragHelper = new DragSupport(PR_DragAreaBorder);
            if (dragHelper.StartDrag())
            {
                dragHelper.OnDragChanged += (object sender, System.EventArgs e) =>
                {
                    System.Windows.Input.Mouse.SetCursor(System.Windows.Input.Cursors.No);
                };
            }
            return true;
        }
        #endregion

        #region protect_members

        /// <summary>
        /// 当DependencyProperty中的属性值改变时触发
        /// </summary>
        /// <param name="e">包含改变信息的容器类</param>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // The base call comes first so that normal dependency-property handling still happens.
            base.OnPropertyChanged(e);
            if (e.Property == PanelDockManager.DockStateProperty)
            {
                // Any state other than Floating counts as docked. The view model re-reads LOCKUI
                // only if this assignment changes its floating flag.
                DockState newState = (DockState)e.NewValue;
                _printPreviewVM.IsFloatingState = DockState.Floating == newState;
            }
        }
        #endregion
        #region ImageValue

        /// <summary>
        /// 图标设置
        /// </summary>
        public static readonly DependencyProperty ImageValueProperty = DependencyProperty.RegisterAttached("ImageValue", typeof(ImageSource), typeof(PrintPreviewControl), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Set图标值
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="value"></param>
        public static void SetImageValue(DependencyObject obj, ImageSource value)
        {
            obj.SetValue(ImageValueProperty, value);
        }

        /// <summary>
        /// Get 图标值
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static ImageSource GetImageValue(DependencyObject obj)
        {
            return (ImageSource)obj.GetValue(ImageValueProperty);
        }
        #endregion

        /// <summary>
        /// Null, empty and unrecognized names all give -1.
        /// </summary>
        private int ConvertNameToId(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return -1;
            }
            int id;
            switch (name)
            {
                case "PrintButton":
                    id = (int)PrintPreviewIDC.IDC_PRNPREV_PRINT;
                    break;
                case "PanButton":
                    id = (int)PrintPreviewIDC.IDC_PRNPREV_SHIFT;
                    break;
                case "ZoomButton":
                    id = (int)PrintPreviewIDC.IDC_PRNPREV_SCALE;
                    break;
                case "WindowZoomButton":
                    id = (int)PrintPreviewIDC.IDC_PRNPREV_SCALERECT;
                    break;
                case "ZoomToOriginalButton":
                    id = (int)PrintPreviewIDC.IDC_PRNPREV_FITWINDOW;
                    break;
                case "PreviousSheetButton":
                    id = (int)PrintPreviewIDC.IDC_PRNPREV_PREVIOUSSHEET;
                    break;
                case "NextSheetButton":
                    id = (int)PrintPreviewIDC.IDC_PRNPREV_NEXTSHEET;
                    break;
                case "CloseButton":
                    id = (int)PrintPreviewIDC.IDC_PRNPREV_EXIT;
                    break;
                default:
                    id = -1;
                    break;
            }
            return id;
        }

        /// <summary>
        /// Required by IEventAppActived; activation changes nothing here.
        /// </summary>
        public void OnAppActived(object sender, AppActivedEventArgs e)
        {

        }
    }
}
