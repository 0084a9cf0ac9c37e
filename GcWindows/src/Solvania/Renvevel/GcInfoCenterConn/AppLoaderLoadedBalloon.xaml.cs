/*
 * Code-behind for a StackPanel balloon that registers a string TextMessage dependency property
 * whose default value is empty. The constructor taking readme and message text throws a
 * Runtime.Exception with NotImplementedYet, and so do both accessors of the CLR wrapper.
 */
using System;
using System.Windows.Controls;
using System.Windows;

using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Runtime;
using Solvania.Internal.InfoCenter;

namespace Solvania.Renvevel.GcInfoCenterConn
{
    /// <summary>
    /// Interaction logic for AppLoaderLoadedBalloon.xaml
    /// </summary>
    public partial class AppLoaderLoadedBalloon : StackPanel
    {
        /// <summary>
        /// Registration runs in the static field initializer and does not throw. GetValue and
        /// SetValue on TextMessageProperty go around the throwing wrapper.
        /// </summary>
        public static readonly DependencyProperty TextMessageProperty =
            DependencyProperty.Register("TextMessage", typeof(string), typeof(AppLoaderLoadedBalloon), new PropertyMetadata(string.Empty));

        public AppLoaderLoadedBalloon(string readme, string message)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public string TextMessage
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

    }
}
