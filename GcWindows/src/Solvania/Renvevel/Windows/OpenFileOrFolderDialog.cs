/*
 * Wraps the OpenFileDialog in this namespace to pick a file or a folder. It forwards the
 * constructor arguments unchanged and reports the first selected path as FileOrFoldername.
 */
namespace Solvania.Renvevel.Windows {
    using System;
    using System.Windows.Forms;
    using global::System.Windows;
    using global::Solvania.Renvevel.Geometry;
    using global::Solvania.Renvevel.Runtime;
    using Solvania.Renvevel;

    public sealed class OpenFileOrFolderDialog {
        OpenFileDialog m_pDialog;

        public OpenFileOrFolderDialog(string title, string defaultName, string extension, string dialogName, OpenFileDialog.OpenFileDialogFlags flags) {
            // Whether folders can be chosen depends only on the flags passed in, such as
            // AllowFoldersOnly; the wrapper adds no flags of its own.
            this.m_pDialog = new OpenFileDialog(title, defaultName, extension, dialogName, flags);
        }

        public string FileOrFoldername {
            get {
                // The result is null when nothing was selected, because Filename yields null for a
                // null or empty array.
                string filename = this.m_pDialog.Filename;
                global::System.GC.KeepAlive(this);
                return filename;
            }
        }

        public global::System.Windows.Forms.DialogResult ShowDialog() {
            DialogResult result = DialogResult.None;

            // Any exception from showing the dialog is swallowed, so the caller gets
            // DialogResult.None instead of an error.
            try {
                result = this.m_pDialog.ShowDialog();
            }
            catch (global::System.Exception) {
            }

            global::System.GC.KeepAlive(this);
            return result;
        }
    }
}
