using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace Solvania.Renvevel.Windows.Data
{
    /// <summary>
    /// An AutoCAD command represents a .NET invocation of an AutoCAD
    /// command interface.
    /// </summary>
    public partial class Command : ICommand, ICloneable
    {
        internal Command(string name)
        {
            m_sCommand = name;
            m_bSynchronous = false;
            m_bHidden = false;
            m_bIsFocusAble = true;
        }
        #region CanExecute/Execute Handler
        /// <summary>
        /// Specifies the handler to test if this command can execute in the
        /// current context.
        /// </summary>
        [return:MarshalAs(UnmanagedType.U1)]
        public virtual bool CanExecute(object parameter)
        {
            return true;
        }
        #endregion
        
        #region ICloneable Members
        /// <summary>
        /// ICloneable interface
        /// </summary>
        public virtual object Clone()
        {
            Command clonedCommand = new Command(m_sCommand);
            clonedCommand.m_bSynchronous = m_bSynchronous;
            clonedCommand.m_bHidden = m_bHidden;
            clonedCommand.m_bIsFocusAble = m_bIsFocusAble;
            GC.KeepAlive(this);
            return clonedCommand;
        }
        
        #endregion

        #region Event Members
        /// <summary>
        /// This event is raised by the command handling classes whenever
        /// the result of being able to execute the command changes.
        /// </summary>
        public virtual event System.EventHandler CanExecuteChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mCanExecuteChanged = (System.EventHandler)global::System.Delegate.Combine(mCanExecuteChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mCanExecuteChanged = (System.EventHandler)global::System.Delegate.Remove(mCanExecuteChanged, value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Raises the CanExecuteChanged event
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_CanExecuteChanged(object value0, global::System.EventArgs value1)
        {
            if ((mCanExecuteChanged != null))
            {
                mCanExecuteChanged.Invoke(value0, value1);
            }
            GC.KeepAlive(this);
        }

        private System.EventHandler mCanExecuteChanged;

        #endregion

        #region Properties & Methods
        /// <summary>
        /// Gets/Sets the bool to specify whether a command is focusable
        /// </summary>
        public bool IsFocusAble
        {
            [return:MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bIsFocusAble;
            }
            [param:MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bIsFocusAble = value;
            }
        }
        /// <summary>
        /// Gets/Sets the bool to specify whether a command is hidden
        /// </summary>
        public bool Hidden
        {
            [return:MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bHidden;
            }
            [param:MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bHidden = value;
            }
        }
        /// <summary>
        /// Gets/Sets the bool to specify whether a command is synchronous
        /// </summary>
        public bool Synchronous
        {
            [return:MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bSynchronous;
            }
            [param:MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bSynchronous = value;
            }
        }
        #endregion

        #region Member Vardeclarations
        string m_sCommand;
        bool m_bSynchronous;
        bool m_bHidden;
        bool m_bIsFocusAble;
        #endregion
    }
}
