/*
 * A bindable object built around a native command-line editor pointer. It raises PropertyChanged
 * for Text, Position and SelectPosition through its internal Fire methods. Subscribers get only
 * the property name and must read the new values themselves. The constructor stores the pointer
 * exactly as passed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows.Data;
using GsException = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Windows.Data
{
	[Solvania.Renvevel.Runtime.Wrapper(("AcApInputBuffer"))]
    public sealed partial class InputBuffer : INotifyPropertyChanged
    {
        private PropertyChangedEventHandler _propertyChanged; // Event handler
        /// <summary>
        /// Set from the constructor argument as passed; null is accepted.
        /// </summary>
        private unsafe CHcCmdLineEditor* _gcCmdLineEditor; // Native command line editor

        internal unsafe InputBuffer(CHcCmdLineEditor* pInputBuffer)
		{
            _propertyChanged = null;
		    _gcCmdLineEditor = null;
		    _gcCmdLineEditor = pInputBuffer;
		}

        public string ParseKeywordForExecute(string keyword)
		{
	        throw new GsException(ErrorStatus.NotImplementedYet);
		}

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged { add { _propertyChanged += value; System.GC.KeepAlive(this); } remove { _propertyChanged -= value;System.GC.KeepAlive(this); } }

        [SpecialName]
        protected void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // With no subscribers nothing is raised; handlers run synchronously on the calling
            // thread before this returns.
            if (_propertyChanged is not null)
            {
                _propertyChanged(value0, value1);
            }
            GC.KeepAlive(this);
            return;
        }

        private void OnPropertyChanged(string name)
        {
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(name));
        }

    /// <summary>
    /// These name strings must match what subscribers compare against, because
    /// PropertyChangedEventArgs carries only the name.
    /// </summary>
    internal void FireTextPropertyChanged()
	  	{
	    	string name = "Text";
		    raise_PropertyChanged(this,new PropertyChangedEventArgs(name));
		}

		internal void FirePositionPropertyChanged()
		{
    		string name = "Position";
		    raise_PropertyChanged(this,new PropertyChangedEventArgs(name));
		}

		internal void FireSelectPositionPropertyChanged()
		{
    		string name = "SelectPosition";
		    raise_PropertyChanged(this,new PropertyChangedEventArgs(name));
		}

	}

}
