/*
 * Command that runs a named UI-binding command unless the current selection holds objects on
 * locked layers. Execute first raises CanExecuteChanged and then removes locked-layer objects from
 * the selection. If any were removed outside hatch creation, a warning box is shown and nothing
 * runs.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Solvania.Internal;
using AcApp = Solvania.Renvevel.ApplicationServices.Application;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Windows.ToolBars;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Windows.Data;

namespace Solvania.Renvevel.Ribbon
{
    internal class RibbonHatchCommand : DependencyObject, ICommand
    {
        public event EventHandler CanExecuteChanged;

        public RibbonHatchCommand(string cmdStr)
        {
            CommandString = cmdStr;
        }

        public bool CanExecute(object parameter)
        {
			// Always true; the locked-layer gating happens inside Execute.
			return true;
        }

        public void Execute(object parameter)
        {
			if(CanExecuteChanged!=null)
				CanExecuteChanged(this, new EventArgs());
			if (CheckObjectsOnLockedLayer())
			{
				return;
			}
			// A null or empty CommandString makes Execute do nothing after the lock check.
			if (!string.IsNullOrEmpty(CommandString))
			{
				AcApp.UIBindings.Commands[CommandString].Execute(parameter);
			}
        }

        public string CommandString { get; set; }

		private bool CheckObjectsOnLockedLayer()
		{
			// The removal also happens during hatch creation, and the command then continues with
			// the reduced selection; removing 2 of 5 objects leaves the other 3 selected.
			if (AcApp.UIBindings.Collections.Selection.RemoveNonEditableObjects(Solvania.Renvevel.Windows.Data.Selection.NonEditableType.Locked) > 0)
			{
				if (!AcApp.UIBindings.HatchCommands.IsHatchCreation)
				{
					RibbonInterface.Instance.ShowDalvivoMessagebox(String.Empty, DalvivoRibbonMessage.ObjectLockedOrOnLockedLayer, (ulong)MessageBoxButton.OK | (ulong)MessageBoxImage.Warning);
					return true;
				}
			}
			return false;
		}
    }
}
