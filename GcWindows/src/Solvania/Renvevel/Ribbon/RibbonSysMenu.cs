/*
 * The ribbon's system menu (minimise, restore and close of the document window): the control that
 * shows it registers here, and the host shows or hides it through SetMenuStatus.
 */
namespace Solvania.Renvevel.Ribbon
{
    internal interface IRibbonSysMenu
    {
        void SetMenuStatus(bool isShow);
    }

    internal class RibbonSysMenu
    {
        private IRibbonSysMenu _menu;

        public static RibbonSysMenu Instance { get; } = new RibbonSysMenu();

        /// <summary>Keeps the control that shows the menu; null when it is unloaded.</summary>
        public void Register(IRibbonSysMenu menu)
        {
            _menu = menu;
        }

        public void SetMenuStatus(bool isShow)
        {
            _menu?.SetMenuStatus(isShow);
        }
    }
}
