namespace Solvania.Renvevel.Windows.Data
{
    public partial class AutoCorrectorService
    {
        /// <summary>Tells the host's autocorrector whether the text entered at the command line is a command.</summary>
        public static void IsInputCommand(bool isCommand)
        {
            Module1.AutoCorrectIsInputCommand(isCommand);
        }

        /// <summary>Counts a mistyped entry against the command (global and local name) it was corrected to.</summary>
        public static void UpdateErrInputCount(string input, string globalName, string localName)
        {
            Module1.AutoCorrectUpdateErrInputCount(input, globalName, localName);
        }
    }
}
