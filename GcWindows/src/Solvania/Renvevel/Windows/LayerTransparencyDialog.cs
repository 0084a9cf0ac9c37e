/*
 * Declares a sealed layer transparency dialog with two ways to show it: a Windows Forms ShowDialog
 * returning DialogResult and a ShowModal returning a nullable bool. The transparency value is
 * exchanged through the unsigned Percent property.
 */
namespace Solvania.Renvevel.Windows {
    using global::System;
    using global::System.Windows;
    using global::Solvania.Renvevel.ApplicationServices;
    using global::Solvania.Renvevel.Runtime;
    using Solvania.Renvevel;
    using Exception = global::Solvania.Renvevel.Runtime.Exception;

    public sealed class LayerTransparencyDialog {
        public LayerTransparencyDialog() {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        public global::System.Windows.Forms.DialogResult ShowDialog() {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        public bool? ShowModal() {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        public uint Percent {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
            set {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }
    }
}
