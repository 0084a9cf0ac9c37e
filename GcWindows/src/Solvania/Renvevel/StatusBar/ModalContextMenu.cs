/*
 * Defines a context menu whose ShowModal does not return until the menu closes. It marks the
 * component dispatcher modal and runs a nested dispatcher frame, and the Closed handler ends that
 * frame. Closed is handled only while the menu is loaded. _contextmenuShown, when set, makes one
 * Closed event skip ending the frame. ShowModal ends a previous frame that is still stored.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;

namespace Solvania.Renvevel.StatusBar
{
    /// <summary>
    /// Represents the modal context menu
    /// </summary>
    internal class ModalContextMenu : ContextMenu
    {
        /// <summary>
        /// Frame of the ShowModal call that is waiting; non-null while it waits, and set to null by
        /// the Closed handler when it ends the frame.
        /// </summary>
        private DispatcherFrame _dispatcherFrame;
        /// <summary>
        /// When true, the next Closed event only resets this flag and leaves the current frame
        /// running.
        /// </summary>
        private bool _contextmenuShown;

        /// <summary>
        /// Initializes a new instance of the <see cref="ModalContextMenu" /> class
        /// </summary>
        public ModalContextMenu()
        {
            // Closed is hooked on Loaded and unhooked on Unloaded, so a Closed raised while
            // unloaded does not end a waiting frame.
            Loaded += ModalContextMenu_Loaded;
            Unloaded += ModalContextMenu_Unloaded;
        }

        /// <summary>
        /// Handles context menu unloaded event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event Argument</param>
        private void ModalContextMenu_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Closed -= ModalContextMenu_Closed;
        }

        /// <summary>
        /// Handles context menu loaded event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event Argument</param>
        private void ModalContextMenu_Loaded(object sender, RoutedEventArgs e)
        {
            this.Closed += ModalContextMenu_Closed;
        }

        /// <summary>
        /// Handles context menu closed event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event Argument</param>
        private void ModalContextMenu_Closed(object sender, RoutedEventArgs e)
        {
            // Ends the frame only when one exists and no skip is pending. Nulling the field lets
            // the next ShowModal start without ending a previous frame.
            if (_dispatcherFrame != null && !_contextmenuShown)
            {
                _dispatcherFrame.Continue = false;
                _dispatcherFrame = null;
            }
            _contextmenuShown = false;
        }

        /// <summary>
        /// Show the modal context menu
        /// </summary>
        public void ShowModal()
        {
            try
            {
                // A stored frame means ShowModal is starting while a previous frame is still
                // recorded. That frame is told to end, so its caller returns once the new frame
                // ends, and the field is then replaced by the new frame.
                if (_dispatcherFrame != null)
                {
                    _dispatcherFrame.Continue = false;
                }
                // PushModal tells ComponentDispatcher a modal loop is running; the PopModal in
                // finally balances it even if PushFrame throws.
                ComponentDispatcher.PushModal();
                _dispatcherFrame = new System.Windows.Threading.DispatcherFrame();
                // Blocks here, still processing messages, until the Closed handler sets Continue
                // to false.
                Dispatcher.PushFrame(_dispatcherFrame);
            }
            finally
            {
                ComponentDispatcher.PopModal();
            }
        }
    }
}
