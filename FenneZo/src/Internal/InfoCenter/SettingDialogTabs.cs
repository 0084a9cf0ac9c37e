/*
 * Bit flags that select settings dialog tabs and combine with bitwise OR.
 */
using System;
using Solvania.Windows;

namespace Solvania.Internal.InfoCenter
{
        // Enumerator of property tabs available in settings dialog.
        [Flags]
        [PublicApi]
        public enum SettingDialogTabs : uint
        {
                GeneralTab              = 0x0001,
                SearchLocationTab       = 0x0002,
                CommunicationCenterTab  = 0x0004,
                AutodeskChannelTab      = 0x0008,
                BalloonNotificationTab  = 0x0010,
                RSSFeedsTab             = 0x0020,
                /// <summary>
                /// All is 0x3F, the OR of the six tab bits 0x01 through 0x20. A new tab needs its
                /// own bit and an updated All.
                /// </summary>
                All                     = 0x003F
        }
}
