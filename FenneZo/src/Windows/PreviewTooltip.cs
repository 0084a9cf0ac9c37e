using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Solvania.Windows;

/// <summary>
/// Tooltip for use with a DocumentItem that will support a live Preview Image
/// </summary>
#region Public API
[PublicApi]
public class PreviewToolTip : RibbonToolTipBase
{
    #region Public properties
    /// <summary>
    /// IsProgressive
    /// </summary>
    [PublicApi]
    public static readonly string IsProgressivePropertyName = "IsProgressive";

    /// <summary>
    /// Specifies if this tooltip will be displayed progressively
    /// If this tooltip has items there is no reason to do it progressively
    /// </summary>
    [DefaultValue(false)]
    [PublicApi]
    public bool IsProgressive { get; set; }
    #endregion

    #region properties
    /// <summary>
    /// Items
    /// </summary>
    [PublicApi]
    public static readonly string ItemsPropertyName = "Items";

    /// <summary>
    /// Items shown in the tooltip
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [PublicApi]
    public ObservableCollection<object>? Items { get; set; } = null;
    #endregion
}
#endregion
