/*
 * Options page for notification balloons. ConfigControl copies the balloon settings from
 * ConfigUtility into the check boxes, the duration text, and the opacity slider and text.
 * SaveToConfiguration writes them back. Opacity is kept in configuration as a fraction, shown as a
 * whole percent.
 */
using Solvania.Windows;
using System;
using System.Globalization;
using System.Windows.Controls;
using MidpointRounding=System.MidpointRounding;
using Math=System.Math;
using DataObject=System.Windows.DataObject;

namespace Solvania.Private.InfoCenter
{
    /// <summary>
    /// Interaction logic for BalloonSettingControl.xaml
    /// </summary>
    [PrivateUseOnly]
    public partial class BalloonSettingControl : BasicSettingControl
    {
        [PrivateUseOnly]
        public BalloonSettingControl()
        {
            InitializeComponent();
        }

        [PrivateUseOnly]
        public override void ConfigControl()
        {
            cbEnableBalloon.IsChecked = ConfigUtility.BalloonEnabled;

            ccbEnableMsgOnline.IsChecked = ConfigUtility.BalloonMessageOnlineEnabled;
            ccbEnableMsgOffline.IsChecked = ConfigUtility.BalloonMessageOfflineEnabled;

            tbDuration.Text = ConfigUtility.BalloonDisplayDuration.ToString(CultureInfo.CurrentCulture);

            ccbEnableSupport.IsChecked = ConfigUtility.BalloonSupportBalloonEnabled;
            ccbEnableChannel.IsChecked = ConfigUtility.BalloonChannelBalloonEnabled;

            // Scales the stored fraction to percent and rounds with Math.Round's default
            // half-to-even rule: 0.125 becomes 12.5, which rounds to 12.
            double currOpacity = ConfigUtility.BalloonOpacity * 100d;
            double newOpacity = Math.Round(currOpacity);
            sldOpacity.Value = newOpacity;
            tbOpacity.Text = newOpacity.ToString(CultureInfo.CurrentCulture);

            ccbEnableFading.IsChecked = ConfigUtility.BalloonFadingEnabled;

            // Called last so the page is marked configured only after every field is filled.
            base.ConfigControl();
        }

        [PrivateUseOnly]
        public override void SaveToConfiguration()
        {
            // Casting IsChecked to bool requires each box to hold true or false; a null
            // three-state value throws InvalidOperationException.
            ConfigUtility.BalloonEnabled = (bool)cbEnableBalloon.IsChecked;

            ConfigUtility.BalloonMessageOnlineEnabled = (bool)ccbEnableMsgOnline.IsChecked;
            ConfigUtility.BalloonMessageOfflineEnabled = (bool)ccbEnableMsgOffline.IsChecked;

            // The duration text must be a whole number in the current culture; empty text or "1.5"
            // makes int.Parse throw before any later setting is saved.
            ConfigUtility.BalloonDisplayDuration = int.Parse(tbDuration.Text, CultureInfo.CurrentCulture);

            ConfigUtility.BalloonSupportBalloonEnabled = (bool)ccbEnableSupport.IsChecked;
            ConfigUtility.BalloonChannelBalloonEnabled = (bool)ccbEnableChannel.IsChecked;

            // Reads the text box, not the slider, and converts percent back to a fraction: "86" is
            // stored as 0.86.
            int newOpacity = int.Parse(tbOpacity.Text, CultureInfo.CurrentCulture);
            double newOpacityValue = (double)newOpacity / 100d;
            ConfigUtility.BalloonOpacity = newOpacityValue;

            ConfigUtility.BalloonFadingEnabled = (bool)ccbEnableFading.IsChecked;

            base.SaveToConfiguration();
        }
    }
}
