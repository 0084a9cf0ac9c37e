/*
 * Backs the system-variable reset dialog. SysvarMonitorData uses the native monitor wrapper to
 * build, remove, save and reset SysVarNode entries, and it reads or writes bit flags of the
 * SYSVARMONITOR variable. Each SysVarNode wraps one monitored variable. Its status and formatted
 * values are recomputed from the wrapper on every read, while PreferredValue and ExistingValue are
 * stored text copied in SyncData. Save and reset first act on every node and then call
 * syncMonitoredSysvars once, so the per-node changes must come before that final sync.
 * PreferredValue is the only property here that raises PropertyChanged.
 */
using Internal = Solvania.Renvevel.Internal;
using Solvania.Renvevel.Windows;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using System.Windows.Interop;
using Solvania.Internal.Windows;
using System.Windows.Markup;
using System.Drawing.Printing;
using Window = System.Windows.Window;

namespace Solvania.Renvevel.ViewModel.SysvarMonitor
{
    public class ResetSysvarsDialog : Window
    {
    }

    /// <summary>
    /// Holds one monitor wrapper, given at construction. That wrapper is used for removal and for
    /// the final sync after save or reset; the methods that build nodes do not touch it.
    /// </summary>
    public class SysvarMonitorData
    {
        private Internal.SysvarMonitorWrapper _monitoredSysvar = null;

        public SysvarMonitorData(Internal.SysvarMonitorWrapper sysvarMonitor)
        {
            _monitoredSysvar = sysvarMonitor;
        }

        /// <summary>
        /// This function synchronizes the system variable node with the actual system variable value.
        /// It checks if the provided system variable exists in the list of monitored system variables.
        /// If it exists, it updates the preferred value of the system variable node with the actual value.
        /// </summary>
        /// <param name="sysvar">The system variable wrapper object representing the system variable to be synchronized.</param>
        /// <returns>The system variable node (SysVarNode) with the synchronized values.</returns>
        public SysVarNode syncSysVar(Internal.MonitoredSysvarWrapper sysvar)
        {
            IntPtr tmp = sysvar.GetImpObj();

            // The membership test takes the variable's raw native pointer. A result of -1 means
            // the variable is not monitored, and the method then returns null instead of a node.
            int result = Internal.SysvarMonitorWrapper.isInMonitoredSysvarList( tmp);
            if (result == -1)
                return null;

            // The SysVarNode constructor already runs SyncData; the lines below then set
            // PreferredValue and ExistingValue again from the actual value's text.
            SysVarNode node = new SysVarNode(sysvar);

            Internal.MonitoredSysvarValueWrapper preferedValue = sysvar.perferedValue();
            Internal.MonitoredSysvarValueWrapper actualValue = sysvar.actualValue();

            var preferedValueResult = preferedValue?.toString();
            var actualStr = actualValue.toString();
            if (actualStr != preferedValueResult)
            {
                node.PreferredValue = actualValue.toString();
                node.ExistingValue = actualValue.toString();
            }
            else
            {
                node.PreferredValue = actualValue.toString();
                node.ExistingValue = actualValue.toString();
            }

             return node;
        }

        /// <summary>
        /// This function adds a system variable node to the list of system variables.
        /// </summary>
        /// <param name="sysvar">The system variable wrapper object representing the system variable to be added.</param>
        /// <returns>The added system variable node (SysVarNode).</returns>
        public SysVarNode addSysvar(Internal.MonitoredSysvarWrapper sysvar)
        {
            // Only wraps the variable in a new node. Nothing is registered with the monitor
            // wrapper, so the caller decides where the node goes.
            SysVarNode node = new SysVarNode(sysvar);
            return node;
        }

        /// <summary>
        /// This function removes a specified system variable node from the list of monitored system variables.
        /// </summary>
        /// <param name="node">The system variable node to be removed.</param>
        public void removeSysvarNode(SysVarNode node)
        {
            // Removal is by name through the wrapper passed to the constructor. A null node, or a
            // node whose SysVar is null, throws NullReferenceException.
            _monitoredSysvar.removeMonitoredSysvar(node.SysVar.name());
        }

        /// <summary>
        /// This function saves the modified system variable data and updates the monitored system variables.
        /// </summary>
        /// <param name="arrSysVarNode">The collection of system variable nodes to be saved.</param>
        public void save(ObservableCollection<SysVarNode> arrSysVarNode)
        {
            // Every node's preferred value is updated first, and the single syncMonitoredSysvars
            // call after the loop then brings the monitor in line with all of them. An empty
            // collection still triggers the sync.
            foreach (SysVarNode node in arrSysVarNode)
            {
                Internal.MonitoredSysvarWrapper monitoredSysvar = node.SysVar;
                monitoredSysvar.updatePerferedValue();
            }
            _monitoredSysvar.syncMonitoredSysvars();
        }

        /// <summary>
        /// Works like save, but returns each listed variable to its factory value before the one
        /// closing sync. Only the variables of the nodes passed in are reset here.
        /// </summary>
        public void reset(ObservableCollection<SysVarNode> arrSysVarNode)
        {
            foreach (SysVarNode node in arrSysVarNode)
            {
                Internal.MonitoredSysvarWrapper monitoredSysvar = node.SysVar;
                monitoredSysvar.resetSysvarToFactory();
            }
            _monitoredSysvar.syncMonitoredSysvars();           
        }

        /// <summary>
        /// Does nothing; this class holds no pending state to discard.
        /// </summary>
        public void cancel()
        {
            return;
        }

        /// <summary>
        /// Reads and writes bit 0 of SYSVARMONITOR. The setter clears bit 0 and ORs in the flag,
        /// keeping every other bit: with 5 (binary 101), setting false gives 4 and setting true
        /// keeps 5.
        /// </summary>
        public bool Enabled
        {
            get
            {
                short Value = Util.GetSysVariableSafely<short>("SYSVARMONITOR", 0);
                return (Value & 1) == 1;
            }
            set
            {
                short Value = Util.GetSysVariableSafely<short>("SYSVARMONITOR", 0);
                Value = (short)(((Value >> 1) << 1) | (value ? 1 : 0));
                ThisExpand.SetSysVariable("SYSVARMONITOR", Value);
            }
        }
        /// <summary>
        /// Reads and writes bit 2 of SYSVARMONITOR. The setter keeps only bits 0 and 1 of the
        /// current value before setting bit 2, so higher bits are cleared: with 9 (binary 1001),
        /// setting true gives 5 and setting false gives 1.
        /// </summary>
        public bool BalloonAlertEnabled
        {
            get
            {
                short Value = Util.GetSysVariableSafely<short>("SYSVARMONITOR", 0);
                return (Value >> 2 & 1) == 1; 
            }
            set
            {
                short Value = Util.GetSysVariableSafely<short>("SYSVARMONITOR", 0);
                Value = (short)((Value & 3) | ((value ? 1 : 0) << 2));
                ThisExpand.SetSysVariable("SYSVARMONITOR", Value);
            }
        }
    }


    /// <summary>
    /// One row of the reset dialog, wrapping a MonitoredSysvarWrapper. Status and the formatted
    /// values are fetched from the wrapper on each read, so they reflect the variable at that
    /// moment.
    /// </summary>
    public class SysVarNode : INotifyPropertyChanged
    {
        /// <summary>
        /// The numeric values set the order used by StatusSortPririoty: Yellow (1) sorts before
        /// Green (2), which sorts before Empty (3).
        /// </summary>
        public enum statusValue : int
        {
            Yellow = 1,
            Green = 2,
            Empty = 3,
        };

        private string _preferredValue;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Named data
        /// </summary>
        private string _name;

        private string _existingValue;
        private string _helpHint;

        /// <summary>
        /// The constructor does not set this; callers fill it, and it feeds StatusSortPririoty.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        // this is the monitored sysvar, which is a class containning even iformation about the monitored sysvar
        private Internal.MonitoredSysvarWrapper _monitoredSysvar;

        public Internal.MonitoredSysvarWrapper SysVar
        {
            get { return _monitoredSysvar; }
            set { _monitoredSysvar = value; }
        }

        /// <summary>
        /// Returns the preferred value through the wrapper's default toString, while
        /// ExactPreferredValue and WishValue pass formatting arguments.
        /// </summary>
        public string ExactWishValue
        {
            get 
            {
                Internal.MonitoredSysvarValueWrapper preferedValue = SysVar.perferedValue();

                return preferedValue.toString();
            }
        }

        public string ExactPreferredValue
        {
            get
            {
                return SysVar.perferedValue().toString(-1, 8);
            }
        }

        /// <summary>
        /// The wrapper is stored before SyncData runs because SyncData reads it. A null wrapper
        /// therefore makes the constructor throw.
        /// </summary>
        public SysVarNode(Internal.MonitoredSysvarWrapper sysvar)
        {
            _monitoredSysvar = sysvar;
            SyncData();
        }

        /// <summary>
        /// Copies the actual value's text into PreferredValue, which raises PropertyChanged, and
        /// into ExistingValue, which raises nothing.
        /// </summary>
        public void SyncData()
        {

            Internal.MonitoredSysvarValueWrapper preferedValue = _monitoredSysvar.perferedValue();
            Internal.MonitoredSysvarValueWrapper actualValue = _monitoredSysvar.actualValue();

            var preferedValueResult = preferedValue?.toString();
            var actualStr = actualValue.toString();

            if (actualStr != preferedValueResult)
            {
                this.PreferredValue = actualValue.toString();
                this.ExistingValue = actualValue.toString();
            }
            else
            {
                this.PreferredValue = actualValue.toString();
                this.ExistingValue = actualValue.toString();
            }

        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public string PreferredValue
        {
            get { return _preferredValue; }
            set
            {
                _preferredValue = value;
                OnPropertyChanged("PreferredValue");
            }
        }

        public string ExistingValue
        {
            get { return _existingValue; }
            set { _existingValue = value; }
        }

        public string HelpHint
        {
            get { return _helpHint; }
            set { _helpHint = value; }
        }

        /// <summary>
        /// True only when the actual value matches the preferred value. Enabled is its inverse, so
        /// a matching row is checked and disabled.
        /// </summary>
        public bool Check
        {
            get { return Status == statusValue.Green; }
        }

        public bool Enabled
        {
            get { return Status != statusValue.Green; }
        }

        /// <summary>
        /// Get current status
        /// </summary>
        public statusValue Status
        {
            get 
            {
                // Compares the two values by their default toString text: equal text gives Green
                // and different text gives Yellow.
                Internal.MonitoredSysvarValueWrapper preferedValue = SysVar.perferedValue();
                Internal.MonitoredSysvarValueWrapper actualValue = SysVar.actualValue();

                var preferedValueResult = preferedValue?.toString();
                var actualStr = actualValue.toString();

                return preferedValue == null ? statusValue.Empty : (actualStr == preferedValueResult ? statusValue.Green : statusValue.Yellow);
            }
        }
        /// <summary>
        /// Builds a sort key from the status number followed by the name. For example, a Yellow row
        /// named ABC gives 1ABC, so mismatched rows sort ahead of matching ones and then by name
        /// within each status.
        /// </summary>
        public string StatusSortPririoty
        {
            get
            {
                return ((int)(Status)).ToString()+_name;
            }
        }


        /// <summary>
        /// Reads ExactPreferredValue (formatted with -1 and 8) and parses that text back into the
        /// same preferred value through fromData.
        /// </summary>
        public void setWishValueToPreferredValue()
        {
            Internal.MonitoredSysvarValueWrapper preferedValue = _monitoredSysvar.perferedValue();
            preferedValue.fromData(ExactPreferredValue);
        }

        public string WishValue
        {
            // Formats the preferred value with the arguments 90 and 6, the same ones
            // DisplayCurrentValue uses for the actual value, so both columns are formatted alike.
            get
            {
                Internal.MonitoredSysvarValueWrapper preferedValue = SysVar.perferedValue();

                return preferedValue.toString(90, 6);

            }
            // Parses the edited text into the wrapper's preferred value. No PropertyChanged is
            // raised; Status picks up the change on its next read.
            set
            {
                Internal.MonitoredSysvarValueWrapper preferedValue = SysVar.perferedValue();
                preferedValue.fromData(value);
            }
        }

        public string DisplayCurrentValue
        {
            get
            {
                Internal.MonitoredSysvarValueWrapper actualValue = _monitoredSysvar.actualValue();
                return actualValue.toString(90, 6);
            }
        }
    }

}
