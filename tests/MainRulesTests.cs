/*
 * Checks the render rules for caption, colours, scaling and offsets, and the rules of Save,
 * through a live MAIN window. The preview bitmap is inspected with UI.Ink and Shows. Save dialogs
 * are answered by timers set before each click.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SpeedDialImageWarlock.Tests
{
    /// <summary>The rules of a render (MAIN.CreateSpeedDialImage) and of Save, through the window.</summary>
    public class MainRulesTests
    {
        static readonly Color Red = Color.FromArgb(255, 0, 0);

        /// <summary>
        /// True when any preview pixel is within 40 of the colour on each channel.
        /// </summary>
        static bool Shows(MAIN main, Color color)
        {
            return !UI.Bounds(UI.Preview(main), pixel => UI.Near(color, pixel, 40)).IsEmpty;
        }

        [Fact]
        public void CaptionOptionsChangeHowItIsDrawn()
        {
            using (MAIN main = UI.Show())
            {
                UI.Type(main, "cboText", "AB");
                UI.Pump(1000);
                Rectangle line = UI.Ink(main, Color.White);
                // The C# text holds a backslash and an n, which the caption turns into a line
                // break. Two lines must be between two and three times the height of one.
                UI.Type(main, "cboText", "AB\\nAB");
                UI.Pump(1000);
                Assert.InRange(UI.Ink(main, Color.White).Height, line.Height * 2, line.Height * 3);

                UI.Type(main, "cboForeColor", "#F00");
                Assert.True(Shows(main, Red));
                UI.Type(main, "cboBackColor", "#000");
                // On a black background with contrast on, the red caption is drawn white instead.
                UI.Find<CheckBox>(main, "chkContrastColor").Checked = true;
                Assert.False(Shows(main, Red));
                Assert.True(Shows(main, Color.White));

                UI.Find<CheckBox>(main, "chkScaleToFit").Checked = true;
                // Ink is measured against black here. Scaled to fit, the caption grows taller than
                // 250 of the 360 rows.
                Assert.True(UI.Ink(main, Color.Black).Height > 250);

                // Turning the caption off removes it and disables both the text box and the font
                // button.
                UI.Find<CheckBox>(main, "chkUseText").Checked = false;
                Assert.Equal(Rectangle.Empty, UI.Ink(main, Color.Black));
                Assert.False(UI.Find<ComboBox>(main, "cboText").Enabled);
                Assert.False(UI.Find<Button>(main, "btnFont").Enabled);
            }
        }

        [Fact]
        public void CaptionOffsetsMoveOnlyTheAxesWhoseTextParses()
        {
            using (MAIN main = UI.Show())
            {
                UI.Type(main, "cboText", "AB");
                UI.Pump(1000);
                Point centre = UI.Centre(UI.Ink(main, Color.White));
                // Each row gives text for both axes; an axis whose text does not parse stays at 0
                // shift.
                foreach (var offset in new[] { new { X = "40", Y = "y", Dx = 40, Dy = 0 }, new { X = "x", Y = "30", Dx = 0, Dy = 30 }, new { X = "40", Y = "30", Dx = 40, Dy = 30 } })
                {
                    UI.Type(main, "cboHorzOffset", offset.X);
                    UI.Type(main, "cboVertOffset", offset.Y);
                    UI.Pump(1000);
                    // The centre must move by exactly the parsed amounts.
                    Assert.Equal(new Point(centre.X + offset.Dx, centre.Y + offset.Dy), UI.Centre(UI.Ink(main, Color.White)));
                }
            }
        }

        [Fact]
        public void LogoOffsetsMoveTheLogoAndKeepAnAxisCentredWhenItsTextDoesNotParse()
        {
            string picture = UI.PictureFile(100, 50, Red);
            using (MAIN main = UI.Show())
            {
                // Unchecked so the download goes straight to the logo without asking where to
                // save.
                UI.Find<CheckBox>(main, "chkSaveOnLoad").Checked = false;
                UI.Find<RadioButton>(main, "radImageURL").PerformClick();
                ComboBox address = UI.Find<ComboBox>(main, "cboImageURL");
                address.Text = UI.Serve(picture);
                UI.Key(address, Keys.Return);
                // The offsets must act the same for the downloaded picture and for the file set
                // just before.
                foreach (string source in new[] { "radImageURL", "radImageFile" })
                {
                    UI.Find<ComboBox>(main, "cboImageFile").Text = picture;
                    UI.Find<RadioButton>(main, source).PerformClick();
                    Assert.Equal(new Rectangle(170, 155, 100, 50), UI.Ink(main, Color.White));
                    UI.Type(main, "cboImageHorzOffset", "15");
                    UI.Type(main, "cboImageVertOffset", "y");
                    UI.Pump(1000);
                    // 170 + 15 = 185 across; "y" does not parse, so the logo stays at 155 down.
                    Assert.Equal(new Rectangle(185, 155, 100, 50), UI.Ink(main, Color.White));
                    UI.Type(main, "cboImageHorzOffset", "x");
                    UI.Type(main, "cboImageVertOffset", "-20");
                    UI.Pump(1000);
                    // "x" does not parse, so the logo is back at 170 across, and 155 - 20 = 135
                    // down.
                    Assert.Equal(new Rectangle(170, 135, 100, 50), UI.Ink(main, Color.White));
                    // The vertical offset is reset so the next pass starts centred; the horizontal
                    // one is already "x".
                    UI.Type(main, "cboImageVertOffset", "0");
                }
            }
            File.Delete(picture);
        }

        [Fact]
        public void SaveOffersANameFromTheCaptionOrTheTime()
        {
            using (MAIN main = UI.Show())
            {
                var offered = new string[2];
                // The name box text is read and the dialog is closed without saving.
                UI.Answer(dialog => { offered[0] = dialog.ActiveControl.Text; dialog.Close(); });
                UI.Find<Button>(main, "btnSave").PerformClick();
                UI.Type(main, "cboText", "My Site.com/news");
                UI.Answer(dialog => { offered[1] = dialog.ActiveControl.Text; dialog.Close(); });
                UI.Find<Button>(main, "btnSave").PerformClick();
                // With no caption, the name is SD_ followed by 14 digits, an underscore and 7
                // digits.
                Assert.Matches(@"^SD_\d{14}_\d{7}$", offered[0]);
                // From the caption, the space and slash become underscores and the dot is dropped.
                Assert.Equal("SD_My_Sitecom_news", offered[1]);
            }
        }

        [Fact]
        public void SaveWritesEachFormatByItsExtensionInAnyCase()
        {
            using (MAIN main = UI.Show())
            {
                UI.Type(main, "cboBackColor", "#2080C0");
                // The format follows the extension, and the upper-case ".PNG" still gives PNG.
                foreach (var format in new[] { new { Extension = ".jpg", Format = ImageFormat.Jpeg }, new { Extension = ".jpeg", Format = ImageFormat.Jpeg }, new { Extension = ".gif", Format = ImageFormat.Gif }, new { Extension = ".bmp", Format = ImageFormat.Bmp }, new { Extension = ".PNG", Format = ImageFormat.Png } })
                {
                    string file = Functions.ImagesPath + Guid.NewGuid() + format.Extension;
                    UI.AnswerFileDialog(file);
                    UI.Find<Button>(main, "btnSave").PerformClick();
                    using (var saved = new Bitmap(file))
                    {
                        Assert.Equal(format.Format.Guid, saved.RawFormat.Guid);
                        // A tolerance of 8 allows for JPEG and GIF changing the exact colour.
                        Assert.True(UI.Near(Color.FromArgb(0x20, 0x80, 0xC0), saved.GetPixel(220, 180), 8), format.Extension);
                    }
                    File.Delete(file);
                }
            }
        }
    }
}
