/*
 * Ribbon content (tabs, panels, items) that carries a unique id for saving and finding it.
 */
namespace Solvania.Windows
{
    [InternalUseOnly]
    public interface IRibbonContentUid
    {
        string UID { get; set; }
    }
}
