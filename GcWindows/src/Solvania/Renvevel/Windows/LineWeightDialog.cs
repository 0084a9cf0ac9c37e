/*
 * Holds the settings of a lineweight picker around ShowModal. The current LineWeight value and the
 * IncludeByBlockByLayer flag are kept as plain fields with pass-through properties.
 */
namespace Solvania.Renvevel.Windows {
    using global::System;
    using global::System.Windows;
    using global::Solvania.Renvevel.DatabaseServices;
    using global::Solvania.Renvevel.Runtime;
    using Solvania.Renvevel;
    using Exception = global::Solvania.Renvevel.Runtime.Exception;

    public sealed class LineWeightDialog {
        bool m_bIncludeByBlockByLayer = true;
        /// <summary>
        /// The value starts as LineWeight.ByLineWeightDefault, so a dialog that is never changed
        /// reports that value. IncludeByBlockByLayer starts as true.
        /// </summary>
        LineWeight m_lineWeight = LineWeight.ByLineWeightDefault;

        public LineWeightDialog() {
        }

        public bool? ShowModal() {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        public LineWeight LineWeight {
            get {
                return this.m_lineWeight;
            }
            set {
                this.m_lineWeight = value;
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
