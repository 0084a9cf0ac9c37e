/*
 * The set of 2D view commands that DataBindings.Views2DCommands hands to the ribbon: whether the
 * running view command can be cancelled (ViewCancel.IsEnable), which enables the ribbon's view
 * buttons while a command runs.
 */
using System.ComponentModel;

namespace Solvania.Renvevel.Windows.Data {
    public class Views2DCommands {
        readonly ViewCancelState mViewCancel = new ViewCancelState();

        public ViewCancelState ViewCancel {
            get { return mViewCancel; }
        }

        /// <summary>
        /// Called on every refresh of the bindings: the state is read anew.
        /// </summary>
        internal void Notify() {
            mViewCancel.Notify();
        }
    }

    /// <summary>
    /// Whether a command runs that the view buttons act in (CMDNAMES is not empty).
    /// </summary>
    public class ViewCancelState : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsEnable {
            get { return !string.IsNullOrEmpty((string)Solvania.Renvevel.ApplicationServices.Application.UIBindings.SystemVariables["CMDNAMES"].Value); }
        }

        internal void Notify() {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsEnable"));
        }
    }
}
