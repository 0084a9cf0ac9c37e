/*
 * Gives ToolBarControl a default style key of its own type, so WPF applies the theme style keyed
 * by StatusBarControl.
 */
using Solvania.Windows;
using System;
using System.Windows;

namespace Solvania.Private.Windows.ToolBars
{
	[PrivateUseOnly]
	public class StatusBarControl : ToolBarControl
	{
		/// <summary>
		/// Constructor
		/// </summary>
		static StatusBarControl()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(StatusBarControl), new FrameworkPropertyMetadata(typeof(StatusBarControl)));
		}

		public StatusBarControl()
		{
		}

	}
}
