/*
 * A bindable set of on/off flags for parts of the user interface: toolbar, menu bar, command line,
 * document switcher, status bar, viewport scroll bars and layout control. Each flag starts false,
 * and its setter raises PropertyChanged only when the value actually changes. A separate static
 * handler, Settings_PropertyChanged, reacts to the same property names when they come from a
 * ComponentSettings sender and sends each one to its own per-component method. That handler reads
 * nothing from an AppearanceSettings instance.
 */
using System.ComponentModel;
using Solvania.Private.Windows;
using Solvania.Windows;

namespace Solvania.Renvevel.Internal.Windows
{
    [ToDel]
    internal class AppearanceSettings : INotifyPropertyChanged
    {
        #region Properties

        #region ShowToolbar
        /// <summary>
        /// Every flag starts false. Nothing reports a change until a setter is given true.
        /// </summary>
        private bool _showToolbar = false;

        public bool ShowToolbar
        {
            get { return _showToolbar; }
            set
            {
                // Assigning the value a flag already holds raises no event, so subscribers see
                // only real changes. Every setter below follows the same pattern.
                if (_showToolbar != value)
                {
                    _showToolbar = value;
                    // The name passed here must match the property name exactly. If the property
                    // is renamed and this string is not, bindings stop updating without any error.
                    NotifyPropertyChanged("ShowToolbar");
                }
            }
        }
        #endregion

        #region ShowMenubar
        private bool _showMenubar = false;

        public bool ShowMenubar
        {
            get { return _showMenubar; }
            set
            {
                if (_showMenubar != value)
                {
                    _showMenubar = value;
                    NotifyPropertyChanged("ShowMenubar");
                }
            }
        }
        #endregion

        #region ShowCommandLine
        private bool _showCommandLine = false;

        public bool ShowCommandLine
        {
            get { return _showCommandLine; }
            set
            {
                if (_showCommandLine != value)
                {
                    _showCommandLine = value;
                    NotifyPropertyChanged("ShowCommandLine");
                }
            }
        }
        #endregion

        #region ShowDocumentSwitchControl
        private bool _showDocumentSwitchControl = false;

        public bool ShowDocumentSwitchControl
        {
            get { return _showDocumentSwitchControl; }
            set
            {
                if (_showDocumentSwitchControl != value)
                {
                    _showDocumentSwitchControl = value;
                    NotifyPropertyChanged("ShowDocumentSwitchControl");
                }
            }
        }
        #endregion

        #region ShowStatusbar
        private bool _showStatusbar = false;

        public bool ShowStatusbar
        {
            get { return _showStatusbar; }
            set
            {
                if (_showStatusbar != value)
                {
                    _showStatusbar = value;
                    NotifyPropertyChanged("ShowStatusbar");
                }
            }
        }
        #endregion

        #region ShowViewportScroll
        private bool _showViewportScroll = false;

        public bool ShowViewportScroll
        {
            get { return _showViewportScroll; }
            set
            {
                if (_showViewportScroll != value)
                {
                    _showViewportScroll = value;
                    NotifyPropertyChanged("ShowViewportScroll");
                }
            }
        }
        #endregion

        #region ShowLayoutControl
        private bool _showLayoutControl = false;

        public bool ShowLayoutControl
        {
            get { return _showLayoutControl; }
            set
            {
                if (_showLayoutControl != value)
                {
                    _showLayoutControl = value;
                    NotifyPropertyChanged("ShowLayoutControl");
                }
            }
        }
        #endregion

        /// <summary>
        /// 当UI设置中用户界面组件显示发生更改时触发此方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal static void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The cast uses as, so a sender that is not a ComponentSettings reaches the
            // per-component methods as null.
            ComponentSettings settings = sender as ComponentSettings;
            // Dispatch is by name string only. A property name not listed here is ignored, and a
            // typo in any case label silently drops that notification.
            switch (e.PropertyName)
            {
                case "ShowToolbar":
                    OnToolbarVisibilityChanged(settings);
                    break;
                case "ShowMenubar":
                    OnMenubarVisibilityChanged(settings);
                    break;
                case "ShowCommandLine":
                    OnCommandLineVisibilityChanged(settings);

                    break;
                case "ShowDocumentSwitchControl":
                    OnDocumentSwitchControlVisibilityChanged(settings);

                    break;
                case "ShowStatusbar":
                    OnStatusbarVisibilityChanged(settings);

                    break;
                case "ShowViewportScroll":
                    OnViewportScrollVisibilityChanged(settings);

                    break;
                case "ShowLayoutControl":
                    OnLayoutControlVisibilityChanged(settings);
                    break;
            }
        }

        /// <summary>
        /// 当认定用户界面组件中布局控件的显示发生更改时，触发此方法
        /// </summary>
        /// <param name="componentSettings"></param>
        private static void OnLayoutControlVisibilityChanged(ComponentSettings componentSettings)
        {
        }

        /// <summary>
        /// 当认定用户界面组件中视口滚轴显示发生改变时，触发此方法
        /// </summary>
        /// <param name="componentSettings"></param>
        private static void OnViewportScrollVisibilityChanged(ComponentSettings componentSettings)
        {
        }

        /// <summary>
        /// 当认定用户界面组件中状态栏显示发生改变时，触发此方法
        /// </summary>
        /// <param name="componentSettings"></param>
        private static void OnStatusbarVisibilityChanged(ComponentSettings componentSettings)
        {
        }

        /// <summary>
        /// 当认定用户界面组件中文档页切换显示更改时，触发此方法
        /// </summary>
        /// <param name="componentSettings"></param>
        private static void OnDocumentSwitchControlVisibilityChanged(ComponentSettings componentSettings)
        {
        }

        /// <summary>
        /// 当认定用户界面组件中命令行显示发生改变时，触发此方法
        /// </summary>
        /// <param name="componentSettings"></param>
        private static void OnCommandLineVisibilityChanged(ComponentSettings componentSettings)
        {
        }

        /// <summary>
        /// 当认定用户界面组件中菜单显示发生更改时，触发此方法
        /// </summary>
        /// <param name="componentSettings"></param>
        private static void OnMenubarVisibilityChanged(ComponentSettings componentSettings)
        {
        }

        /// <summary>
        /// 当认定用户界面组件中工具栏显示发生改变时，触发此方法
        /// </summary>
        /// <param name="componentSettings"></param>
        private static void OnToolbarVisibilityChanged(ComponentSettings componentSettings)
        {
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Raised by NotifyPropertyChanged with the name of the property that changed. Every setter
        /// above passes that name as a literal string.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 显示通知属性更改。
        /// </summary>
        /// <param name="propertyName"></param>
        private void NotifyPropertyChanged(string propertyName)
        {
            // Only raise the PropertyChanged event if it has at least one subscriber.
            if (PropertyChanged != null)
            {
                // The sender is always this instance. The event args carry only the property name,
                // never the old or new value.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Methods
    }
}
