/*
 * Tests drive the ImageDemo form through reflection, without showing it, by following the
 * program's own order of calls. Each test gets a fresh form and temp folder, and the constructor
 * runs the form's Load handler. SetSlot then writes a private file-name field the way Load Image
 * would. Click then invokes a private click handler and returns the text of tbxMessage. Images are
 * 64x64 BMPs drawn on the fly, so every input file is known exactly.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Suprema;
using Xunit;

namespace Image_DemoCS.Tests
{
    // Works the form as the program joins it: Load, then the slots' file names as Load Image
    // sets them, then the buttons' click handlers.
    public class ImageDemoTests : IDisposable
    {
        private readonly ImageDemo form = new ImageDemo();
        /// <summary>
        /// A random folder name keeps runs that overlap or were left behind from sharing files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ImageDemoTests()
        {
            Directory.CreateDirectory(dir);
            // Load runs before any slot is set or button clicked, as it would in the running
            // program.
            Click("ImageDemo_Load");
        }

        public void Dispose()
        {
            form.Dispose();
            // The recursive delete also removes every bitmap the test drew.
            Directory.Delete(dir, true);
        }

        // A white image with one black rectangle.
        private string DrawImage(string name, Rectangle black)
        {
            string path = Path.Combine(dir, name);
            using (Bitmap bmp = new Bitmap(64, 64))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, black);
                bmp.Save(path, ImageFormat.Bmp);
            }
            return path;
        }

        private void SetSlot(string field, string path)
        {
            // GetField returns null for a misspelt name, so a typo fails here with a
            // NullReferenceException.
            typeof(ImageDemo).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, path);
        }

        private string Click(string handler)
        {
            // Any exception the handler throws comes back wrapped in TargetInvocationException.
            typeof(ImageDemo).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
            return ((TextBox)typeof(ImageDemo).GetField("tbxMessage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text;
        }

        [Theory]
        [InlineData("m_szFilename1", "btnExtract1_Click", "half.bmp")]
        [InlineData("m_szFilename2", "btnExtract2_Click", "half.bmp")]
        [InlineData("m_szFilename1", "btnExtract1_Click", "HALF.BMP")]
        public void ExtractOnSlotReportsEnrollQuality(string slot, string handler, string name)
        {
            // The rectangle 32 wide and 64 high blackens the left half; the HALF.BMP case checks
            // that an upper-case extension is still accepted.
            SetSlot(slot, DrawImage(name, new Rectangle(0, 0, 32, 64)));

            Assert.Contains("Template extraction is succeeded. Enroll Quality: 100", Click(handler));
        }

        [Fact]
        public void MatchSucceedsForOneImageInBothSlots()
        {
            string path = DrawImage("left.bmp", new Rectangle(0, 0, 32, 64));
            SetSlot("m_szFilename1", path);
            SetSlot("m_szFilename2", path);

            // EndsWith checks only the last line, so earlier messages in the box don't matter.
            Assert.EndsWith("Verification succeed\r\n", Click("btnMatch_Click"));
        }

        [Fact]
        public void MatchFailsForUnlikeImages()
        {
            SetSlot("m_szFilename1", DrawImage("left.bmp", new Rectangle(0, 0, 32, 64)));
            // The black half is on top here, not on the left.
            SetSlot("m_szFilename2", DrawImage("top.bmp", new Rectangle(0, 0, 64, 32)));

            Assert.EndsWith("Verification failed\r\n", Click("btnMatch_Click"));
        }

        [Fact]
        public void MatchWithAnEmptySlotReportsIt()
        {
            SetSlot("m_szFilename1", DrawImage("left.bmp", new Rectangle(0, 0, 32, 64)));

            string message = Click("btnMatch_Click");

            Assert.EndsWith("error! image file is empty\r\n", message);
            Assert.DoesNotContain("Verification", message);
        }

        [Fact]
        public void ExtractFromAnUnknownExtensionReportsAnError()
        {
            string path = Path.Combine(dir, "image.png");
            // The copied file holds BMP bytes, so only its .png name differs from a file that
            // loads.
            File.Copy(DrawImage("left.bmp", new Rectangle(0, 0, 32, 64)), path);
            SetSlot("m_szFilename1", path);

            string message = Click("btnExtract1_Click");

            Assert.StartsWith("UFExtractor LoadImageFromFile: ", message);
            Assert.DoesNotContain("Enroll Quality", message);
        }
    }
}
