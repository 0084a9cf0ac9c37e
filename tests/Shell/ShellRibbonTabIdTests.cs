/*
 * Checks that RibbonConstructor joins a menu group and a tab id with "#", and splits such ids back
 * into their parts.
 */
using Solvania.Renvevel.Internal.Windows;
using Xunit;

namespace Solvania.Tests
{
    public class ShellRibbonTabIdTests
    {
        /// <summary>
        /// Wraps the out parameters of SplitId into a tuple so each case fits in one assert.
        /// </summary>
        static (string, string) Split(string id)
        {
            RibbonConstructor.Instance.SplitId(id, out string menuGroup, out string tabId);
            return (menuGroup, tabId);
        }

        [Fact]
        public void ACombinedIdSplitsBackIntoMenuGroupAndTab()
        {
            string id = RibbonConstructor.Instance.CombineId("MAIN", "ID_TabHome");

            Assert.Equal("MAIN#ID_TabHome", id);
            Assert.Equal(("MAIN", "ID_TabHome"), Split(id));
        }

        [Fact]
        public void WithoutAMenuGroupTheIdIsTheTabAlone()
        {
            Assert.Equal("ID_TabHome", RibbonConstructor.Instance.CombineId(null, "ID_TabHome"));
            Assert.Equal(((string)null, "ID_TabHome"), Split("ID_TabHome"));
            // A leading "#" with nothing before it is not split; the whole string stays the tab
            // id.
            Assert.Equal(((string)null, "#ID_TabHome"), Split("#ID_TabHome"));
        }

        [Fact]
        public void AnEmptyIdGivesNeitherPart()
        {
            // An empty id sets both out values to null, not to empty strings.
            Assert.Equal(((string)null, (string)null), Split(""));
        }
    }
}
