/*
 * Carries a macro UID's value before and after a change, both fixed at construction.
 */
namespace Solvania.Renvevel.Customization
{
    public sealed class MacroUIDChangedEventArgs
    {
        public MacroUIDChangedEventArgs(string oldUID, string newUID)
        {
            OldMacroUID = oldUID;
            NewMacroUID = newUID;
        }

        public string OldMacroUID { get; }

        public string NewMacroUID { get; }
    }
}
