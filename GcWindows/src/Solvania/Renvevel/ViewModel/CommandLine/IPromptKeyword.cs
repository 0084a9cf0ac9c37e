/*
 * A prompt keyword paired with its Highlight string.
 */
namespace Solvania.Renvevel.ViewModel.CommandLine
{
    public interface IPromptKeyword
    {
        string Keyword { get; }

        string Highlight { get; }
    }
}
