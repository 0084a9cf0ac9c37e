/*
 * Code-behind for a WPF window whose members describe a download: its title, percentage, amount so
 * far, units, remaining time, total size and cancel button text. Each of these has a public static
 * readonly DependencyProperty field and a CLR property, alongside a size update method and a
 * cancel handler. The constructor, OnSourceInitialized, UpdateDownloadSize, OnCancel and every
 * property getter and setter throw a Runtime.Exception with NotImplementedYet. As a result, no
 * window can be constructed and no member returns normally.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.GcInfoCenterConn
{
    /// <summary>
    /// Interaction logic for DownloadMgrDlg.xaml
    /// </summary>
    public partial class DownloadMgrDlg : Window
    {
        public readonly static DependencyProperty CancelButtonProperty;
        public readonly static DependencyProperty DownloadTitleProperty;
        public readonly static DependencyProperty DownloadPercentageProperty;
        public readonly static DependencyProperty DownloadSoFarProperty;
        public readonly static DependencyProperty DownloadUnitsProperty;
        public readonly static DependencyProperty RemainingTimeProperty;
        public readonly static DependencyProperty TotalSizeProperty;

        /// <summary>
        /// Every CLR property, from here through CancelButton, throws in both its getter and its
        /// setter. Reading or writing any of them through the wrapper never succeeds.
        /// </summary>
        public string DownloadTitle
        { 
            get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        }
        public int DownloadPercentage
        { 
            get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        }
        public int DownloadSoFar
        { 
            get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        }
        public int TotalSize
        { 
            get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        }
        public string RemainingTime
        { 
            get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        }
        public string DownloadUnits
        {
            get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        }
        public string CancelButton
        { 
            get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        }
        /// <summary>
        /// Every constructor path runs this one, a derived window's included. Any attempt to build
        /// this dialog therefore ends in the exception.
        /// </summary>
        public DownloadMgrDlg()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// WPF calls this override once the native window handle has been created, before the
        /// window is first shown.
        /// </summary>
        protected override void OnSourceInitialized(System.EventArgs e)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Takes the amount downloaded so far as a double, while DownloadSoFar and TotalSize are
        /// int.
        /// </summary>
        public void UpdateDownloadSize(double downloadSoFar)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// This handler is protected virtual, so a subclass can override the cancel behaviour. Its
        /// signature matches RoutedEventHandler, so XAML can attach it to a button's Click event.
        /// </summary>
        protected virtual void OnCancel(object sender, RoutedEventArgs e)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
