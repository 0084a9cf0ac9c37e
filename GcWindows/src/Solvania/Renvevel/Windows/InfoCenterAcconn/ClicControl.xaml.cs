/*
 * Code-behind for a drop-down control. Its XAML shows a bordered button with an arrow path that
 * turns grey when the control is disabled, and a popup anchored below that button holding a tab
 * control. The popup's IsOpen binds two-way to the control's IsDropDownOpen, and StaysOpen false
 * closes it on an outside click. The class offers six brush properties for the normal and hover
 * background, border and foreground, and implements INotifyPropertyChanged through Notify.
 */
using Solvania.Renvevel.Runtime;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Solvania.Renvevel.Windows.InfoCenterAcconn
{
    /// <summary>
    /// ClicControl.xaml 的交互逻辑
    /// </summary>
    public partial class ClicControl : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// This constructor throws Runtime.Exception with ErrorStatus.NotImplementedYet, so
        /// creating the control, from code or from XAML, ends in that exception.
        /// </summary>
        public ClicControl()
        {
#warning warning 1094
            throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
        }


        /// <summary>
        /// Both accessors throw Runtime.Exception with ErrorStatus.NotImplementedYet. The other
        /// five brush properties below do the same, so reading or assigning any of them gives an
        /// exception rather than a brush.
        /// </summary>
        public System.Windows.Media.SolidColorBrush ClicBackgroundBrush
        {
            get
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Border brush for the normal state. It throws on get and set, like ClicBackgroundBrush.
        /// </summary>
        public System.Windows.Media.SolidColorBrush ClicBorderBrush
        {
            get
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Foreground brush for the normal state. It throws on get and set, like
        /// ClicBackgroundBrush.
        /// </summary>
        public System.Windows.Media.SolidColorBrush ClicForegroundBrush
        {
            get
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Background brush for the hover state. It throws on get and set, like
        /// ClicBackgroundBrush.
        /// </summary>
        public System.Windows.Media.SolidColorBrush ClicHoverBackgroundBrush
        {
            get
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Border brush for the hover state. It throws on get and set, like ClicBackgroundBrush.
        /// </summary>
        public System.Windows.Media.SolidColorBrush ClicHoverBorderBrush
        {
            get
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Foreground brush for the hover state. It throws on get and set, like
        /// ClicBackgroundBrush.
        /// </summary>
        public System.Windows.Media.SolidColorBrush ClicHoverForegroundBrush
        {
            get
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given property name for WPF bindings. With no
        /// subscribers the event field is null, and nothing is raised.
        /// </summary>
        private void Notify(string propertyName)
        {
            if (PropertyChanged != null) { PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }
}
