/*
 * The hint for a command or a system variable that autocomplete or autocorrect offers, built from
 * the host's command-line item: its names, the command behind a system variable, its icon and tool
 * tip. An item with an underlying command is a system variable; one without is a command.
 */
using System.Runtime.InteropServices;
using System.Windows.Media;
using Solvania.Renvevel.Windows.Data;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    /// <summary>A command or system variable offered by autocomplete or autocorrect.</summary>
    internal class CmdSysvarHintItem : HcHintItem
    {
        public CmdSysvarHintItem(CommandLineItem item)
        {
            Value = item.Value;
            Name = item.Value;
            GlobalName = item.GlobalName;
            LocalName = item.LocalName;
            UnderlyingCommand = item.UnderlyingCommand;
            ToolTipText = item.Tooltip == System.IntPtr.Zero ? null : Marshal.PtrToStringUni(item.Tooltip);
            Type = string.IsNullOrEmpty(UnderlyingCommand) ? HintCategoryType.Command : HintCategoryType.SysVar;
        }

        public string GlobalName { get; }

        public string LocalName { get; }

        /// <summary>For a system variable, the command that sets it; empty for a command.</summary>
        public string UnderlyingCommand { get; }

        private string ToolTipText { get; }

        protected override ImageSource CreateItemIcon()
        {
            return CommandLineItem.ImageFromKey(Value);
        }

        protected override object CreateTooltip()
        {
            return ToolTipText;
        }
    }
}
