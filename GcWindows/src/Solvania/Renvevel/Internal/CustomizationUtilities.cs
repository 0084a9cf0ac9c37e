/*
 * A holder for a single static entry point, SetCustomizationInterface, which accepts an argument
 * of any type.
 */
using System;

namespace Solvania.Renvevel.Internal
{
    public sealed class CustomizationUtilities
    {
        /// <summary>
        /// A private constructor on a sealed class means outside code can neither create nor derive
        /// from it.
        /// </summary>
        private CustomizationUtilities() {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void SetCustomizationInterface(object customization) {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }

}
