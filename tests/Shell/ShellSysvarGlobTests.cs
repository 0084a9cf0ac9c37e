/*
 * Checks the Glob string extension: "*" and "?" are wildcards, case is ignored, and the whole name
 * must match.
 */
using Solvania.Renvevel.ViewModel.SysvarMonitor;
using Xunit;

namespace Solvania.Tests
{
    public class ShellSysvarGlobTests
    {
        [Fact]
        public void WildcardsMatchNamesIgnoringCase()
        {
            Assert.True("dimscale".Glob("DIM*"));
            Assert.True("OSMODE".Glob("os?ode"));
        }

        [Fact]
        public void ThePatternCoversTheWholeNameAndQuestionMarkOneCharacter()
        {
            // One extra character after the pattern or one missing for "?" fails, because the
            // pattern must cover the entire name.
            Assert.False("OSMODES".Glob("OS?ODE"));
            Assert.False("OSODE".Glob("OS?ODE"));
            // A "*" at the end does not let the name carry extra characters in front.
            Assert.False("XDIMSCALE".Glob("DIM*"));
        }

        [Fact]
        public void OtherRegexCharactersAreTakenLiterally()
        {
            // "." is matched only as a literal dot, so "AXB" fails, while "(" and "+" match
            // themselves.
            Assert.False("AXB".Glob("A.B"));
            Assert.True("A(B+".Glob("A(B+"));
        }
    }
}
