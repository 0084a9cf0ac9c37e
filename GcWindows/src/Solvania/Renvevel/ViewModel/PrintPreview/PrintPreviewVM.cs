/*
 * View model for the print-preview toolbar. It tracks whether the panel floats, works out from the
 * LOCKUI variable whether the UI is locked, and forwards button command ids.
 */
using System.ComponentModel;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Windows.Data;

namespace Solvania.Renvevel.ViewModel.PrintPreview
{
    internal class PrintPreviewVM : INotifyPropertyChanged
    {
        bool _isFloatingState;
        bool _isLockedUI;


        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 关联工具栏
        /// </summary>
        public bool IsLockedUI
        {
            get
            {
                return _isLockedUI;
            }
            private set
            {
                if (_isLockedUI != value)
                {
                    _isLockedUI = value;
                    OnPropertyChanged("IsLockedUI");
                }
            }
        }
        /// <summary>
        /// 是否悬浮
        /// </summary>
        public bool IsFloatingState
        {
            get { return _isFloatingState; }
            set
            {
                if (_isFloatingState != value)
                {
                    _isFloatingState = value;
                    OnPropertyChanged("IsFloatingState");
                    // LOCKUI is re-read only when the floating flag actually changes; assigning
                    // the same value does nothing.
                    UpdateLockedUI();
                }
            }
        }

        #region private_members

        /// <summary>
        /// A floating panel checks bit 8 of LOCKUI and a docked panel checks bit 2; zero or
        /// negative values unlock. For example, 10 locks both states, while 2 locks only a docked
        /// panel.
        /// </summary>
        public void UpdateLockedUI()
        {
            short lock_ui = Util.GetSysVariableSafely<short>("LOCKUI", 0);
            if (lock_ui > 0)
            {
                if (IsFloatingState)
                {
                    IsLockedUI = ((lock_ui & 8) != 0) ? true : false;
                }
                else
                {
                    IsLockedUI = ((lock_ui & 2) != 0) ? true : false;
                }
            }
            else
            {
                IsLockedUI = false;
            }
        }
        #endregion
        public void ExecutePreviewCommand(int id)
        {
            // -1 marks an unknown button and is dropped; every other id goes to
            // PrintPreviewInfo.ExecuteCommand.
            if (id == -1)
            {
                return;
            }
            Solvania.Renvevel.Windows.Data.BindingData.PrintPreviewInfo.ExecuteCommand(id);
        }

    }
}
