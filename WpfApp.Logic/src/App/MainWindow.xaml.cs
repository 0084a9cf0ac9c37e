using System;
using System.Windows;
using CppBridge;
using WpfApp.Logic;
using WpfApp.Services;

namespace WpfApp
{
    /// <summary>The licence manager window, bound to a GenericProductLogic.</summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>Shows the licence manager of a product, with the app's own services.</summary>
        public void Open(ProductInfo info, ManagedLicenseInfo licenseInfo, ManagedProductDataArray plugins)
        {
            string licenseRoot = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            var logic = new GenericProductLogic(info, licenseInfo, new DialogService(), new NavigationService(), new LicenseService(),
                                                new LocalizationService(), new ConfigurationService(licenseRoot), new FileService());
            logic.LoadPluginData(plugins);
            logic.RequestCloseWindow += (sender, e) => Close();
            logic.RequestTryClose += (sender, e) => Close();
            logic.RequestOpenRegister += (sender, e) =>
            {
                // The product (or the chosen plug-in) opens on its activation tab.
                e.Info.product = e.ProductName;
                Open(e.Info, e.LicenseInfo, e.PluginData);
                ((GenericProductLogic)DataContext).mMainTabIndex = 1;
            };
            DataContext = logic;
        }
    }
}
