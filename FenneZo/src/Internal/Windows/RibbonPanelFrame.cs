/*
 * Hosts ribbon panels that have been torn off the ribbon in a floating frame and takes part in
 * command handling as an ICommandTarget. Command preview calls reaching the frame are passed to
 * ComponentManager. Showability, dragging, moving, frame button commands and key handling are all
 * left to FloatingFrame, since each override only calls its base member.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using Solvania.Windows;
using System.Security;
using System.Security.Permissions;

namespace Solvania.Internal.Windows
{
    [InternalUseOnly]
    public partial class RibbonPanelFrame : FloatingFrame, ICommandTarget
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        internal RibbonPanelFrame()
        {
        }

        #endregion

        #region Methods

        void ICommandTarget.OnPreviewExecute(object param)
        {
            // Passes the preview to ComponentManager and does nothing in the frame itself.
            ComponentManager.OnPreviewExecute(param);
        }

        #endregion

        #region Events

        /// <summary>
        /// Orphan RibbonPanelFrame is created
        /// </summary>
        [InternalUseOnly]
        public static event EventHandler OrphanPanelFrameCreated;

        #endregion

        #region Properties

        /// <summary>
        /// Controls whether this floating window is showable
        /// </summary>
        protected override bool IsShowable
        {
            get
            {
                // Adds no condition of its own, so whether the frame can show is decided entirely
                // by FloatingFrame.
                return base.IsShowable; ;
            }
        }

        #endregion

        /// <summary>
        /// Called when someone presses mouse button and moves over this frame
        /// </summary>
        protected override bool BeginDrag(Point startPt)
        {
            return base.BeginDrag(startPt);
        }

        /// <summary>
        /// Called when this frame moved
        /// </summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
        }

        protected override void OnFrameButtonCommand(object parameter)
        {
            base.OnFrameButtonCommand(parameter);
        }

        /// <summary>
        /// process keyboard input
        /// </summary>
        /// <param name="e">event args</param>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Keys get only the base frame's handling.
            base.OnPreviewKeyDown(e);
        }
    }
}
