/*
 * Declares static helpers around IntPtr resource handles: one maps a module name to a handle, one
 * reads a string by handle and int id, and a read-only property yields a handle. These and the
 * constructor throw Runtime.Exception with ErrorStatus.NotImplementedYet.
 */
using System;
using System.Resources;

namespace Solvania.Renvevel.Internal
{
    public class UnmanagedResource
    {
#region Constructor

        /// <summary>
        /// Ctor for UnmanagedResource class
        /// This constructor is not implemented.
        /// </summary>
        public UnmanagedResource()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
#endregion
        /// <summary>
        /// The handle and id are not checked before the throw.
        /// </summary>
        public static string LoadString(IntPtr resourceHandle, int resourceId)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static IntPtr GetResourceHandle(string moduleName)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static IntPtr AcadResourceHandle
        {
            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }
    }
}
