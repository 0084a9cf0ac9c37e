/*
 * Code-behind for a StackPanel balloon whose parameterless constructor throws a Runtime.Exception
 * with NotImplementedYet before any content is built. No instance can be created, whether from
 * code or from XAML.
 */
using System;
using System.Windows.Controls;
using System.Windows;

using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Runtime;
using Solvania.Internal.InfoCenter;

namespace Solvania.Renvevel.GcInfoCenterConn
{
    /// <summary>
    /// Interaction logic for MLibDownloadFinishBalloon.xaml
    /// </summary>
    public partial class MLibDownloadFinishBalloon : StackPanel
    {
        public MLibDownloadFinishBalloon()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

    }
}
