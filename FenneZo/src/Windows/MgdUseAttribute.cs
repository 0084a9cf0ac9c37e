/*
 * Marker attribute with no data; it may be applied to any target, more than once, and is
 * inherited.
 */
using System;

namespace Solvania.Windows 
{
    [AttributeUsage(AttributeTargets.All, 
        AllowMultiple=true, Inherited=true)]
      /// <summary>
      /// Summary description for MgdUseAttribute.
      /// </summary>
      internal sealed class MgdUseAttribute : Attribute
      {
         public MgdUseAttribute()
         {
         }
      }
}
