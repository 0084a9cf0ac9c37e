/*
 * A bindable model of a command-line prompt built around a native command-line editor pointer.
 * FirePromptPropertyChanged compares Prompt with the last value seen in _strPrePrompt. Only when
 * they differ does it record the new value, parse _strPrompt with AnalysisPrompt and raise
 * PropertyChanged for "Prompt". AnalysisPrompt splits the slash-separated keywords between the
 * first '[' and the first ']' into PromptKeywords and records where that text sits. InputBuffer
 * lazily creates one InputBuffer that shares the same native pointer.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows.Data;
using GsException = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Windows.Data
{
    [Solvania.Renvevel.Runtime.Wrapper(("AcApPromptAndInput"))]
    public sealed partial class PromptAndInput : INotifyPropertyChanged
	{
		private string _strPrompt; // Prompt string
		private string _strPrePrompt; // Previous prompt string
		private int _keywordsStringStart; // Index in Prompt string for the keywords in [] start from 0
		/// <summary>
		/// Character count between the brackets; 0 when no bracket pair was parsed.
		/// </summary>
		private int _keywordsStringLength;
		private InputBuffer _inputBuffer;
		/// <summary>
		/// AnalysisPrompt clears and refills this collection in place rather than replacing it, so
		/// bindings to PromptKeywords stay attached.
		/// </summary>
		private ObservableCollection<string> _promptKeywords;
        private PropertyChangedEventHandler _propertyChanged; // Event handler
        private unsafe CHcCmdLineEditor* _gcCmdLineEditor; // Native command line editor
	
        internal unsafe PromptAndInput(CHcCmdLineEditor* pInput)
		{
            _inputBuffer = null;
		    _propertyChanged = null;
		    _gcCmdLineEditor = null;
		    _gcCmdLineEditor = pInput;
		    _promptKeywords = new ObservableCollection<string>(); 
            _strPrompt = string.Empty;
            // Because this starts empty, a first FirePromptPropertyChanged with an empty Prompt
            // counts as unchanged and raises nothing.
            _strPrePrompt = string.Empty;
            _keywordsStringStart = 0;
            _keywordsStringLength = 0;       
	}
	
	

        // Properties
        public int Position
        {
            get
            {
                throw new GsException(ErrorStatus.NotImplementedYet);
            }
        }

        public int SelectPosition
        {
            get
            {
                throw new GsException(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Returns the live collection; AnalysisPrompt's Clear and each Add raise collection-change
        /// notifications to bound views.
        /// </summary>
        public ObservableCollection<string> PromptKeywords
        {
            get
            {
                return _promptKeywords;
            }
        }

        public int KeywordsStringLength
        {
            get
            {
                return this._keywordsStringLength;
            }
        }

        public int KeywordsStringStart
        {
            get
            {
                return this._keywordsStringStart;
            }
        }

        public string PromptDefault
        {
            get
            {
	            throw new GsException(ErrorStatus.NotImplementedYet);
            }
        }

        public unsafe InputBuffer InputBuffer
        {
            get
            {
                // Created on the first read and reused afterwards; it wraps the same native
                // pointer as this object.
                if (_inputBuffer is null)
                {
                    _inputBuffer = new global::Solvania.Renvevel.Windows.Data.InputBuffer(_gcCmdLineEditor);
                }
                return _inputBuffer;
            }
        }

        // Events

        public event System.EventHandler Canceled
        {
            add
            {
                throw new GsException(ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new GsException(ErrorStatus.NotImplementedYet);
            }
        }

        public event System.EventHandler Accepted
        {
            add
            {
                throw new GsException(ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new GsException(ErrorStatus.NotImplementedYet);
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged { add { _propertyChanged += value; System.GC.KeepAlive(this); } remove { _propertyChanged -= value;System.GC.KeepAlive(this); } }

        [SpecialName]
        protected void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            if (_propertyChanged is not null)
            {
                _propertyChanged(value0, value1);
            }
            GC.KeepAlive(this);
            return;
        }

        private void OnPropertyChanged(string name)
        {
            raise_PropertyChanged(this,new PropertyChangedEventArgs(name));
        }

        internal void FirePromptPropertyChanged()
        {
            string name;
            string newPrompt = Prompt;
            // string.Compare is culture-sensitive; null equals null, and null sorts before "", so
            // a null Prompt after the initial empty value counts as a change.
            if (string.Compare(_strPrePrompt, newPrompt) == 0)
            {
                GC.KeepAlive(this);
                return;
            }
            // Recording the value before parsing and raising means a handler that calls this
            // method again finds no change and returns early.
            _strPrePrompt = Prompt;
	        // Parsing comes before the event, so handlers already see the new keywords and range;
	        // the bool result is ignored.
	        AnalysisPrompt();
	        name = "Prompt";
	        raise_PropertyChanged(this,new PropertyChangedEventArgs(name));
        }

        private bool AnalysisPrompt()
        {
            int r;
            int l;
            string key;
            string rightS;
            // Resetting first leaves empty keywords and a 0/0 range whenever no usable bracket
            // pair is found.
            _keywordsStringStart = 0;
            _keywordsStringLength = 0;

            _promptKeywords.Clear();

            string newPrompt = _strPrompt;
            if (string.IsNullOrEmpty(newPrompt))
            {
                GC.KeepAlive(this);
                return false;
            }
            if (newPrompt.IndexOf('[') == -1)
            {
                GC.KeepAlive(this);
                return false;
            }
            l = newPrompt.IndexOf('[');
            // This is the first ']' anywhere, not the first after '[': in "a]b[c]", l is 3 and r
            // is 1, so nothing is parsed.
            r = newPrompt.IndexOf(']');
            if (l != -1 && r != -1 && (l < r))
            {
                // Trace for "Select [A/B]": l is 7 and r is 11, so keywordLength is 3, rightS is
                // "A/B", the start is 8 and the length is 3.
                int keywordLength = r - l - 1;
                rightS = newPrompt.Substring(l + 1, keywordLength);//"CE/MTP/O/P/S/W/EX/R/V" 
                // For "[]" the inner text is empty, so no keywords are added, but the range is
                // still set with length 0 and the method returns true.
                if (!string.IsNullOrEmpty(rightS))
                {
                    int slashIndex;
                    do
                    {
                        // Each pass takes the text before the next '/': "A/B" gives "A" and then
                        // "B"; "A//B" gives "A", "" and "B"; a trailing slash adds no empty key.
                        slashIndex = rightS.IndexOf('/');
                        if (slashIndex == -1)
                        {
                            key = rightS;
                            rightS = "";
                        }
                        else
                        {
                            key = rightS.Substring(0, slashIndex);
                            rightS = rightS.Substring(slashIndex + 1, rightS.Length - slashIndex - 1);
                        }
                        _promptKeywords.Add(key);
                    } while (!string.IsNullOrEmpty(rightS));
                }
                _keywordsStringStart = l + 1;
                _keywordsStringLength = keywordLength;

                return true;
            }
            GC.KeepAlive(this);
		    return false;
        }
    }
}
