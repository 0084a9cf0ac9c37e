/*
 * Declares shared helper types: the two autocomplete modes, Append as 0 and Suggest as 1, and a
 * handler contract that returns the strings matching a given text and mode. It also declares an
 * internal drag-and-drop outcome enum numbered 0 to 4 in declaration order.
 */
using Solvania.Windows;

namespace Solvania.Private.Windows
{
    [PrivateUseOnly]
    public enum AutoCompleteModeType
    {
        Append,
        Suggest
    }

    [PrivateUseOnly]
    public interface IAutoCompleteHandler
    {
        [PrivateUseOnly]
        System.Collections.ObjectModel.Collection<string> GetMatches(string text, AutoCompleteModeType mode);
    }

    internal enum DragDropResult {
        None,
        DropCanceled,
        DropMoved,
        DropCopied,
        DropFloated
    }
}
