/*
 * Runs the built PowerPointAdapter.exe under mono as a separate process and talks to it over its
 * standard input and output, the way the stub connection reads and answers events. Run points
 * MONO_REGISTRY_PATH at the repository's stubs/registry and XDG_CONFIG_HOME at a fresh temporary
 * folder, and Talk waits for the answer to IsConnected before sending the test's lines. The second
 * test then looks under that folder for the pad file and log the program wrote.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using calrivex.OpenSTAGE.Common;
using Xunit;

namespace calrivex.PowerPointAdapter.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// A new folder for each test instance, which xUnit creates per test, so runs don't share
        /// data or logs.
        /// </summary>
        private readonly string config = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        /// <summary>
        /// Starts the built program as the README does, writes the lines to its standard input and
        /// returns its output once it has exited; a run over the time limit is ended and fails.
        /// </summary>
        private string Run(string arguments, params string[] lines)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string root = bin;
            // Climbs from the output folder to the first parent holding stubs/registry, so the
            // tests must run from somewhere below such a folder.
            while (!Directory.Exists(Path.Combine(root, "stubs", "registry")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "PowerPointAdapter.exe") + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(root, "stubs", "registry");
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = config;
            using (Process process = Process.Start(start))
            {
                // Output is read on another task while this thread waits for the exit, so neither
                // process blocks on a full pipe.
                Task<string> output = Task.Run(() => Talk(process, lines));
                if (!process.WaitForExit(30000))
                {
                    process.Kill();
                    Assert.Fail("The program did not exit.");
                }
                Assert.Equal(0, process.ExitCode);
                return output.Result;
            }
        }

        /// <summary>
        /// The listener connects just before the main window attaches its handlers: once it answers
        /// IsConnected, the window is given a moment before the lines are written.
        /// </summary>
        private static string Talk(Process process, string[] lines)
        {
            if (lines.Length > 0)
            {
                process.StandardInput.WriteLine("IsConnected");
                process.StandardInput.Flush();
                string answer;
                // Skips any other output until the answer arrives; end of stream also ends the
                // wait.
                while ((answer = process.StandardOutput.ReadLine()) != null && answer != "IsConnected 0")
                {
                }
                Thread.Sleep(500);
                foreach (string line in lines)
                {
                    process.StandardInput.WriteLine(line);
                }
                process.StandardInput.Flush();
            }
            // With no lines nothing is written, and this just collects everything the program
            // prints until it exits.
            return process.StandardOutput.ReadToEnd();
        }

        [Fact]
        public void WithoutTheStartupKeyTheProgramExitsAtOnce()
        {
            // Without the key the program must exit with code 0 and print nothing.
            Assert.Equal("", Run(""));
        }

        [Fact]
        public void WithTheStartupKeyTheMainWindowAnswersTheServiceAndLogsWhatItCantRead()
        {
            string pptx = TestFiles.WritePptx(12192000, 6858000, null);
            string output = Run(CommonProperties.STARTUPKEY, "Bogus line", "AppSelected " + pptx, "AppSaved", "AppClosed");

            string data = Path.Combine(config, CommonProperties.COMPANYNAME);
            Assert.Contains("AppSaved 0", output);
            Assert.True(File.Exists(Path.Combine(data, "PowerPointAdapter.pad")));
            // "Bogus line" matches no event in the stub, which keeps it as the error message; the
            // log must hold it right after the remoting error text.
            Assert.Contains(MessageProperties.GetMessage(MessageProperties.MSG_KEYERR_REMOTING) + "Bogus line",
                            File.ReadAllText(Path.Combine(data, "Log", "PowerPointAdapter.log")));
        }
    }
}
