/*
 * Presents a native character-format state as managed properties, each tied to one IPECharFlags
 * value. A getter goes through GetMember, which takes the native pointer from GetImpObj and asks
 * Module1.GetIPECharValue for that flag's value. A setter boxes its value and hands it, with the
 * flag, to Module1.SetIPECharValue through SetMember. The class keeps no fields, so each read
 * fetches from the native object again, and each write goes straight to it.
 */
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;
using System;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Internal
{
	[Wrapper("IPECharState")]
	public sealed class IPECharStateWrapper : DisposableWrapper, ICloneable
	{
		public Color Color { get { return GetMember<Color>(IPECharFlags.ColorFlag); } set { SetMember(IPECharFlags.ColorFlag, value); } }

		public string FontName { get { return GetMember<string>(IPECharFlags.FontFlag); } set { SetMember(IPECharFlags.FontFlag, value); } }

		public int Language { get { return GetMember<int>(IPECharFlags.LanguageFlag); } set { SetMember(IPECharFlags.LanguageFlag, value); } }

		public double TrackingFactor { get { return GetMember<double>(IPECharFlags.TrackingFactorFlag); } set { SetMember(IPECharFlags.TrackingFactorFlag, value); } }

		public double WidthScale { get { return GetMember<double>(IPECharFlags.WidthScaleFlag); } set { SetMember(IPECharFlags.WidthScaleFlag, value); } }

		public double ObliqueAngle { get { return GetMember<double>(IPECharFlags.ObliqueAngleFlag); } set { SetMember(IPECharFlags.ObliqueAngleFlag, value); } }

		public double Height { get { return GetMember<double>(IPECharFlags.HeightFlag); } set { SetMember(IPECharFlags.HeightFlag, value); } }

		public bool TrueType { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public bool Overline { get { return GetMember<bool>(IPECharFlags.OverlineFlag); } set { SetMember(IPECharFlags.OverlineFlag, value); } }

		public bool Underline { get { return GetMember<bool>(IPECharFlags.UnderlineFlag); } set { SetMember(IPECharFlags.UnderlineFlag, value); } }

		public bool Italic { get { return GetMember<bool>(IPECharFlags.ItalicFlag); } set { SetMember(IPECharFlags.ItalicFlag, value); } }

		public bool Bold { get { return GetMember<bool>(IPECharFlags.BoldFlag); } set { SetMember(IPECharFlags.BoldFlag, value); } }

		public IPECharFlowType FlowAlign { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		public IPECharFlags Flags { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

		/// <summary>
		/// The constructor is internal, so only this assembly, and any assembly granted its
		/// internals, can wrap a pointer. Both arguments go unchanged to DisposableWrapper.
		/// </summary>
		internal IPECharStateWrapper(IntPtr unmanagedObject, bool autoDelete)
			: base(unmanagedObject, autoDelete)
		{
		}

		// A member of the native character state, as the host reads and writes it.
		private unsafe T GetMember<T>(IPECharFlags member)
		{
			object value = Module1.GetIPECharValue(GetImpObj(), member);
			// The is-test does no numeric conversion. If the host hands back a boxed long for
			// Language, it is not an int, so the getter returns 0. A null gives default(T): false
			// for Bold, 0.0 for Height, null for FontName.
			return value is T ? (T)value : default(T);
		}

		private unsafe void SetMember(IPECharFlags member, object value)
		{
			// The value is passed as its boxed runtime type; for example, Height = 2.5 sends a
			// boxed double. No type check happens here.
			Module1.SetIPECharValue(GetImpObj(), member, value);
		}

		internal unsafe IPECharState* GetImpObj()
		{
			IntPtr unmanagedObject = base.UnmanagedObject;
			void* result = unmanagedObject.ToPointer();
			// Keeps this wrapper reachable until the handle has been read, so the collector cannot
			// reclaim it between the read and the return.
			GC.KeepAlive(this);
			return (IPECharState*)result;
		}

		protected sealed override void DeleteUnmanagedObject()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		public object Clone()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
	}
}
