/*
 * The window the application menu opens in when it is shown on its own; its content is a
 * MenuControl.
 */
using System.Windows;

namespace Solvania.Private.Windows
{
    public class MenuWindow : Window
    {
        public MenuWindow()
        {
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            SizeToContent = SizeToContent.WidthAndHeight;
        }
    }
}
