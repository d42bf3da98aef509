/*
 * Starts the built program under mono in a fresh HOME folder and checks what it writes there on
 * start. RunUntil waits for today's log file to record a start, then kills the program. The test
 * then edits a setting between two runs to show that the second start reads the file rather than
 * rewriting the defaults.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace InkZoneConsole.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Goes up from the test assembly's folder to the Release net48 build of the program under
        /// src.
        /// </summary>
        public static readonly string ProgramFolder = Path.GetFullPath(Path.Combine(
            Path.GetDirectoryName(typeof(StartTests).Assembly.Location), "..", "..", "..", "..", "src", "bin", "Release", "net48"));

        static void RunUntil(string home, string log)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "InkZoneConsole.exe") { WorkingDirectory = ProgramFolder, UseShellExecute = false };
            // A fresh HOME, with XDG_CONFIG_HOME removed, makes every path the program writes fall
            // under that folder: the settings under DI and the logs under .config.
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            using (Process program = Process.Start(start))
            {
                try
                {
                    // The program does not exit by itself, so the test waits for the log to show
                    // "start" and then kills it in finally.
                    Assert.True(Couch.WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("start")));
                }
                finally
                {
                    program.Kill();
                }
            }
        }

        [Fact]
        public void StartWritesTheSettingsAndALogLineAndReadsThemNextTime()
        {
            string home = Couch.NewFolder();
            string ini = Path.Combine(home, "DI", "InkzonePerfect8", "InkZoneConsole", "InkZoneConsole.ini");
            string logs = Path.Combine(home, ".config", "DI", "InkzonePerfect8", "InkZoneConsole", "LogFiles");
            RunUntil(home, Path.Combine(logs, "log_" + System.DateTime.Now.ToString("yyyyMMdd") + ".txt"));

            string[] lines = File.ReadAllLines(ini);
            // 11 is the number of saved settings, one line each.
            Assert.Equal(11, lines.Length);
            Assert.Contains("LogFilesPath=" + logs, lines);
            Assert.Contains("OutputPath=" + Path.GetDirectoryName(ini), lines);

            File.WriteAllLines(ini, lines.Select(l => l.StartsWith("MaxRangeKeys=") ? "MaxRangeKeys=200" : l));
            // Deleting the logs means the second wait can only pass on a new start line, not on
            // the one left by the first run.
            Directory.Delete(logs, true);
            RunUntil(home, Path.Combine(logs, "log_" + System.DateTime.Now.ToString("yyyyMMdd") + ".txt"));
            // The edited value survives the second start, so the program reads the existing file
            // instead of writing its defaults over it.
            Assert.Contains("MaxRangeKeys=200", File.ReadAllLines(ini));
        }
    }
}
