/*
 * Captures the settings of a file-open dialog in its constructor and reports the selected paths.
 * GetFilenames returns the stored array, and Filename returns its first entry, or null when the
 * array is null or empty. OpenFileDialogFlags lists the bit options that can be combined for the
 * flags argument.
 */
namespace Solvania.Renvevel.Windows {
    using global::System;
    using global::System.Windows;
    using global::System.Windows.Media.Media3D;
    using global::Solvania.Renvevel.Geometry;
    using global::Solvania.Renvevel.Runtime;
    using Solvania.Renvevel;

    public sealed class OpenFileDialog {
        string[] m_files;
        string m_title;
        string m_defaultName;
        string m_ext;
        string m_dialogName;
        OpenFileDialogFlags m_flags;

        /// <summary>
        /// All five settings are stored as given, with no validation, and null strings are
        /// accepted.
        /// </summary>
        public OpenFileDialog(string title, string defaultName, string extension, string dialogName, OpenFileDialogFlags flags) {
            this.m_title = title;
            this.m_defaultName = defaultName;
            this.m_ext = extension;
            this.m_dialogName = dialogName;
            this.m_flags = flags;
        }

        /// <summary>
        /// The internal array itself is returned, not a copy, so a caller that changes its entries
        /// also changes what Filename reports.
        /// </summary>
        /// <summary>
        /// The host shows the dialog with the stored settings; the paths picked are kept for
        /// GetFilenames and Filename. Cancelling keeps no path.
        /// </summary>
        public global::System.Windows.Forms.DialogResult ShowDialog() {
            this.m_files = Module1.ShowOpenFileDialog(this.m_title, this.m_defaultName, this.m_ext, this.m_dialogName, (int)this.m_flags);
            return this.m_files == null ? global::System.Windows.Forms.DialogResult.Cancel : global::System.Windows.Forms.DialogResult.OK;
        }

        public string[] GetFilenames() {
            return this.m_files;
        }

        public string Filename {
            get {
                string[] files = this.m_files;
                // Both a null array and an empty one yield null. When AllowMultiple is used, only
                // the first path of a multiple selection is reported here.
                if ((null != files) && (0 < files.Length)) {
                    return files[0];
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// FlagsAttribute marks these values as bits to be combined with |. For example,
        /// AllowMultiple | NoUrls gives 4096 + 128 = 4224, and no member uses the bits 1, 2 or 32.
        /// </summary>
        [FlagsAttribute]
        public enum OpenFileDialogFlags {
            AllowAnyExtension = 4,
            SearchPath = 8,
            DefaultIsFolder = 16,
            DoNotTransferRemoteFiles = 64,
            NoUrls = 128,
            ForceDefaultFolder = 256,
            NoFtpSites = 512,
            NoShellExtensions = 1024,
            AllowFoldersOnly = 2048,
            AllowMultiple = 4096,
        }
    }
}
