/*
 * Parses a message of the form "type,payload" and hands the payload to QuickAccessToolbarService,
 * where type 0 renames and type 1 deletes workspace QAT data. All callers share the one static
 * instance.
 */
using System;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Internal.Windows;

namespace Solvania.Renvevel.Ribbon
{
    internal class SyncData
    {
        #region Ctors
        private SyncData() { }
        public static SyncData Instance
        {
            get  { return mInstance; }
            private set { }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the integer before the first comma, or -1 when the string is one character or
        /// shorter or that text does not parse. For example, "1,Ws" gives 1 and "x,Ws" gives -1;
        /// with no comma the whole string is parsed, so "12" gives 12.
        /// </summary>
        private int GetType(string strParam)
        {
            int count = strParam.Length;
            if (count <= 1)
                return -1;

            string temp = strParam.Split(',')[0];
            int index;
            if (int.TryParse(temp,out index))
                return index;

            return -1;
        }
        private void workspaceRename(string strParam)
        {
            QuickAccessToolbarService.RenameWorkspaceQatData(strParam);
        }
        private void workspaceDelete(string strParam)
        {
            QuickAccessToolbarService.DeleteWorkspaceQatData(strParam);
        }
        internal void syncData(string strParam)
        {
            int type = GetType(strParam);
            // IndexOf gives -1 when there is no comma, so Substring(0) passes the whole string on.
            // For "0,Old,New", the payload "Old,New" goes to rename.
            string strTemp = strParam.Substring(strParam.IndexOf(',') + 1);
            switch (type)
            {
                case 0:
                    workspaceRename(strTemp);
                    break;
                case 1:
                    workspaceDelete(strTemp);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region fields
        static SyncData mInstance = new SyncData();
        #endregion

    }
}
