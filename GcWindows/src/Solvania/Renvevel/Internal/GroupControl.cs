/*
 * A WinForms Control with a title, header buttons, minimized and hidden states, and header and
 * restored heights, plus a separate IDisposable GroupControlHeaderButton class. GroupControl
 * overrides window creation parameters, scaling, mouse-down and the handle lifecycle. Both of its
 * disposal paths go through Dispose(bool), which pairs DestroyControl or FinalizeControl with the
 * base Control cleanup. The constructor disposes the control if setup does not finish. Each button
 * keeps a click handler, tooltip text, a Bitmap and a CBitmap pointer in private fields. Releasing
 * a button only clears those four references, whichever dispose path runs.
 */
using Solvania.Renvevel.Internal.Forms;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Internal.Windows;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;

namespace Solvania.Renvevel.Internal
{
	[Wrapper("AdUiGroupCtrl")]
	public class GroupControl : Control
	{
		/// <summary>
		/// WinForms reads CreateParams when it creates the window handle, so anything this returns
		/// affects only handles created after the read.
		/// </summary>
		protected override System.Windows.Forms.CreateParams CreateParams { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public bool UseDialogTheme { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public string Title { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public int RestoredHeight { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public bool Minimized { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public bool Hidden { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public int HeaderHeight { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public event FocusChangedEventHandler FocusChanged { add { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } remove { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		/// <summary>
		/// Declaring an event named Resize hides the inherited Control.Resize. Subscribers holding
		/// a GroupControl reference bind to this GroupControlEventHandler event, while those
		/// holding a plain Control reference bind to the base event.
		/// </summary>
		public event GroupControlEventHandler Resize { add { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } remove { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public event HiddenChangedEventHandler HiddenChanged { add { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } remove { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		/// <summary>
		/// Called from Dispose(true), the path taken when Dispose() is called explicitly.
		/// </summary>
		private void DestroyControl()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Called from Dispose(false), the finalizer path, where other managed objects this control
		/// refers to may already have been finalized.
		/// </summary>
		private void FinalizeControl()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <exclude />
		internal void FireGroupControlEvent(GroupControlEventIndex index)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Silences the CA2000 analyzer rule about objects not disposed before losing scope.
		/// </summary>
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
		public GroupControl()
		{
			// Starts false, so the finally block below disposes the control whenever the try block
			// is left with the flag still false, including when it is left by an exception.
			bool flag2 = false;
			try
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
			finally
			{
				if (!flag2)
				{
					// Dispose(true) runs DestroyControl and then the base Control disposal,
					// releasing what was set up before the exception leaves the constructor.
					Dispose(disposing: true);
				}
			}
		}

		public bool AddTitleButton(GroupControlHeaderButton button)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public bool RemoveBitmap(GroupControlHeaderButton button)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public void SetActive(bool bActive)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public void SetHeight()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public void AddStyle(GroupControlStyles styleAdd)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public void RemoveStyle(GroupControlStyles styleRemove)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected virtual void OnUpdateTitleBar()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyControl();
				}
				finally
				{
					// In a finally so the base Control disposal still runs if DestroyControl
					// throws.
					base.Dispose(disposing: true);
				}
			}
			else
			{
				try
				{
					FinalizeControl();
				}
				finally
				{
					// Same ordering on the finalizer path: the base Control still gets
					// Dispose(false) if FinalizeControl throws.
					base.Dispose(disposing: false);
				}
			}
		}
	}
	/// <summary>
	/// Keeps its state in the four private fields declared below; the public properties and the
	/// Click event are declared separately from those fields.
	/// </summary>
	public class GroupControlHeaderButton : IDisposable
	{
		public GroupControl Parent { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public bool Enabled { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public string ToolTip { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public Bitmap Bitmap { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		private EventHandler? m_pClickHandler;

		private string? m_sToolTip;

		private Bitmap? m_pBitmap;

		/// <summary>
		/// An unmanaged pointer; the garbage collector neither tracks nor frees what it points at,
		/// so this class must take care of it.
		/// </summary>
		private unsafe CBitmap* m_pBMPHolder;

		public event EventHandler Click { add { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } remove { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		/// <summary>
		/// Leaves all four fields null, the same state that ReleaseButton restores.
		/// </summary>
		public unsafe GroupControlHeaderButton()
		{
			m_pClickHandler = null;
			m_sToolTip = null;
			m_pBitmap = null;
			m_pBMPHolder = null;
		}

		public GroupControlHeaderButton(Bitmap bmp, string tooltip)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Adds nothing beyond ReleaseButton.
		/// </summary>
		private void DestroyButton()
		{
			ReleaseButton();
		}

		/// <summary>
		/// Only assigns null, so calling it again is harmless; no Dispose or free is called on the
		/// bitmap or the pointer here.
		/// </summary>
		private unsafe void ReleaseButton()
		{
			m_pClickHandler = null;
			m_sToolTip = null;
			m_pBitmap = null;
			m_pBMPHolder = null;
		}

		/// <summary>
		/// Both branches call ReleaseButton, so the outcome is the same whether or not disposing is
		/// true; the return only stops the second call from also running.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseButton();
				return;
			}
			ReleaseButton();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			// Tells the garbage collector not to run a finalizer for this object, since cleanup
			// has already happened.
			GC.SuppressFinalize(this);
			// Keeps this object reachable until SuppressFinalize has returned.
			GC.KeepAlive(this);
		}
	}
}
