/*
 * Builds a quick access toolbar in a new section with four items: a split button, a command
 * button, a line separator and an empty separator. Each item goes to the QAT service with its
 * position and the add flag. The service prints one line per call to the console, which the test
 * captures and checks for the host-side names each field is converted to.
 */
using System.IO;
using Solvania.Renvevel.Customization;
using Solvania.Renvevel.Windows.Data;
using Xunit;

namespace Solvania.Tests.Bridge
{
    // Items added to a quick access toolbar reach the host's cui data with their fields converted.
    [Collection("Host")]
    public class QatSyncTests
    {
        [Fact]
        public void ASplitButtonAButtonAndSeparatorsReachTheHostWithTheirConvertedFields()
        {
            var section = new CustomizationSection { MenuGroupName = "TESTS" };
            var qat = new QuickAccessToolbar(section.MenuGroup) { Name = "Quick" };
            var split = new RibbonSplitButton(qat)
            {
                Text = "Draw",
                Behavior = RibbonSplitButtonBehavior.HistoryLastExecuted,
                ListStyle = RibbonSplitButtonListStyle.Both,
                ButtonStyle = RibbonButtonStyle.LargeWithText,
            };
            // The split button's command ID has to appear in its output line as "command ID_Draw".
            split.Command.CommandID = "ID_Draw";
            var button = new RibbonCommandButton(qat) { Text = "Line", MacroID = "ID_Line", ButtonStyle = RibbonButtonStyle.TextOnWithIcon };
            var line = new RibbonSeparator(qat) { SeparatorStyle = RibbonSeparatorStyle.Line };
            var empty = new RibbonSeparator(qat) { SeparatorStyle = RibbonSeparatorStyle.Empty };

            // Console.Out is swapped for a StringWriter only around the calls and restored in
            // finally, so a throwing call does not leave later tests writing into this buffer.
            TextWriter oldOut = System.Console.Out;
            var output = new StringWriter();
            try
            {
                System.Console.SetOut(output);
                // The arguments are the menu group name, the item's position in the toolbar (0 to
                // 3 here), true for an add, and the item itself.
                CuiService.Instance.QatService.SynQATCuiData(section.MenuGroup.Name, 0, true, split);
                CuiService.Instance.QatService.SynQATCuiData(section.MenuGroup.Name, 1, true, button);
                CuiService.Instance.QatService.SynQATCuiData(section.MenuGroup.Name, 2, true, line);
                CuiService.Instance.QatService.SynQATCuiData(section.MenuGroup.Name, 3, true, empty);
            }
            finally
            {
                System.Console.SetOut(oldOut);
            }

            // The element IDs are matched exactly inside the expected lines, so they have to be
            // set by now.
            Assert.NotEmpty(split.ElementID);
            // For the split button, LargeWithText, HistoryLastExecuted and Both are expected as
            // kHcRibbonButtonLarge, kHcRibbonSplitButtonDropDownActs and
            // kHcRibbonSplitButtonRecentlyUsedUserDefined.
            Assert.Contains("SynQATCuiData(TESTS, 0, add, kHcRibbonItemSplitButton, id " + split.ElementID + ", text \"Draw\", command ID_Draw, "
                + "kHcRibbonButtonLarge, kHcRibbonSplitButtonDropDownActs, kHcRibbonSplitButtonRecentlyUsedUserDefined", output.ToString());
            Assert.Contains("SynQATCuiData(TESTS, 1, add, kHcRibbonItemCmdBtn, id " + button.ElementID + ", text \"Line\", command ID_Line, "
                + "kHcRibbonButtonImageAndText", output.ToString());
            // Separators carry no fixed text to check, so a regex skips the middle fields up to
            // the style: Line is expected as kHcRibbonSeparatorLine and Empty as
            // kHcRibbonSeparatorSpace.
            Assert.Matches("SynQATCuiData\\(TESTS, 2, add, kHcRibbonItemSeparator, .*, kHcRibbonSeparatorLine, ", output.ToString());
            Assert.Matches("SynQATCuiData\\(TESTS, 3, add, kHcRibbonItemSeparator, .*, kHcRibbonSeparatorSpace, ", output.ToString());
        }
    }
}
