/*
 * Code-behind for a StackPanel balloon whose constructor takes a log file path and throws a
 * Runtime.Exception with NotImplementedYet. Constructing one always fails, whatever path is given.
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
    /// Interaction logic for AppLoaderFailedBalloon.xaml
    /// </summary>
    public partial class AppLoaderFailedBalloon : StackPanel
    {
        public AppLoaderFailedBalloon(string logfile)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
