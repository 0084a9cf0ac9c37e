/*
 * Declares a WPF window for naming a point-cloud color scheme. It is built from the PointCloudMap
 * being edited, a DialogType of Create or Rename, and the current name, and it exposes the entered
 * text through NewName.
 */
using System.Windows;
using System.Windows.Controls;
using Solvania.Renvevel.Windows.Features.PointCloud.PointCloudColorMapping;


namespace Solvania.Renvevel.Windows.Features.PointCloud.PointCloudColorMapping
{
    public partial class ColorSchemeNameDlg : Window
    {
        /// <summary>
        /// Create is 0 and Rename is 1. A caller passes one of these to the constructor to pick the
        /// mode.
        /// </summary>
        public enum DialogType { Create, Rename }

        public string NewName
        {
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public ColorSchemeNameDlg(
            PointCloudMap data,
            DialogType type,
            string curName)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

    }
}
