namespace Solvania.Renvevel.Windows.Data
{
    public sealed partial class PromptAndInput
    {
        /// <summary>
        /// The prompt the native command line shows now; reading it keeps it for the keyword analysis.
        /// </summary>
        public unsafe string Prompt
        {
            get
            {
                _strPrompt = Module1.GetCommandLinePrompt(_gcCmdLineEditor) ?? string.Empty;
                return _strPrompt;
            }
        }
    }
}
