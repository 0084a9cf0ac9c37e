using Solvania.Tests.Host;
using Xunit;

namespace Solvania.Tests
{
    [Collection("Host")]
    public class ShellHostTests
    {
        [Fact]
        public void HostPlaysTheShellCallbacksAndRunsItsCommands()
        {
            string output = HostTests.RunHost("");

            Assert.Contains("initialize Solvania.Renvevel.GcInfoCenterConn.GcInfoCenterConn: done", output);
            foreach (string callback in new[] { "CreateRibbonPaletteSet", "SyncRibbonData", "BeginStatusBarProgress", "ShowCommandLine", "EnablePrintPreview" })
                Assert.Contains("callback " + callback + ":", output);
            Assert.Contains("StatusBarService.CreateStatusBar:", output);
            Assert.Contains("ai_send_feedback: done", output);
            Assert.Contains("terminate Solvania.Renvevel.GcInfoCenterConn.GcInfoCenterConn: done", output);
        }
    }
}
