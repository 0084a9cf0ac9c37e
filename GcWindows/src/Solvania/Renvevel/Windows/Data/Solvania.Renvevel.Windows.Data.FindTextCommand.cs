/*
 * Declares a command that derives from IPECommandBase and also offers property-change notification
 * and disposal. Its constructor, Execute, the PropertyChanged accessors and raise_PropertyChanged
 * all throw the runtime Exception with ErrorStatus.NotImplementedYet. Only the disposal pair runs
 * without throwing.
 */
using System;
using System.ComponentModel;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.Windows.Data
{
    public class FindTextCommand : IPECommandBase, INotifyPropertyChanged, IDisposable
    {
        public FindTextCommand()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public override void Execute(object parameter)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
        #region INotifyPropertyChanged Members

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }


        [System.Runtime.CompilerServices.SpecialName()]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// Override point for releasing resources; the base version does nothing for either value
        /// of disposing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Follows the usual dispose pattern: it runs the disposing branch, then tells the garbage
        /// collector not to run a finalizer for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion
    }
}
