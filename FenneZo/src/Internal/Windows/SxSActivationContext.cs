/*
 * Lets code use the newer comctl32 controls by activating an activation context built from a
 * manifest resource in this assembly's own file. The context handle is created once and shared by
 * all instances in static fields, under a type lock. Each instance activates the context in its
 * constructor and keeps its own cookie. It deactivates in Dispose or the finalizer, so native
 * control calls made between construction and disposal see the context. Activation applies per
 * thread, so an instance should be disposed on the thread that created it, with inner instances
 * disposed first.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Reflection;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// This class is to make a minimal wrapper to comclt32 SxS activation context
    /// related APIs so that we can use comctl32 v6 without modifing the application
    /// manifest to be side-by-side style
    /// </summary>
    [SuppressUnmanagedCodeSecurityAttribute]
    internal class SxSActivationContext : IDisposable
    {
        /// <summary>
        /// The ctor
        /// </summary>
        public SxSActivationContext()
        {
            // If the shared context could not be created, nothing is activated and the cookie
            // stays zero, so Dispose has nothing to undo.
            if (EnsureActivateContextCreated())
            {
                if (!ActivateActCtx(_hActCtx, out _cookie))
                {
                    // Clearing the cookie after a failed activation keeps Dispose from
                    // deactivating something that was never activated.
                    _cookie = UIntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~SxSActivationContext()
        {
            // The finalizer still deactivates an instance that was never disposed.
            Dispose(false);
        }

        /// <summary>
        /// Implements IDisposable
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Called by finalizer and IDisposable
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources, false to release only unmanaged resources</param>
        private void Dispose(bool disposing)
        {
            // A zero cookie means this instance has nothing active, so disposing twice or after a
            // failed activation does nothing.
            if (_cookie != UIntPtr.Zero)
            {
                if (DeactivateActCtx(0, _cookie))
                {
                    // The cookie is cleared only on success, so a failed deactivation leaves it
                    // set and a later Dispose call can try again.
                    _cookie = UIntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// This function is to create long term activation context by calling CreateActCtx 
        /// windows API.
        /// </summary>
        /// <returns>The CreateActCtx API result</returns>
        private bool EnsureActivateContextCreated()
        {
            // The type lock makes threads create the context one at a time, so after one success
            // every caller reuses the same handle; after a failure the next caller tries again.
            lock (typeof(SxSActivationContext))
            {
                if (!_bContextCreationSucceeded)
                {
                    _actctx = new ACTCTX();
                    // The native call needs the marshaled size of the structure in cbSize.
                    _actctx.cbSize = Marshal.SizeOf(typeof(ACTCTX));
                    _actctx.lpResourceName = new IntPtr(2);
                    // The manifest resource is read from the file this assembly was loaded from.
                    _actctx.lpSource = Assembly.GetExecutingAssembly().Location;
                    _actctx.dwFlags = 8;

                    _hActCtx = CreateActCtx(ref _actctx);
                    // CreateActCtx returns -1 on failure; any other handle counts as success.
                    _bContextCreationSucceeded = (_hActCtx != new IntPtr(-1));
                }

                return _bContextCreationSucceeded;
            }
        }

        ///<summary>
        ///CreateActCtx
        ///</summary>
        ///<param name="actctx">ACTCTX structure</param>
        ///<returns>The handle to activation context object that is created.</returns>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
        private extern static IntPtr CreateActCtx(ref ACTCTX actctx);

        ///<summary>
        ///ActivateActCtx
        ///</summary>
        ///<param name="hActCtx">The handle to the activation context to be activated.</param>
        ///<param name="cookie">When this function succeeds, this parameter receives a pointer 
        ///   to a bookmark that can be passed 
        ///to the DeactivateActCtx function to restore the activation context to the state that it was in before ActivateActCtx was called.</param>
        ///<returns>true if the function succeeds</returns>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private extern static Boolean ActivateActCtx(IntPtr hActCtx, out UIntPtr cookie);

        ///<summary>
        ///DeactivateActCtx
        ///</summary>
        ///<param name="dwFlags">Reserved, must be zero.</param>
        ///<param name="cookie">The cookie for the activation context to be deactivated.</param>
        ///<returns>true if the function succeeds</returns>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private extern static Boolean DeactivateActCtx(UInt32 dwFlags, UIntPtr cookie);

        /// <summary>
        /// Sequential Unicode layout keeps the fields in the native structure's order, with strings
        /// passed as wide-character pointers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct ACTCTX
        {
            public int    cbSize;
            public UInt32 dwFlags;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpSource;
            public UInt16 wProcessorArchitecture;
            public UInt16 wLangId;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpAssemblyDirectory;
            public IntPtr lpResourceName;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpApplicationName;
            public IntPtr hModule;
        };

        /// <summary>
        /// This cookie belongs to one instance, while the handle below is shared by all of them.
        /// </summary>
        private UIntPtr _cookie = UIntPtr.Zero;        
        private static IntPtr _hActCtx = IntPtr.Zero;
        private static ACTCTX _actctx;
        private static bool _bContextCreationSucceeded = false;
    }
}
