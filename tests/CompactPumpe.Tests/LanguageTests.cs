/*
 * Starts the program in a child mono process with a scenario argument and checks the single line
 * it prints.
 */
using System;
using System.Diagnostics;
using Xunit;

namespace CompactPumpe.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// The pipe-separated start expected from the child: a language code, then four French
        /// texts.
        /// </summary>
        private const string French = "fr|Carnet d'entretien|Numéro de série :|Choisir la langue|Logiciel d'analyse pour machines de sertissage et de coupe. ";

        /// <summary>
        /// Runs Program's scenario in a child process and returns the line it prints.
        /// </summary>
        internal static string Window(string scenario)
        {
            // CodeBase is a URI, so LocalPath turns it into a file path. The quotes keep a path
            // with spaces as one argument.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + new Uri(typeof(Program).Assembly.CodeBase).LocalPath + "\" " + scenario);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process child = Process.Start(info))
            {
                // WaitForExit takes milliseconds, so the child gets 60 s to close its window.
                Assert.True(child.WaitForExit(60000), "the window did not close");
                string shown = child.StandardOutput.ReadToEnd();
                return shown.Trim();
            }
        }

        [Fact]
        public void FlagRelabelsTheWindowAndTheChoiceIsAppliedAtTheNextStart()
        {
            string shown = Window("flag");
            Assert.StartsWith(French, shown);
            Assert.EndsWith("|fr-FR", shown);
            // A plain start must also come up in French, so the choice from the first run has to
            // carry over.
            Assert.StartsWith(French, Window("start"));
        }
    }
}
