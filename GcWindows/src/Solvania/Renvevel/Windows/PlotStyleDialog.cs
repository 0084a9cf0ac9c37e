/*
 * Holds the settings of a plot style picker around ShowModal. The plot style name starts as null
 * and is stored as given, and IncludeByBlockByLayer defaults to true.
 */
namespace Solvania.Renvevel.Windows {
    using global::System;
    using global::Solvania.Renvevel.Runtime;
    using Solvania.Renvevel;
    using Exception = global::Solvania.Renvevel.Runtime.Exception;

    public sealed class PlotStyleDialog {
        string m_plotstyle;
        bool m_bIncludeByBlockByLayer = true;

        public PlotStyleDialog() {
        }

        public bool? ShowModal() {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The plot style is identified by a string name, unlike LinetypeDialog, which uses an
        /// ObjectId.
        /// </summary>
        public string PlotStyle {
            get {
                return this.m_plotstyle;
            }
            set {
                this.m_plotstyle = value;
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
