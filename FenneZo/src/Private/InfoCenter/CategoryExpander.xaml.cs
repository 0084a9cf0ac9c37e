/*
 * Fills a supplied panel with the channel list: initView creates a ChannelControl for the channels
 * configuration constant and adds it to that panel.
 */
using Solvania.Internal.InfoCenter;
using Solvania.Windows;
using System.Windows;
using System.Windows.Controls;


namespace Solvania.Private.InfoCenter
{
    [PrivateUseOnly]
    public partial class CategoryExpander : UserControl
    {
        public StackPanel _Parent { get; }

        public CategoryExpander(StackPanel parent)
        {
            InitializeComponent();
            _Parent = parent;
        }

        /// <summary>
        /// Adds a new ChannelControl to the panel on every call; the expander itself is not added
        /// anywhere here.
        /// </summary>
        public void initView()
        {
            ChannelControl cctrl = new ChannelControl();
            cctrl.initView(ConfigConstants.CONST_Channels);
            _Parent.Children.Add(cctrl);
        }
    }
}
