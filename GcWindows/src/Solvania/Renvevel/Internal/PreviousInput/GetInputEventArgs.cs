/*
 * An EventArgs subclass with three getter-only properties: a PromptStatus, an InputModes value and
 * an object-typed Value. The protected constructor and every getter throw a Runtime.Exception with
 * ErrorStatus.NotImplementedYet.
 */
using Solvania.Renvevel.EditorInput;
using System;

namespace Solvania.Renvevel.Internal.PreviousInput
{
    public class GetInputEventArgs : EventArgs
    {
        /// <summary>
        /// Protected, so only a derived class can construct these args.
        /// </summary>
        protected GetInputEventArgs()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public PromptStatus ReturnStatus
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Typed object, so reading it needs a cast, and a value type arrives boxed.
        /// </summary>
        public object Value
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public InputModes Mode
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
    }
}
