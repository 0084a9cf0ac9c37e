/*
 * Static helpers for application registration, initialization, ribbon docking and Alt suspension;
 * each of them and the constructor throws Runtime.Exception with status NotImplementedYet.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Internal
{
    public class AppMenuUtil
    {
        public AppMenuUtil()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsApplicationRegistered(string appName)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Returns a value tuple whose element names exist only at compile time, so callers can
        /// deconstruct it as var (path, i) or read Item1 and Item2.
        /// </summary>
        public static (string filePath, int index) Initialize()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void RibbonDockedTop([MarshalAs(UnmanagedType.U1)] bool top)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void SuspendAlt([MarshalAs(UnmanagedType.U1)] bool suspend)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
