/*
 * Ribbon command for matching hatch properties, which first runs the locked-layer check. It then
 * sends one command string through Utils.Do_Cmd. While a hatch is being created it sends a short
 * option string; when an existing hatch is edited it sends a full edit command flagged as in
 * progress. The mode comes from the HatchCommands object passed to the constructor.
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
    internal class HatchMatchPropertiesCommands : ICommand
    {
        private event EventHandler _eventCanExecuteChanged;
        private HatchCommands   _hatchCommands;
        private bool                                _bIsEnable;

        public HatchMatchPropertiesCommands(HatchCommands hatchCommands)
        {
            _bIsEnable = false;
            _hatchCommands = hatchCommands;
        }

        /// <summary>
        /// The setter stores only changed values and raises no notification.
        /// </summary>
        public bool IsEnable
        {
            get
            {
                return _bIsEnable;
            }

            set
            {
                if (value != _bIsEnable)
                {
                    _bIsEnable = value;
                }
            }
        }

        public virtual void Execute(Object parameter)
        {
            if (HatchCommands.CheckObjectsOnLockedLayer() == true) 
            {
                GC.KeepAlive(this);
                return; // No need to continue, user already notified.
            }

            String              strCmd;
            Boolean         bInProgress = false;

            // Edit mode is the default, and only that path sets bInProgress; creation mode just
            // swaps in the option string.
            strCmd = "^C^C-HATCHEDIT _MA";
            if (_hatchCommands.IsHatchCreation == true)
            {
                strCmd = "_MA";
            }
            else
            {
                bInProgress = true;
            }
            
            Utils.Do_Cmd(strCmd, bInProgress, true, false, false);
            GC.KeepAlive(this);
            return;
        }


        /// <summary>
        /// Always executable, whatever IsEnable holds.
        /// </summary>
        public virtual Boolean CanExecute(Object parameter)
        {
            return true;
        }


        public virtual event EventHandler CanExecuteChanged
        {
            add
            {
                // Handlers are kept with Delegate.Combine and Delegate.Remove; removing one that
                // was never added changes nothing.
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
