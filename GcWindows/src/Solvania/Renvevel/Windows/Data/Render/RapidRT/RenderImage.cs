/*
 * Declares a disposable render-image holder that pairs a System.Drawing.Bitmap with integer
 * Height, Width, Left and Top values. Disposal follows the standard two-stage pattern: the public
 * Dispose forwards to the virtual Dispose(bool) and then suppresses finalization.
 */
namespace Solvania.Renvevel.Windows.Data.Render.RapidRT {
    using global::System;
    using global::System.Drawing;
    using global::System.Security.Permissions;
    using global::Solvania.Renvevel.Runtime;
    using Solvania.Renvevel;
    using Exception = global::Solvania.Renvevel.Runtime.Exception;

    public class RenderImage : IDisposable {
        public RenderImage() {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        public System.Drawing.Bitmap Image {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
            set {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public int Height {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
            set {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public int Width {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
            set {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public int Left {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
            set {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public int Top {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
            set {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// This is the overridable cleanup hook. The base version holds no resources, so it does
        /// nothing for either value of disposing, and derived types release their own state here.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
        }

        /// <summary>
        /// Dispose(true) runs before SuppressFinalize so that cleanup has finished by the time
        /// finalization is cancelled. The class declares no finalizer, so the suppression only
        /// matters for a derived type that adds one.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
    }
}
