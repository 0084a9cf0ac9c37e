/*
 * Exposes read-only properties about a document's command line and events that a handler can
 * subscribe to. The events come in WillStart/Ended or Begin/End pairs for commands, selection,
 * pickfirst, angle, distance and custom keywords, plus the single events GetInput, SelectOperation
 * and UnknownCmd. The lone constructor is internal and unsafe, taking a GcApDocument pointer, so
 * only unsafe code in this assembly can create a monitor. Every getter, every event add and remove
 * accessor, EnableSsGetFilter and the constructor throw a Runtime.Exception with
 * ErrorStatus.NotImplementedYet, so no state is held and no event is ever raised.
 */
using System.Runtime.InteropServices;
using System.Collections;
using Solvania.Renvevel.EditorInput;
using System;

namespace Solvania.Renvevel.Internal.PreviousInput
{
    public class CommandLineMonitor
    {

        /// <summary>
        /// internal limits construction to this assembly, and the pointer parameter makes the
        /// caller supply an unsafe context; the body throws before anything is stored.
        /// </summary>
        internal unsafe CommandLineMonitor(GcApDocument* pDoc)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        /// <summary>
        /// on crosses interop as one byte; the body throws whether it is true or false.
        /// </summary>
        public void EnableSsGetFilter([MarshalAs(UnmanagedType.U1)] bool on)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Like every property in this class it has only a getter, so callers can read state but
        /// never set it through this type.
        /// </summary>
        public InputControlFlags CurrentInputControlFlags
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// The U1 return attribute sits on the get accessor because the return value belongs to the
        /// accessor, not the property; the same holds for each bool property below.
        /// </summary>
        public bool CurrentSSGetConsumedPickfirst
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public bool CurrentSSGetIsManual
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// A non-generic ArrayList, so each element comes back as object and needs a cast; the
        /// getter throws before any list is built.
        /// </summary>
        public ArrayList CurrentSSGetKeywordsUsed
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// A single string, while CurrentSSGetKeywordsUsed is typed as a list, so keyword data
        /// appears here in two shapes.
        /// </summary>
        public string CurrentInitgetKeywords
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// LastCommandName and CurrentCommandName are separate string getters with nothing here
        /// linking their values.
        /// </summary>
        public string LastCommandName
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// LastNotifiedSSGetCount and CurrentSSGetCount are independent ints; no relation between
        /// them is enforced here.
        /// </summary>
        public int LastNotifiedSSGetCount
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public int CurrentSSGetCount
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public int CurrentNestingCount
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Each Flag property pairs by name with a ValueType property after it:
        /// CurrentPointOut2dFlag with CurrentPointOut2d, CurrentPointOutFlag with CurrentPointOut,
        /// and CurrentPointInFlag with CurrentPointIn, each read through its own getter.
        /// </summary>
        public bool CurrentPointOut2dFlag
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Typed as ValueType, so any struct comes back boxed and the caller must unbox to the
        /// exact struct type; unboxing to any other type throws InvalidCastException.
        /// </summary>
        public ValueType CurrentPointOut2d
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public bool CurrentPointOutFlag
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public ValueType CurrentPointOut
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// CurrentDoubleOut, CurrentIntOut and CurrentStringOut are separately typed getters, and
        /// CurrentIntOut is a 64-bit long rather than an int.
        /// </summary>
        public double CurrentDoubleOut
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public long CurrentIntOut
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public string CurrentStringOut
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public string CurrentSSControlsIn
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// A plain string, where the keyword list above is an ArrayList; neither property parses or
        /// checks its content.
        /// </summary>
        public string CurrentKeywordsIn
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public bool CurrentPointInFlag
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public ValueType CurrentPointIn
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// A plain int rather than an enum, so no named bit values are defined in this class.
        /// </summary>
        public int CurrentInitgetFlags
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// CurrentModes and CurrentMode share the InputModes type but are separate getters; nothing
        /// here ties one to the other.
        /// </summary>
        public InputModes CurrentModes
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public InputModes CurrentMode
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public PromptStatus CurrentReturnStatus
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public string CurrentPrompt
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public string CurrentCommandName
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Custom add and remove accessors replace the compiler-made backing delegate field, so no
        /// field holds handlers; += on this event reaches add and throws at subscribe time, not at
        /// raise time. The same holds for every event below.
        /// </summary>
        public event GetInputEventHandler GetInput
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            // Removal throws as well, so -= fails just like +=.
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// PickfirstEnded, PickfirstWillStart and SelectWillStart all share the SelectEventHandler
        /// type.
        /// </summary>
        public event SelectEventHandler PickfirstEnded
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public event SelectEventHandler PickfirstWillStart
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// SelectOperation is the only event typed SelectOperationEventHandler.
        /// </summary>
        public event SelectOperationEventHandler SelectOperation
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// The Begin and End custom keyword events, UnknownCmd, CommandEnded and CommandWillStart
        /// all share InputStringEventHandler.
        /// </summary>
        public event InputStringEventHandler EndSSGetCustomKeywordCallback
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public event InputStringEventHandler BeginSSGetCustomKeywordCallback
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// GetAngle and GetDistance each form a WillStart/Ended pair with one handler type per
        /// pair.
        /// </summary>
        public event GetAngleEventHandler GetAngleEnded
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public event GetAngleEventHandler GetAngleWillStart
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public event GetDistanceEventHandler GetDistanceEnded
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public event GetDistanceEventHandler GetDistanceWillStart
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// SelectEnded is typed GetInputEventHandler, while SelectWillStart uses
        /// SelectEventHandler, so handlers for the two ends of a selection need different
        /// signatures.
        /// </summary>
        public event GetInputEventHandler SelectEnded
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public event SelectEventHandler SelectWillStart
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public event InputStringEventHandler UnknownCmd
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public event InputStringEventHandler CommandEnded
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public event InputStringEventHandler CommandWillStart
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
    }
}
