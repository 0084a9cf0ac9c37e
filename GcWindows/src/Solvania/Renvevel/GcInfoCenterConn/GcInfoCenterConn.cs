/*
 * An extension application whose Initialize loads nothing, so Terminate has nothing to release,
 * while the static LoadInfoCenter throws a Runtime.Exception with NotImplementedYet. It also
 * registers nine commands named with an ai_ prefix, covering downloads, product links and feedback. Each command has an
 * empty body, so running one returns at once with no effect.
 */
using Solvania.Renvevel.Runtime;
using System;

namespace Solvania.Renvevel.GcInfoCenterConn
{
    public class GcInfoCenterConn : IExtensionApplication
    {
        public void Terminate()
        {
        }

        /// <summary>
        /// Returns without doing any work. Start-up therefore never reaches LoadInfoCenter, and its
        /// exception is not raised there.
        /// </summary>
        public void Initialize()
        {
        }

        public static void LoadInfoCenter()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        #region Commands

        /// <summary>
        /// This command and the eight that follow are static. They need no instance of the class,
        /// and they do not read or change any state.
        /// </summary>
        [CommandMethod("ai_download_offlinehelp")]
        public static void DownloadOfflineHelp()
        {
        }

        [CommandMethod("ai_download_language_packs")]
        public static void DownloadLanguagePacks()
        {
        }

        [CommandMethod("ai_open_subscription")]
        public static void OpenSubscription()
        {
        }

        [CommandMethod("ai_open_autocad_blog_with_product")]
        public static void OpenAutoCADBlogWithProduct()
        {
        }

        [CommandMethod("ai_send_feedback")]
        public static void SendFeedback()
        {
        }

        [CommandMethod("ai_open_hwcertification")]
        public static void OpenHWCertification()
        {
        }

        [CommandMethod("ai_open_youtube_with_product")]
        public static void OpenYouTubeWithProduct()
        {
        }

        [CommandMethod("ai_open_facebook_with_product")]
        public static void OpenFacebookWithProduct()
        {
        }

        [CommandMethod("ai_open_twitter_with_product")]
        public static void OpenTwitterWithProduct()
        {
        }

        #endregion
    }
}
