// Stand-in for the host's prompt options for picking files to open.
namespace Solvania.Renvevel.EditorInput
{
    public class PromptOpenFileOptions
    {
        public PromptOpenFileOptions(string message)
        {
            Message = message;
        }

        public string Message { get; set; }
    }
}
