/*
 * Carries a changed shortcut key combination and the ShortcutKeyChangeAction describing the
 * change; MenuGroup.FireShortcutKeyChanged builds it.
 */
namespace Solvania.Renvevel.Customization
{
    public sealed class ShortcutKeyChangedEventArgs
    {
        public ShortcutKeyChangedEventArgs(IShortcutKeyCombo shortcutKey,
            ShortcutKeyChangeAction action)
        {
            ShortcutKeyAction = action;
            ShortcutKeyChanged = shortcutKey;
        }

        public ShortcutKeyChangeAction ShortcutKeyAction { get; } 

        public IShortcutKeyCombo ShortcutKeyChanged { get; }
    }
}
