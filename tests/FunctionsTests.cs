/*
 * Calls the static helpers in Functions directly. The helpers covered are string replacement,
 * file-name cleaning, combo-box selection and lists, saving and loading lists, and image resizing.
 * The combo boxes are never shown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SpeedDialImageWarlock.Tests
{
    /// <summary>The helpers in Functions that the jobs rest on.</summary>
    public class FunctionsTests
    {
        [Fact]
        public void ReplaceStringIgnoresCaseAndNeverSearchesAReplacementAgain()
        {
            Assert.Equal("x.x.x", Functions.ReplaceString("a.A.a", "a", "x", StringComparison.OrdinalIgnoreCase));
            // Replacing "a" with "aa" gives "aaaa" and does not loop, because the search resumes
            // after each inserted replacement.
            Assert.Equal("aaaa", Functions.ReplaceString("aa", "a", "aa", StringComparison.OrdinalIgnoreCase));
            Assert.Equal("no match", Functions.ReplaceString("no match", "z", "y", StringComparison.OrdinalIgnoreCase));
        }

        [Fact]
        public void GetSafeFileNameTurnsEachInvalidCharacterIntoAnUnderscore()
        {
            char[] invalid = Path.GetInvalidFileNameChars();
            // Each invalid character becomes exactly one underscore, so the length is kept.
            Assert.Equal("a" + new string('_', invalid.Length) + "b", Functions.GetSafeFileName("a" + new string(invalid) + "b"));
        }

        [Fact]
        public void FindComboIndexSelectsOrFallsBackAndAddComboItemAddsOnce()
        {
            var combo = new ComboBox();
            combo.Items.AddRange(new object[] { "0", "5" });
            Functions.FindComboIndex(combo, "5", "0");
            Assert.Equal(1, combo.SelectedIndex);
            // "9" is not in the list, so the fallback "3" becomes the text even though "3" is not
            // an item.
            Functions.FindComboIndex(combo, "9", "3");
            Assert.Equal("3", combo.Text);
            // With no fallback given, the text becomes "0".
            Functions.FindComboIndex(combo, "9");
            Assert.Equal("0", combo.Text);
            combo.Text = "kept";
            // An empty value leaves the current text untouched, even when a fallback is given.
            Functions.FindComboIndex(combo, "", "3");
            Assert.Equal("kept", combo.Text);

            Functions.AddComboItem(combo, "5");
            // The duplicate "5" and the empty string are both ignored, so only "6" is added.
            Functions.AddComboItem(combo, "");
            Functions.AddComboItem(combo, "6");
            Assert.Equal(new object[] { "0", "5", "6" }, combo.Items.Cast<object>());
        }

        [Fact]
        public void SavedItemsLoadInTheirOrderOrSorted()
        {
            string file = Path.GetTempFileName();
            var source = new ComboBox();
            source.Items.AddRange(new object[] { "b", "c", "a" });
            Functions.SaveComboItems(file, source);
            // One line is written per item, in list order.
            Assert.Equal(new[] { "b", "c", "a" }, File.ReadAllLines(file));

            var kept = new ComboBox();
            Functions.LoadComboItems(file, kept, false);
            Assert.Equal(new object[] { "b", "c", "a" }, kept.Items.Cast<object>());
            var sorted = new ComboBox();
            // The sorted flag orders the loaded items; without it the file order is kept.
            Functions.LoadComboItems(file, sorted, true);
            Assert.Equal(new object[] { "a", "b", "c" }, sorted.Items.Cast<object>());
            File.Delete(file);
        }

        [Fact]
        public void ResizeImageScalesAPictureAsLargeAsTheCanvasByTheSmallerRatioAndCentresIt()
        {
            // Both overloads are checked, one taking a path and one taking an Image. For 880x600
            // onto 400x300 the ratios are 0.4545 and 0.5. The smaller ratio gives 400x272.7, so
            // the picture is drawn about 13.6 down and covers rows 14 to 286.
            string file = UI.PictureFile(880, 600, Color.Red);
            foreach (Image resized in new[] { Functions.ResizeImage(file, 400, 300), Functions.ResizeImage(Image.FromFile(file), 400, 300) })
                using (var bitmap = (Bitmap)resized)
                {
                    Assert.Equal(new Size(400, 300), bitmap.Size);
                    Assert.Equal(new Rectangle(0, 14, 400, 273), Opaque(bitmap));
                }
            File.Delete(file);

            // For 440x100 the ratio is 400/440 = 0.909, giving 400x90.9 centred about 104.5 down,
            // so rows 105 to 195 are covered.
            string wide = UI.PictureFile(440, 100, Color.Red);
            using (var bitmap = (Bitmap)Functions.ResizeImage(wide, 400, 300))
                Assert.Equal(new Rectangle(0, 105, 400, 91), Opaque(bitmap));
            File.Delete(wide);

            // For 420x330 the height ratio 300/330 = 0.909 is the smaller one, giving 381.8x300
            // about 9.1 in, so columns 9 to 390 are covered.
            string large = UI.PictureFile(420, 330, Color.Red);
            using (var bitmap = (Bitmap)Functions.ResizeImage(large, 400, 300))
                Assert.Equal(new Rectangle(9, 0, 382, 300), Opaque(bitmap));
            File.Delete(large);
        }

        /// <summary>
        /// Only pixels more than half opaque count, so the canvas around the picture must be left
        /// transparent and faint edge pixels are ignored.
        /// </summary>
        static Rectangle Opaque(Bitmap bitmap)
        {
            return UI.Bounds(bitmap, color => color.A > 128);
        }
    }
}
