/*
 * Binding source for hatch ribbon controls, exposing hatch commands and mode flags. The
 * constructor fills two maps from button ids to command text, one for creating hatches and one for
 * editing them. It then creates the command objects with this instance as their owner and
 * subscribes to the application Idle event. IsHatchCreation reads the HATCHCREATION system
 * variable on every access, and Notify asks bindings to read every property again at once.
 * Dispose(true) unsubscribes from Idle, so an undisposed instance stays reachable through that
 * static event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.ComponentModel;

using Solvania.Renvevel.ApplicationServices.Core;
using Application = Solvania.Renvevel.ApplicationServices.Application;

namespace Solvania.Renvevel.Windows.Data
{
    public partial class HatchCommands : INotifyPropertyChanged, IDisposable
    {
        #region Properties
        public bool IsHatchCreation
        {
            get
            {
                // Read fresh on every access. A HATCHCREATION value above zero means creation
                // mode, so 0 and negative values mean editing.
                bool hatchCreation = (short)((SystemVariables)Solvania.Renvevel.ApplicationServices.Application.UIBindings.SystemVariables)["HATCHCREATION"].Value > 0;
                GC.KeepAlive(this);
                return hatchCreation;
            }
        }
        public bool HasDefinedBoundaries
        {
            get
            {
                return _HasDefinedBoundaries;
            }
            set
            {
                // Raises PropertyChanged only when the value really changes.
                if (_HasDefinedBoundaries != value)
                {
                    _HasDefinedBoundaries = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("HasDefinedBoundaries"));
                }
            }
        }
        public ICommand LaunchDialog
        {
            get
            {
                return _LaunchDialogCommand;
            }
        }
        public ICommand MatchProperties
        {
            get
            {
                return _MatchPropertiesCommand;
            }
        }
        public ICommand SetOrigin
        {
            get
            {
                return _SetOriginCommand;
            }
        }
        public ICommand RecreateBoundaries
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        public ICommand RemoveBoundaries
        {
            get
            {
                return _RemoveBoundariesCommand;
            }
        }
        public ICommand SelectObjects
        {
            get
            {
                return _SelectObjectsCommand;
            }
        }
        public ICommand PickPoints
        {
            get
            {
                return _PickPointsCommand;
            }
        }
        #endregion 
        #region Member Variables
        RemoveBoundariesCommand  _RemoveBoundariesCommand;
        /// <summary>
        /// Picking points, selecting objects and setting the origin all use the HatchCommandsEx
        /// type, each as its own instance.
        /// </summary>
        HatchCommandsEx _PickPointsCommand;
        HatchCommandsEx _SelectObjectsCommand;
        HatchLaunchDialogCommand _LaunchDialogCommand;
        HatchCommandsEx _SetOriginCommand;
        HatchMatchPropertiesCommands _MatchPropertiesCommand;
        /// <summary>
        /// Maps a button id to the command text used when creating a hatch, which is a short option
        /// keyword.
        /// </summary>
        internal Dictionary<string, string> _CreationCommands;
        /// <summary>
        /// Maps a button id to the command text used when editing a hatch, which is a full
        /// -HATCHEDIT command string.
        /// </summary>
        internal Dictionary<string, string> _EditCommands;
        uint _LastUpdateTime = 0;
        bool _HasDefinedBoundaries = false;
        #endregion 
        #region INotifyPropertyChanged members
        public virtual event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Constructor / Destructor
        internal HatchCommands() : base()
        {
            _CreationCommands = new Dictionary<string,string>();
            _EditCommands = new Dictionary<string,string>();
            // Add throws on a duplicate key, so each button id appears once per map.
            _CreationCommands.Add("AcHatchPickPointsButton", "_K");
            _CreationCommands.Add("AcHatchSelectObjectsButton", "_S");
            _CreationCommands.Add("AcHatchSetOriginButton", "_OR");
            _EditCommands.Add("AcHatchPickPointsButton", "^C^C-HATCHEDIT _AD");
            _EditCommands.Add("AcHatchSelectObjectsButton", "^C^C-HATCHEDIT _AD _S");
            _EditCommands.Add("AcHatchSetOriginButton", "^C^C-HATCHEDIT _O _S \\;");

           // Each command object is given this instance as its constructor argument.
           _RemoveBoundariesCommand = new RemoveBoundariesCommand(this);
           _SelectObjectsCommand = new HatchCommandsEx(this);
            _PickPointsCommand = new HatchCommandsEx(this);
           _LaunchDialogCommand = new HatchLaunchDialogCommand(this);
           _SetOriginCommand = new HatchCommandsEx(this);
           _MatchPropertiesCommand = new HatchMatchPropertiesCommands(this);

           // Subscribing to the static Idle event keeps this instance reachable until DetachEvents
           // removes the handler.
           Solvania.Renvevel.ApplicationServices.Core.Application.Idle += this.OnApplicationIdle;
        }
        private  void DetachEvents()
        {
            Solvania.Renvevel.ApplicationServices.Core.Application.Idle -= this.OnApplicationIdle;
            GC.KeepAlive(this);
        }
        #endregion
        #region Member functions
        internal void Notify()
        {
            // Every property the hatch tab binds is read again.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }
        /// <summary>
        /// RemoveNonEditableObjects runs first and always, so objects on locked layers leave the
        /// selection even in creation mode. The alert and the true result come only when at least
        /// one object was removed and HATCHCREATION is not above zero.
        /// </summary>
        static internal bool CheckObjectsOnLockedLayer()
        {
            if (Application.UIBindings.Collections.Selection.RemoveNonEditableObjects(Selection.NonEditableType.Locked) > 0 && !Application.UIBindings.HatchCommands.IsHatchCreation)
            {
                Module1.ShowAlertMessage(
                    "",
                    DalvivoRibbonMessageBox.ObjectOnLockedLayer,
                    48ul);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Detaches the Idle handler only when the argument is true.
        /// </summary>
        virtual protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0) {
            if (A_0) {
                this.DetachEvents();
            }
        }
        /// <summary>
        /// Disposes, then suppresses finalization. KeepAlive holds this instance reachable through
        /// the call.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        #endregion 
    }
}
