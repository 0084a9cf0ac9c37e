/*
 * Where a text box shows its image: to the left of the box or inside it on the right. The text
 * box item and its control (TextBoxWithImage) share it.
 */
namespace Solvania.Windows
{
    [PublicApi]
    public enum RibbonTextBoxImageLocation
    {
        Left,
        InsideRight
    }
}
