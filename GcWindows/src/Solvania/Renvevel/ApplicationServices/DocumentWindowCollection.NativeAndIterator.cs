using System;
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Windows;

namespace Solvania.Renvevel.ApplicationServices
{
	public sealed partial class DocumentWindowCollection
	{
		// The managed wrappers of the host's document windows, made as they are first asked for.
		private readonly Dictionary<IntPtr, DocumentWindow> m_windows = new Dictionary<IntPtr, DocumentWindow>();
		private int m_reactorFlags;

		/// <summary>
		/// Gets the number of document windows the host's window manager holds.
		/// </summary>
		public int Count
		{
			get
			{
				return Module1.GetDocumentWindowCount();
			}
		}

		/// <summary>
		/// The wrapper of a native document window; one is made the first time the window is asked for.
		/// </summary>
		internal unsafe DocumentWindow LookupDocumentWindow(GcApDocWindow* docWindow)
		{
			DocumentWindow docWnd;
			if (!m_windows.TryGetValue(new IntPtr(docWindow), out docWnd))
				docWnd = CreateDocumentWindow(docWindow);
			return docWnd;
		}

		internal unsafe void AddDocumentWindow(GcApDocWindow* docWindow, DocumentWindow docWnd)
		{
			m_windows[new IntPtr(docWindow)] = docWnd;
		}

		internal unsafe void RemoveDocumentWindow(GcApDocWindow* docWindow)
		{
			m_windows.Remove(new IntPtr(docWindow));
		}

		internal unsafe DocumentWindow GetAt(int index)
		{
			return LookupDocumentWindow(Module1.GetDocumentWindow(index));
		}

		/// <summary>
		/// Counts the events that need the native window-manager reactor; it exists while any does.
		/// </summary>
		private unsafe void reactorAddRef(int flag)
		{
			if (m_reactorFlags == 0 && m_pDocWindowReactor == null)
				m_pDocWindowReactor = Module1.CreateDocWindowManagerReactor();
			m_reactorFlags |= flag;
		}

		private unsafe void reactorRelease(int flag)
		{
			m_reactorFlags &= ~flag;
			if (m_reactorFlags == 0)
				RemoveDocWindowManagerReactor();
		}

		/// <summary>
		/// Destructor body: removes the native window-manager reactor.
		/// </summary>
		private unsafe void RemoveDocWindowManagerReactor()
		{
			if (m_pDocWindowReactor != null)
			{
				Module1.DeleteDocWindowManagerReactor(m_pDocWindowReactor);
				m_pDocWindowReactor = null;
			}
		}
	}

	/// <summary>
	/// Walks the application's document windows in the order they were created.
	/// </summary>
	internal sealed class DocumentWindowIterator : IEnumerator
	{
		private int m_index = -1;

		public object Current
		{
			get
			{
				DocumentWindowCollection windows = Application.DocumentWindowCollection;
				if (m_index < 0 || m_index >= windows.Count)
					throw new InvalidOperationException();
				return windows.GetAt(m_index);
			}
		}

		public bool MoveNext()
		{
			m_index++;
			return m_index < Application.DocumentWindowCollection.Count;
		}

		public void Reset()
		{
			m_index = -1;
		}
	}
}
