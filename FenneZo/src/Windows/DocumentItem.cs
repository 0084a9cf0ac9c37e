/*
 * Describes a recently used document for the application menu: its full path, a platform string,
 * the last access time, a preview image and which tooltip content to show.
 * DocumentItemToolTipAttributes supplies the flags that select that tooltip content. Changing
 * FullName discards any cached default preview tooltip before notifying, so a tooltip built for
 * the old path is not kept. Label derives the displayed file name from FullName on every read.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Media;
using System.Windows.Controls;

namespace Solvania.Windows;

#region	Public Enum DocumentItemToolTipAttributes
/// <summary>
/// Values for specifying what content is shown in a DocumentItem's tooltip.
/// </summary>
public enum DocumentItemToolTipAttributes
{
    /// <summary>
    /// Do not display any content in the tooltip.
    /// </summary>
    [PublicApi]
    None = 0x00000000,

    /// <summary>
    /// Displays the preview image in the tooltip.
    /// </summary>
    [PublicApi]
    PreviewImage = 0x00000001,
    /// <summary>
    /// Displays all available content in the tooltip.
    /// </summary>
    [PublicApi]
    All = 0x7FFFFFFF
}
#endregion

/// <summary>
/// Main menu MRU or most recently used element.
/// </summary>
#region Public API
[PublicApi]
public class DocumentItem : RibbonCommandItem
{
    #region DocumentItem specific properties
    #region	FullName
    /// <summary>
    /// Name of the file or folder.
    /// </summary>
    [InternalUseOnly]
    public static readonly string FullNamePropertyName = nameof(FullName);
    string? _strFullName = null;
    /// <summary>
    /// Gets or sets the fully qualified path of the file or folder.
    /// </summary>
    [DefaultValue(null)]
    [InternalUseOnly]
    public string? FullName
    {
        get => _strFullName;
        set
        {
            // Strings compare by text, so re-assigning the same path neither resets the tooltip
            // nor notifies.
            if (_strFullName != value)
            {
                // Stored before the reset and the notification, so ResetDefaultToolTip and
                // listeners already observe the new path.
                _strFullName = value;
                // The cached default tooltip is dropped before listeners hear about the new path,
                // so anything reacting to FullName sees no stale tooltip.
                ResetDefaultToolTip();
                NotifyPropertyChanged(FullNamePropertyName);
            }
        }
    }

    #endregion

    [DefaultValue(null)]
    [InternalUseOnly]
    internal string Label
    {
        get
        {
#pragma warning disable CA1307
#pragma warning disable CA1309
            // Recomputed on every read from FullName: C:\Work\report.txt gives report.txt, a path
            // ending in a separator gives an empty string, and a null FullName yields null.
            return Path.GetFileName(FullName)!;
#pragma warning restore CA1309
#pragma warning restore CA1307
        }
    }

    [InternalUseOnly]
    public static readonly string PlatformPropertyName = nameof(Platform);
    /// <summary>
    /// Free-form string, null until assigned; the setter imposes no format.
    /// </summary>
    private string? _platform = null;
    [DefaultValue(null)]
    [InternalUseOnly]
    public string? Platform
    {
        get => _platform;
        set
        {
            if (_platform != value)
            {
                _platform = value;
                // Uses a literal name that equals PlatformPropertyName.
                NotifyPropertyChanged("Platform");
            }
        }
    }

    /// <summary>
    /// Last time the document was accessed
    /// </summary>
    [InternalUseOnly]
    public static readonly string LastAccessTimePropertyName = nameof(LastAccessTime);
    /// <summary>
    /// Starts as default(DateTime), which is DateTime.MinValue, until assigned; the setter compares
    /// by ticks, so only a different instant notifies.
    /// </summary>
    private DateTime _lastAccessTime;
    /// <summary>
    /// Gets or sets the last time the document was accessed.
    /// </summary>
    [DefaultValue(null)]
    [InternalUseOnly]
    public DateTime LastAccessTime
    {
        get => _lastAccessTime;
        set
        {
            if (_lastAccessTime != value)
            {
                _lastAccessTime = value;
                NotifyPropertyChanged(LastAccessTimePropertyName);
            }
        }
    }

    /// <summary>
    /// Preview image
    /// </summary>
    [PublicApi]
    public static readonly string PreviewImagePropertyName = nameof(PreviewImage);
    private ImageSource? _previewImage = null;
    /// <summary>
    /// Gets or sets the image shown in the tooltip
    /// </summary>
    [TypeConverter(typeof(Private.Windows.RibbonImageSourceConverter))]
    [DefaultValue(null)]
    [PublicApi]
    public ImageSource? PreviewImage
    {
        get => _previewImage;
        set
        {
            // Reference comparison: a different ImageSource instance that shows the same picture
            // still counts as a change.
            if (_previewImage != value)
            {
                _previewImage = value;
                NotifyPropertyChanged(PreviewImagePropertyName);
            }
        }
    }
    /// <summary>
    /// Cached default preview tooltip; when it is non-null, ResetDefaultToolTip discards it.
    /// </summary>
    private PreviewToolTip? _defaultToolTip = null;
    /// <summary>
    /// Starts at the enum's zero value, None.
    /// </summary>
    private DocumentItemToolTipAttributes _docTooltipSetting;
    /// <summary>
    /// The enum is a flag set: None is 0, PreviewImage is bit 0, and All sets every bit of a
    /// positive int, so All includes PreviewImage and any flag later added below the sign bit.
    /// </summary>
    [DefaultValue(DocumentItemToolTipAttributes.None)]
    [PublicApi]
    public DocumentItemToolTipAttributes DocumentItemToolTipAttributes
    {
        get => _docTooltipSetting;
        set
        {
            // Stored without raising PropertyChanged, so views that read it must re-query after a
            // change.
            if (_docTooltipSetting != value)
            {
                _docTooltipSetting = value;
            }
        }
    }
    private void ResetDefaultToolTip()
    {
        // ToolTip is cleared only when a default tooltip is cached; a tooltip assigned while none
        // is cached is left in place.
        if (_defaultToolTip != null)
        {
            _defaultToolTip = null;
            // The cache and the displayed ToolTip are cleared together so they cannot disagree.
            ToolTip = null;
        }
    }

    #region	LastWriteTime
    /// <summary>
    /// Last time the file was written
    /// </summary>
    [InternalUseOnly]
    public static readonly string LastWriteTimePropertyName = nameof(LastWriteTime);
    /// <summary>
    /// Gets or sets the last time the file was written
    /// </summary>
    [DefaultValue(null)]
    [InternalUseOnly]
    public DateTime LastWriteTime { get => throw new Exception("NotImplementedYet"); set => throw new Exception("NotImplementedYet"); }
    #endregion

    #region LastSavedBy
    /// <summary>
    /// Last user that saved the document
    /// </summary>
    [InternalUseOnly]
    public static readonly string LastSavedByPropertyName = nameof(LastSavedBy);
    /// <summary>
    /// Gets or sets the last user that saved the document
    /// </summary>
    [DefaultValue(null)]
    [InternalUseOnly]
    public string? LastSavedBy { get => throw new Exception("NotImplementedYet"); set => throw new Exception("NotImplementedYet"); }
    #endregion

    #region CurrentlyOpenBy
    [InternalUseOnly]
    public static readonly string CurrentlyOpenByPropertyName = nameof(CurrentlyOpenBy);
    /// <summary>
    /// Gets or sets the user that currently has the document locked.
    /// </summary>
    [DefaultValue(null)]
    [InternalUseOnly]
    public string? CurrentlyOpenBy { get => throw new Exception("NotImplementedYet"); set => throw new Exception("NotImplementedYet"); }
    #endregion

    #region FileSize
    /// <summary>
    /// Gets or sets the fileSize of the document
    /// </summary>
    [InternalUseOnly]
    public static readonly string FileSizePropertyName = nameof(FileSize);
    [DefaultValue(0)]
    [InternalUseOnly]
    public ulong FileSize { get => throw new Exception("NotImplementedYet"); set => throw new Exception("NotImplementedYet"); }
    #endregion

    #region Version
    /// <summary>
    /// Version number of the document
    /// </summary>
    [InternalUseOnly]
    public static readonly string VersionPropertyName = nameof(Version);

    /// <summary>
    /// Gets or sets the version number of the document.
    /// </summary>
    [DefaultValue(null)]
    [InternalUseOnly]
    public string? Version { get => throw new Exception("NotImplementedYet"); set => throw new Exception("NotImplementedYet"); }
    #endregion

    #region IsPinned
    /// <summary>
    /// Dependency property used to specify whether the item is pinned.
    /// </summary>
    [InternalUseOnly]
    public static readonly string IsPinnedPropertyName = nameof(IsPinned);
    [InternalUseOnly]
    [DefaultValue(false)]
    public bool IsPinned { get => throw new Exception("NotImplementedYet"); set => throw new Exception("NotImplementedYet"); }
    #endregion

    #region PreviewImageOverride
    [InternalUseOnly]
    public static readonly string PreviewImageOverridePropertyName = nameof(PreviewImageOverride);
    [InternalUseOnly]
    public virtual ImageSource? PreviewImageOverride
        => throw new Exception("NotImplementedYet");
    #endregion

    #region	ToolTipOverride
    [PrivateUseOnly]
    public override object? ToolTipOverride => throw new Exception("NotImplementedYet");
    #endregion
    #endregion
}
#endregion
