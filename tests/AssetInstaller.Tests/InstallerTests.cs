/*
 * Tests AssetInstaller through the System.Configuration.Install API, using fresh source and target
 * temp folders for each test that Dispose removes again. Install builds an InstallContext with the
 * source and target folders and returns the state dictionary that Install filled in. Uninstall
 * passes a state dictionary back to a new installer, so the tests can compare an empty state with
 * a recorded one.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using Xunit;

namespace AssetInstaller.Tests
{
    public class InstallerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with two empty folders
        /// that already exist.
        /// </summary>
        private readonly string source = TempDir(), target = TempDir();

        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        public void Dispose()
        {
            // Recursive delete, because the target holds whatever the installer copied into it.
            Directory.Delete(source, true);
            Directory.Delete(target, true);
        }

        private void WriteAssets()
        {
            // The three files have different contents, so a test can tell which source file ended
            // up under which target name.
            File.WriteAllText(Path.Combine(source, "deviceManual.pdf"), "device");
            File.WriteAllText(Path.Combine(source, "softwareManual.pdf"), "software");
            File.WriteAllText(Path.Combine(source, "logo.png"), "logo");
        }

        private Hashtable Install(string sourceDir)
        {
            AssetInstaller installer = new AssetInstaller();
            installer.Context = new InstallContext();
            // The two keys differ in case. InstallContext.Parameters is a StringDictionary, and
            // its key lookups ignore case.
            installer.Context.Parameters["sourceDir"] = sourceDir;
            installer.Context.Parameters["targetdir"] = target;
            Hashtable state = new Hashtable();
            installer.Install(state);
            return state;
        }

        // As the host does: Mono's Installer.Uninstall does not raise the before-uninstall step.
        private static void Uninstall(IDictionary state)
        {
            AssetInstaller installer = new AssetInstaller();
            // OnBeforeUninstall is protected on Installer, so it is reached by reflection. Invoke
            // dispatches virtually, so an override in AssetInstaller is the one that runs.
            typeof(Installer).GetMethod("OnBeforeUninstall", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(installer, new object[] { state });
            installer.Uninstall(state);
        }

        [Fact]
        public void InstallCopiesAndRenamesTheAssetsAndInstallsAgainOverThem()
        {
            WriteAssets();
            Install(source);
            // A second install over files it already placed must overwrite them without throwing.
            Install(source);
            // The expected names swap the order: deviceManual becomes manual2 and softwareManual
            // becomes manual1.
            Assert.Equal("device", File.ReadAllText(Path.Combine(target, "manual2.pdf")));
            Assert.Equal("software", File.ReadAllText(Path.Combine(target, "manual1.pdf")));
            Assert.Equal("logo", File.ReadAllText(Path.Combine(target, "logo.png")));
        }

        [Fact]
        public void WithoutLogoPngTheFirstExtensionlessImageBecomesTheLogo()
        {
            foreach (string name in new[] { "a", "b", "c" })
                File.WriteAllText(Path.Combine(source, name), "");
            // In the order Install reads them: not an image (skipped), then two images.
            string[] files = Directory.GetFiles(source);
            // Text content makes the first file fail to load as an image, so it has to be skipped.
            File.WriteAllText(files[0], "not an image");
            // The 3×2 size sets the first real image apart from the 5×5 one, so the assertion
            // shows which of the two was taken.
            using (Bitmap first = new Bitmap(3, 2))
                first.Save(files[1], ImageFormat.Bmp);
            using (Bitmap second = new Bitmap(5, 5))
                second.Save(files[2], ImageFormat.Bmp);
            Install(source);
            using (Bitmap logo = new Bitmap(Path.Combine(target, "logo.png")))
            {
                Assert.Equal(new Size(3, 2), logo.Size);
                // A PNG raw format shows that the BMP source was converted, not just copied under
                // the new name.
                Assert.Equal(ImageFormat.Png.Guid, logo.RawFormat.Guid);
            }
        }

        [Fact]
        public void MissingSourceFolderThrowsTheNetworkLocationMessage()
        {
            // This subfolder is never created. Assert.Throws matches the exact type, so the
            // installer must throw a plain Exception, not a subclass.
            Exception e = Assert.Throws<Exception>(() => Install(Path.Combine(source, "missing")));
            Assert.StartsWith("The installation could not gain access to the network location", e.Message);
        }

        [Fact]
        public void UninstallRemovesTheAssetsFromTheRecordedTargetOnly()
        {
            WriteAssets();
            Hashtable state = Install(source);
            // An empty state records no target, so all three installed files must stay.
            Uninstall(new Hashtable());
            Assert.Equal(3, Directory.GetFiles(target).Length);
            Uninstall(state);
            Assert.Empty(Directory.GetFiles(target));
        }
    }
}
