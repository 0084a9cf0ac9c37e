/*
 * Dialog window for adding a search location; its fields and behaviour come entirely from its XAML
 * markup.
 */
using Solvania.Windows;
using System.Windows;
using System.Windows.Controls;

namespace Solvania.Private.InfoCenter
{
    [PrivateUseOnly]
    public partial class AddSearchLocationDialog : Window
    {
        [PrivateUseOnly]
        public AddSearchLocationDialog()
        {
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }
    }
}
