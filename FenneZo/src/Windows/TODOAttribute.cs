/*
 * Marker attribute that is repeatable on any target but not inherited. The string constructor
 * accepts a flag and discards it, so nothing is stored.
 */
using System;

namespace Solvania.Windows {
    /// <summary>
    /// Summary description for TODOAttribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, 
        AllowMultiple = true, Inherited = false)]
    internal class TODOAttribute  : Attribute
    {
        public TODOAttribute()
        {
        }

        public TODOAttribute(string strFlag)
        {
        }
    }
}
