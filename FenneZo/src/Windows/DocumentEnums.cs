/*
 * Options of the application menu's document list: which list, how it is grouped, which group
 * is shown, and the view.
 */
namespace Solvania.Windows
{
    [PublicApi]
    public enum DocumentListType
    {
        RecentDocuments
    }

    [PublicApi]
    public enum DocumentGroupBy
    {
        Ordered
    }

    [PublicApi]
    public enum DocumentGroupByItems
    {
        All
    }

    [PublicApi]
    public enum DocumentView
    {
        Icons
    }
}
