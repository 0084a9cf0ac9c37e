/*
 * Wraps a native list object, named AcApAutoCompleteList in the Wrapper attribute, whose pointer
 * lives in the inherited UnmanagedObject. Callers can read its item count and get items by index
 * as CommandLineItem wrappers. Each accessor first gets the typed pointer through GetImpObj and
 * returns a default (null or 0) when there is no native object. After a native call, the accessor
 * calls GC.KeepAlive so the wrapper stays reachable until the call ends. DeleteUnmanagedObject is
 * the DisposableWrapper override that releases the native object.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Geometry;
using ErrorStatus = Solvania.Renvevel.Runtime.ErrorStatus;

#pragma warning disable 1591

namespace Solvania.Renvevel.Windows.Data
{
    [Solvania.Renvevel.Runtime.Wrapper("AcApAutoCompleteList")]
    public sealed partial class AutoCompleteList : Solvania.Renvevel.Runtime.DisposableWrapper
    {
        public void Sort()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Passes the pointer to Module1.jwf and then to Module1.delete, and does neither when no
        /// native object is held.
        /// </summary>
        protected override unsafe void DeleteUnmanagedObject()
        {
            if (GetImpObj() != (GcApAutoCompleteList*)null)
            {
                GcApAutoCompleteList* pThis = GetImpObj();
                if (pThis != (GcApAutoCompleteList*)null)
                {
                    Module1.jwf(pThis);
                    Module1.delete(pThis, 8u);
                }
            }
            GC.KeepAlive(this);
        }

        public unsafe CommandLineItem this[int index]
        {
            get
            {
                if (GetImpObj() == (GcApAutoCompleteList*)null)
                {
                    return null;
                }
                // The bounds check uses Length, which is a second native call; with 3 items, index
                // 3 or -1 returns null instead of throwing.
                if (index >= 0 && index < this.Length)
                {
                    GcApCommandLineItem* returnValue = Module1.jwe(GetImpObj(), (int)index);
                    GC.KeepAlive(this);
                    // Every read builds a new wrapper around the returned pointer, so two reads of
                    // one index give two distinct objects.
                    return new CommandLineItem(returnValue);
                }
                return null;
            }
        }
        public unsafe int Length
        {
            get
            {
                if (GetImpObj() == (GcApAutoCompleteList*)null)
                {
                    return 0;
                }
                int _count = Module1.jwd(GetImpObj());
                GC.KeepAlive(this);
                return _count;
            }
        }

        private unsafe GcApAutoCompleteList* GetImpObj()
        {
            // An IntPtr.Zero handle turns into a null pointer here, which is what the callers test
            // for.
            GcApAutoCompleteList* impObj = (GcApAutoCompleteList*)UnmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return impObj;
        }
    }
}
#pragma warning restore 1591
