/*
 * Managed wrapper for a native tray item, derived from StatusBarItem. The static Create method and
 * the protected constructor pass the native pointer and the autoDelete flag straight to the base
 * class. GetImpObj reads that pointer back as a GcTrayItem pointer for code inside the assembly.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;

namespace Solvania.Renvevel.Windows
{
	[Wrapper("AcTrayItem")]
	public sealed class TrayItem : StatusBarItem
	{
		/// <summary>
		/// Internal factory: wraps an existing native pointer in a new TrayItem on every call.
		/// </summary>
		internal static TrayItem Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		{
			return new TrayItem(unmanagedPointer, autoDelete);
		}

		/// <summary>
		/// The pointer comes from the base UnmanagedObject, and KeepAlive holds this wrapper
		/// reachable until the pointer has been read.
		/// </summary>
		internal unsafe GcTrayItem* GetImpObj()
		{
			IntPtr intPtr = base.UnmanagedObject;
			void* pointer = intPtr.ToPointer();
			GC.KeepAlive(this);
			return (GcTrayItem*)pointer;
		}

		/// <summary>
		/// Passes the native pointer and the autoDelete flag to StatusBarItem unchanged and adds no
		/// state of its own.
		/// </summary>
		protected TrayItem(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
