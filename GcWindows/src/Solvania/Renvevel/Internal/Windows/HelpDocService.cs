/*
 * Handles F1 by finding a help id for the ribbon item under the mouse and passing it to
 * Application.InvokeHelpForExternal. The item is taken from the DataContext of the
 * FrameworkElement that is the mouse target. Any other target returns false, so F1 can be handled
 * elsewhere. The help id is the CLICommand of the first macro in the item's macro group when one
 * is found, and the item's HelpTopic otherwise.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Customization;
using Solvania.JalveTor.KeyTip;
using Application = Solvania.Renvevel.ApplicationServices.Application;

namespace Solvania.Renvevel.Internal.Windows
{
    class HelpDocService
    {
        private HelpDocService()
        {
        }

        public static HelpDocService Instance
        {
            get
            {
                return s_instance.Value;
            }
        }

        public bool ProcessF1KeyDown()
        {
            IInputElement mouseInputTarget = Mouse.PrimaryDevice.Target;
            string helpID = string.Empty;
            string commandId = string.Empty;
            var element = mouseInputTarget as FrameworkElement;
            if (element == null)
            {
                return false;
            }
            if (element.DataContext != null)
            {
                var ribbonItem = element.DataContext as Solvania.Windows.RibbonItem;
                if (ribbonItem != null)
                {
                    RibbonContent rc;
                    // If the key is missing, rc stays null and both macro lookups are skipped, so
                    // help falls back to HelpTopic.
                    RibbonConstructor.Instance.RibbonMenuGroup.TryGetValue("DALVIVO", out rc);
                    commandId = ribbonItem.Id;
                    var splitButton = ribbonItem as Solvania.Windows.RibbonSplitButton;
                    // A split button uses the id of its current item, except the quick access undo
                    // button, which keeps its own id.
                    if ((splitButton != null) && (!splitButton.IsQuickAccessUndo))
                        commandId = splitButton.Current.Id;
                    MenuMacro macroGroupElement = rc != null ? rc.GetMacroGroupElement(commandId) : null;
                    if (macroGroupElement == null)
                    {
                        string prefix = "QAT_";
                        // When no group matches the command id, a UID containing "QAT_" is tried
                        // with that prefix removed, so "QAT_Copy" becomes "Copy".
                        if ((rc != null) && (ribbonItem.UID != null) && (ribbonItem.UID.Contains(prefix)))
                        {
                            macroGroupElement = rc.GetMacroGroupElement(ribbonItem.UID.Replace(prefix, ""));
                        }
                    }
                    if (macroGroupElement != null)
                    {
                        helpID = macroGroupElement.Macros[0].CLICommand;
                    }
                    if (macroGroupElement == null)
                    {
                        helpID = ribbonItem.HelpTopic;
                    }

                    Application.InvokeHelpForExternal(helpID);
                    helpID = String.Empty;//to avoid invoke again, or can't invoke again if invoke fail
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        private static readonly System.Lazy<HelpDocService> s_instance =
            new System.Lazy<HelpDocService>(() => new HelpDocService());
    }
}
