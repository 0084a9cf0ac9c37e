using System;
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    /// <summary>
    /// Walks one topology relation through a native traverser. Each typed enumerator sets the traverser
    /// on its owner and, when given, the element to start from; the traverser then visits every related
    /// element once, from that element on. Current is a new entity set to the element it stands on.
    /// </summary>
    public abstract class TraverserEnumerator<T> : Solvania.Renvevel.Runtime.DisposableWrapper, System.Collections.Generic.IEnumerator<T>
        where T : Solvania.Renvevel.Runtime.RXObject, new()
    {
        private bool m_started;

        unsafe internal TraverserEnumerator () : base(new IntPtr(Module1.cma()), true)
        {
        }

        unsafe internal GcBrTraverser* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrTraverser*)unmanagedPointer;
        }

        public T Current
        {
            get {
                T first = new T();
                unsafe {
                    Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cmt(this.GetImpObj(), first.UnmanagedObject.ToPointer()));
                    GC.KeepAlive(this);
                }
                return first;
            }
        }

        object System.Collections.IEnumerator.Current
        {
            get {
                return Current;
            }
        }

        public bool MoveNext()
        {
            unsafe {
                GcBrTraverser* traverser = this.GetImpObj();
                if (m_started && !Module1.cmq(traverser))
                    Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cmr(traverser));
                m_started = true;
                bool returnValue = !Module1.cmq(traverser);
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        public void Reset()
        {
            unsafe {
                Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cms(this.GetImpObj()));
                m_started = false;
                GC.KeepAlive(this);
            }
        }

        protected override unsafe void DeleteUnmanagedObject()
        {
            GcBrTraverser* traverser = this.GetImpObj();
            Module1.cmz(traverser);
            Module1.delete(traverser, 8uL);
        }
    }
}
