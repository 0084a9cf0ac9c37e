/*
 * Offers a static SwitchToStartPage typed to return a one-byte-marshalled bool; it and the public
 * constructor both throw a Runtime.Exception with ErrorStatus.NotImplementedYet.
 */
using System.Runtime.InteropServices;
using System;

namespace Solvania.Renvevel.Internal
{
    public class NewTabPageUtil
    {
        public NewTabPageUtil()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool SwitchToStartPage()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
