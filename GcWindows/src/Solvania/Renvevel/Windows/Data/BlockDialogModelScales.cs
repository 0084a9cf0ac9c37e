/*
 * Models the scale section of a block dialog around a BlockDialogModelBase host. X, Y and Z
 * factors are BlockDialogParameter objects. Three BlockDialogProperty flags cover scaling on
 * screen, uniform scale and the X label state. The constructor and every getter throw the runtime
 * Exception with ErrorStatus.NotImplementedYet, so none of these members returns.
 */
using System;
using Solvania.Renvevel.Runtime;
using ErrorStatus = Solvania.Renvevel.Runtime.ErrorStatus;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.ApplicationServices;

#pragma warning disable 1591

namespace Solvania.Renvevel.Windows.Data
{
    public class BlockDialogModelScales
    {
        public BlockDialogModelScales(BlockDialogModelBase host)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public BlockDialogProperty ScaleOnScreen
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Nothing in this class ties UniformScale to the separate X, Y and Z parameters.
        /// </summary>
        public BlockDialogProperty UniformScale
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public BlockDialogParameter Z
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
        public BlockDialogParameter Y
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
        /// <summary>
        /// XLabelState is a BlockDialogProperty placed among the factor parameters; it carries no
        /// scale value itself.
        /// </summary>
        public BlockDialogProperty XLabelState
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        public BlockDialogParameter X
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
    }
}
#pragma warning restore 1591
