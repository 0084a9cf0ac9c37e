/*
 * The standard commands the quick access toolbar can include, as flags.
 */
namespace Solvania.Windows
{
    [System.Flags]
    [PublicApi]
    public enum QuickAccessStandardCommands
    {
        None = 0,
        New = 0x1,
        Open = 0x2,
        Save = 0x4,
        Undo = 0x8,
        Redo = 0x10,
        All = New | Open | Save | Undo | Redo
    }
}
