/*
 * Ribbon command that maps the clicked ribbon item's Id to a hatch command string and sends it
 * through Utils.Do_Cmd. It reads the shared HatchCommands object to learn the current mode. In
 * creation mode the Id is looked up in the creation table, otherwise in the edit table. Before any
 * of this it checks for objects on locked layers, and it stops there when that check is true.
 */
using System;
using System.Windows.Input;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using Solvania.Windows;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.ApplicationServices;

namespace Solvania.Renvevel.Windows.Data
{
    internal class HatchCommandsEx : ICommand
    {
        private event EventHandler _eventCanExecuteChanged;
        private HatchCommands   _hatchCommands;
        private bool _bIsEnable;

        public HatchCommandsEx(HatchCommands hatchCommands)
        {
            _bIsEnable = false;
            _hatchCommands = hatchCommands;
        }

        public virtual void Execute(Object parameter)
        {
            if (HatchCommands.CheckObjectsOnLockedLayer() == true) 
            {
                GC.KeepAlive(this);
                return; // No need to continue, user already notified.
            }

            // A parameter that is not a RibbonCommandItem makes Execute return without sending
            // anything.
            RibbonCommandItem _item = parameter as RibbonCommandItem;
            if (_item != null)
            {
                String strId = _item.Id;

                String strCmd = null;
                Boolean bInProgress = false;
                if (_hatchCommands.IsHatchCreation == true)
                {
                    if (_hatchCommands._CreationCommands.ContainsKey(strId))
                        strCmd = _hatchCommands._CreationCommands[strId];
                }
                else
                {
                    // Only an Id found in the edit table sets bInProgress. An Id missing from the
                    // table that applies leaves strCmd null and bInProgress false when Do_Cmd is
                    // called.
                    if (_hatchCommands._EditCommands.ContainsKey(strId))
                    {
                        bInProgress = true;
                        strCmd = _hatchCommands._EditCommands[strId];
                    }
                }

                Utils.Do_Cmd(strCmd, bInProgress, true, false, false);
                GC.KeepAlive(this);
            }

            return;
        }


        /// <summary>
        /// Always reports executable, so the ribbon never disables this command through CanExecute.
        /// </summary>
        public virtual Boolean CanExecute(Object parameter)
        {
            return true;
        }


        public virtual event EventHandler CanExecuteChanged
        {
            add
            {
                // Delegate.Combine and Delegate.Remove maintain the multicast handler list;
                // removing a handler that was never added leaves the list unchanged.
                _eventCanExecuteChanged = (EventHandler)System.Delegate.Combine(_eventCanExecuteChanged, value);
                GC.KeepAlive(this);
            }
            remove
            {
                _eventCanExecuteChanged = (EventHandler)System.Delegate.Remove(_eventCanExecuteChanged, value);
                GC.KeepAlive(this);
            }
        }

    }
}
