/*
 * Checks the colour rules through ColorFunctions and through the window's two colour boxes.
 * Reading hex and choosing a contrast colour are called directly. The box rules are checked by
 * typing into each combo box and reading its swatch.
 */
using System.Drawing;
using Xunit;

namespace SpeedDialImageWarlock.Tests
{
    /// <summary>The colour rules: hex text to colour, the contrast split, and what the colour boxes accept.</summary>
    public class ColorRulesTests
    {
        [Fact]
        public void HexToColorReadsSixDigitsDoublesThreeAndGivesBlackForOtherLengths()
        {
            Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), ColorFunctions.HexToColor("#FF8000").ToArgb());
            // Each of the three digits is doubled, so F, 8 and 0 become FF, 88 and 00, giving 255,
            // 136, 0.
            Assert.Equal(Color.FromArgb(255, 136, 0).ToArgb(), ColorFunctions.HexToColor("F80").ToArgb());
            // Four digits is neither three nor six, so the result is black.
            Assert.Equal(Color.Black.ToArgb(), ColorFunctions.HexToColor("#FF80").ToArgb());
        }

        [Fact]
        public void ContrastColorIsBlackOnLightAndWhiteOnDarkByPerceivedBrightness()
        {
            // The grey at 130 gets black and the grey at 125 gets white, so the split lies between
            // them.
            Assert.Equal(Color.Black.ToArgb(), ColorFunctions.ContrastColor(Color.FromArgb(130, 130, 130)).ToArgb());
            Assert.Equal(Color.White.ToArgb(), ColorFunctions.ContrastColor(Color.FromArgb(125, 125, 125)).ToArgb());
            // Pure green counts as light and pure red as dark, so the channels carry different
            // weights.
            Assert.Equal(Color.Black.ToArgb(), ColorFunctions.ContrastColor(Color.FromArgb(0, 255, 0)).ToArgb());
            Assert.Equal(Color.White.ToArgb(), ColorFunctions.ContrastColor(Color.FromArgb(255, 0, 0)).ToArgb());
        }

        [Fact]
        public void ColourBoxesAcceptThreeOrSixHexDigitsWithAnOptionalPound()
        {
            using (MAIN main = UI.Show())
            {
                // Each box is paired with its swatch and with the colour that swatch shows for
                // rejected text: white for the background box, black for the foreground box.
                foreach (var box in new[] { new { Text = "cboBackColor", Swatch = "ccBackColor", Invalid = Color.White }, new { Text = "cboForeColor", Swatch = "ccForeColor", Invalid = Color.Black } })
                {
                    CCWell swatch = UI.Find<CCWell>(main, box.Swatch);
                    UI.Type(main, box.Text, "#aBc");
                    Assert.Equal(Color.FromArgb(0xAA, 0xBB, 0xCC).ToArgb(), swatch.WellColor.ToArgb());
                    UI.Type(main, box.Text, "A1b2C3");
                    Assert.Equal(Color.FromArgb(0xA1, 0xB2, 0xC3).ToArgb(), swatch.WellColor.ToArgb());
                    foreach (string rejected in new[] { "#abcd", "##abc", "abcdeg", "abc ", "" })
                    {
                        // A valid "#123" is typed before each rejected text, so the swatch only
                        // reaches the invalid colour if that text was refused.
                        UI.Type(main, box.Text, "#123");
                        UI.Type(main, box.Text, rejected);
                        Assert.Equal(box.Invalid.ToArgb(), swatch.WellColor.ToArgb());
                    }
                }
            }
        }
    }
}
