using Xunit;

namespace Solvania.Tests.Bridge
{
    // The bridge's module start as the CAD makes it: the module object, its initialisation
    // registering the module's two services, and its uninitialisation taking them back.
    [Collection("Host")]
    public class ModuleStartTests
    {
        [Fact]
        public void InitializingTheModuleRegistersItsServicesAndUninitializingRemovesThem()
        {
            string output = ShellHostTests.RunHostProcess("");

            Assert.Contains("create module object: done", output);
            Assert.Contains("initialize module: done", output);
            Assert.Contains("gcrxSetService(160, service)", output);
            Assert.Contains("gcrxSetService(161, service)", output);
            Assert.True(output.IndexOf("gcrxSetService(160, null)") > output.IndexOf("terminate "));
            Assert.Contains("gcrxSetService(161, null)", output);
            Assert.Contains("uninitialize module: done", output);
        }
    }
}
