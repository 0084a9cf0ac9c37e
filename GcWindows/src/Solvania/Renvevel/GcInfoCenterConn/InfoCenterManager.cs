/*
 * A disposable manager whose constructor and Dispose do nothing, so creating and disposing one has
 * no side effects. The two event handlers throw a Runtime.Exception with NotImplementedYet.
 */
using System;
using System.Windows;

using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Runtime;
using Solvania.Internal.InfoCenter;
using Solvania.Internal.Windows;
using Solvania.Windows;

namespace Solvania.Renvevel.GcInfoCenterConn
{
    public class InfoCenterManager : IDisposable
    {
        public InfoCenterManager()
        {
        }
        public void Dispose()
        {
        }

        public void IcQueryHandler(object sender, InfoToolbarItemClickedEventArgs e)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        
        public void IcLaunchHandler(object sender, IcLaunchEventArgs e)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
        
        /// <summary>
        /// Toolbar and PaletteManager throw a plain System.Exception, not the Runtime type. A catch
        /// written for Runtime.Exception will not catch them.
        /// </summary>
        public InfoToolbar Toolbar
        {
            get {
                throw new System.Exception("NotImplementedYet");
            }
        }
        
        public PaletteMgr PaletteManager
        {
            get {
                throw new System.Exception("NotImplementedYet");
            }
        }        
    }
}
