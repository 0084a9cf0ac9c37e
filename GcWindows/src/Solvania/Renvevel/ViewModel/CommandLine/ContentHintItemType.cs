/*
 * Kinds of content hint items, from auto-complete and auto-correct entries to blocks, layers and
 * styles.
 */
namespace Solvania.Renvevel.ViewModel.CommandLine
{
    internal enum ContentHintItemType
    {
        eAutoComplete = 0,
        eAutoCorrect = 1,
        eBlock = 2,
        eLayer = 3,
        eVisualStyle = 4,
        eDimStyle = 5,
        eHatch = 6,
        eTextStyle = 7,
    }
}
