/*
 * Wraps a native list object, named AcApAutoCorrectList in the Wrapper attribute, whose pointer is
 * held in the inherited UnmanagedObject. It exposes an item count, items by index as
 * CommandLineItem wrappers, and a HasClearWinner flag. Every accessor resolves the typed pointer
 * through GetImpObj first. Each one falls back to a default (null, 0 or false) when there is no
 * native object. After each native call, GC.KeepAlive keeps the wrapper reachable so that
 * finalization can't release the native object while it is in use. DeleteUnmanagedObject releases
 * it on disposal.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Geometry;
using ErrorStatus = Solvania.Renvevel.Runtime.ErrorStatus;

#pragma warning disable 1591

namespace Solvania.Renvevel.Windows.Data
{
    [Solvania.Renvevel.Runtime.Wrapper("AcApAutoCorrectList")]
    public sealed partial class AutoCorrectList : Solvania.Renvevel.Runtime.DisposableWrapper
    {
        public void Sort()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Calls Module1.jwl and then Module1.delete on the pointer, skipping both when it is null.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            if (GetImpObj() != (GcApAutoCorrectList*)null)
            {
                GcApAutoCorrectList* pThis = GetImpObj();
                if (pThis != (GcApAutoCorrectList*)null)
                {
                    Module1.jwl(pThis);
                    Module1.delete(pThis, 8u);
                }
            }
            GC.KeepAlive(this);
        }

        public unsafe CommandLineItem this[int index]
        {
            get
            {
                if (GetImpObj() == (GcApAutoCorrectList*)null)
                {
                    return null;
                }
                // Out-of-range indexes, checked against a fresh native Length, yield null; for a
                // list of 2, index 2 returns null.
                if (index >= 0 && index < this.Length)
                {
                    GcApCommandLineItem* returnValue = Module1.jwk(GetImpObj(), (int)index);
                    GC.KeepAlive(this);
                    // A new CommandLineItem is built on each access, so wrapper identity doesn't
                    // persist between reads.
                    return new CommandLineItem(returnValue);
                }
                return null;
            }
        }
        public unsafe bool HasClearWinner
        {
            get
            {
                // With no native object this reports false instead of calling Module1.jwj.
                if (GetImpObj() == (GcApAutoCorrectList*)null)
                {
                    return false;
                }
                bool _hasClearWinner = Module1.jwj(GetImpObj());
                GC.KeepAlive(this);
                return _hasClearWinner;
            }
        }
        public unsafe int Length
        {
            get
            {
                if (GetImpObj() == (GcApAutoCorrectList*)null)
                {
                    return 0;
                }
                int _count = Module1.jwi(GetImpObj());
                GC.KeepAlive(this);
                return _count;
            }
        }

        private unsafe GcApAutoCorrectList* GetImpObj()
        {
            // A zero handle gives a null pointer, which each caller checks before making any
            // native call.
            GcApAutoCorrectList* impObj = (GcApAutoCorrectList*)UnmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return impObj;
        }
    }
}
#pragma warning restore 1591
