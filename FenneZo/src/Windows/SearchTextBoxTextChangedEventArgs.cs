/*
 * The text now typed in the application menu's search box.
 */
namespace Solvania.Windows
{
    [InternalUseOnly]
    public class SearchTextBoxTextChangedEventArgs : EventArgs
    {
        public SearchTextBoxTextChangedEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}
