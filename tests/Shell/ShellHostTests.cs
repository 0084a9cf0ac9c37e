/*
 * Runs the host executable from the test output folder as a child process and feeds it empty
 * standard input. The test then checks the printed trace for several entries: the info-center
 * connection's initialize and terminate, each listed shell callback, the status bar creation, and
 * a command run. The Host collection attribute places this class in a named xUnit collection.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Solvania.Tests
{
    [Collection("Host")]
    public class ShellHostTests
    {
        // The host runs in its own process: other tests redirect this process's console.
        internal static string RunHostProcess(string input)
        {
            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SolvaniaHost.exe");
            // Mono is recognised by its Mono.Runtime type, and under it the exe is passed, quoted,
            // as the argument to the mono launcher.
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : host, mono ? "\"" + host + "\"" : "")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            };
            using (Process process = Process.Start(start))
            {
                process.StandardInput.Write(input);
                // Closing standard input tells the host no more input is coming, so it can finish
                // and close its output.
                process.StandardInput.Close();
                // The output is read to the end before WaitForExit, so the child cannot block on a
                // full output pipe while the test waits for it to exit.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void HostPlaysTheShellCallbacksAndRunsItsCommands()
        {
            string output = RunHostProcess("");

            Assert.Contains("initialize Solvania.Renvevel.GcInfoCenterConn.GcInfoCenterConn: done", output);
            foreach (string callback in new[] { "CreateRibbonPaletteSet", "SyncRibbonData", "BeginStatusBarProgress", "ShowCommandLine", "EnablePrintPreview" })
                Assert.Contains("callback " + callback + ":", output);
            Assert.Contains("StatusBarService.CreateStatusBar:", output);
            Assert.Contains("ai_send_feedback: done", output);
            Assert.Contains("terminate Solvania.Renvevel.GcInfoCenterConn.GcInfoCenterConn: done", output);
        }
    }
}
