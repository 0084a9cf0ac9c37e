/*
 * The static constructor throws, so the first access to any static member, such as
 * CreateDesignShare, fails with a TypeInitializationException that wraps Runtime.Exception, and
 * later accesses fail the same way.
 */
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows.Sync
{
    public class DesignShareWorker
    {
        static DesignShareWorker()
        {
#warning warning 1094
            throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public static string CreateDesignShare(string filepath)
        {
#warning warning 1094
            throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }
}
