/*
 * Transient kinds in text editing: auto numbering and auto stacking.
 */
namespace Solvania.Renvevel.ViewModel.TextIPEControl
{
    public enum TransientType
    {
        AutoNumbering = 0,
        AutoStack = 1,
    }
}
