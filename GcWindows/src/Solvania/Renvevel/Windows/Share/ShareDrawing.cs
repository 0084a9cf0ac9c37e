/*
 * Reading IsFeatureEnabled throws Runtime.Exception with ErrorStatus.NotImplementedYet instead of
 * returning true or false.
 */
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows.Share
{
    public class ShareDrawing
    {
        public static bool IsFeatureEnabled
        {
            get
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
    }
}
