/*
 * Static entry points for showing and hiding an auto-complete tooltip. The constructor and both
 * methods throw the runtime Exception with ErrorStatus.NotImplementedYet, so no call here returns
 * normally.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Geometry;
using ErrorStatus = Solvania.Renvevel.Runtime.ErrorStatus;

#pragma warning disable 1591

namespace Solvania.Renvevel.Windows.Data
{
    public class AutoCompleteToolTipService
    {
        public AutoCompleteToolTipService()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// pTooltipInfo is typed as ValueType, so any boxed struct is accepted; the method never
        /// reads it.
        /// </summary>
        public static void ShowToolTip(ValueType pTooltipInfo)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public static void HideToolTip()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }
}
#pragma warning restore 1591
