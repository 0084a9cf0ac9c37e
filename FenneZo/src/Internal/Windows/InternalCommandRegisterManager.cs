/*
 * The routed commands of the ribbon's buttons. A control type registered with
 * RegisterGenericCommandTarget handles the generic command: it calls its OnPreviewExecute (a
 * command target's, or ComponentManager's) and runs the command item's CommandHandler, or else
 * the target's (or ComponentManager's) handler, with the item as parameter.
 * ApplicationMenuItemCommand opens and closes an application menu item's submenu. The spin
 * commands step the RibbonSpinner given as parameter up or down.
 */
using System.Windows;
using System.Windows.Input;
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    internal static class InternalCommandRegisterManager
    {
        public static readonly RoutedCommand GenericCommand =
            new RoutedCommand("GenericCommand", typeof(InternalCommandRegisterManager));

        public static readonly RoutedCommand ApplicationMenuItemCommand =
            new RoutedCommand("ApplicationMenuItemCommand", typeof(InternalCommandRegisterManager));

        public static readonly ICommand SpinUpCommand = new SpinCommand(true);

        public static readonly ICommand SpinDownCommand = new SpinCommand(false);

        public static void RegisterGenericCommandTarget(Type type)
        {
            CommandManager.RegisterClassCommandBinding(type,
                new CommandBinding(GenericCommand, OnExecuteGenericCommand, OnCanExecuteGenericCommand));
        }

        private static ICommand ResolveCommand(object sender, object parameter)
        {
            ICommand command = (parameter as RibbonCommandItem)?.CommandHandler;
            if (command == null)
            {
                command = sender is ICommandTarget target ? target.CommandHandlerInternal : ComponentManager.CommandHandler;
            }
            return command;
        }

        private static void OnCanExecuteGenericCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            ICommand command = ResolveCommand(sender, e.Parameter);
            e.CanExecute = command != null && command.CanExecute(e.Parameter);
            e.Handled = true;
        }

        private static void OnExecuteGenericCommand(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is ICommandTarget target)
            {
                target.OnPreviewExecute(e.Parameter);
            }
            else
            {
                ComponentManager.OnPreviewExecute(e.Parameter);
            }
            ICommand command = ResolveCommand(sender, e.Parameter);
            if (command != null && command.CanExecute(e.Parameter))
            {
                command.Execute(e.Parameter);
            }
            e.Handled = true;
        }

        private sealed class SpinCommand : ICommand
        {
            private readonly bool _up;

            public SpinCommand(bool up)
            {
                _up = up;
            }

            // The buttons ask again whenever WPF requeries its commands, so they are enabled once
            // their spinner (bound after the command) arrives as parameter.
            public event EventHandler CanExecuteChanged
            {
                add { CommandManager.RequerySuggested += value; }
                remove { CommandManager.RequerySuggested -= value; }
            }

            public bool CanExecute(object parameter)
            {
                return parameter is RibbonSpinner;
            }

            public void Execute(object parameter)
            {
                (parameter as RibbonSpinner)?.Spin(_up);
            }
        }
    }
}
