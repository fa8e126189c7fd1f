/*
 * A user control that fills its area with one colour, frames it with a 3D or flat border, and can
 * label it with caption text and the colour's hex code. Every public setter stores its value in a
 * protected field and calls Invalidate, so all drawing happens later in OnPaint, which reads the
 * fields it needs. OnPaint measures the label at the control's own font, then scales a new font so
 * the label fits an inner box. It picks black or white text from ContrastColor. GetHexColor
 * supplies the hex text both to painting and to the read-only Value properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

namespace SpeedDialImageWarlock
{
    public class CCWell : UserControl
    {
        protected ButtonBorderStyle border_2dstyle = ButtonBorderStyle.None;
        protected bool show_htmlhex = false;
        private IContainer components = null;

        /// <summary>
        /// These initial values must match the DefaultValue attributes on the matching properties,
        /// because the designer compares against those attributes to decide whether a value needs
        /// saving.
        /// </summary>
        protected Color back_color = Color.Gainsboro;
        protected Border3DStyle border_3dstyle = Border3DStyle.Flat;
        protected Color fore_color = Color.Black;
        protected bool show_htmlhexpound = true;
        protected bool show_welltext = true;
        protected string text_value = "Gainsboro";
        protected bool use_border3dstyle = true;

        public CCWell()
        {
            InitializeComponent();
            SetDoubleBuffered(this);
        }

        /// <summary>
        /// DoubleBuffered is a protected property of Control, so reflection with NonPublic binding
        /// sets it on whatever control is passed in. Painting then goes through an off-screen
        /// buffer, which avoids flicker when the full fill, border and text are redrawn.
        /// </summary>
        protected void SetDoubleBuffered(Control control)
        {
            typeof(Control).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, control, new object[] { true });
        }

        [Description("Color well Color.")]
        [Category("Color Chart Well Properties")]
        [DefaultValue(typeof(Color), "Gainsboro")]
        public Color WellColor
        {
            get
            {
                return back_color;
            }
            set
            {
                back_color = value;
                // Invalidate only queues a repaint, and OnPaint draws the new colour on the next
                // paint pass.
                Invalidate();
            }
        }

        [Description("Border style using ButtonBorderStyle if UseBorder3DStyle is false.")]
        [Category("Color Chart Well Properties")]
        [DefaultValue(typeof(ButtonBorderStyle), "None")]
        public ButtonBorderStyle Border2DStyle
        {
            get
            {
                return border_2dstyle;
            }
            set
            {
                border_2dstyle = value;
                Invalidate();
            }
        }

        [Description("Border style using Border3DStyle if UseBorder3DStyle is true.")]
        [Category("Color Chart Well Properties")]
        [DefaultValue(typeof(Border3DStyle), "Flat")]
        public Border3DStyle Border3DStyle
        {
            get
            {
                return border_3dstyle;
            }
            set
            {
                border_3dstyle = value;
                Invalidate();
            }
        }

        [Description("Color Chart Well text color.")]
        [Category("Color Chart Well Properties")]
        [DefaultValue(typeof(Color), "Black")]
        public override Color ForeColor
        {
            get
            {
                return fore_color;
            }
            set
            {
                fore_color = value;
                Invalidate();
            }
        }

        [Description("The boolean if you want to show html hex as well.")]
        [Category("Color Chart Well Properties")]
        [DefaultValue(typeof(bool), "false")]
        public bool ShowHTMLHex
        {
            get
            {
                return show_htmlhex;
            }
            set
            {
                show_htmlhex = value;
                Invalidate();
            }
        }

        [Description("The boolean if you want to show the html hex pound if ShowHTMLHex is true.")]
        [Category("Color Chart Well Properties")]
        [DefaultValue(typeof(bool), "true")]
        public bool ShowHTMLHexPound
        {
            get
            {
                return show_htmlhexpound;
            }
            set
            {
                show_htmlhexpound = value;
                Invalidate();
            }
        }

        [Description("The boolean if you want to show the well text.")]
        [Category("Color Chart Well Properties")]
        [DefaultValue(typeof(bool), "true")]
        public bool ShowWellText
        {
            get
            {
                return show_welltext;
            }
            set
            {
                show_welltext = value;
                Invalidate();
            }
        }

        [Description("The html hex value of the color shown on the color well. (READ ONLY)")]
        [Category("Color Chart Well Properties")]
        public string ValueHTML
        {
            get
            {
                // Follows ShowHTMLHexPound, so Gainsboro gives "#DCDCDC" or "DCDCDC".
                return GetHexColor(WellColor, show_htmlhexpound);
            }
        }

        [Description("The rgb value of the color shown on the color well. (READ ONLY)")]
        [Category("Color Chart Well Properties")]
        public string ValueRGB
        {
            get
            {
                // Gainsboro gives "RGB(220, 220, 220)", and alpha is left out.
                return String.Format("RGB({0}, {1}, {2})", WellColor.R, WellColor.G, WellColor.B);
            }
        }

        [Description("The well text plus the html value of the color shown on the color well. (READ ONLY)")]
        [Category("Color Chart Well Properties")]
        public string ValueTextHTML
        {
            get
            {
                // Always includes the pound sign whatever ShowHTMLHexPound says, for example
                // "Gainsboro - [#DCDCDC]".
                return String.Format("{0} - [{1}]", text_value, GetHexColor(WellColor, true));
            }
        }

        [Description("The text shown on the color well.")]
        [Category("Color Chart Well Properties")]
        [DefaultValue(typeof(string), "Gainsboro")]
        public string WellText
        {
            get
            {
                return text_value;
            }
            set
            {
                text_value = value;
                Invalidate();
            }
        }

        [Description("The boolean if you want to use a border style of 3D.")]
        [Category("Color Chart Well Properties")]
        [DefaultValue(typeof(bool), "true")]
        public bool UseBorder3DStyle
        {
            get
            {
                return use_border3dstyle;
            }
            set
            {
                use_border3dstyle = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // base.OnPaint raises the Paint event before the fill, so anything a Paint handler
            // draws is covered by the fill below.
            base.OnPaint(e);

            // Fills the whole client area, not just DisplayRectangle, and disposes the brush
            // straight away since it serves only this fill.
            Brush back_brush = new SolidBrush(back_color);
            e.Graphics.FillRectangle(back_brush, 0, 0, Width, Height);
            back_brush.Dispose();

            // The two border kinds are exclusive: either a black 2D border in Border2DStyle, or a
            // 3D border on all four sides in Border3DStyle.
            if (!use_border3dstyle)
            {
                ControlPaint.DrawBorder(e.Graphics, DisplayRectangle, Color.Black, border_2dstyle);
            }
            else
            {
                ControlPaint.DrawBorder3D(e.Graphics,
                        DisplayRectangle,
                        border_3dstyle,
                        Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom);
            }

            //this section checks to see if the control is in design mode and doesn't do anything,
            //since it will simply display the name of the object in design mode
            if (!DesignMode)
            {
                //draw string within well with a contrasting color
                var fore_brush = new SolidBrush(ContrastColor(back_color));
                // Centres the label both ways, with no trimming, because the font is scaled to fit
                // the box instead of cutting the text.
                StringFormat back_format = new StringFormat()
                {
                    Trimming = StringTrimming.None,
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                };
                // Inner box inset 2 pixels left and right and 3 top and bottom, so at the default
                // 160 by 24 size it is 156 by 18 at (2, 3).
                var test_rect = new Rectangle(2, 3, Width - 4, Height - 6);
                SizeF test_size = new SizeF(0, 0);

                // When caption text is shown, this branch draws it, with the hex code on a second
                // line if ShowHTMLHex is set, and then returns. The hex-only branch below
                // therefore runs only when ShowWellText is false.
                if (show_welltext)
                {
                    if (show_htmlhex)
                    {
                        // If measuring the two-line label throws, the caption alone is measured
                        // instead.
                        try
                        {
                            test_size = e.Graphics.MeasureString(String.Format("{0}\n{1}", text_value, GetHexColor(WellColor, show_htmlhexpound)), Font);
                        }
                        catch
                        {
                            test_size = e.Graphics.MeasureString(String.Format("{0}", text_value), Font);
                        }
                    }
                    else
                    {
                        test_size = e.Graphics.MeasureString(String.Format("{0}", text_value), Font);
                    }

                    // Takes the label-to-box ratio on the tighter axis. Example: a label measuring
                    // 200 by 20 at 9 points in the 156 by 18 box gives max(1.28, 1.11) = 1.28, so
                    // the new font is about 9 / 1.28 = 7.0 points. A label smaller than the box
                    // gives a ratio below 1, and the font grows. If either ratio is NaN, Math.Max
                    // returns NaN and the check below fails.
                    float scale_factor = Math.Max(test_size.Width / test_rect.Width, test_size.Height / test_rect.Height);

                    // Dividing by a zero ratio would give an infinite font size, and an infinite
                    // ratio from an empty area a zero one, so nothing is drawn then.
                    if (scale_factor > 0 && !float.IsInfinity(scale_factor))
                    {
                        // Only the size is carried over: the style is forced to Regular whatever
                        // the control's Font style, and the font is disposed when the using block
                        // ends.
                        using (var font = new Font(Font.FontFamily, Font.SizeInPoints / scale_factor, FontStyle.Regular, GraphicsUnit.Point))
                        {
                            // Scaled sizes above 14 points get anti-aliased rendering and smaller
                            // ones ClearType, both snapped to the pixel grid.
                            if (Font.SizeInPoints / scale_factor > 14)
                            {
                                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                            }
                            else
                            {
                                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                            }

                            if (!show_htmlhex)
                            {
                                e.Graphics.DrawString(String.Format("{0}", text_value), font, fore_brush, test_rect, back_format);
                            }
                            else
                            {
                                // The "\n" puts the hex code on its own line, centred under the
                                // caption in the same scaled font and contrasting brush.
                                e.Graphics.DrawString(String.Format("{0}\n{1}", text_value, GetHexColor(WellColor, show_htmlhexpound)), font, fore_brush, test_rect, back_format);
                            }
                        }
                    }

                    // Disposed here because the return below skips the disposal at the end of the
                    // method.
                    fore_brush.Dispose();
                    back_format.Dispose();
                    return;
                }

                // Reached only when ShowWellText is false. If ShowHTMLHex is also false, no label
                // is drawn and only the fill and border remain.
                if (show_htmlhex & !show_welltext)
                {
                    // The same fit as above, but for the hex code alone.
                    test_size = e.Graphics.MeasureString(String.Format("{0}", GetHexColor(WellColor, show_htmlhexpound)), Font);

                    float scale_factor = Math.Max(test_size.Width / test_rect.Width, test_size.Height / test_rect.Height);

                    if (scale_factor > 0 && !float.IsInfinity(scale_factor))
                    {
                        using (var font = new Font(Font.FontFamily, Font.SizeInPoints / scale_factor, FontStyle.Regular, GraphicsUnit.Point))
                        {
                            if (Font.SizeInPoints / scale_factor > 14)
                            {
                                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                            }
                            else
                            {
                                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                            }

                            e.Graphics.DrawString(String.Format("{0}", GetHexColor(WellColor, show_htmlhexpound)), font, fore_brush, test_rect, back_format);
                        }
                    }
                }

                fore_brush.Dispose();
                back_format.Dispose();
            }
        }

        protected Color ContrastColor(Color color)
        {
            int shade = 0;
            // Weights 0.299, 0.587 and 0.114 give perceived brightness, and darkness is its
            // inverse on a 0 to 1 scale. Gainsboro (220, 220, 220) gives about 0.14, so text is
            // black; navy (0, 0, 128) gives about 0.94, so text is white.
            double darkness = 1 - (0.299 * color.R + 0.587 * color.G + 0.114 * color.B) / 255;
            // A mid grey (128, 128, 128) gives a darkness of about 0.498, just under 0.5, so it
            // still gets black text. A darkness of 0.5 or more gets white.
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

        //returns the hexidecimal value of a color
        protected string GetHexColor(Color ColorValue, bool ShowPound)
        {
            try
            {
                if (ShowPound)
                {
                    // X2 writes each channel as two uppercase hex digits with a leading zero, so
                    // navy (0, 0, 128) gives "#000080", and alpha is left out.
                    return String.Format("#{0:X2}{1:X2}{2:X2}", ColorValue.R, ColorValue.G, ColorValue.B);
                }
                else
                {
                    return String.Format("{0:X2}{1:X2}{2:X2}", ColorValue.R, ColorValue.G, ColorValue.B);
                }
            }
            catch
            {
                // On failure a message box is shown and a marker string is returned in place of
                // the hex code, so callers get text instead of an exception.
                MessageBox.Show("Error returning hex color values!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "HexColorError";
            }
        }

        /// <summary>
        /// Disposes the designer container only on a Dispose() call, not from a finalizer, then
        /// lets UserControl release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets font-based autoscaling against a 6 by 13 base and a default size of 160 by 24.
        /// SuspendLayout and ResumeLayout(false) apply these together without forcing an immediate
        /// layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            //CCWell
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CCWell";
            this.Size = new System.Drawing.Size(160, 24);
            this.ResumeLayout(false);
        }
    }
}
