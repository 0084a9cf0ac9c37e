/*
 * The constructor and CancelDownloadJob, which takes an unsigned 32-bit token, throw
 * Runtime.Exception with status NotImplementedYet.
 */
using System;
using System.Runtime.CompilerServices;

namespace Solvania.Renvevel.Internal
{
    public class AppLoaderDownloadUtils
    {
        public AppLoaderDownloadUtils()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void CancelDownloadJob(uint nToken)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
