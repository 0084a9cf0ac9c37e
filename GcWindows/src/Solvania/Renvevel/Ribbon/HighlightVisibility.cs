/*
 * Whether the ribbon's highlights of new features can be shown (RibbonUtilContent.IsHighlightsAvaliable).
 */
namespace Solvania.Renvevel.Ribbon
{
    public enum HighlightVisibility
    {
        Hidden,
        Visible,
    }
}
