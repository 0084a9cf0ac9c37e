/*
 * Contract for checking text from an InPlaceEditControl and then applying it.
 */
namespace Solvania.Renvevel.Internal.Forms
{
    public interface IInPlaceEditUpdater
    {
        bool IpeIsValidText(InPlaceEditControl edit, string text);

        void IpeUpdateText(InPlaceEditControl edit, string text);
    }
}
