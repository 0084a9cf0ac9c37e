/*
 * Declares managed wrappers for a native expression calculator, its global variables and the host
 * services around it. CalcEngine, CalcGlobalVariableBag and GlobalVariable derive from
 * DisposableWrapper. Each one exposes its native object through GetImpObj as a pointer typed by
 * the IntPtr aliases at the top. XYZPoint and CalcValueType are plain mutable value structs. A
 * CalcValueType carries either a vector or a scalar together with a unit, and its Type field
 * decides which of the two is printed.
 */
using System;
using Solvania.Renvevel.Runtime;

using GcCalEvaluator = System.IntPtr;
using GcCalGlobalVarCollection = System.IntPtr;
using GcCalGlobalVar = System.IntPtr;

namespace Solvania.Renvevel.Internal.Calculator
{
	[Solvania.Renvevel.Runtime.Wrapper("AcCalEvaluator")]
	public class CalcEngine : DisposableWrapper
	{

		/// <summary>
		/// Reads the base class's UnmanagedObject handle and reinterprets it as a GcCalEvaluator
		/// pointer. Because GcCalEvaluator is an alias for IntPtr, the result is an IntPtr pointer.
		/// GC.KeepAlive(this) keeps the wrapper reachable until the handle has been read, so
		/// finalization cannot run in the middle of the call.
		/// </summary>
		internal unsafe GcCalEvaluator* GetImpObj()
				{
					IntPtr p = UnmanagedObject;
					void* ptr = p.ToPointer();
					GC.KeepAlive(this);
					return ((GcCalEvaluator*)ptr);
				}

		internal CalcEngine (
			System.IntPtr unmanagedPointer, bool autoDelete): base (unmanagedPointer, autoDelete) {
			bool success = false;
			try {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			} finally {
				if (!success)
					Dispose(true);
			}
		}

		public static CalcEngine GetEngine () {
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public bool EvaluateExpression (
			string expression, CalcContext context
			, CalcResult result) {
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public bool EvaluateExpressionDisableSnap (
			string expression, CalcContext context
			, CalcResult result) {
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public bool AddGlobalVariable (
			string variableName, CalcValueType variableValue
			) {
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public bool RemoveGlobalVariable (
			System.String variableName
			) {
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override void DeleteUnmanagedObject () {
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public CalcGlobalVariableBag GlobalVariableCollection {
			get {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		public CalcGlobalVariableServices GlobalVariableServices {
			get {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
			set {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}
	}

	// Managed struct wrapper for struct XYZPoint
	public struct XYZPoint
	{
		private double m_X;
		private double m_Y;
		private double m_Z;

		/// <summary>
		/// Stores the three coordinates unchanged. default(XYZPoint) is the origin (0,0,0).
		/// </summary>
		public XYZPoint (double X, double Y, double Z)
		{
			m_X = X;
			m_Y = Y;
			m_Z = Z;
		}

		/// <summary>
		/// XYZPoint does not override Equals, so both operators use the inherited ValueType.Equals,
		/// which compares the three double fields.
		/// </summary>
		public static bool operator != (XYZPoint a, XYZPoint b)
		{
			return !a.Equals (b);
		}

		public static bool operator == (XYZPoint a, XYZPoint b)
		{
			return a.Equals (b);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		/// <summary>
		/// The setters mutate the struct in place. Setting a coordinate on a copy, such as one
		/// returned by CalcValueType.V, leaves the original unchanged.
		/// </summary>
		public double Z {
			get {
				return m_Z;
			}
			set {
				m_Z = value;
			}
		}

		public double Y {
			get {
				return m_Y;
			}
			set {
				m_Y = value;
			}
		}

		public double X {
			get {
				return m_X;
			}
			set {
				m_X = value;
			}
		}
	}

	// Managed struct wrapper for struct CalcValueType
	public struct CalcValueType
	{
		/// <summary>
		/// m_Type chooses whether ToString prints m_V or m_R. Both fields are kept whatever the
		/// type is.
		/// </summary>
		private ValueTypeEnum m_Type;
		private XYZPoint m_V;
		private double m_R;
		/// <summary>
		/// m_Unit is read and written through DistanceUnitType and DistanceUnit. Equals does not
		/// compare it, so two values that differ only in unit are equal.
		/// </summary>
		private Unit m_Unit;

		/// <summary>
		/// For VectorType it prints the three components in brackets; for every other type it
		/// prints only m_R. For example, V=(1,2,3.5) with the invariant culture gives "[1,2,3.5]",
		/// and R=2.5 gives "2.5".
		/// </summary>
		public new string ToString (System.IFormatProvider provider)
		{
			if (m_Type == ValueTypeEnum.VectorType)
				return string.Format (provider, "[{0},{1},{2}]", m_V.X, m_V.Y, m_V.Z);
			return string.Format (provider, "{0}", m_R);
		}

		public override string ToString ()
		{
			// A null provider makes string.Format use the current culture, so the decimal
			// separator depends on the machine.
			return ToString (null);
		}

		/// <summary>
		/// Only a boxed CalcValueType of exactly this type can match. The type, the vector and the
		/// scalar are all compared, even when the type makes one of them irrelevant.
		/// </summary>
		public override bool Equals (System.Object obj)
		{
			if (obj == null || obj.GetType () != typeof (CalcValueType))
				return false;
			CalcValueType v = (CalcValueType)obj;
			if (m_Type != v.m_Type)
				return false;
			// Goes through XYZPoint's != operator, which compares the coordinates field by field.
			if (v.m_V != m_V)
				return false;
			// This is an exact double comparison, so R=0.1+0.2 does not equal R=0.3.
			if (v.m_R != m_R)
				return false;
			return true;
		}

		/// <summary>
		/// a.Equals(b) boxes b into an object before the comparison is made.
		/// </summary>
		public static bool operator != (CalcValueType a, CalcValueType b)
		{
			return !a.Equals (b);
		}

		public static bool operator == (CalcValueType a, CalcValueType b)
		{
			return a.Equals (b);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		public static CalcValueType Parse (string @string)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Read-only; it returns the unit kind stored inside m_Unit.
		/// </summary>
		public global::AcCalCompoundUnit.DistanceBaseUnitType DistanceUnitType {
			get {
				return m_Unit.m_DistanceUnitType;
			}
		}

		/// <summary>
		/// The setter writes into this struct's own m_Unit. When it is called on a copy, the change
		/// is lost.
		/// </summary>
		public double DistanceUnit {
			get {
				return m_Unit.m_Distance;
			}
			set {
				m_Unit.m_Distance = value;
			}
		}

		public double R {
			get {
				return m_R;
			}
			set {
				m_R = value;
			}
		}

		/// <summary>
		/// Returns a copy of the XYZPoint. To change one component, read V, modify the copy, and
		/// assign the whole point back.
		/// </summary>
		public XYZPoint V {
			get {
				return m_V;
			}
			set {
				m_V = value;
			}
		}

		/// <summary>
		/// Changing Type does not clear R or V; it only switches which of them ToString prints.
		/// </summary>
		public ValueTypeEnum Type {
			get {
				return m_Type;
			}
			set {
				m_Type = value;
			}
		}
	}

	[Solvania.Renvevel.Runtime.Wrapper("AcCalGlobalVarCollection")]
	public class CalcGlobalVariableBag: DisposableWrapper, System.Collections.IEnumerable, System.Collections.IEnumerator
	{

		/// <summary>
		/// Uses the same handle-to-pointer pattern as CalcEngine.GetImpObj, typed with the
		/// GcCalGlobalVarCollection alias, which is also IntPtr.
		/// </summary>
		internal unsafe GcCalGlobalVarCollection* GetImpObj()
				{
					IntPtr p = UnmanagedObject;    
					void* ptr = p.ToPointer();
					GC.KeepAlive(this);
					return ((GcCalGlobalVarCollection*)ptr);
				}

		public virtual System.Collections.IEnumerator GetEnumerator () {
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public virtual System.Boolean MoveNext () {
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public virtual void Reset () {
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override void DeleteUnmanagedObject () {
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public virtual System.Object Current {
			get {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}
	}

	// Managed class wrapper for GlobalVariableEventArgs
	public class GlobalVariableEventArgs: EventArgs
	{
		public System.String VariableName;
		public CalcValueType VariableValue;
		public System.Boolean IsNewVariable;
		public GlobalVariableEventArgs(System.String VariableName,CalcValueType VariableValue,System.Boolean IsNewVariable)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}

	public sealed class CalcGlobalVariableServices: DisposableWrapper
	{
        protected sealed override void DeleteUnmanagedObject()
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public OnGlobalVariableModifiedHandler GlobalVariableModifiedEvent {
            set {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
            get {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
        }
	}

	// Managed class wrapper for FuncPrologEpilogEventArgs
	public class FuncPrologEpilogEventArgs: EventArgs
	{
		public System.String FuncName;
		public CalcResult Result;
		public FuncPrologEpilogEventArgs(System.String FuncName,CalcResult Result)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}

	// Managed class wrapper for IOStringEventArgs
	public class IOStringEventArgs: EventArgs
	{
		public IOStringEventArgs(System.String IOString)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public System.String IOString {
			set {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
            get {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
        }
	}

	public sealed class CalcHostServices: DisposableWrapper
	{
        public void SetQCState(System.Boolean value)
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected sealed override void DeleteUnmanagedObject()
		{
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public OnInteractiveFunctionEpilogEventHandler FuncEpilogEvent {
            set {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
            get {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
        }

		public OnInteractiveFunctionPrologEventHandler FuncPrologEvent {
            set {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
            get {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
        }

		public OnWriteStringEventHandler WriteStringEvent {
            set {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
            get {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
        }
	}

	[Solvania.Renvevel.Runtime.Wrapper("AcCalGlobalVar")]
	public class GlobalVariable : DisposableWrapper
	{

		/// <summary>
		/// Uses the same handle-to-pointer pattern, typed with the GcCalGlobalVar alias.
		/// </summary>
		internal unsafe GcCalGlobalVar* GetImpObj()
				{
					IntPtr p = UnmanagedObject;  
					void* ptr = p.ToPointer();
					GC.KeepAlive(this);
					return ((GcCalGlobalVar*)ptr);
				}

		protected override void DeleteUnmanagedObject () {
			throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public CalcValueType Value {
			get {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		public System.String Name {
			get {
				throw new Solvania.Renvevel.Runtime.Exception (Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

	}
}
