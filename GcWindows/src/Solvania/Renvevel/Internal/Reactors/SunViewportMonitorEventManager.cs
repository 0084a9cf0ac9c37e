/*
 * Declares a manager with a private constructor and a static Instance method that offers three
 * events: Goodbye, ViewportModified and ActiveSunModified. All three use the non-generic
 * EventHandler, so handlers receive only a sender and an EventArgs with no payload.
 */
using System;
using Solvania.Renvevel.Runtime;
namespace Solvania.Renvevel.Internal.Reactors
{
	public class SunViewportMonitorEventManager
	{
		public static SunViewportMonitorEventManager Instance()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		private SunViewportMonitorEventManager()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Because the accessors are written by hand, this class has no backing delegate field for
		/// any of the three events.
		/// </summary>
		public event EventHandler Goodbye
		{
			add
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
			remove
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		public event EventHandler ViewportModified
		{
			add
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
			remove
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		public event EventHandler ActiveSunModified
		{
			add
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
			remove
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}
	}
}
