using System;
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Windows;

namespace Solvania.Renvevel.ApplicationServices
{
	public sealed partial class DocumentWindowCollection
	{
		// The managed wrappers of the native document windows, in the order they were created.
		private readonly Dictionary<IntPtr, DocumentWindow> m_windows = new Dictionary<IntPtr, DocumentWindow>();
		private readonly List<IntPtr> m_order = new List<IntPtr>();
		private int m_reactorFlags;

		/// <summary>
		/// Gets the number of document windows.
		/// </summary>
		public int Count
		{
			get
			{
				return m_order.Count;
			}
		}

		internal unsafe DocumentWindow LookupDocumentWindow(GcApDocWindow* docWindow)
		{
			DocumentWindow docWnd;
			m_windows.TryGetValue(new IntPtr(docWindow), out docWnd);
			return docWnd;
		}

		internal unsafe void AddDocumentWindow(GcApDocWindow* docWindow, DocumentWindow docWnd)
		{
			var key = new IntPtr(docWindow);
			if (!m_windows.ContainsKey(key))
				m_order.Add(key);
			m_windows[key] = docWnd;
		}

		internal unsafe void RemoveDocumentWindow(GcApDocWindow* docWindow)
		{
			var key = new IntPtr(docWindow);
			if (m_windows.Remove(key))
				m_order.Remove(key);
		}

		internal DocumentWindow GetAt(int index)
		{
			return m_windows[m_order[index]];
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
				kfv();
		}

		/// <summary>
		/// Destructor body: removes the native window-manager reactor.
		/// </summary>
		private unsafe void kfv()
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
