/*
 * Runs each user job through a real MAIN window using the UI helpers. Each test shows a window,
 * types into combo boxes or clicks buttons, and pumps messages so delayed redraws happen. It then
 * inspects the preview bitmap, the button texts or the files written. Dialogs opened by a click
 * are answered by timers that are set up before that click.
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
    /// <summary>One test a job of ../shared/JOBS.md, through the program's window.</summary>
    public class JobTests
    {
        /// <summary>
        /// Pure red for test pictures, far enough from the white tile for Ink to find it.
        /// </summary>
        static readonly Color Red = Color.FromArgb(255, 0, 0);

        [Fact]
        public void StartCreatesFoldersAndDrawsABlankWhiteTile()
        {
            using (MAIN main = UI.Show())
            {
                Assert.True(main.Visible);
                // Starting the window creates the data, download, image and logo folders.
                foreach (string folder in new[] { Functions.DataPath, Functions.DownloadPath, Functions.ImagesPath, Functions.LogosPath })
                    Assert.True(Directory.Exists(folder), folder);
                Assert.Equal(new Size(440, 360), UI.Preview(main).Size);
                // An empty Ink means every pixel of the tile is within 60 of white.
                Assert.Equal(Rectangle.Empty, UI.Ink(main, Color.White));
                Assert.Equal(Color.White.ToArgb(), UI.Pixel(main, 220, 180).ToArgb());
                // The font button names the current font in brackets after "Font - [".
                Assert.StartsWith("Font - [", UI.Find<Button>(main, "btnFont").Text);
            }
        }

        [Fact]
        public void BackgroundColourRecoloursTheSwatchAndTheTile()
        {
            using (MAIN main = UI.Show())
            {
                CCWell swatch = UI.Find<CCWell>(main, "ccBackColor");
                // The three-digit "#0A0" expands to 0, 170, 0, and both the swatch and the tile
                // take it at once.
                UI.Type(main, "cboBackColor", "#0A0");
                Assert.Equal(Color.FromArgb(0, 170, 0).ToArgb(), swatch.WellColor.ToArgb());
                Assert.Equal(Color.FromArgb(0, 170, 0).ToArgb(), UI.Pixel(main, 5, 5).ToArgb());

                // Invalid text turns the swatch white, but the tile keeps its last valid colour.
                UI.Type(main, "cboBackColor", "#0A0Z");
                Assert.Equal(Color.White.ToArgb(), swatch.WellColor.ToArgb());
                Assert.Equal(Color.FromArgb(0, 170, 0).ToArgb(), UI.Pixel(main, 5, 5).ToArgb());
            }
        }

        [Fact]
        public void CaptionIsDrawnCentredOnceTheTypingPauses()
        {
            using (MAIN main = UI.Show())
            {
                // After 300 ms nothing is drawn yet; by about 1100 ms the caption appears, so the
                // redraw waits for a pause in typing.
                UI.Type(main, "cboText", "AB");
                UI.Pump(300);
                Assert.Equal(Rectangle.Empty, UI.Ink(main, Color.White));
                UI.Pump(800);
                Point centre = UI.Centre(UI.Ink(main, Color.White));
                // The ink's centre must lie within 6 pixels of 220, 180, the middle of the 440x360
                // tile.
                Assert.InRange(centre.X, 214, 226);
                Assert.InRange(centre.Y, 174, 186);
            }
        }

        [Fact]
        public void ChosenFontDrawsTheCaptionAndNamesTheButton()
        {
            using (MAIN main = UI.Show())
            {
                UI.Type(main, "cboText", "AB");
                UI.Pump(1000);
                int before = UI.Ink(main, Color.White).Height;
                // The font dialog is modal and blocks PerformClick, so the answer is set up first.
                // It picks the entries shown as "DejaVu Serif" and "36" from the dialog's lists.
                UI.Answer(dialog =>
                {
                    foreach (ListBox list in dialog.Controls.OfType<ListBox>())
                        for (int i = 0; i < list.Items.Count; i++)
                            if (list.GetItemText(list.Items[i]) == "DejaVu Serif" || list.GetItemText(list.Items[i]) == "36")
                                list.SelectedIndex = i;
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });
                UI.Find<Button>(main, "btnFont").PerformClick();
                Assert.Equal("Font - [DejaVu Serif, 36pt]", UI.Find<Button>(main, "btnFont").Text);
                // Going to 36 points should make the caption between 2.5 and 3.5 times as tall as
                // before.
                Assert.InRange(UI.Ink(main, Color.White).Height, before * 2.5, before * 3.5);
            }
        }

        [Fact]
        public void FileLogoIsBrowsedFromLogosAndCentred()
        {
            string picture = UI.PictureFile(100, 50, Red);
            using (MAIN main = UI.Show())
            {
                string folder = null;
                // The folder the file dialog opens in is recorded, then the picture's path is
                // entered.
                UI.AnswerFileDialog(picture, dialog => folder = UI.Folder(dialog));
                // Choosing the file source opens the browse dialog straight away.
                UI.Find<RadioButton>(main, "radImageFile").PerformClick();
                Assert.Equal("logos", folder);
                Assert.True(UI.Find<Button>(main, "btnBrowse").Enabled);
                // A 100x50 picture centred on 440x360 starts at (440-100)/2 = 170 and (360-50)/2 =
                // 155.
                Assert.Equal(new Rectangle(170, 155, 100, 50), UI.Ink(main, Color.White));

                // A path that does not exist clears the logo once typing pauses.
                UI.Type(main, "cboImageFile", picture + ".missing");
                UI.Pump(1000);
                Assert.Equal(Rectangle.Empty, UI.Ink(main, Color.White));

                UI.Type(main, "cboImageFile", picture);
                UI.Pump(1000);
                Assert.Equal(new Rectangle(170, 155, 100, 50), UI.Ink(main, Color.White));
            }
            File.Delete(picture);
        }

        [Fact]
        public void WebLogoIsDownloadedOnEnterAndSavedToDownloads()
        {
            string picture = UI.PictureFile(100, 50, Red);
            using (MAIN main = UI.Show())
            {
                UI.Find<RadioButton>(main, "radImageURL").PerformClick();
                ComboBox address = UI.Find<ComboBox>(main, "cboImageURL");
                // The picture is served once from a local address, and pressing Enter in the box
                // fetches it.
                address.Text = UI.Serve(picture);
                // A new GUID names the downloaded copy, so runs do not collide.
                string copy = Functions.DownloadPath + Guid.NewGuid() + ".png";
                string folder = null;
                UI.AnswerFileDialog(copy, dialog => folder = UI.Folder(dialog));
                UI.Key(address, Keys.Return);
                // The download is offered for saving in the downloads folder, and the saved copy
                // holds the red picture.
                Assert.Equal("downloads", folder);
                Assert.Equal(new Rectangle(170, 155, 100, 50), UI.Ink(main, Color.White));
                using (var saved = new Bitmap(copy))
                    Assert.Equal(Red.ToArgb(), saved.GetPixel(50, 25).ToArgb());
                File.Delete(copy);

                // A 404 answer leaves no logo.
                address.Text = UI.Serve(picture, 404);
                UI.Key(address, Keys.Return);
                Assert.Equal(Rectangle.Empty, UI.Ink(main, Color.White));
                // A later redraw, triggered by the colour change, does not bring back the logo
                // from the earlier download.
                UI.Type(main, "cboForeColor", "#123");
                Assert.Equal(Rectangle.Empty, UI.Ink(main, Color.White));
            }
            File.Delete(picture);
        }

        [Fact]
        public void SaveWritesThePreviewToImages()
        {
            using (MAIN main = UI.Show())
            {
                UI.Type(main, "cboBackColor", "#123456");
                // The saved tile is a 440x360 PNG whose centre pixel is the background colour.
                string file = Functions.ImagesPath + Guid.NewGuid() + ".png";
                string folder = null;
                UI.AnswerFileDialog(file, dialog => folder = UI.Folder(dialog));
                UI.Find<Button>(main, "btnSave").PerformClick();
                Assert.Equal("images", folder);
                using (var saved = new Bitmap(file))
                {
                    Assert.Equal(ImageFormat.Png.Guid, saved.RawFormat.Guid);
                    Assert.Equal(new Size(440, 360), saved.Size);
                    Assert.Equal(Color.FromArgb(0x12, 0x34, 0x56).ToArgb(), saved.GetPixel(220, 180).ToArgb());
                }
                File.Delete(file);
            }
        }

        [Fact]
        public void InsertRemembersEachListInItsFileAndStartLoadsThemSorted()
        {
            // Each combo box is paired with the file in the data folder that keeps its entries.
            var lists = new[]
            {
                new[] { "cboBackColor", "colors-background.txt" }, new[] { "cboForeColor", "colors-foreground.txt" },
                new[] { "cboHorzOffset", "values-texthorzoffset.txt" }, new[] { "cboVertOffset", "values-textvertoffset.txt" },
                new[] { "cboImageHorzOffset", "values-imagehorzoffset.txt" }, new[] { "cboImageVertOffset", "values-imagevertoffset.txt" },
                new[] { "cboText", "entries-text.txt" }, new[] { "cboImageFile", "entries-imagefile.txt" }, new[] { "cboImageURL", "entries-imageweb.txt" },
            };
            try
            {
                using (MAIN main = UI.Show())
                {
                    foreach (string[] list in lists)
                    {
                        ComboBox box = UI.Find<ComboBox>(main, list[0]);
                        // The box is forced enabled so it takes the Insert key whatever the
                        // window's current choices are.
                        box.Enabled = true;
                        // Inserting "9", "7", "7" writes "9" then "7": the order is kept and the
                        // repeat is skipped.
                        foreach (string entry in new[] { "9", "7", "7" })
                        {
                            box.Text = entry;
                            UI.Key(box, Keys.Insert);
                        }
                        Assert.Equal(new[] { "9", "7" }, File.ReadAllLines(Functions.DataPath + list[1]));
                    }
                }
                // A new window reloads the files. Background colours keep file order, while text,
                // file and web entries come back sorted.
                using (MAIN main = UI.Show())
                {
                    Assert.Equal(new object[] { "9", "7" }, UI.Find<ComboBox>(main, "cboBackColor").Items.Cast<object>());
                    foreach (string name in new[] { "cboText", "cboImageFile", "cboImageURL" })
                        Assert.Equal(new object[] { "7", "9" }, UI.Find<ComboBox>(main, name).Items.Cast<object>());
                }
            }
            finally
            {
                // The list files are removed even when an assertion fails, so later windows start
                // without them.
                foreach (string[] list in lists) File.Delete(Functions.DataPath + list[1]);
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
                // The cursor is put over the tile's centre, which shows 3366CC.
                Cursor.Position = preview.PointToScreen(new Point(220, 180));
                string picked = null;
                UI.Answer(dialog =>
                {
                    var grab = (ScreenGrab)dialog;
                    // The protected On methods are invoked so the well sees a press, drag and
                    // release. ScreenGrab reads the colour at Cursor.Position, so the coordinates
                    // in the event arguments do not matter.
                    UI.Raise(grab.ScreenColor, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    UI.Raise(grab.ScreenColor, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 300, 300, 0));
                    UI.Raise(grab.ScreenColor, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 300, 300, 0));
                    picked = grab.ScreenColor.ValueHTML;
                    Assert.Equal(Color.FromArgb(0x33, 0x66, 0xCC).ToArgb(), grab.ScreenColor.WellColor.ToArgb());
                    // ButtonSetColor carries DialogResult.OK, so the click closes the grab window
                    // and hands the colour to the background box.
                    grab.ButtonSetColor.PerformClick();
                });
                UI.Find<Button>(main, "btnBackColorPicker").PerformClick();
                Assert.Equal("#3366CC", picked);
                Assert.Equal("#3366CC", UI.Find<ComboBox>(main, "cboBackColor").Text);
                Assert.Equal(Color.FromArgb(0x33, 0x66, 0xCC).ToArgb(), UI.Pixel(main, 10, 10).ToArgb());
            }
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            // There is no using block, because Exit must dispose the window itself; the pump lets
            // the close run.
            MAIN main = UI.Show();
            UI.Find<Button>(main, "btnExit").PerformClick();
            UI.Pump(100);
            Assert.True(main.IsDisposed);
        }
    }
}
