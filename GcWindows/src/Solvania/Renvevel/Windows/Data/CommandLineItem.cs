/*
 * Wraps a pointer to a native command-line item and reads its values through Module1, giving a
 * neutral result when the pointer is null. GC.KeepAlive after each read keeps the wrapper
 * reachable until the native call has returned.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Geometry;
using ErrorStatus = Solvania.Renvevel.Runtime.ErrorStatus;

#pragma warning disable 1591

namespace Solvania.Renvevel.Windows.Data
{
    [Solvania.Renvevel.Runtime.Wrapper("AcApCommandLineItem")]
    public partial class CommandLineItem
    {
        /// <summary>
        /// Native item this wrapper reads, stored as given by the constructor. A null pointer makes
        /// Flags return 0 and the text properties in ReadText return null.
        /// </summary>
        private unsafe GcApCommandLineItem* _gcCmdLineItem;

        internal unsafe CommandLineItem(GcApCommandLineItem* pItem)
        {
            _gcCmdLineItem = (GcApCommandLineItem*)null;
            _gcCmdLineItem = pItem;
        }

        public void AddRef()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
        public void Release()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
        public IntPtr Tooltip
        {
            get
            {
                return IntPtr.Zero;
            }
        }
        public IntPtr Image
        {
            get
            {
                return IntPtr.Zero;
            }
        }
        public unsafe int Flags
        {
            get
            {
                if (_gcCmdLineItem != (GcApCommandLineItem*)null)
                {
                    // The native value is returned unchanged. 0 stands for a missing item.
                    int _flags = Module1.jxd(_gcCmdLineItem);
                    GC.KeepAlive(this);
                    return _flags;
                }
                GC.KeepAlive(this);
                return 0;
            }
        }
    }
}
#pragma warning restore 1591
