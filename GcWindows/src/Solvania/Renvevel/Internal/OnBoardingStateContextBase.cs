/*
 * Defines an abstract disposable base that pairs public static handler fields with static methods
 * of matching names, and adds three abstract members for locking, unlocking and testing state
 * transitions. Its static constructor throws a Runtime.Exception with
 * ErrorStatus.NotImplementedYet, so the first use of any static member, or any construction of a
 * subclass, fails with a TypeInitializationException wrapping it. The instance constructor and all
 * the static methods throw the same exception. Only the Dispose pair has logic beyond a throw.
 */
using System;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Internal
{
    public abstract class OnBoardingStateContextBase : IDisposable
    {
        /// <summary>
        /// Public and static, so one value is shared by every instance and subclass and any code
        /// can overwrite it; nothing here synchronizes access.
        /// </summary>
        public static getBlockSyncFolderFromServerHandler blockSyncFolderFromServerGetter;
        public abstract void lockStateTransition();
        public abstract void unlockStateTransition();
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool isStateTransitionLocked();

        /// <summary>
        /// These fields line up with the static methods below by name, such as consentStatusGetter
        /// with getConsentStatus, but those methods throw and never read the fields.
        /// </summary>
        public static getConsentStatusHandler consentStatusGetter;
        public static setConsentStatusHandler consentStatusSetter;
        public static setOnBoardingCompletedHandler onboardingCompletedSetter;
        public static getOnBoardingCompletedHandler onboardingCompletedGetter;
        public static getValueAsStringHandler blockSyncFolderGetter;
        public static setValueAsStringHandler blockSyncFolderSetter;
        /// <summary>
        /// The static constructor on this line throws, so the type fails to initialize: the first
        /// use raises TypeInitializationException, and the runtime does not rerun the constructor,
        /// so later uses fail the same way.
        /// </summary>
        public static outputMessageHandler messagePrinter; static OnBoardingStateContextBase() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        void ReleaseResources() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        public OnBoardingStateContextBase() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

        public static int getConsentStatus(int timeout) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        public static void setConsentStatus(int status) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        public static string getBlockSyncFolderFromServer(int timeout) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        public static void setOnBoardingCompleted() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool getOnBoardingCompleted() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        public static string getBlockSyncFolder() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        public static void setBlockSyncFolder(string val) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        public static MessageResultEnum outputMessage(string title, string mgs, MessageIconEnum icon, MessageButtonEnum btn) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

        /// <summary>
        /// With A_0 true this throws; with false it does nothing and returns.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        /// <summary>
        /// Dispose(true) runs first, so its throw leaves GC.SuppressFinalize unreached; in this
        /// standard order finalization is suppressed only after cleanup returns.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
