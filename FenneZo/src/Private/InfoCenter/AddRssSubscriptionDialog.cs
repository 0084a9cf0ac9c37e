/*
 * Dialog that collects an RSS feed's location, name and description. Each property reads or writes
 * its text box directly, so callers can prefill the fields before showing the dialog and read the
 * entered text back after it closes.
 */
using Solvania.Windows;
using System.Windows;
using System.Windows.Controls;

namespace Solvania.Private.InfoCenter
{
    [PrivateUseOnly]
    public partial class AddRssSubscriptionDialog : System.Windows.Window
    {
        [PrivateUseOnly]
        public AddRssSubscriptionDialog()
        {
            InitializeComponent();
        }

        [PrivateUseOnly]
        public string RssLocation
        {
            get
            {
                // Returns the raw box text, untrimmed and unvalidated; an empty box yields an
                // empty string.
                return tbRssLocation.Text;
            }
            set
            {
                tbRssLocation.Text = value;
            }
        }

        [PrivateUseOnly]
        public string RssName
        {
            get
            {
                return tbRssName.Text;
            }
            set
            {
                tbRssName.Text = value;
            }
        }

        [PrivateUseOnly]
        public string RssDescription
        {
            get
            {
                return tbRssDescription.Text;
            }
            set
            {
                tbRssDescription.Text = value;
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }
    }
}
