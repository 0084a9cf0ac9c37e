/*
 * Carries a renamed macro together with its name before the change, both fixed at construction.
 */
namespace Solvania.Renvevel.Customization
{
    public sealed class MacroNameChangedEventArgs
    {
        public MacroNameChangedEventArgs(Macro macro, string oldName)
        {
            OldMacroName = oldName;
            MacroChanged = macro;
        }

        public string OldMacroName { get; }

        public Macro MacroChanged { get; }
    }
}
