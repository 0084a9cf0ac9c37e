/*
 * Marker attribute with no members; it can be used on any target, is repeatable and is inherited,
 * and only tags code.
 */
using System;

namespace Solvania.Windows {
    [AttributeUsage(AttributeTargets.All, 
        AllowMultiple=true, Inherited=true)]
   /// <summary>
   /// Attribute applied to code that is meant for Hc use only.
   /// </summary>
   internal sealed class HcUseOnlyAttribute : Attribute
   {
      public HcUseOnlyAttribute()
      {
      }
   }
}
