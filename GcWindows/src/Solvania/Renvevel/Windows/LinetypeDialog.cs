/*
 * Holds the settings of a linetype picker around ShowModal. The selected linetype is an ObjectId
 * and IncludeByBlockByLayer is a flag, both stored as plain fields.
 */
namespace Solvania.Renvevel.Windows {
    using global::System;
    using global::System.Collections.ObjectModel;
    using global::Solvania.Renvevel.DatabaseServices;
    using global::Solvania.Renvevel.Runtime;
    using Solvania.Renvevel;
    using Exception = global::Solvania.Renvevel.Runtime.Exception;

    public sealed class LinetypeDialog {
        ObjectId m_linetype;
        /// <summary>
        /// This flag defaults to true, while m_linetype starts as the default ObjectId.
        /// </summary>
        bool m_bIncludeByBlockByLayer = true;

        public LinetypeDialog() {
        }

        public bool? ShowModal() {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The setter stores the ObjectId exactly as given, with no check of what it refers to.
        /// </summary>
        public ObjectId Linetype {
            get {
                return this.m_linetype;
            }
            set {
                this.m_linetype = value;
            }
        }

        public bool IncludeByBlockByLayer {
            get {
                return this.m_bIncludeByBlockByLayer;
            }
            set {
                this.m_bIncludeByBlockByLayer = value;
            }
        }
    }
}
