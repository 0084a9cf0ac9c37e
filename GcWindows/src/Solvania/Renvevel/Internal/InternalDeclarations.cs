// Types that the internal services' declarations name and that no file holds: the theme, block palette,
// recent-document, in-place editor test and download callback types. Their features only declare members.
using System;

namespace Solvania.Renvevel.Internal
{
    public enum ColorThemeEnum
    {
        Dark = 0,
        Light = 1,
    }

    public delegate void ColorThemeChangedEventHandler(object sender, EventArgs e);

    public enum BlockViewMode
    {
        LargeIcons = 0,
        SmallIcons = 1,
        List = 2,
    }

    public class BlockDisplayItem
    {
    }

    public class BlockSnapshotInfo
    {
    }

    public class DbBlockImageCache
    {
        public enum ImageCacheType
        {
            None = 0,
        }
    }

    public class BlockPaletteNeedUpdateEventArgs : EventArgs
    {
    }

    public class BlockLibraryPathChangedEventArgs : EventArgs
    {
    }

    public class RecentDocumentAction
    {
    }

    public class SharedRecentFileData
    {
    }

    public class IPETestingEventArgs : EventArgs
    {
    }

    public class StartupToolsEventArgs : EventArgs
    {
    }

    public delegate void AcDownloadCallback();

    public delegate void CommandCallback();
}

namespace Solvania.Renvevel.Internal.Forms
{
    public class ControlToolTip : System.Windows.Forms.ToolTip
    {
    }
}

namespace Solvania.Renvevel.EditorInput
{
    public enum LivePreviewContextType
    {
        Unknown = 0,
        Command = 1,
        Property = 2,
    }

    public delegate void LivePreviewCallback();
}
