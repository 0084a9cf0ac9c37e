/*
 * Registers the TestDalvivoColorSet command, which reloads the colour sets from disk by calling
 * ThemeColorSet.Instance.DataReload.
 */
using System.Windows;

using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Ribbon
{
    internal class CmdTest
    {
        [CommandMethod("TestDalvivoColorSet")]
        public void TestDalvivoColorSet()
        {
            ThemeColorSet.Instance.DataReload();
        }
    }
}
