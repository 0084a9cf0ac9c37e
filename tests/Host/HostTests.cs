/*
 * RunHost supplies the given text as standard input to the host's Main and returns everything Main
 * wrote, restoring both console streams in finally. The test sends one unknown command and expects
 * a library-loaded line, the initialise and terminate lines, and the unknown-command reply.
 */
using System.IO;
using Xunit;

namespace Solvania.Tests.Host
{
    [Collection("Host")]
    public class HostTests
    {
        internal static string RunHost(string input)
        {
            TextReader oldIn = System.Console.In;
            TextWriter oldOut = System.Console.Out;
            var output = new StringWriter();
            try
            {
                System.Console.SetIn(new StringReader(input));
                System.Console.SetOut(output);
                Solvania.Renvevel.Host.Program.Main();
            }
            finally
            {
                System.Console.SetIn(oldIn);
                System.Console.SetOut(oldOut);
            }
            return output.ToString();
        }

        [Fact]
        public void HostLoadsThePlugInsInitialisesThemAndAnswersUnknownCommands()
        {
            string output = RunHost("NOSUCHCOMMAND\n");

            Assert.Contains("loaded Solvania.Renvevel.BoundaryRepresentation", output);
            Assert.Contains("initialize ExtensionApplication_App: done", output);
            Assert.Contains("Unknown command \"NOSUCHCOMMAND\".", output);
            Assert.Contains("terminate ExtensionApplication_App: done", output);
        }
    }
}
