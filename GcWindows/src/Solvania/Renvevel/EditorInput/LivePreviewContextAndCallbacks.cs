/*
 * Declares the managed live-preview types for the editor: a context parameter, a proxy that ties a
 * named context to a callback and arguments, a callback-backed action, the event arguments given
 * to preview handlers, and an action that sets a component property. As shown, every constructor,
 * property and method raises the runtime Exception with ErrorStatus.NotImplementedYet, so any use
 * of these types throws. The alias on Exception makes the short name and
 * Solvania.Renvevel.Runtime.Exception the same type, so both spellings here throw the same thing.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Runtime.CompilerServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.ApplicationServices;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.EditorInput
{
    [Wrapper("AcEdLivePreviewContextParameter")]
    public sealed class LivePreviewContextParameter
    {
        internal unsafe LivePreviewContextParameter(GcEdLivePreviewContextParameter* parameter) => throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);

        public LivePreview LivePreview => throw new Exception(ErrorStatus.NotImplementedYet);

        public object Value => throw new Exception(ErrorStatus.NotImplementedYet);

        public LivePreviewContextType Type => throw new Exception(ErrorStatus.NotImplementedYet);
    }

    public class LivePreviewContextProxy : IDisposable
    {
        private void OnFinalizing() => throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);

        /// <summary>
        /// Trailing arguments land in parameters; when none are passed, C# supplies an empty array,
        /// not null.
        /// </summary>
        public LivePreviewContextProxy(string contexName, Delegate callback, params object[] parameters) => throw new Exception(ErrorStatus.NotImplementedYet);

        private void OnDisposing() => throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);

        /// <summary>
        /// The false branch is the finalization side of the dispose pattern and goes to
        /// OnFinalizing instead of the disposing branch.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                throw new Exception(ErrorStatus.NotImplementedYet);
            }
            else
            {
                this.OnFinalizing();
            }
        }

        /// <summary>
        /// GC.SuppressFinalize is reached only when Dispose(true) returns normally, so an exception
        /// from that call skips it.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    [Wrapper("AcEdLivePreviewCallback")]
    public sealed class LivePreviewDelegate : LivePreviewActionBase
    {
        public LivePreviewDelegate(LivePreviewCallback actCallback) => throw new Exception(ErrorStatus.NotImplementedYet);

        public LivePreviewDelegate(LivePreviewCallback actCallback, LivePreviewCallback abortedCallback) => throw new Exception(ErrorStatus.NotImplementedYet);

        public sealed override void Execute() => throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);

        public sealed override void OnAborted() => throw new Exception(ErrorStatus.NotImplementedYet);
    }

    public sealed class LivePreviewEventArgs : EventArgs
    {
        public LivePreviewEventArgs() => throw new Exception(ErrorStatus.NotImplementedYet);

        /// <summary>
        /// A call whose first argument is a Document binds here rather than to the params-only
        /// overload, because Document is the more specific parameter type; later arguments fill
        /// parameters.
        /// </summary>
        public LivePreviewEventArgs(Document document, params object[] parameters) => throw new Exception(ErrorStatus.NotImplementedYet);

        public LivePreviewEventArgs(params object[] parameters) => throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);

        /// <summary>
        /// Returning IDisposable lets a handler scope the lock with a using block.
        /// </summary>
        public IDisposable LockDocument() => throw new Exception(ErrorStatus.NotImplementedYet);

        public object CommandParameter => throw new Exception(ErrorStatus.NotImplementedYet);

        public object[] Parameters => throw new Exception(ErrorStatus.NotImplementedYet);

        public Document Document => throw new Exception(ErrorStatus.NotImplementedYet);

        /// <summary>
        /// Unlike the other members this one is writable, so a handler can set it.
        /// </summary>
        public bool AbortPreview { get => throw new Exception(ErrorStatus.NotImplementedYet); set => throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    public sealed class LivePreviewPropertySetting : LivePreviewActionBase
    {
        public LivePreviewPropertySetting(PropertyDescriptor prop, object component, object value) => throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);

        public sealed override void Execute() => throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
}
