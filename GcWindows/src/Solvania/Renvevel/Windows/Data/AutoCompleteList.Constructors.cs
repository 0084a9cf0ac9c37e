using System;

namespace Solvania.Renvevel.Windows.Data
{
    public sealed partial class AutoCompleteList
    {
        /// <summary>The host's completions of the typed text, of the given kinds.</summary>
        public unsafe AutoCompleteList(string input, CommandCompletionType completionType)
            : base(new IntPtr(Module1.CreateAutoCompleteList(input, completionType)), true)
        {
        }
    }

    public sealed partial class AutoCorrectList
    {
        /// <summary>The host's corrections of the mistyped text, of the given kinds.</summary>
        public unsafe AutoCorrectList(string input, AutoCorrectType correctType)
            : base(new IntPtr(Module1.CreateAutoCorrectList(input, correctType)), true)
        {
        }
    }
}
