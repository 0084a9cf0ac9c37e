/*
 * Declares a public constructor and an IsPrintStudioAvailable property, and each of them throws
 * the runtime exception with ErrorStatus.NotImplementedYet.
 */
using System;
using Solvania.Renvevel.Runtime;
using GsException = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Windows.Data
{
    public class Commands3DPrint
    {
        public Commands3DPrint()
        {
            throw new GsException(ErrorStatus.NotImplementedYet);
        }

        // Properties
        public bool IsPrintStudioAvailable
        {
            get
            {
                throw new GsException(ErrorStatus.NotImplementedYet);
            }
        }
    }
}
