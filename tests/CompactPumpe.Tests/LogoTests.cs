/*
 * Tests that right-clicking pictureBox1 opens a file dialog and that the image chosen there is
 * shown and stored as logo.png under CommonAppDataPath. A 3×2 PNG with one red pixel at (2,1)
 * identifies the image in both places.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CompactPumpe.Tests
{
    public class LogoTests
    {
        [Fact]
        public void RightClickShowsTheChosenImageAndStoresItAsTheLogo()
        {
            Environment.SetEnvironmentVariable("USBHID_PORT", "1");
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            using (Bitmap image = new Bitmap(3, 2))
            {
                // Only this pixel is red, so finding red at (2,1) identifies the chosen image.
                image.SetPixel(2, 1, Color.Red);
                image.Save(file, ImageFormat.Png);
            }
            string logo = Path.Combine(Application.CommonAppDataPath, "logo.png");
            Form1 form = Ui.Run(() => { Form1 f = new Form1(); f.Show(); return f; });
            try
            {
                PictureBox box = Ui.Run(() => Ui.Find<PictureBox>(form, "pictureBox1"));
                // MouseEventArgs takes the button, click count, x, y and wheel delta.
                MouseEventArgs right = new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0);
                // OnMouseDown is protected on Control, so it is invoked by reflection to simulate
                // the right click. The window it opens is answered with the PNG's path.
                Ui.Answer(Ui.Open(form, () => typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { right })), file);
                Ui.WaitFor(() => box.Image != null);
                Assert.Equal(Color.Red.ToArgb(), Ui.Run(() => ((Bitmap)box.Image).GetPixel(2, 1).ToArgb()));
                using (Bitmap stored = new Bitmap(logo))
                    Assert.Equal(Color.Red.ToArgb(), stored.GetPixel(2, 1).ToArgb());
            }
            finally
            {
                Ui.Run(() => form.Dispose());
                File.Delete(file);
                // The stored logo is deleted, so no other run starts with it.
                File.Delete(logo);
            }
        }
    }
}
