using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;

using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows
{
	/// <summary>
	/// A DocumentWindow object encapsulates a ApplicationFramework's top level document
	/// window to control its behavior .
	/// </summary>
	[WrapperAttribute("AcApDocWindow")]
	public partial class DocumentWindow : Window
	{
		DocumentWindowLoadedEventHandler m_pDocumentWindowLoadedEvent = null;
		DocumentWindowUpdatedEventHandler m_pDocumentWindowUpdatedEvent = null;
		unsafe GcMgApDocWindowReactor* m_pDocWindowReactor = null;
		internal unsafe GcApDocWindow* GetImpObj()
		{
			var ret = (GcApDocWindow*)UnmanagedObject.ToPointer();
			GC.KeepAlive(this);
			return ret;
		}

		internal static unsafe DocumentWindow Create(GcApDocWindow* docWindow)
		{
			if (docWindow == null)
			{
				return null;
			}
			var docWindows = ApplicationServices.Application.DocumentWindowCollection;
			if (docWindows == null)
			{
				return null;
			}
		    var ret = new DocumentWindow(docWindow);
			docWindows.AddDocumentWindow(docWindow, ret);
			return ret;
		}

		internal virtual unsafe object GetDocumentInternal()
		{
		    var obj = new IntPtr(Module1.kbm(GetImpObj()));
			var result = RXObject.Create(obj, false);
			GC.KeepAlive(this);
			return result;
		}

		internal void OnDocumentWindowLoaded()
		{
			if (m_pDocumentWindowLoadedEvent != null)
			{
				var e = new System.EventArgs();
				m_pDocumentWindowLoadedEvent(this, e);
			}
		}

		internal void OnDocumentWindowUpdated()
		{
			if (m_pDocumentWindowUpdatedEvent != null)
			{
				var e = new System.EventArgs();
				m_pDocumentWindowUpdatedEvent(this, e);
			}
		}

		/// <summary>
		/// Get Document.
		/// </summary>
		public object Document
		{
			get
			{
				return GetDocumentInternal();

			}
		}

		/// <summary>
		/// Is floating windows
		/// </summary>
		public bool IsFloating
		{
			get
			{
		        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
			}

		}

	    /// <summary>
		///Remove corresponding unmanaged objects when deleteing wrappers .
		/// </summary>
		protected override void DeleteUnmanagedObject()
		{
		}

		/// <summary>
		/// Represents an event handler for 
		///<see cref="Solvania.Renvevel.Windows.DocumentWindow"/> objecte's Updated.
		/// </summary>
		public event DocumentWindowUpdatedEventHandler DocumentWindowUpdated
		{
			add
			{
				m_pDocumentWindowUpdatedEvent = (DocumentWindowUpdatedEventHandler)Delegate.Combine(m_pDocumentWindowUpdatedEvent, value);
				reactorAddRef(2);
			}
			remove
			{
				var del = (DocumentWindowUpdatedEventHandler)Delegate.Remove(m_pDocumentWindowUpdatedEvent, value);
				m_pDocumentWindowUpdatedEvent = del;
				if (null == del)
					reactorRelease(2);
			}
		}

		/// <summary>
		/// Represents an event handler for 
		///<see cref="Solvania.Renvevel.Windows.DocumentWindow"/> objecte's loaded.
		/// </summary>
		public event DocumentWindowLoadedEventHandler DocumentWindowLoaded
		{
			add
			{
				m_pDocumentWindowLoadedEvent = (DocumentWindowLoadedEventHandler)Delegate.Combine(m_pDocumentWindowLoadedEvent, value);
				reactorAddRef(4);
			}
			remove
			{
				var del = (DocumentWindowLoadedEventHandler)Delegate.Remove(m_pDocumentWindowLoadedEvent, value);
				m_pDocumentWindowLoadedEvent = del;
				if (null == del)
					reactorRelease(4);
			}
		}

		/// <summary>
		/// Releases the managed and unmanaged resources used by this
		/// <see cref="Solvania.Renvevel.Windows.DocumentWindow"/> object and
		/// optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">Pass in true to dispose both managed and native
		/// resources and false to dispose only native resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
		        try
				{
		            RemoveDocWindowReactor();
		           }
				finally { base.Dispose(true); }
		    } else {
		        base.Dispose(false);
		    }
		}
	}
}
