/*
 * Marker attribute with no data that is not sealed; it can be applied repeatedly to any target and
 * is inherited.
 */
using System;

namespace Solvania.Windows 
{
    [AttributeUsage(AttributeTargets.All, 
        AllowMultiple=true, Inherited=true)]
      /// <summary>
      /// Summary description for PrivateUseOnlyAttribute.
      /// </summary>
      internal class PrivateUseOnlyAttribute : Attribute
      {
         public PrivateUseOnlyAttribute()
         {
         }
      }
}
