/*
 * Runs the built program under mono against a folder and checks which running processes it
 * reports. Each test copies the system sleep binary into a fresh temporary folder and starts it
 * for 60 seconds. It then calls Check, which launches the program with a path argument and returns
 * its whole standard output and exit code. The sleeper is killed and waited for before the folder
 * is deleted.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace SnNsisCheckRunningApps.Tests
{
    public class ProgramTests
    {
        // The program lists the processes started from the folder and exits 1 while one runs.
        [Fact]
        public void ListsAProcessStartedFromTheFolderOnlyWhileItRuns()
        {
            // A GUID in N format makes the folder name unique per run.
            var folder = Path.Combine(Path.GetTempPath(), "n1-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var sleeper = Path.Combine(folder, "sleep");
            // The copy inside the folder gives the process an executable path under it, and chmod
            // makes the copy runnable.
            File.Copy("/bin/sleep", sleeper);
            Process.Start("chmod", "+x " + sleeper).WaitForExit();

            var running = Process.Start(sleeper, "60");
            try
            {
                var (output, exitCode) = Check(folder);
                Assert.Contains(sleeper, output);
                Assert.Equal(1, exitCode);
                Assert.DoesNotContain("kthreadd", output);
            }
            finally
            {
                running.Kill();
                running.WaitForExit();
            }

            // After the kill and wait, the same check must no longer list the sleeper.
            Assert.DoesNotContain(sleeper, Check(folder).output);
            Directory.Delete(folder, true);
        }

        // A process running from a parent folder of the checked location does not use that location.
        [Fact]
        public void IgnoresAProcessStartedFromAParentFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "n1-" + Guid.NewGuid().ToString("N"));
            // The checked location is the app subfolder, while the sleeper runs from its parent.
            var location = Path.Combine(folder, "app");
            Directory.CreateDirectory(location);
            var sleeper = Path.Combine(folder, "sleep");
            File.Copy("/bin/sleep", sleeper);
            Process.Start("chmod", "+x " + sleeper).WaitForExit();

            var running = Process.Start(sleeper, "60");
            try
            {
                var (output, exitCode) = Check(location);
                Assert.DoesNotContain(sleeper, output);
                Assert.Equal(0, exitCode);
            }
            finally
            {
                running.Kill();
                running.WaitForExit();
                Directory.Delete(folder, true);
            }
        }

        private static (string output, int exitCode) Check(string folder)
        {
            var exe = typeof(Program).Assembly.Location;
            var info = new ProcessStartInfo("mono", $"\"{exe}\" \"{folder}\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
            {
                // All output is read before WaitForExit, so a full output pipe cannot stall the
                // child.
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return (output, process.ExitCode);
            }
        }
    }
}
