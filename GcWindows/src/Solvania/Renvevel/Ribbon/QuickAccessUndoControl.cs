/*
 * Public subclass of the quick-access undo button whose Current property always returns false,
 * with a constructor that chains to the base constructor before running its own body.
 */
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Media.Effects;
using AcApp = Solvania.Renvevel.ApplicationServices.Core.Application;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Runtime;
using Solvania.Windows;
using Solvania.Renvevel.Windows.Data;
using Solvania.Renvevel.EditorInput;
using Solvania.Windows.ToolBars;

namespace Solvania.Renvevel.Ribbon
{
	public class QuickAccessUndoControl : QuickAccessUndoButton
	{
        public bool Current
		{
			get
			{
				return false;
			}
		}

		public QuickAccessUndoControl()
			: base()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
		}
	}
}
