/*
 * Attribute for a property, allowed several times per property and not inherited. It takes ten
 * values: a dispatch id, a program id, icon and ellipsis bitmap resources with their types, a text
 * colour, a full-view flag, an integral height and a weight. It exposes a getter for each, and the
 * constructor and every getter throw NotImplementedYet.
 */
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Windows.ToolPalette
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public sealed class PerPropertyBrowsingEntryAttribute : Attribute
    {
        /// <summary>
        /// Attribute arguments must be compile-time constants, so every value here is fixed where
        /// the attribute is applied. U1 marks fullView as a one-byte boolean for native callers.
        /// </summary>
        public PerPropertyBrowsingEntryAttribute(int dispatchId, string programId, string leftIconResource, int leftIconType, string ellipsisBmpResource, int ellipsisBmpType, int textColor, [MarshalAs(UnmanagedType.U1)] bool fullView, int integralHeight, int weight)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public int Weight
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public int IntegralHeight
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// The getter's bool is returned as one byte under U1 marshaling.
        /// </summary>
        public bool IsFullView
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public int TextColor
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public int EllipsisBmpType
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public string EllipsisBmpResource
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public int LeftIconType
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Throws like the other getters, whatever resource string was given to the constructor.
        /// </summary>
        public string LefIconResource
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public string ProgId
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public int DispId
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
    }
}
