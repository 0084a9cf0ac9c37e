/*
 * The constructor and the static parseWorkItemMessage, which takes a JSON result string and a
 * request id, both throw Runtime.Exception with status NotImplementedYet.
 */
using System;
using System.Runtime.CompilerServices;

namespace Solvania.Renvevel.Internal
{
    public class AcWorkItemUtils
    {

        public AcWorkItemUtils()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void parseWorkItemMessage(string resultJsonStr, string requestId)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
