/*
 * Internal subclass of the ribbon slider that adds no members, so it behaves exactly like its
 * base.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using Solvania.Windows;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Ribbon
{
	internal class HatchRibbonSlider : Solvania.Windows.RibbonSlider
	{
	}
}
