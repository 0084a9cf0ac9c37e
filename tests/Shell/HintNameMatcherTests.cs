/*
 * Checks how HintNameMatcher classifies typed text against a hint name, ignoring case, as a full
 * word, prefix, substring or no match.
 */
using Solvania.Renvevel.ViewModel.CommandLine;
using Xunit;

namespace Solvania.Tests
{
    public class ShellHintNameMatcherTests
    {
        /// <summary>
        /// "lin" is a prefix of LINETYPE, and "LINE" occurs inside PLINE without being a prefix.
        /// </summary>
        [Theory]
        [InlineData("LINE", "line", "FullWordMatch")]
        [InlineData("LINETYPE", "lin", "StartsMatch")]
        [InlineData("PLINE", "LINE", "MidStrMatch")]
        [InlineData("CIRCLE", "LINE", "NoMatch")]
        public void TypedTextIsClassifiedAgainstTheHintNameIgnoringCase(string name, string typed, string expected)
        {
            Assert.Equal(expected, HintNameMatcher.Match(name, typed, false).ToString());
        }

        [Fact]
        public void PrefixesCountOnlyWhenAskedToBeRemoved()
        {
            // With prefix removal, "_LINE" and "'line" both come down to LINE and match fully;
            // without it, "line" only occurs inside "_LINE".
            Assert.Equal(HintNameCompareType.FullWordMatch, HintNameMatcher.Match("_LINE", "'line", true));
            Assert.Equal(HintNameCompareType.MidStrMatch, HintNameMatcher.Match("_LINE", "line", false));
        }
    }
}
