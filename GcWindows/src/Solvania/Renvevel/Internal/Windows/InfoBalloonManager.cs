/*
 * InfoBalloonManager.ShowInfoBalloon hands an InfoBalloonEventArgs to the subscribers of
 * OnShowInfoBalloon, with the manager as sender. Every constructor and getter of
 * InfoBalloonEventArgs, as well as GetManager and FlushQueue, throws Runtime.Exception with
 * ErrorStatus.NotImplementedYet.
 */
using System;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Markup;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Customization;
using Solvania.Renvevel.Runtime;
using Solvania.JalveTor.KeyTip;

namespace Solvania.Renvevel.Internal.Windows
{
    public class InfoBalloonEventArgs
    {
        public InfoBalloonEventArgs(string messageId, string appName, string title,
        string mainMessage, string detailMessage, Uri image)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
        public InfoBalloonEventArgs(string messageId, string appName, string title,
            string mainMessage, string detailMessage, ImageSource image)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public InfoBalloonEventArgs(string messageId, string appName, string title, string xaml)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public string MessageID
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public string AppName
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public string Title
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public string MainMessage
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public string DetailMessage
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public string XamlFragment
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public Uri Image
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public bool UseXaml
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public ImageSource ImageSource
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
    }

    /// <summary>
    ///  To be notified of the event InfoBalloonEvent, register 
    ///  InfoBalloonManager.OnShowInfoBalloon += new ShowInfoBalloonDelegate(xxx)
    /// </summary>
    public class InfoBalloonManager
    {
        /// <summary>
        /// The private constructor means no code outside the class can create a manager.
        /// </summary>
        private InfoBalloonManager() { }
        public static InfoBalloonManager GetManager()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Does nothing when no handler is registered; otherwise the handlers run synchronously on
        /// the calling thread, in registration order.
        /// </summary>
        public void ShowInfoBalloon(InfoBalloonEventArgs args)
        {
            if (OnShowInfoBalloon != null)
            {
                OnShowInfoBalloon(this, args);
            }
            return;
        }

        /// <summary>
        /// Handlers receive the raising manager and the args passed to ShowInfoBalloon.
        /// </summary>
        public event ShowInfoBalloonDelegate OnShowInfoBalloon;
        public void FlushQueue()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }
}
