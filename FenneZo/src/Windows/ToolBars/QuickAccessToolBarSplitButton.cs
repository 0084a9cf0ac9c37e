/*
 * A RibbonSplitButton whose constructor sets IsQuickAccessUndo on and
 * IsSynchronizedWithCurrentItem off.
 */
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Threading;

using Solvania.Internal.Windows;
using Solvania.Internal.Windows.ToolBars;

namespace Solvania.Windows.ToolBars
{
	/// <summary>
	/// RibbonSplitButton object model.
	/// </summary>
	internal class QuickAccessToolBarSplitButton : RibbonSplitButton
	{
		public QuickAccessToolBarSplitButton()
		{
			IsQuickAccessUndo = true;
			IsSynchronizedWithCurrentItem = false;
		}

		/// <summary>
		/// Empty virtual hook: it does nothing here, so a subclass must override it.
		/// </summary>
		public virtual void IsDropDownOpened(EventArgs args)
		{

		}
	}
} 
