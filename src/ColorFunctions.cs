/*
 * Static helpers that turn a Color into text (a hex code with or without '#', or an RGB string),
 * parse hex text back into a Color, and pick black or white text for a background colour.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SpeedDialImageWarlock
{
    public class ColorFunctions
    {
        /// <summary>
        /// Uses the same brightness test as the well control. Pure red (255, 0, 0) has a darkness
        /// of 0.701, so its text is white; yellow (255, 255, 0) has about 0.114, so its text is
        /// black.
        /// </summary>
        public static Color ContrastColor(Color color)
        {
            int shade = 0;
            double darkness = 1 - (0.299 * color.R + 0.587 * color.G + 0.114 * color.B) / 255;
            if (darkness < 0.5)
            {
                shade = 0;
            }
            else
            {
                shade = 255;
            }
            return Color.FromArgb(shade, shade, shade);
        }

        public static string FullHexColor(Color LabelColor)
        {
            try
            {
                return String.Format("#{0:X2}{1:X2}{2:X2}", LabelColor.R, LabelColor.G, LabelColor.B);
            }
            catch
            {
                MessageBox.Show("Error returning hex color values.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "HexColorError";
            }
        }

        public static string FullHexColorNoPound(Color HexColor)
        {
            try
            {
                return String.Format("{0:X2}{1:X2}{2:X2}", HexColor.R, HexColor.G, HexColor.B);
            }
            catch
            {
                MessageBox.Show("Error returning hex color values without #.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "HexColorNoPoundError";
            }
        }

        /// <summary>
        /// Has no range check, so any ints are written as given: (300, -1, 0) gives "RGB(300, -1,
        /// 0)".
        /// </summary>
        public static string FullRGBColor(int RedValue, int GreenValue, int BlueValue)
        {
            try
            {
                return "RGB(" + RedValue + ", " + GreenValue + ", " + BlueValue + ")";
            }
            catch
            {
                MessageBox.Show("Error returning rgb color values!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "FullRGBColorError";
            }
        }

        public static Color HexToColor(string hexColor)
        {
            // Removes every '#', not just a leading one, before the length is checked.
            if (hexColor.IndexOf('#') != -1)
                hexColor = hexColor.Replace("#", "");

            int r = 0;
            int g = 0;
            int b = 0;

            // "#1E90FF" gives 30, 144, 255. Any length other than 6 or 3 leaves all three at 0 and
            // returns black, and a non-hex digit makes int.Parse throw FormatException.
            if (hexColor.Length == 6)
            {
                r = int.Parse(hexColor.Substring(0, 2), NumberStyles.AllowHexSpecifier);
                g = int.Parse(hexColor.Substring(2, 2), NumberStyles.AllowHexSpecifier);
                b = int.Parse(hexColor.Substring(4, 2), NumberStyles.AllowHexSpecifier);
            }
            else if (hexColor.Length == 3)
            {
                // The short form doubles each digit, so "F80" reads as FF, 88, 00 and gives 255,
                // 136, 0.
                r = int.Parse(hexColor[0].ToString() + hexColor[0].ToString(), NumberStyles.AllowHexSpecifier);
                g = int.Parse(hexColor[1].ToString() + hexColor[1].ToString(), NumberStyles.AllowHexSpecifier);
                b = int.Parse(hexColor[2].ToString() + hexColor[2].ToString(), NumberStyles.AllowHexSpecifier);
            }

            return Color.FromArgb(r, g, b);
        }
    }
}
