/*
 * Options page for the connection to the web service. Configuration runs in four steps: the
 * connection panel, automatic checks, the location filter, then the product, version and country
 * choices. Saving writes the instance code, the check settings, the selected filter tag and the
 * product choices back to ConfigUtility, then copies the product values into InstalledProducts.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Solvania.Windows;
using Color = System.Drawing.Color;

namespace Solvania.Private.InfoCenter
{
    /// <summary>
    /// CommunicationSettingControl.xaml 的交互逻辑
    /// </summary>
    [PrivateUseOnly]
    public partial class CommunicationSettingControl : BasicSettingControl
    {
        #region Constructors

        [PrivateUseOnly]
        public CommunicationSettingControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Override Methods
        [PrivateUseOnly]
        public override void ConfigControl()
        {
            ConfigConnectionPanel();
            ConfigAutomaticCheck();
            ConfigFilterLocation();
            ConfigProductAndVersion();
            base.ConfigControl();
        }

        [PrivateUseOnly]
        public override void SaveToConfiguration()
        {
            SaveConnectionPanelToConfiguration();

            // The interval is parsed only when the interval check is enabled, so its text is
            // ignored while disabled. When enabled, it must be a non-negative whole number, or
            // uint.Parse throws before the remaining settings are saved.
            if ((bool)tbAutoCheckDurationEnable.IsChecked)
            {
                ConfigUtility.AutoCheckForNewDataDuration =uint.Parse(tbAutoCheckDuration.Text);
            }
            ConfigUtility.AutoCheckForNewDataDurationEnabled = (bool)tbAutoCheckDurationEnable.IsChecked;
            ConfigUtility.AutoCheckForNewDataOnStartup = (bool)tbAutoCheckOnStartUp.IsChecked;
            ConfigUtility.AutoCheckForNewDataOnPathChange = (bool)tbAutoCheckOnPathChange.IsChecked;
            // Requires a selected item; ConfigFilterLocation selects index 0 when nothing matches,
            // so at least the first entry is chosen whenever the list has items.
            ComboBoxItem accSelected = (ComboBoxItem)cbFilteredLocation.SelectedItem;
            ConfigUtility.LocationFilter = accSelected.Tag.ToString();

            // "<<Unknown>>" is the placeholder that ConfigProductAndVersion selects for a blank
            // code, so choosing it leaves the stored code unchanged. The version and country are
            // saved as selected, with no such check.
            if ("<<Unknown>>" != (string)cbProductCode.SelectedItem )
                ConfigUtility.InstalledProductCode = (string) cbProductCode.SelectedItem;
            ConfigUtility.InstalledProductVersion = (string)cbProductVerison.SelectedItem;
            ConfigUtility.CountryCode= (string)cbCountryCode.SelectedItem;

            // Reads back from ConfigUtility after saving, so InstalledProducts gets the same
            // values that were just stored.
            InstalledProducts.ProdCode = ConfigUtility.InstalledProductCode;
            InstalledProducts.ProdVersion = ConfigUtility.InstalledProductVersion;
            InstalledProducts.CountryCode= ConfigUtility.CountryCode;
            base.SaveToConfiguration();
        }
        #endregion

        #region Implement Methods

        private void ConfigConnectionPanel()
        {
            string servStr =ConfigUtility.WebServiceURL;
            string proxyStr =ConfigUtility.ProxyServerAddress;
            string instanceCode = ConfigUtility.InstanceCode;
            if (servStr.Trim().Length == 0)
                servStr = "http://embedded";
            if (proxyStr.Trim().Length == 0)
                proxyStr = "NA";
            if (instanceCode.Trim().Length == 0)
                instanceCode = "0";
            tbServerUrl.Text = servStr;
            // Moves the caret to the start so a long address shows its beginning.
            tbServerUrl.CaretIndex = 0;
            tbProxyServerAddress.Text = proxyStr;
            tbProxyServerAddress.CaretIndex = 0;
            tbInstanceCode.Text = instanceCode;
            tbSynStatus.Text = StatusConstants.SyncStatus_Unknown;
            // Left blank when no update has been recorded, i.e. the value is still
            // default(DateTime); otherwise shown in the current culture's general date and time
            // format.
            if (ConfigUtility.LastTimeUpdated != default(DateTime))
                tbLastUpdatedTime.Text = ConfigUtility.LastTimeUpdated.ToString("G",CultureInfo.CurrentCulture);
        }

        private void SaveConnectionPanelToConfiguration()
        {
            ConfigUtility.InstanceCode = tbInstanceCode.Text;
        }

        private void ConfigFilterLocation()
        {
            string filteredLocation = ConfigUtility.LocationFilter;
            // Defaults to the first entry, then selects the first item whose Tag string equals the
            // stored filter and stops searching.
            cbFilteredLocation.SelectedIndex = 0;
            for (int i = 0; i < cbFilteredLocation.Items.Count; i++)
            {
                ComboBoxItem ciSelected = (ComboBoxItem)cbFilteredLocation.Items.GetItemAt(i);
                string tempFilter = (string)ciSelected.Tag;
                if (tempFilter == filteredLocation)
                {
                    cbFilteredLocation.SelectedIndex = i;
                    break;
                }
            }
        }

        [PrivateUseOnly]
        public bool IsNeedToUpdateFilter
        {
            // True when the selected item's Tag differs from the stored filter, i.e. the user
            // changed the location before saving. The setter ignores its value.
            get
            {
                ComboBoxItem accSelected = (ComboBoxItem)cbFilteredLocation.SelectedItem;
                if (ConfigUtility.LocationFilter != (string)accSelected.Tag)
                {
                    return true;
                }
                return false;
            }
            set
            {
            }
        }

        private void ConfigAutomaticCheck()
        {
            tbAutoCheckOnStartUp.IsChecked = ConfigUtility.AutoCheckForNewDataOnStartup;
            tbAutoCheckOnPathChange.IsChecked = ConfigUtility.AutoCheckForNewDataOnPathChange;
            tbAutoCheckDurationEnable.IsChecked = ConfigUtility.AutoCheckForNewDataDurationEnabled;
            // Uses ToString without a culture argument, which formats with the current culture,
            // the same one uint.Parse uses when saving.
            tbAutoCheckDuration.Text = ConfigUtility.AutoCheckForNewDataDuration.ToString();
        }

        private void ConfigProductAndVersion()
        {
            string lastInstallCode = ConfigUtility.InstalledProductCode;
            string lastInstallVersion = ConfigUtility.InstalledProductVersion;
            // Blank stored values become "<<Unknown>>" so they can match a list entry with that
            // text.
            if ( lastInstallVersion.Trim().Length == 0)
                lastInstallVersion = "<<Unknown>>";
            if ( lastInstallCode.Trim().Length == 0 )
                lastInstallCode = "<<Unknown>>";
            // Both selections are cleared first so the fallback in the loops can tell whether
            // anything was chosen.
            cbProductCode.SelectedIndex = -1;
            cbProductVerison.SelectedIndex = -1;
            for (int i = 0; i < cbProductCode.Items.Count; i++)
            {
                string itemCodeStr = (string)cbProductCode.Items.GetItemAt(i);
                if (itemCodeStr == lastInstallCode)
                    cbProductCode.SelectedIndex = i;
                
                // The fallback runs inside the loop but is overridden by any later match. For
                // items ["<<Unknown>>", "A", "B"] and stored code "B": after i=0 the index falls
                // back to 0, and at i=2 it becomes 2. With no match it stays 0, and an empty list
                // keeps -1.
                if (cbProductCode.SelectedIndex < 0)
                    cbProductCode.SelectedIndex = 0;
            }
            for (int i=0;i<cbProductVerison.Items.Count;i++)
            {
                string  itemVerStr= (string)cbProductVerison.Items.GetItemAt(i);
                if (itemVerStr == lastInstallVersion)
                    cbProductVerison.SelectedIndex = i;
                if (cbProductVerison.SelectedIndex < 0)
                    cbProductVerison.SelectedIndex = 0;
            }
        }
        #endregion
    }
}
