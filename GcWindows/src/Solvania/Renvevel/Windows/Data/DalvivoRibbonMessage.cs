/*
 * The host's ribbon messages and strings that the shell asks RibbonInterface to show or to give
 * (GetDalvivoStrRes, ShowDalvivoMessagebox).
 */
namespace Solvania.Renvevel.Windows.Data
{
    public enum DalvivoRibbonMessage
    {
        DalvivoRibbonMessage_None = 0,
        Information,
        Question,
        ObjectLockedOrOnLockedLayer,
        DynProp_Selection_Locked,
        GcSettingsParameterCategory_ByRowColumn,
        DalvivoRibbonMessage_TABLEStyleTitle,
        DalvivoRibbonMessage_TABLEStyleHeader,
        DalvivoRibbonMessage_TABLEStyleData,
    }
}
