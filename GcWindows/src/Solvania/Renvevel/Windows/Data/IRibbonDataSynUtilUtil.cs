using Solvania.Renvevel.Customization;

namespace Solvania.Renvevel.Windows.Data
{
    /// <summary>
    /// Converts one kind of customization ribbon item into the native ribbon item.
    /// </summary>
    public interface IRibbonDataSynUtilUtil
    {
        EHcRibbonItemType Type { get; }

        unsafe void ConvertItem(CHcRibbonItem* ribbonItem, RibbonItem cusRibbonItem);
    }
}
