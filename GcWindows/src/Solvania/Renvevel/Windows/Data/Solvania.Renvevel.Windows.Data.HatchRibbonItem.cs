/*
 * Gallery item for one hatch pattern. It shows the pattern name as its text, carries a fixed
 * enabled flag, and compares by name alone, so a freshly built probe can find it in a list.
 */
using System;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using Solvania.Windows;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.ApplicationServices;

namespace Solvania.Renvevel.Windows.Data
{
    public class HatchRibbonItem : RibbonItem
    {
        public HatchRibbonItem(String patternName, Boolean enable)
        {
            this.msPatternName = patternName;
            this.mbEnable = enable;
            this.Text = patternName;
        }
        public Boolean IsEnabled { get { return mbEnable; } }

        public override string ToString()
        {
            return msPatternName;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Compares the other object's ToString with the name, ordinal and case-sensitive. The
            // enabled flag plays no part, and a plain string with the same text also matches.
            Boolean bRet = obj.ToString().Equals(msPatternName);
            GC.KeepAlive(this);
            return bRet;
        }

        public override int GetHashCode()
        {
            int nRet = msPatternName.GetHashCode();
            GC.KeepAlive(this);
            return nRet;
        }

        private Boolean mbEnable;
        private String msPatternName;

    }
}
