// Stand-in for the host's core application object: the document manager, system variables, the idle
// and modal events, the main window and dialog hosting. The stand-in program raises the events.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Solvania.Renvevel.ApplicationServices.Core
{
    public abstract class Application
    {
        // The host's system variables; those it holds before any is set have their values here.
        private static readonly Dictionary<string, object> s_systemVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            ["CLIPROMPTLINES"] = (short)3,
        };

        protected Application()
        {
        }

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        public static Solvania.Renvevel.Windows.Window MainWindow { get; set; }

        /// <summary>Whether the host runs as an embedded OLE server, or without its user interface; the stand-in does neither.</summary>
        public static bool IsInPlaceServer => false;
        public static bool IsInBackgroundMode => false;

        /// <summary>Opens the host's help at a topic.</summary>
        public static void InvokeHelpForExternal(string topic) => Console.WriteLine("help: " + topic);

        public static event EventHandler Idle;
        public static event EventHandler EnterModal;
        public static event EventHandler LeaveModal;
        public static event BeginQuitEventHandler BeginQuit;
        public static event SystemVariableChangedEventHandler SystemVariableChanged;
        public static event PreTranslateMessageEventHandler PreTranslateMessage;

        /// <summary>Shows a window message to the handlers before the host translates it; true when a handler handled it.</summary>
        public static bool RaisePreTranslateMessage(System.Windows.Interop.MSG message)
        {
            var e = new PreTranslateMessageEventArgs(message);
            PreTranslateMessage?.Invoke(null, e);
            return e.Handled;
        }

        /// <summary>Raises Idle, as the host does when its message queue is empty.</summary>
        public static void RaiseIdle() => Idle?.Invoke(null, EventArgs.Empty);

        /// <summary>Raises BeginQuit, as the host does before it closes.</summary>
        public static void RaiseBeginQuit() => BeginQuit?.Invoke(null, new BeginQuitEventArgs());

        /// <summary>The names of the system variables the host holds.</summary>
        public static IEnumerable<string> SystemVariableNames => s_systemVariables.Keys;

        /// <summary>The value of a system variable; null when the host holds no such variable.</summary>
        public static object GetSystemVariable(string name)
        {
            s_systemVariables.TryGetValue(name, out object value);
            return value;
        }

        public static void SetSystemVariable(string name, object value)
        {
            s_systemVariables.TryGetValue(name, out object old);
            if (Equals(old, value))
                return;
            s_systemVariables[name] = value;
            SystemVariableChanged?.Invoke(null, new SystemVariableChangedEventArgs(name, true));
        }

        public static DialogResult ShowModalDialog(IWin32Window owner, Form formToShow, bool persistSizeAndPosition)
        {
            EnterModal?.Invoke(null, EventArgs.Empty);
            try
            {
                return formToShow.ShowDialog(owner);
            }
            finally
            {
                LeaveModal?.Invoke(null, EventArgs.Empty);
            }
        }

        public static DialogResult ShowModalDialog(IntPtr owner, Form formToShow, bool persistSizeAndPosition) =>
            ShowModalDialog(owner == IntPtr.Zero ? null : new WindowHandle(owner), formToShow, persistSizeAndPosition);

        public static void ShowModelessDialog(IWin32Window owner, Form formToShow)
        {
            formToShow.Show(owner);
        }

        public static void ShowModelessDialog(IntPtr owner, Form formToShow, bool persistSizeAndPosition) =>
            ShowModelessDialog(owner == IntPtr.Zero ? null : new WindowHandle(owner), formToShow);

        private sealed class WindowHandle : IWin32Window
        {
            public WindowHandle(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; }
        }
    }
}

namespace Solvania.Renvevel.ApplicationServices
{
    public class SystemVariableChangedEventArgs : EventArgs
    {
        public SystemVariableChangedEventArgs(string name, bool changed)
        {
            Name = name;
            Changed = changed;
        }

        public string Name { get; }
        public bool Changed { get; }
    }

    public delegate void SystemVariableChangedEventHandler(object sender, SystemVariableChangedEventArgs e);

    public class PreTranslateMessageEventArgs : EventArgs
    {
        public PreTranslateMessageEventArgs(System.Windows.Interop.MSG message)
        {
            Message = message;
        }

        public System.Windows.Interop.MSG Message { get; }
        public bool Handled { get; set; }
    }

    public delegate void PreTranslateMessageEventHandler(object sender, PreTranslateMessageEventArgs e);

    public class BeginQuitEventArgs : EventArgs
    {
    }

    public delegate void BeginQuitEventHandler(object sender, BeginQuitEventArgs e);
}
