/*
 * Declares static notifications for download progress, start, completion and error, and for
 * application load success or failure, with AppLoaderStatus numbering those stages 0 to 4. The
 * static constructor throws a Runtime.Exception with NotImplementedYet. The first touch of any
 * static member therefore fails with a TypeInitializationException wrapping it, and every later
 * use of the type fails as well. Each method body throws the same Runtime exception too.
 */
using System;
using System.Windows.Controls;

using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Runtime;
using Solvania.Internal.InfoCenter;

namespace Solvania.Renvevel.GcInfoCenterConn
{
    public class AppLoaderBalloonHelper
    {
        /// <summary>
        /// The nested enum is a type of its own, so reading its values does not run the outer
        /// static constructor and does not fail.
        /// </summary>
        public enum AppLoaderStatus
        {
            DownloadStart = 0,
            DownloadComplete = 1,
            DownloadError = 2, 
            ApplicationLoaded = 3,
            ApplicationFailed = 4
        }

        static AppLoaderBalloonHelper()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void Stop()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void OnDownloadProgress(uint nToken, uint nBytesRead, uint nBytesTotal)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void OnDownloadStart(string productName, uint nToken)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);            
        }
        
        public static void OnDownloadComplete(string productName)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void OnDownloadError(string productName)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        
        public static void OnApplicationLoaded(string productName, string readme, string message)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        
        public static void OnApplicationFailed(string productName, string logFile)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void AppLoaderDownloadProgressCallback(object sender, EventArgs e)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
