/*
 * Hint categories: commands, system variables and drawing content.
 */
namespace Solvania.Renvevel.ViewModel.CommandLine
{
    public enum HintCategoryType
    {
        Command = 0,
        SysVar = 1,
        DwgContent = 2,
    }
}
