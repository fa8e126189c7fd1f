using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SpeedDialImageWarlock.Tests
{
    /// <summary>One test a job of ../shared/JOBS.md, through the program's window.</summary>
    public class JobTests
    {
        [Fact]
        public void StartCreatesFoldersAndDrawsABlankWhiteTile()
        {
            using (MAIN main = UI.Show())
            {
                Assert.True(main.Visible);
                foreach (string folder in new[] { Functions.DataPath, Functions.DownloadPath, Functions.ImagesPath, Functions.LogosPath })
                    Assert.True(Directory.Exists(folder), folder);
                Image preview = UI.Find<PictureBox>(main, "SpeedDialImage").Image;
                Assert.Equal(new Size(440, 360), preview.Size);
                Assert.Equal(Color.White.ToArgb(), UI.Pixel(main, 220, 180).ToArgb());
                Assert.StartsWith("Font - [", UI.Find<Button>(main, "btnFont").Text);
            }
        }

        [Fact]
        public void GrabPicksTheColourUnderTheCursorIntoTheBackgroundBox()
        {
            using (MAIN main = UI.Show())
            {
                UI.Type(main, "cboBackColor", "3366CC");
                UI.Pump(300);
                PictureBox preview = UI.Find<PictureBox>(main, "SpeedDialImage");
                Cursor.Position = preview.PointToScreen(new Point(220, 180));
                string picked = null;
                UI.Answer(dialog =>
                {
                    var grab = (ScreenGrab)dialog;
                    UI.Raise(grab.ScreenColor, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    UI.Raise(grab.ScreenColor, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 300, 300, 0));
                    UI.Raise(grab.ScreenColor, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 300, 300, 0));
                    picked = grab.ScreenColor.ValueHTML;
                    Assert.Equal(Color.FromArgb(0x33, 0x66, 0xCC).ToArgb(), grab.ScreenColor.WellColor.ToArgb());
                    grab.ButtonSetColor.PerformClick();
                });
                UI.Find<Button>(main, "btnBackColorPicker").PerformClick();
                Assert.Equal("#3366CC", picked);
                Assert.Equal("#3366CC", UI.Find<ComboBox>(main, "cboBackColor").Text);
                Assert.Equal(Color.FromArgb(0x33, 0x66, 0xCC).ToArgb(), UI.Pixel(main, 10, 10).ToArgb());
            }
        }
    }
}
