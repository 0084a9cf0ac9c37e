/*
 * Wraps a native object tagged IAcMonitoredSysvar and works hand in hand with
 * MonitoredSysvarValueWrapper, which its value getters are typed to return and its setter and
 * validity check take as arguments. GetImpObj is the one member with a working body; every other
 * member, the DeleteUnmanagedObject override included, throws a Runtime.Exception with
 * ErrorStatus.NotImplementedYet. No constructor is declared, so the compiler supplies a public
 * parameterless one that calls the base parameterless constructor.
 */
using System.Runtime.InteropServices;
using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal
{
    [Wrapper("IAcMonitoredSysvar")]
    public class MonitoredSysvarWrapper : DisposableWrapper
    {
        public string name()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public MonitoredSysvarValueWrapper perferedValue()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void setPreferedValue(MonitoredSysvarValueWrapper prefered_value)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// A second setPreferedValue overload that takes a string and returns an int, where the
        /// other takes a value wrapper and returns nothing.
        /// </summary>
        public int setPreferedValue(string value)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public MonitoredSysvarValueWrapper actualValue()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void syncCurrentValue()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void updatePerferedValue()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void resetSysvarToFactory()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void resetToPreferedValue()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The value argument is the same wrapper type the getters above are typed to return, so
        /// the two wrapper classes are meant to be passed between each other.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool isValidValue(MonitoredSysvarValueWrapper value)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Returns the UnmanagedObject pointer held by the base as is, with no check or copy;
        /// unlike its neighbours it does not throw.
        /// </summary>
        public IntPtr GetImpObj()
        {
            return UnmanagedObject;
        }

        protected override void DeleteUnmanagedObject()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
