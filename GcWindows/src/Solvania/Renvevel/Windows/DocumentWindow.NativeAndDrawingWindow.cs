using System;

namespace Solvania.Renvevel.Windows
{
	public partial class DocumentWindow
	{
		int m_reactorFlags;

		internal unsafe DocumentWindow(GcApDocWindow* docWindow)
			: base(new IntPtr(docWindow), false)
		{
		}

		/// <summary>
		/// Counts the events that need the native document-window reactor; it exists while any does.
		/// </summary>
		private unsafe void reactorAddRef(int flag)
		{
			if (m_reactorFlags == 0 && m_pDocWindowReactor == null)
				m_pDocWindowReactor = Module1.CreateDocWindowReactor(GetImpObj());
			m_reactorFlags |= flag;
		}

		private unsafe void reactorRelease(int flag)
		{
			m_reactorFlags &= ~flag;
			if (m_reactorFlags == 0)
				RemoveDocWindowReactor();
		}

		/// <summary>
		/// Destructor body: removes the native document-window reactor.
		/// </summary>
		private unsafe void RemoveDocWindowReactor()
		{
			if (m_pDocWindowReactor != null)
			{
				Module1.DeleteDocWindowReactor(m_pDocWindowReactor);
				m_pDocWindowReactor = null;
			}
		}
	}

	/// <summary>
	/// The document window of a drawing.
	/// </summary>
	public class DrawingDocumentWindow : DocumentWindow
	{
		internal unsafe DrawingDocumentWindow(GcApDwgDocWindow* docWindow)
			: base((GcApDocWindow*)docWindow)
		{
		}

		internal static unsafe DrawingDocumentWindow Create(GcApDwgDocWindow* docWindow)
		{
			if (docWindow == null)
				return null;
			var docWindows = ApplicationServices.Application.DocumentWindowCollection;
			var ret = new DrawingDocumentWindow(docWindow);
			if (docWindows != null)
				docWindows.AddDocumentWindow((GcApDocWindow*)docWindow, ret);
			return ret;
		}
	}
}
