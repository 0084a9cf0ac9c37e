/*
 * Manager for tool-palette item actions, reached through a static Instance method because its
 * constructor is private. It offers invoke methods for pick, drag and context-menu actions on an
 * item identified by Guid. It also declares DropPoint, Drag and Pick events, each with explicit
 * add and remove accessors and a protected raise_ method. Every member throws NotImplementedYet,
 * so neither Instance nor any subscription returns normally.
 */
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Geometry;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Windows.ToolPalette
{
    public class ToolReactorManager
    {
        /// <summary>
        /// Private, so outside code can obtain the manager only through Instance.
        /// </summary>
        private ToolReactorManager()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public static ToolReactorManager Instance()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The item is identified by Guid; dwKeyState carries the key state as an unsigned integer.
        /// </summary>
        public void invokeToolPick(Guid itemId, uint dwKeyState)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Like invokeToolPick, but also carries the drop location as a Point3d.
        /// </summary>
        public void invokeToolDrag(Guid itemId, uint dwKeyState, Point3d point)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// nIndex selects the context-menu entry for the item given by itemId.
        /// </summary>
        public void invokeToolContextMenu(Guid itemId, int nIndex)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Custom accessors replace the default backing field, so += and -= on this event both
        /// throw.
        /// </summary>
        public event DropPointHandler DropPoint
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// SpecialName marks raise_DropPoint as the event's raise accessor, in the C++/CLI manner.
        /// </summary>
        [SpecialName]
        protected void raise_DropPoint(Point3d value0)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public event DragHandler Drag
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// The first argument is typed ValueType, so any struct passed in is boxed.
        /// </summary>
        [SpecialName]
        protected void raise_Drag(ValueType value0, uint value1, TPOperationFlag value2)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public event PickHandler Pick
        {
            add
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            remove
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Raise accessor for Pick; it takes one more int than raise_Drag.
        /// </summary>
        [SpecialName]
        protected void raise_Pick(ValueType value0, uint value1, TPOperationFlag value2, int value3)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }
}
