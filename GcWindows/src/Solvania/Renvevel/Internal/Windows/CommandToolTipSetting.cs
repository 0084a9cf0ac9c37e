/*
 * Declares a command tooltip settings type: a static Instance, five boolean options (ShowToolTip,
 * ShowShortcut, ShowCLICommand, ShowUserTag, ShowExtendedContent) and two integer delays
 * (ExtendedContentDelay, InitialDelay). Both constructors and every accessor throw the runtime
 * Exception with ErrorStatus.NotImplementedYet, so no call on this type returns a value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal.Windows
{
#pragma warning disable CS1572, CS1573, CS1591
    public class CommandToolTipSetting
    {
        /// <summary>
        /// Because the static constructor throws, the first use of the type raises a
        /// TypeInitializationException that wraps this exception. Every later use in the same
        /// application domain raises it again, before any member body runs.
        /// </summary>
        static CommandToolTipSetting()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        private CommandToolTipSetting()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public static CommandToolTipSetting Instance
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public bool ShowToolTip
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
        public bool ShowShortcut
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
        public bool ShowCLICommand
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
        public bool ShowUserTag
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
        public bool ShowExtendedContent
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
        public int ExtendedContentDelay
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
        public int InitialDelay
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
    }

}
