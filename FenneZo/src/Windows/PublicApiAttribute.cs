/*
 * Sealed marker attribute with no data that is repeatable on any target and inherited; it carries
 * no behaviour of its own.
 */
using System;

namespace Solvania.Windows {
    [AttributeUsage(AttributeTargets.All, 
        AllowMultiple=true, Inherited=true)]
    /// <summary>
    /// Attribute applied to the Public API.  This attribute is for tooling usage.
    /// </summary>
    internal sealed class PublicApiAttribute : Attribute
    {
        public PublicApiAttribute()
        {
        }
    }
}
