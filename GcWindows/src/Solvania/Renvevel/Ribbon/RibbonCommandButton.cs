/*
 * The ribbon button of a customization-file command: it keeps the command's macro and its id in
 * the file, the value it stands for when it is an entry of a drop-down bound to a system variable,
 * and whether a checkable button has a third state. A copy (the ribbon places copies of the
 * registered buttons) keeps all of them.
 */
using Solvania.Windows;

namespace Solvania.Renvevel.Ribbon
{
    public class RibbonCommandButton : RibbonButton
    {
        /// <summary>The command string the button runs.</summary>
        public string Macro { get; set; }

        /// <summary>The id of the command's macro in the customization file.</summary>
        public string MenuMacroId { get; set; }

        /// <summary>The system variable value this entry stands for in a RibbonDataBoundDropDown.</summary>
        public object SystemVariableValue { get; set; }

        public bool IsThreeState { get; set; }

        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            if (source is RibbonCommandButton button)
            {
                Macro = button.Macro;
                MenuMacroId = button.MenuMacroId;
                SystemVariableValue = button.SystemVariableValue;
                IsThreeState = button.IsThreeState;
            }
        }
    }
}
