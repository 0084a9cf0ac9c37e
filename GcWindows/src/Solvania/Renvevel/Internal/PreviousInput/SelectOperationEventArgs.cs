/*
 * An EventArgs subclass with getter-only properties: a group name string, an int of flags, a
 * Point3dCollection, a SelectionMode and four bools each marshalled as one byte. The protected
 * constructor and every getter throw a Runtime.Exception with ErrorStatus.NotImplementedYet, so no
 * field backs any property.
 */
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Geometry;
using System;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Internal.PreviousInput
{
    public class SelectOperationEventArgs : EventArgs
    {
        /// <summary>
        /// Protected, so only a subclass can create these args, and outside code cannot construct
        /// them directly.
        /// </summary>
        protected SelectOperationEventArgs()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public string GroupName
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// A raw int rather than an enum, so no named flag values are defined in this class.
        /// </summary>
        public int SelectionFlags
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// IsCrossingBox, IsCancel, IsSubSelection and IsAdding each carry the U1 attribute on
        /// their get accessor, so each crosses interop as a single byte.
        /// </summary>
        public bool IsCrossingBox
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public bool IsCancel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public Point3dCollection Points
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public bool IsSubSelection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        public bool IsAdding
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// The property has the same name as its type; C# resolves SelectionMode here to the type
        /// where a type is expected and to the property elsewhere, so both uses compile side by
        /// side.
        /// </summary>
        public SelectionMode SelectionMode
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
    }
}
