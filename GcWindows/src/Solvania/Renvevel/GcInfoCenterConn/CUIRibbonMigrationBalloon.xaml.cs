/*
 * Code-behind for a StackPanel balloon whose parameterless constructor builds its XAML content
 * through InitializeComponent, so an instance can be created. The static ShowInfoBalloon throws a
 * Runtime.Exception with NotImplementedYet each time it is called.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Runtime;
using Solvania.Internal.InfoCenter;

namespace Solvania.Renvevel.GcInfoCenterConn
{
    /// <summary>
    /// Interaction logic for CUIRibbonMigrationBalloon.xaml
    /// </summary>
    public partial class CUIRibbonMigrationBalloon : StackPanel
    {
        public CUIRibbonMigrationBalloon()
        {
            InitializeComponent();
        }

        static public void ShowInfoBalloon()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
