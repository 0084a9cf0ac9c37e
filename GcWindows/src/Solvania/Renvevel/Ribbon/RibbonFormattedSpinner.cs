/*
 * A RibbonSpinner subclass that adds no members or behaviour of its own.
 */
using Solvania.Windows;
using System.Windows;


using Solvania.Windows.ToolBars;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Solvania.Renvevel.Ribbon
{
	internal class RibbonFormattedSpinner : RibbonSpinner
	{
	}
}
