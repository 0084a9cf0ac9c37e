/*
 * Declares a WPF rename window for the point-cloud manager. Its TextName auto-property carries the
 * name, and the constructor taking a name chains to the parameterless one.
 */
using System;
using System.Windows;
using System.Windows.Controls;



namespace Solvania.Renvevel.Windows.Features.PointCloudManager
{
    /// <summary>
    /// Interaction logic for RenameDlg.xaml
    /// </summary>
    public partial class RenameDlg : Window
    {
        public string TextName  { get; set; }

        public RenameDlg()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// Because of the : this() chain, the parameterless constructor's body runs before this
        /// one's.
        /// </summary>
        public RenameDlg(string name) : this()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

    }
}
