/*
 * Declares disposable item data for a ribbon list. It holds a string key, an integer item id,
 * display text, an icon key and an unsigned extended id in public fields, exposes read-only Key
 * and Text properties, and follows the standard Dispose pattern.
 */
namespace Solvania.Renvevel.Windows.Data {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Security.Permissions;
    using global::Solvania.Renvevel.Runtime;
    using Solvania.Renvevel;
    using Exception = global::Solvania.Renvevel.Runtime.Exception;

    public class View2DRibbonItemData : IDisposable {
        public string mKey;
        public int ItemId;
        public string mText;
        public string mIconKey;
        public uint ExtendedId;

        public View2DRibbonItemData() {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// This unsafe overload takes the text and icon key as raw char pointers alongside the two
        /// ids, for callers holding native strings. Those pointers must stay valid for the duration
        /// of the call.
        /// </summary>
        public unsafe View2DRibbonItemData(int id, char * text, char * iconkey, uint id2) {
            throw new Exception(ErrorStatus.NotImplementedYet);
        }

        public string Key {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public string Text {
            get {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
        }

        protected virtual void Dispose(bool disposing) {
        }

        /// <summary>
        /// KeepAlive after SuppressFinalize keeps the object reachable until the disposal sequence
        /// has finished.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
    }
}
