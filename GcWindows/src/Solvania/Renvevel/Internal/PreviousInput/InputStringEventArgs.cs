/*
 * A sealed EventArgs whose internal constructor takes an InputModes value and a string and whose
 * only property is a string Value; both throw a Runtime.Exception with
 * ErrorStatus.NotImplementedYet.
 */
using System;

namespace Solvania.Renvevel.Internal.PreviousInput
{
    public sealed class InputStringEventArgs : EventArgs
    {

        internal InputStringEventArgs(InputModes inputmode, string value) : base()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        public string Value
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
    }
}
