/*
 * Elements that a key tip (or another keyboard action) can activate as if clicked.
 */
namespace Solvania.JalveTor.KeyTip
{
    internal interface IKeyboardActivatable
    {
        void Activate();
    }
}
