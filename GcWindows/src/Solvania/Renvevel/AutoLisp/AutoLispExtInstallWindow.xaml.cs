/*
 * Window subclass for the AutoLISP extension install dialog, without members.
 */
using System.Windows;

namespace Solvania.Renvevel.AutoLisp
{
    public class AutoLispExtInstallWindow : Window
    {
    }
}
