/*
 * Lazily created shared instance that forwards toolbar popup tracking and panel state queries to
 * native Module1 functions and returns their results unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Solvania.Renvevel.Windows.Data
{
	public partial class RibbonInterface : IDisposable
	{
		private static RibbonInterface mInstance;
		
		// sigeton or GetInstance
		public static RibbonInterface Instance
		{
			get
			{
				// The constructor is internal, so code outside this assembly gets the instance
				// only through this property, which creates it on the first read.
				if (mInstance == null)
				{
					mInstance = new RibbonInterface();
				}
				return mInstance;
			}
		}

		// init singleton
		internal RibbonInterface()
		{
		}
		
		// track popup toolbar 
		[return: MarshalAs(UnmanagedType.U1)]
		public bool TrackToolBarCtxMenu(int ptX, int ptY)
		{
			bool result = Module1.gcedTrackToolbar(ptX, ptY);
            GC.KeepAlive(this);
			return result;
		}

		public int GetPanelDisableFromCmd()
		{
			int result = Module1.getPanelDisableFromCmd();
            GC.KeepAlive(this);
			return result;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
