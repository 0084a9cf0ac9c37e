/*
 * Marker attribute with no data that is repeatable on any target and not inherited by derived
 * members.
 */
using System;

namespace Solvania.Windows {
    [AttributeUsage(AttributeTargets.All, 
        AllowMultiple = true, Inherited = false)]
      /// <summary>
      /// Summary description for FINISHEDAttribute.
      /// </summary>
      internal class FinishedAttribute : Attribute 
      {
         public FinishedAttribute() 
         {
         }
      }
}
