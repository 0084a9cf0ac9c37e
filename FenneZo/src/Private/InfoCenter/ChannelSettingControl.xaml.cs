/*
 * Options page for channels and RSS feeds. ConfigControl fills the cCtrl panel with the channel
 * list and the customCtrl area with the RSS feeds category. Saving adds nothing beyond the base
 * class.
 */
using Solvania.Windows;
using System;
using System.Windows.Controls;


namespace Solvania.Private.InfoCenter
{
    /// <summary>
    /// Interaction logic for ChannelSettingControl.xaml
    /// </summary>
    [PrivateUseOnly]
    public partial class ChannelSettingControl : BasicSettingControl
    {
        public static readonly String RSSFeedsName = String.Empty;


        [PrivateUseOnly]
        public ChannelSettingControl()
        {
            InitializeComponent();


        }
        [PrivateUseOnly]
        public  override void ConfigControl()
        {
            // Each call appends new controls to cCtrl, so repeated calls would duplicate the list;
            // the base class's Loaded guard keeps this to one call.
            CategoryExpander expander = new CategoryExpander(cCtrl);
            expander.initView();
            CategoryItem itemRss = new CategoryItem(customCtrl);
            itemRss.initVeiw(ConfigConstants.CONST_RssFeeds);

            base.ConfigControl();
        }
        [PrivateUseOnly]
        public override  void SaveToConfiguration()
        {
            base.SaveToConfiguration();
        }
    }
}
