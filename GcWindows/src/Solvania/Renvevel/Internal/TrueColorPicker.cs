/*
 * Derives a sealed ComboBoxWrapper with an index property, a method taking a name and an int, and
 * get/set methods that use Colors.Color. Its constructor disposes the instance in a finally block
 * when construction does not finish. Every member throws Runtime.Exception with
 * ErrorStatus.NotImplementedYet.
 */
using System;
using System.Windows.Interop;

namespace Solvania.Renvevel.Internal
{
    public sealed class TrueColorPicker : ComboBoxWrapper
    {
        public TrueColorPicker()
        {
            // success stays false unless construction finishes, and the finally block tests it so
            // the partly built object is disposed before the exception leaves. The throw comes
            // first here, so Dispose(true) runs on each call.
            bool success = false;
            try
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
            finally
            {
                if (!success) this.Dispose(true);
            }
        }

        public int AddOtherItemToList(string name, int cargo)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public int CurrentSelectionIndex
        {
            set 
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }

            get
            {
                throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public Colors.Color GetCurrentItemColor()
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void SetCurrentByColor(Colors.Color mgColor)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
