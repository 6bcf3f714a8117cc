/*
 * Checks that each manual link hands its PDF, placed beside the test binary, to xdg-open once, and
 * that a deleted manual is not handed on. A shell script named xdg-open is put first on PATH and
 * appends each argument it gets to a record file. Opened reads that record back sorted, so the
 * test compares the files passed on, not the order the links fired in.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace CompactPumpe.Tests
{
    public class ManualTests
    {
        /// <summary>
        /// Waits until the given number of files were handed on, and a second more for any late
        /// one, and returns them in order.
        /// </summary>
        private static string[] Opened(string record, int count)
        {
            // Polls every 100 ms for up to 20 seconds until the record holds count lines. The
            // extra second afterwards lets a late extra line arrive, so a file handed on twice
            // fails the equality check.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!(File.Exists(record) && File.ReadAllLines(record).Length >= count) && DateTime.Now < end)
                Thread.Sleep(100);
            Thread.Sleep(1000);
            // A record that never appeared gives an empty array; manuals is already sorted, since
            // manual1.pdf comes before manual2.pdf.
            return File.Exists(record) ? File.ReadAllLines(record).OrderBy(l => l).ToArray() : new string[0];
        }

        [Fact]
        public void LinksHandEachManualOnOnceAndAMissingOneNot()
        {
            string bin = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string record = Path.Combine(bin, "opened");
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + record + "\"\n");
            // The script must be executable to be run as xdg-open.
            Process.Start("chmod", "+x \"" + Path.Combine(bin, "xdg-open") + "\"").WaitForExit();
            string[] manuals = { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "manual1.pdf"), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "manual2.pdf") };
            foreach (string manual in manuals)
                File.WriteAllText(manual, "%PDF-1.4");
            string path = Environment.GetEnvironmentVariable("PATH");
            // The directory goes in front with the Unix ':' separator, so a program started from
            // here finds the script before any other xdg-open.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                LanguageTests.Window("manuals");
                Assert.Equal(manuals, Opened(record, 2));
                File.Delete(manuals[0]);
                // Removing the record lets the second run be counted from zero.
                File.Delete(record);
                LanguageTests.Window("manuals");
                Assert.Equal(new[] { manuals[1] }, Opened(record, 1));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                File.Delete(manuals[1]);
                Directory.Delete(bin, true);
            }
        }
    }
}
