/*
 * Code-behind for the stacking floating box, an empty UserControl that also raises property-change
 * notifications. The FractionStyle enum lists the stack kinds. The constructor and every property
 * throw a Runtime.Exception with NotImplementedYet, so no instance can be created.
 */
namespace Solvania.Renvevel.ViewModel.TextIPEControl
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using Solvania.Renvevel.Runtime;
    using System.ComponentModel;


    //堆叠编辑器建浮动框
    public partial class TextIPEStackCtrl : UserControl, INotifyPropertyChanged
    {
        #region INotifyPropertyChanged 成员
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when something has subscribed; nothing in this class calls
        /// it.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// The horizontal to decimal styles use 0 to 3, kNumStackTypes is their count, and
        /// kInvalidStack at -1 lies outside that range.
        /// </summary>
        public enum FractionStyle
        {
            kInvalidStack = -1,
            kHorizontalStack = 0,
            kDiagonalStack = 1,
            kToleranceStack = 2,
            kDecimalStack = 3,
            kNumStackTypes = 4
        }

        public FractionStyle MutexFractionStatus
        {
            get { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
        }

        public bool IsDiagonal
        {
            get { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
        }

        public bool IsHorizontal
        {
            get { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
        }

        public TextIPEStackCtrl()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }
}
