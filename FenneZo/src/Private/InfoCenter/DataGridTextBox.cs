/*
 * Text box for data grid cells. When IsDataGridTextBox is set, it builds its context menu from
 * resources on the first right-click, selects all text on focus and clears the selection when
 * focus leaves. Static CanExecute and Executed handlers for Delete and Select All are also
 * provided.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Solvania.Windows;
using Clipboard = System.Windows.Clipboard;

namespace Solvania.Private.InfoCenter
{
    [PrivateUseOnly]
    public partial class DataGridTextBox : TextBox
    {

        #region Implement DP...
        
        public ContextMenu DataGridTextBoxContextMenu
        {
            get { return _dataGridTextBoxContextMenu; }
            set { _dataGridTextBoxContextMenu = value; }
        }
        public bool IsDataGridTextBox { get; set; }

        #endregion

        #region Implement Commands...
        /// <summary>
        /// Enables Delete only for a DataGridTextBox with selected text; with nothing selected,
        /// CanExecute keeps its default false.
        /// </summary>
        public static void Delete_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (sender is DataGridTextBox)
            {
                if (((TextBox)sender).SelectionLength > 0)
                    e.CanExecute = true;
            }
            else
                e.CanExecute = false;
        }
        /// <summary>
        /// Only writes a debug trace; the text is not changed here.
        /// </summary>
        public static void Delete_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Debug.WriteLine("DataGridTextBox.Delete");
        }
        /// <summary>
        /// Enables Select All only for a DataGridTextBox containing text.
        /// </summary>
        public static void SelectAll_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (sender is DataGridTextBox)
            {
                if (((TextBox)sender).Text.Length > 0)
                    e.CanExecute = true;
            }
            else
                e.CanExecute = false;
        }
        public static void SelectAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Debug.WriteLine("DataGridTextBox.SelectAll");
        }
        #endregion

        #region Set the rules of ContextMenu event...
        
        #region Implement for right-mouse-button down
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // Initialized fires after XAML attribute values are applied, so IsDataGridTextBox must
            // be set in markup or before initialization ends for this reset to run.
            if (this.IsDataGridTextBox)
            {
                _hasBeenBuilt = false;
                _dataGridTextBoxContextMenu.IsOpen = false;
            }
        }
        protected override void OnPreviewMouseRightButtonDown(MouseButtonEventArgs e)
        {
            // The menu is filled once, on the first right-click, in the order Cut, Copy, Paste,
            // Delete, Select all; the flag stops later clicks from adding the items again.
            if (_hasBeenBuilt == false && this.IsDataGridTextBox)
            {
                _hasBeenBuilt = true;

                // Each resource must be a MenuItem, or the cast throws.
                _dataGridTextBoxContextMenu.Items.Add((MenuItem)_resources[_contextMenuName_Cut]);
                _dataGridTextBoxContextMenu.Items.Add((MenuItem)_resources[_contextMenuName_Copy]);
                _dataGridTextBoxContextMenu.Items.Add((MenuItem)_resources[_contextMenuName_Paste]);
                _dataGridTextBoxContextMenu.Items.Add((MenuItem)_resources[_contextMenuName_Delete]);
                _dataGridTextBoxContextMenu.Items.Add((MenuItem)_resources[_contextMenuName_Selectall]);
            }
            base.OnPreviewMouseRightButtonDown(e);
        }

        #endregion

        #region Implement for got-focus
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            if (this.IsDataGridTextBox)
            {
                // Selects the whole text on focus: for "abc" the selection starts at 0 with length
                // 3.
                this.SelectionStart = 0;
                this.SelectionLength = this.Text.Length;
            }
            base.OnGotFocus(e);
        }
        #endregion

        #region Implement for lost-focus
        protected override void OnPreviewLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            if (this.IsDataGridTextBox)
            {
                // Closes the menu before keyboard focus moves, so it does not stay open over
                // another cell.
                _dataGridTextBoxContextMenu.IsOpen = false;
            }
            base.OnPreviewLostKeyboardFocus(e);
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            if (this.IsDataGridTextBox)
            {
                // Collapses the selection while leaving the caret where the selection started.
                this.SelectionLength = 0;
            }
            base.OnLostFocus(e);
        }
        #endregion

        #endregion
    }
}
