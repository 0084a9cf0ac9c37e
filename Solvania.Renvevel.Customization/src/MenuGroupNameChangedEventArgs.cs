/*
 * Carries a menu group's previous name; OldName also has a public setter, so handlers can change
 * it.
 */
namespace Solvania.Renvevel.Customization
{
    public sealed class MenuGroupNameChangedEventArgs
    {
        public MenuGroupNameChangedEventArgs(string oldName)
        {
            OldName = oldName;
        }

        public string OldName { get; set; }
    }
}
