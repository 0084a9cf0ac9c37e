/*
 * Groups argument-free static members: IsNavActive is typed to return a one-byte-marshalled bool,
 * GetNavStatus an int, and five more return nothing. Every member, the public instance constructor
 * included, throws a Runtime.Exception with ErrorStatus.NotImplementedYet, so the class holds no
 * state and no call order among its members matters.
 */
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Internal
{
    public class NavigationUtils
    {
        public NavigationUtils()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The U1 return attribute makes the bool cross to native callers as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsNavActive()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static int GetNavStatus()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void NavPlayAnimation()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void NavRecordAnimation()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void NavPauseRecording()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void NavSaveAnimation()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void NavShowAnimationSetting()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
