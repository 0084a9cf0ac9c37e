using System;
using System.Windows.Media;

namespace Solvania.Renvevel.Windows.Data
{
    public partial class CommandLineItem
    {
        /// <summary>The item's name as typed at the command line.</summary>
        public unsafe string Value => ReadText(CommandLineItemText.Value);

        /// <summary>The command's or variable's global (untranslated) name.</summary>
        public unsafe string GlobalName => ReadText(CommandLineItemText.GlobalName);

        /// <summary>The command's or variable's local (translated) name.</summary>
        public unsafe string LocalName => ReadText(CommandLineItemText.LocalName);

        /// <summary>For a system variable, the command that sets it; empty for a command.</summary>
        public unsafe string UnderlyingCommand => ReadText(CommandLineItemText.UnderlyingCommand);

        unsafe string ReadText(CommandLineItemText which)
        {
            string text = _gcCmdLineItem == null ? null : Module1.GetCommandLineItemText(_gcCmdLineItem, which);
            GC.KeepAlive(this);
            return text;
        }

        /// <summary>The image the host shows for a command or system variable name; null where it has none.</summary>
        public static ImageSource ImageFromKey(string key)
        {
            return string.IsNullOrEmpty(key) ? null : Module1.GetCommandImage(key);
        }

        internal enum CommandLineItemText
        {
            Value,
            GlobalName,
            LocalName,
            UnderlyingCommand,
        }
    }
}
