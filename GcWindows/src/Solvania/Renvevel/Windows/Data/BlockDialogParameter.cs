/*
 * One named numeric field of a block dialog, with an Enabled flag and a double Value. It is
 * identified by a data name and the BlockDialogModelBase host that owns it. Both accessors throw
 * the runtime Exception with ErrorStatus.NotImplementedYet.
 */
using System;
using Solvania.Renvevel.Runtime;
using ErrorStatus = Solvania.Renvevel.Runtime.ErrorStatus;

#pragma warning disable 1591

namespace Solvania.Renvevel.Windows.Data
{
    public class BlockDialogParameter
    {
        private string mDataName;
        private BlockDialogModelBase mHost;

        public bool Enabled
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }
        public double Value
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
            set
            {
                throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// Both fields are assigned before the throw, but because the constructor then throws, no
        /// caller ever receives the instance.
        /// </summary>
        public BlockDialogParameter(string dataName, BlockDialogModelBase host)
        {
            mDataName = dataName;
            mHost = host;
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }
}
#pragma warning restore 1591
