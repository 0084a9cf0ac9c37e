/*
 * Attribute for a class, allowed several times on one class and not inherited by subclasses,
 * carrying a dispatch id. Its constructor and DispId both throw NotImplementedYet. Reading it
 * through reflection therefore runs the throwing constructor.
 */
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;
using System;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Windows.ToolPalette
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
    public sealed class FlyoutEntryAttribute : Attribute
    {
        public FlyoutEntryAttribute(int dispatchId)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public int DispId
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
    }
}
