/*
 * Marker attribute with no data that is not sealed; it is repeatable on any target and inherited
 * by derived members.
 */
using System;

namespace Solvania.Windows {
    [AttributeUsage(AttributeTargets.All, 
        AllowMultiple = true, Inherited = true)]

    /// <summary>
    /// Summary description for InternalUseOnlyAttribute.
    /// </summary>
    internal class InternalUseOnlyAttribute : System.Attribute
    {
        public InternalUseOnlyAttribute()
        {
        }
    }
}
