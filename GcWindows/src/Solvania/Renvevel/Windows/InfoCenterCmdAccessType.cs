/*
 * Where an info center command came from; UnKnown is -1, not zero.
 */
namespace Solvania.Renvevel.Windows
{
    public enum InfoCenterCmdAccessType
    {
        UnKnown = -1,
        InfoCenterButton = 0,
        HelpMenuItem = 1,
        InfoBalloon = 2,
    }
}
