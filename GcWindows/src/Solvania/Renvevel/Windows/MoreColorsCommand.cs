/*
 * Color command built on ColorCommand with the names "CurrentDalvivoColor" and
 * "PreviewSafeDalvivoColor"; it can always execute, whatever the parameter, and hands execution to
 * the base unchanged.
 */
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Windows.Data;
using System.Runtime.CompilerServices;

namespace Solvania.Renvevel.Windows
{
    internal class MoreColorsCommand : ColorCommand
    {
        public MoreColorsCommand() : base ("CurrentDalvivoColor", "PreviewSafeDalvivoColor")
        {
        }

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void Execute(object parameter)
        {
            base.Execute(parameter);
        }
    }
}
