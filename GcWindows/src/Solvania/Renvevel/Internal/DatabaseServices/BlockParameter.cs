/*
 * Extends the block-element wrapper with access to a parameter's named properties. GetImpObj casts
 * the same inherited UnmanagedObject handle to a GcDbBlockParameter pointer and hides the base
 * method of the same name. Because neither is virtual, which one runs depends on the static type
 * of the reference. Property values come back as object, and PropertyDescription exposes their
 * descriptors as a collection.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal.DatabaseServices
{
    [Wrapper("AcDbBlockParameter")]
    public class BlockParameter : BlockElement
    {
        internal unsafe GcDbBlockParameter* GetImpObj()
        {
            IntPtr intPtr = UnmanagedObject;
            void* result = intPtr.ToPointer();
            GC.KeepAlive(this);
            return (GcDbBlockParameter*)result;
        }

        protected internal BlockParameter(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
          : base(unmanagedObjPtr, autoDelete)
        {
        }

        public object GetPropertyValue(string name)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// xform is passed by ref, so the caller's own Matrix3d variable is handed over rather than
        /// a copy of it.
        /// </summary>
        public object GetPropertyValue(string name, ref Solvania.Renvevel.Geometry.Matrix3d xform)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public string GetPropertyConnectionName(string propName)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public BlockParameterPropertyDescriptorCollection PropertyDescription
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
    }
}
