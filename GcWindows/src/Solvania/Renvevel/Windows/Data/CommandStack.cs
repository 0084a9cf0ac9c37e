/*
 * Exposes the current command names taken from the CMDNAMES system variable. AllCommands reads the
 * variable's value as a string on every access, with no caching. MainCommand and GetCommands split
 * that string on spaces, and MainCommand returns the first piece. Dispose suppresses finalization.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows.Data;
using GsException = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Windows.Data
{
    public sealed class CommandStack : INotifyPropertyChanged, IDisposable
    {
        // Method declarations

        internal CommandStack() { }

        public bool ContainsAny(params string[] commands)
        {
            throw new GsException(ErrorStatus.NotImplementedYet);
        }

        public bool ContainsOnly(params string[] commands)
        {
            throw new GsException(ErrorStatus.NotImplementedYet);
        }

        [SpecialName]
        protected void raise_PropertyChanged(object value0, global::System.ComponentModel.PropertyChangedEventArgs value1)
        {
            throw new GsException(ErrorStatus.NotImplementedYet);
        }

        // Properties

        public string AllCommands
        {
            get
            {
                // The cast needs Value to be a string or null.
                string xstr = (string)Application.UIBindings.SystemVariables["CMDNAMES"].Value;
                GC.KeepAlive(this);
                return xstr;
            }
        }

        public string MainCommand
        {
            get
            {
                // For a non-null string, Split always returns at least one element, so the null
                // return is not reached: "LINE PAN" gives "LINE", an empty string gives "", and "
                // LINE" gives "". A null AllCommands throws here.
                string[] array = AllCommands.Split(" ");
                if (array.Length > 0)
                {
                    return array[0];
                }
                return null;
            }
        }

        // Events

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged { add { throw new GsException(ErrorStatus.NotImplementedYet); } remove { throw new GsException(ErrorStatus.NotImplementedYet); } }

        private string[] GetCommands()
        {
            // Empty entries are kept, so "A  B" gives "A", "" and "B".
            return AllCommands.Split(' ');
        }

        // Hidden methods

        protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
