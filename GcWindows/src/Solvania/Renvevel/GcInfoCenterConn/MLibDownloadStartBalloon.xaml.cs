/*
 * Stack panel whose one static DownloadMgrDlg is shared by every instance.
 */
using System.Windows.Controls;

namespace Solvania.Renvevel.GcInfoCenterConn
{
    public class MLibDownloadStartBalloon : StackPanel
    {
        public static DownloadMgrDlg mDlg = new DownloadMgrDlg();
    }
}
