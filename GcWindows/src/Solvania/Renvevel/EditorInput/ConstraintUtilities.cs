using System;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.EditorInput
{
	/// <summary>
	/// Used to provide access to Constraint Bar. 
	/// </summary>
	public class ConstraintUtilities
	{
		/// <summary
		/// >
		/// Initializes an instance of the ConstraintUtilities class.
		/// </summary>
		public ConstraintUtilities()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool ShowConstraintBar(Solvania.Renvevel.DatabaseServices.FullSubentityPath[] subentityPaths, [MarshalAs(UnmanagedType.U1)] bool bToShow)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}
}
