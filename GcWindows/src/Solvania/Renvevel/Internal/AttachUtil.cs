/*
 * Static helpers for loading modules and for attaching, checking and clipping images, point
 * clouds, DWG references and Navisworks files, plus dialog state and file-picker results. Every
 * static method and the constructor throws Runtime.Exception with status NotImplementedYet.
 * ReleaseNative and Dispose(bool) have empty bodies, so disposing only suppresses finalization.
 * The methods share no state, so no call order is required among them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Windows;
using App = Solvania.Renvevel.ApplicationServices.Core;

namespace Solvania.Renvevel.Internal
{
    /// <summary>
    /// Because the class is sealed, the protected Dispose(bool) cannot be overridden and in
    /// practice behaves as private.
    /// </summary>
    public sealed class AttachUtil : IDisposable
    {
        private void ReleaseNative()
        {
        }

        public AttachUtil()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void LoadISM()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void LoadPointCloudArx()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void LoadPointCloudCrx()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void LoadBIMUnderlayCrx()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void LoadBIMUnderlayArx()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }



        #region Image

        /// <summary>
        /// CheckImageFile and CheckDwgFile take the path as a plain string and return a bool
        /// marshalled as one byte for native callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool CheckImageFile(string csImagePath)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool CheckDwgFile(string csDwgPath)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Each attach target has a CmdLine variant and a plain variant that take the same file
        /// path string; here they differ only by name, since both throw.
        /// </summary>
        public static void CmdLineImageAttach(string strImageFile)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }


        public static void ImageAttach(string strImageFile)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void CmdLinePointCloudAttach(string strPointCloudFile)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void PointCloudAttach(string strPointCloudFile)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsPCAttachAllowed()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void CmdLineNavisworksAttach(string strNavisworksFile)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void NavisworksAttach(string strNavisworksFile)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        #endregion

        public static string GetImageFileExtensions()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static string GetImageFilterString()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// XAttach takes an array of DWG paths, whereas CmdLineXAttach takes a single path and
        /// returns a bool.
        /// </summary>
        public static void XAttach(string[] strDWGFileArray)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool CmdLineXAttach(string strDWGFile)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }


        #region Clip
        public static void XClip()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// ImageClip and PointCloudClip take one ObjectId, ImageAdjust takes an array of them, and
        /// XClip and VPClip take none.
        /// </summary>
        public static void ImageClip(ObjectId objId)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void ImageAdjust(ObjectId[] objIds)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void VPClip()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void PointCloudClip(ObjectId objId)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        #endregion

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool isDialogShow()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Takes the caller's PromptOpenFileOptions together with a string array and returns a
        /// string array.
        /// </summary>
        public static string[] GetOpenFilesResult(PromptOpenFileOptions opt, string[] multiSelArray)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The body is empty, so the disposing flag has no effect.
        /// </summary>
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            // Dispose(true) does nothing, so this call is the only effect of disposing: the GC
            // skips any finalizer for this object.
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

    }

}
