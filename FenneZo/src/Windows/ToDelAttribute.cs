/*
 * Marker attribute that is repeatable on any target and not inherited. Its string overload ignores
 * the argument, so both constructors produce identical instances.
 */
using System;

namespace Solvania.Windows {
    [AttributeUsage(AttributeTargets.All, 
        AllowMultiple = true, Inherited = false)]
      /// <summary>
      /// Summary description for ToDelAttribute.
      /// </summary>
      internal class ToDelAttribute : Attribute
      {
         public ToDelAttribute()
         {
         }

         public ToDelAttribute(string strFlag)
         {
         }
      }
}
