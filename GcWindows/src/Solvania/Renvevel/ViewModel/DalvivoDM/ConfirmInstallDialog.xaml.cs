/*
 * An install confirmation window with two flags recording whether the license or learn-more link
 * was used; both start false.
 */
using System.Windows;

namespace Solvania.Renvevel.ViewModel.DalvivoDM
{
    /// <summary>
    /// 更新许可对话框
    /// </summary>
    public partial class ConfirmInstallDialog : Window
    {
        public bool EulaClicked { get; set; }

        public bool LearnMoreClicked { get; set; }

        public ConfirmInstallDialog() { }
    }
}
