using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;

using Solvania.Renvevel.Runtime;
using std;
using Solvania.Renvevel.Windows;

namespace Solvania.Renvevel.ApplicationServices
{
	// Summary:
	//     Provides data for the DocumentWindowActivatedEventHandler.
	public class DocumentWindowActivatedEventArgs : System.EventArgs
	{
		DocumentWindow m_docWindow;
		internal DocumentWindowActivatedEventArgs(DocumentWindow docWindow)
		{
			m_docWindow = docWindow;
		}
	
		/// <summary>
		/// Gets the document window that is activated.
		/// </summary>
		public Solvania.Renvevel.Windows.DocumentWindow DocumentWindow
		{
		
			get
			{
				return m_docWindow;
			}
		}
	}

	//-----------------------------------------
	/// Summary:
	///     Provides the base class for data for the Floated and Docked events.
	public class DocumentWindowFloatedOrDockedEventArgs : EventArgs
	{
		DocumentWindow m_docWindow;
		internal DocumentWindowFloatedOrDockedEventArgs(DocumentWindow docWindow)
		{
		        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Gets the document window that is floated.
		/// </summary>
		public DocumentWindow DocumentWindow
		{
			get
			{
		        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
			}
		}
	}
	/// Summary:
	///     Provides data for the DocumentWindowFloatedEventHandler.
	public class DocumentWindowFloatedEventArgs : DocumentWindowFloatedOrDockedEventArgs
	{
		internal DocumentWindowFloatedEventArgs(DocumentWindow docWindow)
			: base (docWindow)
		{
		        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
		}
	}
	//-----------------------------------------
	/// Summary:
	///     Provides data for the DocumentWindowDockedEventHandler.
	public class DocumentWindowDockedEventArgs : DocumentWindowFloatedOrDockedEventArgs
	{
		internal DocumentWindowDockedEventArgs(DocumentWindow docWindow)
			: base (docWindow)
		{
		        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
		}
	}
	//------------
	/// Summary:
	///     Provides data for the DocumentWindowToBeDockedEventHandler.
	public class DocumentWindowToBeDockedEventArgs : DocumentWindowFloatedOrDockedEventArgs
	{
		internal DocumentWindowToBeDockedEventArgs(DocumentWindow docWindow)
			: base (docWindow)
		{
		        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
		}
	}

	/// <summary>
	/// A DocumentWindowCollection object encapsulates the editor's top level document
	/// windows collection.
	/// </summary>
	public sealed partial class DocumentWindowCollection : ICollection, INotifyCollectionChanged, IDisposable
	{
		private unsafe NativeWindowMap* m_pMap = null;

		private unsafe GcMgApDocWindowManagerReactor* m_pDocWindowReactor = null;
		private NotifyCollectionChangedEventHandler m_pCollectionChangedEvent = null;
		DocumentWindowActivatedEventHandler m_pDocumentWindowActivatedEvent = null;
		DocumentWindowFloatedEventHandler m_documentWindowFloatedEvent = null;
		DocumentWindowDockedEventHandler m_documentWindowDockedEvent = null;
		DocumentWindowToBeDockedEventHandler m_documentWindowToBeDockedEvent = null;

		internal static unsafe DocumentWindow CreateDocumentWindow(GcApDocWindow* docWindow)
		{
			if (docWindow != null)
			{
				return DrawingDocumentWindow.Create((GcApDwgDocWindow*)docWindow);
			}
			return DocumentWindow.Create(null);
		}

		internal unsafe void OnDocumentWindowCreated(GcApDocWindow* docWindow)
		{
			if (docWindow != null)
			{
				var docWnd = LookupDocumentWindow(docWindow);
				if (docWnd != null)
				{
					var e = new System.Collections.Specialized.NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add,
									docWnd);
					raise_CollectionChanged(this, e);
				}
			}
		}

		internal unsafe void OnDocumentWindowActivated(GcApDocWindow* docWindow)
		{
			if (docWindow != null && m_pDocumentWindowActivatedEvent != null)
			{
				var docWnd = LookupDocumentWindow(docWindow);
				if (docWnd != null)
				{
					var e = new DocumentWindowActivatedEventArgs(docWnd);
					m_pDocumentWindowActivatedEvent(this, e);
				}
			}
		}

		internal unsafe void OnDocumentWindowDestroyed(GcApDocWindow* docWindow)
		{
			if (docWindow != null)
			{
				var docWnd = LookupDocumentWindow(docWindow);
				if (docWnd != null)
				{
					var e = new System.Collections.Specialized.NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove,
									docWnd);
					raise_CollectionChanged(this, e);
				 
				    RemoveDocumentWindow(docWindow);
				}
			}
		}

		internal unsafe void OnDocumentWindowMoved(GcApDocWindow* docWindow, int newIndex, int oldIndex)
		{
			if (docWindow != null)
			{
				var docWnd = LookupDocumentWindow(docWindow);
				if (docWnd != null)
				{
					var e = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move,
									docWnd, newIndex, oldIndex);
					raise_CollectionChanged(this, e);
				}
			}
		}

		internal unsafe void OnDocumentWindowReplaced(GcApDocWindow* newDocWindow, GcApDocWindow* oldDocWindow)
		{
			if (newDocWindow != null && oldDocWindow != null)
			{
				DocumentWindow newDocWnd = LookupDocumentWindow(newDocWindow);
				DocumentWindow oldDocWnd = LookupDocumentWindow(oldDocWindow);
				if (newDocWnd != null && oldDocWnd != null)
				{
					var e = new System.Collections.Specialized.NotifyCollectionChangedEventArgs(
									NotifyCollectionChangedAction.Replace,
									newDocWnd, 
									oldDocWnd);
					raise_CollectionChanged(this, e);
				}
			}
		}

		/// <summary>
		/// Finds the document window with the given window handle. Not implemented yet.
		/// </summary>
		/// <returns>
		/// Type: Solvania.Renvevel.Windows.DocumentWindow
		/// Always throws.
		///</returns>
		public DocumentWindow FindDocumentWindowByHandle(IntPtr handle)
		{
		        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
		}

		///
		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		///
		/// <returns>The enumerator of collection.</returns>
		public IEnumerator GetEnumerator()
		{
			return new DocumentWindowIterator();
		}

		//ICollection methods

		/// <summary>
		/// Copies the entire document window collection to a compatible one-dimensional Array, 
		/// starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">
		///  type: System.Array 
		///  The one-dimensional Array that is the destination of the elements copied from collection. 
		///  The Array must have zero-based indexing. 
		/// </param>
		/// <param name="index">
		///  type: System.Int32 
		///  The zero-based index in array at which copying begins. 
		/// </param>
		public void CopyTo(Array array, int index)
		{
			Int32 cnt = this.Count + index;
			if (array.Length < cnt)
			{
				throw new ArgumentOutOfRangeException("index");
			}

			IEnumerator IEndum = this.GetEnumerator();//Enumerator
			if (IEndum.MoveNext())
			{
				do
				{
					array.SetValue(IEndum.Current, index++);
				} while (IEndum.MoveNext() == true);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Gets a value indicating whether access to the collection is synchronized (thread safe).
		/// </summary>
		/// <returns>
		/// true if access to the collection is synchronized (thread safe); otherwise, false.The default is false.
		/// </returns>
		public bool IsSynchronized
		{
			get
			{
				return false;
		}
		}

		/// <summary>
		/// Gets an object that can be used to synchronize access to the collection.
		/// </summary>
		/// <returns>
		/// An object that can be used to synchronize access to the collection. 
		/// </returns>
		public object SyncRoot
		{
			get
			{
				return this; 
			}
		}

		//DocumentWindowCollection events
		/// <summary>
		/// Represents an event handler for DocumentWindowCollection objecte's Activated.
		/// </summary>
		public event DocumentWindowActivatedEventHandler DocumentWindowActivated
		{
			add
			{
				m_pDocumentWindowActivatedEvent = (DocumentWindowActivatedEventHandler)Delegate.Combine(m_pDocumentWindowActivatedEvent, value);
				reactorAddRef(2);
			}
			remove
			{
				var del = (DocumentWindowActivatedEventHandler)Delegate.Remove(m_pDocumentWindowActivatedEvent, value);
				m_pDocumentWindowActivatedEvent = del;
				if (null == del)
					reactorRelease(2);
			}
		}

		/// <summary>
		/// Occurs when an document window is added, removed, changed, moved, or a group is refreshed
		/// </summary>
		public event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged
		{
			add
			{
				m_pCollectionChangedEvent = (NotifyCollectionChangedEventHandler)Delegate.Combine(m_pCollectionChangedEvent, value);
				reactorAddRef(4);
			}
			remove
			{
				var del = (NotifyCollectionChangedEventHandler)Delegate.Remove(m_pCollectionChangedEvent, value);
				m_pCollectionChangedEvent = del;
				if (null == del)
					reactorRelease(4);
			}
		}

		protected void raise_CollectionChanged(object value0, System.Collections.Specialized.NotifyCollectionChangedEventArgs value1)
		{
			if (m_pCollectionChangedEvent != null)
			{
				m_pCollectionChangedEvent(value0, value1);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Represents an event handler for DocumentWindowCollection objecte's Docked.
		/// </summary>
		public event DocumentWindowDockedEventHandler DocumentWindowDocked
		{
			add
			{
		        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
			}
			remove
			{
		        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
			}
		}

		/// <summary>
		/// Represents an event handler for DocumentWindowCollection objecte's Floated.
		/// </summary>
		public event DocumentWindowFloatedEventHandler DocumentWindowFloated
		{
			add
			{
		        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
			}
			remove
			{
		        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
			}
		}

		/// <summary>
		/// Represents an event handler for DocumentWindowCollection objecte's Docking.
		/// </summary>
		public event DocumentWindowToBeDockedEventHandler DocumentWindowToBeDocked
		{
			add
			{
		        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
			}
			remove
			{
		        throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
			}
		}

		private void Dispose(bool disposing)
		    {
		        if(disposing)
		        {
		            RemoveDocWindowManagerReactor();
		        }
		    }
	//END EVENT
		public void Dispose()
		    {
		        Dispose(true);
		        System.GC.SuppressFinalize(this);
		        System.GC.KeepAlive(this);
		    }
	};
}
