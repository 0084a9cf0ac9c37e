/*
 * Runs a Lisp expression on the command line of the current drawing, the way the section ribbon
 * commands hand their work to the host.
 */
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.ViewModel.Section
{
    internal static class ProxyCommand
    {
        public static void LispCommand(string expression)
        {
            InternalUtils.Do_Cmd(expression + "\n", false, true, true, false);
        }
    }
}
