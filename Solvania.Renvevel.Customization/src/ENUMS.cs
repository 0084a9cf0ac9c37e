namespace Solvania.Renvevel.Customization{
    public enum BUTTONPREFIX
    {

        BUTTONS = 0,
        AUX = 1,
    }

    public enum ContainerCloneAction
    {
        //
        // 摘要:
        //     Replaces any existing source
        Replace = 0,
        //
        // 摘要:
        //     Renames the source
        Rename = 1,
        //
        // 摘要:
        //     Allows the user to select an action.
        Check = 2
    }
}
