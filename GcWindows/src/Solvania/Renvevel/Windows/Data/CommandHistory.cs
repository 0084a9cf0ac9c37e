/*
 * Holds one command-line string, set by internal code at construction, and returns it unchanged
 * through the read-only Command property.
 */
namespace Solvania.Renvevel.Windows.Data
{
    public class CommandHistory
    {
        // Fields
        private string _sCommand;

        // Constructors
        internal CommandHistory(string commandLine)
        {
            _sCommand = commandLine;
        }

        // Properties
        public string Command
        {
            get
            {
                return _sCommand;
            }
        }
    }
}
