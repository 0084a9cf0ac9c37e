/*
 * Exposes a native camera entity, named AcDbCamera in the Wrapper attribute, as a read-only
 * Entity. Its properties cover the clip flags and distances, the plot flag, view twist, field of
 * view, lens length, target, position and view id. Each value except the view id is tagged with a
 * UnitType: a distance, an untransformed angle or unitless. GetImpObj converts the wrapper's
 * stored handle into a typed native pointer for use inside the assembly.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;
#pragma warning restore 1591

namespace Solvania.Renvevel.EditorInput
{
	/// <summary>
	/// The TypeDescriptionProvider attribute routes property-grid and designer metadata for Camera
	/// through the shared generic provider.
	/// </summary>
	[Solvania.Renvevel.Runtime.Wrapper("AcDbCamera")]
	[TypeDescriptionProvider(typeof(Solvania.Renvevel.ComponentModel.TypeDescriptionProvider<Camera>))]
	public class Camera : Solvania.Renvevel.DatabaseServices.Entity
	{
		#region Constructors and Destructor
		#endregion Constructors and Destructor

		#region Properties

		#endregion Properties

		#region Methods
#pragma warning disable 1591
		/// <summary>
		/// The pointer is read from UnmanagedObject and cast to GcDbCamera*. KeepAlive keeps the
		/// wrapper reachable until after that read, so it cannot be finalized in between. Callers
		/// must still keep the Camera alive while they use the returned pointer.
		/// </summary>
		[System.Security.SecuritySafeCritical]
		unsafe internal GcDbCamera* GetImpObj()
		{
			IntPtr stage = UnmanagedObject;
			GcDbCamera* returnObj = (GcDbCamera*)( stage.ToPointer() );
			GC.KeepAlive(this);
			return returnObj;
		}
#pragma warning restore 1601
		#endregion Methods

		#region Properties

		#endregion Properties

		#region Properties
		[UnitType(UnitType.Unitless)]
		public bool FrontClipEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)] get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

		}

		[UnitType(UnitType.Unitless)]
		public bool BackClipEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)] get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

		}

		/// <summary>
		/// Both clip distances carry the Distance unit type, while the clip flags beside them are
		/// unitless booleans.
		/// </summary>
		[UnitType(UnitType.Distance)]
		public double BackClipDistance
		{
			get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}

		[UnitType(UnitType.Distance)]
		public double FrontClipDistance
		{
			get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}

		[UnitType(UnitType.Unitless)]
		public bool IsCameraPlottable
		{
			[return: MarshalAs(UnmanagedType.U1)] get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

		}

		/// <summary>
		/// ViewTwist and FieldOfView are tagged AngleNotTransformed, marking them as angles apart
		/// from the distance-typed values.
		/// </summary>
		[UnitType(UnitType.AngleNotTransformed)]
		public double ViewTwist
		{
			get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}

		[UnitType(UnitType.AngleNotTransformed)]
		public double FieldOfView
		{
			get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}

		[UnitType(UnitType.Unitless)]
		public double LensLength
		{
			get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}

		[UnitType(UnitType.Unitless)]
		public Point3d Target
		{
			get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}

		[UnitType(UnitType.Unitless)]
		public Point3d Position
		{
			get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}

		public ObjectId ViewId
		{
			get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
		}

		#endregion Properties
	}
}
