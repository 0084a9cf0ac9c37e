/*
 * Wraps a native iterator tagged IAcSysvarMonitorIteratorExtend whose Current is typed to return
 * MonitoredSysvarWrapper items. Its shape is cursor style, not IEnumerator: MoveNext returns
 * nothing and the end test sits in a separate Done method returning a one-byte bool. Every member,
 * the DeleteUnmanagedObject override included, throws a Runtime.Exception with
 * ErrorStatus.NotImplementedYet.
 */
using System.Runtime.InteropServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal
{
    [Wrapper("IAcSysvarMonitorIteratorExtend")]
    public class NonMonitoredSysvarEnumerator : DisposableWrapper
    {
        public void MoveNext()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Done()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public MonitoredSysvarWrapper Current()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void Reset()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        protected override void DeleteUnmanagedObject()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
