/*
 * Tests Form1's maintenance diary with Settings.Default.Diary pointed at a fresh temp folder.
 * Dispose empties that setting again and saves it. DiaryTab enters the diary tab the way a user
 * does and returns the text the form loaded. ClickSafe presses the save button and returns the
 * window that opens. Field reads private instance fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CompactPumpe.Properties;
using Xunit;

namespace CompactPumpe.Tests
{
    public class DiaryTests : IDisposable
    {
        private string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private Form1 form;

        public DiaryTests()
        {
            Environment.SetEnvironmentVariable("USBHID_PORT", "1");
            Directory.CreateDirectory(folder);
            // Dispose sets this back to empty and saves that, so the temp path is not left in the
            // settings.
            Settings.Default.Diary = folder;
            form = Ui.Run(() => { Form1 f = new Form1(); f.Show(); return f; });
        }

        public void Dispose()
        {
            Ui.Run(() => form.Dispose());
            Settings.Default.Diary = "";
            Settings.Default.Save();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Goes to the diary tab from another tab, as the user does, which reads the diary.
        /// </summary>
        private string DiaryTab()
        {
            return Ui.Run(() =>
            {
                TabControl tabs = Ui.Find<TabControl>(form, "tabControl1");
                // Selecting another tab first makes the move to the diary tab a real change, which
                // is what reads the diary.
                tabs.SelectedTab = Ui.Find<TabPage>(form, "tabInformation");
                tabs.SelectedTab = Ui.Find<TabPage>(form, "tabMaintenanceDiary");
                return Ui.Find<TextBox>(form, "textBox32").Text;
            });
        }

        private Form ClickSafe()
        {
            // The button is looked up first. Its PerformClick is then handed over as the action
            // expected to open a window, and that window is returned.
            return Ui.Open(form, Ui.Run(() => Ui.Find<Button>(form, "btnWriteMain")).PerformClick);
        }

        private static object Field(object owner, Type type, string name)
        {
            return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void SafeWritesTheDiaryWhereChosenAndTheTabReadsItFromThereForTheShownSerial()
        {
            // A subfolder apart from the starting folder lets the test see the setting follow the
            // chosen save location.
            Directory.CreateDirectory(Path.Combine(folder, "chosen"));
            // With no device connected, the serial is typed in by hand. The diary file is named
            // after it.
            Ui.Run(() => Ui.Find<TextBox>(form, "txtSerial").Text = "4711");
            DiaryTab();
            Ui.Run(() => Ui.Find<TextBox>(form, "textBox32").Text = "Seals replaced.");
            Form window = ClickSafe();
            Ui.Answer(window, Path.Combine(folder, "chosen", "4711.txt"));
            Ui.WaitFor(() => !window.Visible);
            Assert.Equal("Seals replaced.", File.ReadAllText(Path.Combine(folder, "chosen", "4711.txt")));
            // After saving, the setting holds the folder the file was saved in.
            Assert.Equal(Path.Combine(folder, "chosen"), Settings.Default.Diary);

            // The box is cleared, so the text seen next can only have come from reading 4711.txt
            // in the chosen folder.
            Ui.Run(() => Ui.Find<TextBox>(form, "textBox32").Text = "");
            Assert.Equal("Seals replaced.", DiaryTab());
        }

        [Fact]
        public void SafeWithNoDeviceWarnsAndWritesNothing()
        {
            DiaryTab();
            Form box = ClickSafe();
            Assert.Equal("Cannot save Diary. Please connect Device.", Ui.Run(() => Field(box, box.GetType(), "msgbox_text")));
            Ui.Run(() => box.Close());
            Ui.WaitFor(() => !box.Visible);
            // The warning path must write nothing and leave the setting unchanged.
            Assert.Empty(Directory.GetFileSystemEntries(folder));
            Assert.Equal(folder, Settings.Default.Diary);
        }
    }
}
