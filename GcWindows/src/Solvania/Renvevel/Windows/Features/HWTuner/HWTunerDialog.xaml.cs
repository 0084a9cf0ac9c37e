/*
 * Declares the WPF window for graphics-hardware tuning, marked ComVisible(false) so it is hidden
 * from COM even if its assembly is visible to COM.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon.Primitives;
using System.Windows.Controls.Ribbon;
using Solvania.Renvevel.Internal;
using System.Windows.Interop;

namespace Solvania.Renvevel.Windows.Features.HWTuner
{
	/// <summary>
	/// Interaction logic for HWTunerDialog.xaml
	/// </summary>
	[ComVisible(false)]
    public partial class HWTunerDialog : Window
    {
        public HWTunerDialog()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
