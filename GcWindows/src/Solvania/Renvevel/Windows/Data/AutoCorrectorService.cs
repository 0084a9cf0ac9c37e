/*
 * Offers a parameterless constructor and a static check that reports autocorrect as supported,
 * returning true unconditionally.
 */
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Geometry;
using ErrorStatus = Solvania.Renvevel.Runtime.ErrorStatus;

#pragma warning disable 1591

namespace Solvania.Renvevel.Windows.Data
{
    public partial class AutoCorrectorService
    {
        public AutoCorrectorService()
        { }

        public static bool IsAutoCorrectSupported()
        {
            return true;
        }
    }
}
#pragma warning restore 1591
