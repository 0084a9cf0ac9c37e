/*
 * The kinds of list button: a menu button, a split button or a radio button group.
 */
namespace Solvania.Windows
{
    [PublicApi]
    public enum RibbonListButtonStyle
    {
        SplitButton,
        MenuButton,
        RadioButtonGroup
    }
}
