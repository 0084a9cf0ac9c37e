/*
 * Holds a private full path name and an ObservableCollection<BlockDisplayItem> data source. Around
 * them sit get and set methods for that collection, a loader that takes a full path and returns a
 * collection, a request-info string getter and a JSON parser that takes a result string and a
 * BlockViewMode. Each member, the constructor included, throws Solvania.Renvevel.Runtime.Exception
 * with NotImplementedYet, so neither private field is read or written.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Runtime;
using System.Collections.ObjectModel;
using Solvania.Renvevel;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Geometry;

#pragma warning disable 1591
namespace Solvania.Renvevel.Internal
{
    public class ExternalBlockListResultHost
    {
        private string mFullPathName;
        ObservableCollection<BlockDisplayItem> mDataSource;


        public ExternalBlockListResultHost()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public void setBlockDataSource(ObservableCollection<BlockDisplayItem> dataSource)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public ObservableCollection<BlockDisplayItem> getBlockDataSource()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public ObservableCollection<BlockDisplayItem> getBlocksFromExternalFile(string fullPathName)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public string getBlockListRequestFileInfo()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// MarshalAs U1 marshals the bool result as a single byte; viewMode is a BlockViewMode from
        /// this same namespace.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool parseJsonBlockList(string resultJsonStr, Solvania.Renvevel.Internal.BlockViewMode viewMode)
        {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
#pragma warning restore 1591
