/*
 * Declares the WPF window for point-cloud color mapping. It has a static entry point that takes a
 * native handle as an IntPtr, a static _instance field that starts null and is visible to the
 * assembly and derived types, static and instance constructors, and an empty finalizer.
 */
using System;
using System.Windows;
using System.Windows.Controls;


using Solvania.Renvevel.DatabaseServices;

using Solvania.Renvevel.Windows.Features.PointCloud.PointCloudColorMapping;
using Solvania.Renvevel.Windows.Features.PointCloud;
namespace Solvania.Renvevel.Windows.Features.PointCloud.PointCloudColorMapping
{
    /// <summary>
    /// Interaction logic for PointCloudColorMappingDlg.xaml
    /// </summary>
    public partial class PointCloudColorMappingDlg : Window
    {

        protected internal static PointCloudColorMappingDlg _instance = null;

        public static void LaunchPointCloudColorMappingDlg(IntPtr p)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        static PointCloudColorMappingDlg()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public PointCloudColorMappingDlg()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Declaring any finalizer, even an empty one, makes the runtime track each instance for
        /// finalization before its memory is reclaimed.
        /// </summary>
        ~PointCloudColorMappingDlg()
        {
        }

    }
}
