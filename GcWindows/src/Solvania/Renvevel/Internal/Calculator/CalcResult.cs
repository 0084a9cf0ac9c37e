/*
 * Wraps a native calculator result, named AcCalResult in the Wrapper attribute, in a
 * DisposableWrapper. GetImpObj turns the stored UnmanagedObject handle into a GcCalResult pointer,
 * and DeleteUnmanagedObject overrides the base class's hook for releasing the native object. The
 * properties expose the result as two strings, as a CalcValueType value and as its ValueTypeEnum
 * kind.
 */
using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal.Calculator
{
	[Solvania.Renvevel.Runtime.Wrapper("AcCalResult")]
	public class CalcResult : DisposableWrapper
	{
		#region Constructors and Destructor

		#endregion Constructors and Destructor

		#region Properties

		#endregion Properties

		#region Methods
#pragma warning disable 1591
		/// <summary>
		/// This works like the other wrappers: it casts the handle and then calls GC.KeepAlive, so
		/// the result object cannot be collected and freed before the pointer is handed back.
		/// </summary>
		[System.Security.SecuritySafeCritical]
		unsafe internal GcCalResult* GetImpObj()
		{
			IntPtr stage = UnmanagedObject;
			GcCalResult* returnObj = (GcCalResult*)( stage.ToPointer() );
			GC.KeepAlive(this);
			return returnObj;
		}
#pragma warning restore 1601

		/// <summary>
		/// This is an override of the DisposableWrapper member that releases the native object.
		/// </summary>
		protected override void DeleteUnmanagedObject()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
		#endregion Methods

		#region Properties
		public string DWGResultString
		{
			get
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		public string ResultString
		{
			get
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		public CalcValueType Result
		{
			get
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
			set
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		public ValueTypeEnum Type
		{
			get
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
			set
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}
		#endregion Properties
	}
}
