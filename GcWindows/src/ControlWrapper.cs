/*
 * A WinForms Control that holds native font and window objects through raw pointers. Cleanup
 * splits by path: disposal runs deleteUnmanaged and finalization runs finalizeUnmanaged. Each path
 * calls the base Dispose in a finally block, so the WinForms side is released even if the native
 * cleanup throws.
 */
using System;
using System.Windows;
using System.Windows.Forms;

public class ControlWrapper : System.Windows.Forms.Control
{
	#region protected members

	private protected unsafe CFont* m_pFont;
	private protected unsafe CWnd* m_pCtrl;

	private protected ControlWrapper()
	{
		// constructed stays false unless construction completes. On any exception, the finally
		// block then suppresses the finalizer and disposes the base control before the exception
		// propagates, so no finalizer later runs on a half-built object.
		bool constructed = false;
		try
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
		finally
		{
			// At this point we've caught an exception, so just delete any
			// unmanaged memory and re-throw.
			if (!constructed)
			{
				GC.SuppressFinalize(this);
				base.Dispose(true);
			}
		}
	}

	private protected ControlWrapper(bool createControl)
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	protected override void OnHandleCreated(EventArgs e)
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
	{
		// true means an explicit Dispose call, where the native objects are deleted outright; the
		// finally block hands cleanup to the base class whatever happens.
		if (A_0)
		{
			try
			{
				deleteUnmanaged();
			}
			finally
			{
				// Then allow the parent classes to clean up
				// their resources.
				base.Dispose(true);
			}
		}
		else
		{
			// On the finalizer path, native cleanup goes through finalizeUnmanaged, and the base
			// receives false so it also skips its managed-only cleanup.
			try
			{
				finalizeUnmanaged();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}

	#endregion protected members

	#region private members

	private void deleteUnmanaged()
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	private void finalizeUnmanaged()
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	#endregion private members
}
