/*
 * Runs the main window, which renders a 440 by 360 speed dial tile preview from a background
 * color, an optional logo and an optional caption, and saves that preview to an image file. The
 * logo comes from the clipboard, a local file or a web address. Nearly every control change leads
 * to CreateSpeedDialImage, which draws a new bitmap from the current control values and swaps it
 * into the picture box. Typing in the text boxes goes through a 750 ms timer first, so a burst of
 * keystrokes redraws once after a pause. The combo box lists are read from text files in the data
 * folder on load and written back when Insert is pressed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;

namespace SpeedDialImageWarlock
{
	public partial class MAIN : Form
	{
		/// <summary>
		/// Debounce timer for typing: cboText_TextChanged restarts it, and its tick stops it and
		/// renders once. It stays null until MAIN_Load creates it, so cboText_TextChanged must not
		/// run before then.
		/// </summary>
		Timer ImageCreateDelay;

		/// <summary>
		/// Calls Functions.RetrieveDirectoryInfo before MAIN_Load runs, because MAIN_Load reads the
		/// Functions path fields to create its folders.
		/// </summary>
		public MAIN()
		{
			InitializeComponent();

			Functions.RetrieveDirectoryInfo();
			Functions.SetDoubleBuffered(this.SpeedDialImage);
		}

		private void MAIN_Load(object sender, EventArgs e)
		{
			// The data folder must exist before the combo lists below are loaded from it and
			// before Insert writes lists into it.
			Functions.CreateDirectory(Functions.DataPath);
			Functions.CreateDirectory(Functions.DownloadPath);

			// For one specific Windows user name, the images and logos folders are set to fixed
			// paths instead of being created. For any other user, the default paths are created.
			if(Environment.UserName != "devuser")
			{
				Functions.CreateDirectory(Functions.ImagesPath);
				Functions.CreateDirectory(Functions.LogosPath);
			}
			else
			{
				Functions.ImagesPath = @"C:\My Programs\Vivaldi\Custom Speed Dial Thumbnails\SDIW Made\";
				Functions.LogosPath = @"C:\My Programs\Vivaldi\Custom Speed Dial Thumbnails\SDIW Made\_Logos\";
			}

			ccBackColor.WellColor = Color.White;
			ccForeColor.WellColor = Color.Black;

			// Builds the font as a probe. GDI+ substitutes another family when the requested one
			// is not installed, so a name mismatch here means it is missing, and the form's own
			// family at 12 points is used instead.
			using(Font tempFont = new Font("Arial Rounded MT Bold", 18f, FontStyle.Regular, GraphicsUnit.Pixel))
			{
				if(tempFont.Name == "Arial Rounded MT Bold")
				{
					fontMain.Font = new Font("Arial Rounded MT Bold", 18f, FontStyle.Regular, GraphicsUnit.Point);
				}
				else
				{
					fontMain.Font = new Font(this.Font.FontFamily, 12f, this.Font.Style, GraphicsUnit.Point);
				}
			}

			// Shows the chosen font on the button as the string FontConverter produces, and
			// btnFont_Click refreshes it the same way.
			FontConverter fontConvert = new FontConverter();
			btnFont.Text = String.Format("Font - [{0}]", fontConvert.ConvertToString(fontMain.Font));

			// An empty caption draws no text, so this puts a plain white tile in the picture box
			// before any control event fires.
			CreateSpeedDialImage("", new RectangleF(0, 0, 440, 360), ccBackColor.WellColor, ccForeColor.WellColor, chkContrastColor.Checked, chkScaleToFit.Checked);

			// The timer is created after that first render. Its interval is the pause after the
			// last keystroke before a redraw.
			ImageCreateDelay = new Timer();
			ImageCreateDelay.Tick += new EventHandler(TimerEventProcessor);
			ImageCreateDelay.Interval = 750; // 1000 ms = 1 sec.

			// Each list file fills one combo box. The last argument is true for the free-text
			// entries (captions, file paths, addresses) and false for the color and offset values.
			Functions.LoadComboItems(Functions.DataPath + @"colors-background.txt", cboBackColor, false);
			Functions.LoadComboItems(Functions.DataPath + @"colors-foreground.txt", cboForeColor, false);
			Functions.LoadComboItems(Functions.DataPath + @"values-texthorzoffset.txt", cboHorzOffset, false);
			Functions.LoadComboItems(Functions.DataPath + @"values-textvertoffset.txt", cboVertOffset, false);
			Functions.LoadComboItems(Functions.DataPath + @"values-imagehorzoffset.txt", cboImageHorzOffset, false);
			Functions.LoadComboItems(Functions.DataPath + @"values-imagevertoffset.txt", cboImageVertOffset, false);
			Functions.LoadComboItems(Functions.DataPath + @"entries-text.txt", cboText, true);
			Functions.LoadComboItems(Functions.DataPath + @"entries-imagefile.txt", cboImageFile, true);
			Functions.LoadComboItems(Functions.DataPath + @"entries-imageweb.txt", cboImageURL, true);

			// Selects the 0 entry in the offset lists, matching the default text the designer
			// gives those boxes.
			Functions.FindComboIndex(cboHorzOffset, "0", "0");
			Functions.FindComboIndex(cboVertOffset, "0", "0");
			Functions.FindComboIndex(cboImageHorzOffset, "0", "0");
			Functions.FindComboIndex(cboImageVertOffset, "0", "0");
			Functions.FindComboIndex(cboHorzOffset, "0", "0");
			Functions.FindComboIndex(cboHorzOffset, "0", "0");

			// The designer leaves this box unchecked, so setting it raises
			// chkChanged_CheckedChanged. That handler renders again and enables the caption
			// controls, which start disabled.
			chkUseText.Checked = true;
		}

		/// <summary>
		/// Sees keys before the focused control does. Return in the address box loads the URL now.
		/// Insert in any of the nine list boxes adds the box's current text as an entry and
		/// rewrites that box's list file. Returning true swallows the key; any other key, or focus
		/// elsewhere, falls through to the base handler.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch(keyData)
			{
				case Keys.Return:
				{
					if(cboImageURL.Focused)
					{
						CreateSpeedDialImage();
						return true;
					}
					break;
				}

				case Keys.Insert:
				{
					if(cboBackColor.Focused)
					{
						Functions.AddComboItem(cboBackColor, cboBackColor.Text);
						Functions.SaveComboItems(Functions.DataPath + @"colors-background.txt", cboBackColor);
						return true;
					}
					else if(cboForeColor.Focused)
					{
						Functions.AddComboItem(cboForeColor, cboForeColor.Text);
						Functions.SaveComboItems(Functions.DataPath + @"colors-foreground.txt", cboForeColor);
						return true;
					}
					else if(cboHorzOffset.Focused)
					{
						Functions.AddComboItem(cboHorzOffset, cboHorzOffset.Text);
						Functions.SaveComboItems(Functions.DataPath + @"values-texthorzoffset.txt", cboHorzOffset);
						return true;
					}
					else if(cboVertOffset.Focused)
					{
						Functions.AddComboItem(cboVertOffset, cboVertOffset.Text);
						Functions.SaveComboItems(Functions.DataPath + @"values-textvertoffset.txt", cboVertOffset);
						return true;
					}
					else if(cboText.Focused)
					{
						Functions.AddComboItem(cboText, cboText.Text);
						Functions.SaveComboItems(Functions.DataPath + @"entries-text.txt", cboText);
						return true;
					}
					else if(cboImageFile.Focused)
					{
						Functions.AddComboItem(cboImageFile, cboImageFile.Text);
						Functions.SaveComboItems(Functions.DataPath + @"entries-imagefile.txt", cboImageFile);
						return true;
					}
					else if(cboImageURL.Focused)
					{
						Functions.AddComboItem(cboImageURL, cboImageURL.Text);
						Functions.SaveComboItems(Functions.DataPath + @"entries-imageweb.txt", cboImageURL);
						return true;
					}
					else if(cboImageHorzOffset.Focused)
					{
						Functions.AddComboItem(cboImageHorzOffset, cboImageHorzOffset.Text);
						Functions.SaveComboItems(Functions.DataPath + @"values-imagehorzoffset.txt", cboImageHorzOffset);
						return true;
					}
					else if(cboImageVertOffset.Focused)
					{
						Functions.AddComboItem(cboImageVertOffset, cboImageVertOffset.Text);
						Functions.SaveComboItems(Functions.DataPath + @"values-imagevertoffset.txt", cboImageVertOffset);
						return true;
					}
					break;
				}
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Stops first so the delay fires only once instead of every 750 ms, then renders from the
		/// current control values.
		/// </summary>
		private void TimerEventProcessor(Object myObject, EventArgs myEventArgs)
		{
			ImageCreateDelay.Stop();

			CreateSpeedDialImage();
		}

		private void MAIN_FormClosing(object sender, FormClosingEventArgs e)
		{

		}

		/// <summary>
		/// Renders from the live controls at the fixed 440 by 360 tile size, the same size the
		/// designer fixes for the picture box.
		/// </summary>
		private void CreateSpeedDialImage()
		{
			CreateSpeedDialImage(this.cboText.Text, new RectangleF(0, 0, 440, 360), this.ccBackColor.WellColor, this.ccForeColor.WellColor, this.chkContrastColor.Checked, this.chkScaleToFit.Checked);
		}

		/// <summary>
		/// Draws a flat border on all four sides of the panel around the preview. It is skipped in
		/// the designer.
		/// </summary>
		private void pnlSpeedDialImage_Paint(object sender, PaintEventArgs e)
		{
			if(!this.DesignMode)
			{
				ControlPaint.DrawBorder3D(e.Graphics, pnlSpeedDialImage.DisplayRectangle,
												Border3DStyle.Flat, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom);
			}
		}


		/// <summary>
		/// Cached, already resized logo for the file source, and the path it was loaded from. Only
		/// the file branch of CreateSpeedDialImage reads or replaces these.
		/// </summary>
		Image prevImageFromFile;
		string prevImageFromFilename = String.Empty;

		/// <summary>
		/// The same kind of cache for the web source, keyed by address.
		/// </summary>
		Image prevImageFromURL;
		string prevImageFromURLAddress = String.Empty;


		/// <summary>
		/// Draws a new bitmap the size of rect in this order: the background, at most one logo,
		/// then the caption, so the caption sits on top. Logos are resized into 400 by 300 and
		/// drawn at (20, 30) plus the image offsets. For a 400 by 300 result with zero offsets,
		/// that leaves 20 px on each side and 30 px top and bottom.
		/// </summary>
		void CreateSpeedDialImage(string ButtonText, RectangleF rect, Color BackColor, Color ForeColor,
			bool ContrastColor = false, bool ScaleToFit = false, StringAlignment Align = StringAlignment.Center, StringAlignment LineAlign = StringAlignment.Center)
		{
			Image UIImage = new Bitmap((int)rect.Width, (int)rect.Height);
			Graphics G = Graphics.FromImage(UIImage);

			try
			{
				// NoWrap keeps each line from wrapping, so only the line breaks made from typed \n
				// markers split the caption.
				StringFormat SF = new StringFormat()
				{
					Alignment = Align,
					LineAlignment = LineAlign,
					FormatFlags = StringFormatFlags.NoWrap,
					Trimming = StringTrimming.None
				};

				// When the contrast box is ticked, the caption color is derived from the
				// background, and the ForeColor argument is not used.
				if(chkContrastColor.Checked)
				{
					ForeColor = ColorFunctions.ContrastColor(BackColor);
				}

				// Clears to fully transparent pixels instead of the background color when
				// transparency is ticked.
				if(chkUseTransparency.Checked)
				{
					G.Clear(Color.Transparent);
				}
				else
				{
					G.Clear(BackColor);
				}

				G.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				G.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
				G.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				G.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
				G.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;

				// The clipboard is read fresh on every render, so Reload from Clipboard only needs
				// to render again. With no image on the clipboard, no logo is drawn.
				if(radImageClipboard.Checked)
				{
					if(Clipboard.ContainsImage())
					{
						Int16 horzOffset;
						// A failed parse leaves the offset at 0, so text such as "-" or "12a"
						// draws the logo at the default position.
						Int16.TryParse(cboImageHorzOffset.Text, out horzOffset);

						Int16 vertOffset;
						Int16.TryParse(cboImageVertOffset.Text, out vertOffset);

						// Both images are disposed right after drawing; only the file and URL
						// branches keep a cached copy.
						using(Image ClipboardImage = Clipboard.GetImage())
						using(Image ResizedImage = Functions.ResizeImage(ClipboardImage, 400, 300))
						{
							G.DrawImage(ResizedImage,
								(horzOffset + 20), (vertOffset + 30));
						}
					}
				}
				else if(radImageFile.Checked)
				{
					Int16 horzOffset;
					Int16.TryParse(cboImageHorzOffset.Text, out horzOffset);

					Int16 vertOffset;
					Int16.TryParse(cboImageVertOffset.Text, out vertOffset);

					// The resized file image is cached by its path, so a render only reloads it
					// when the path text changes, and the one it replaces is disposed. A path that
					// does not exist clears the cache and its name, so the picture is loaded again
					// once the path exists.
					if(cboImageFile.Text != prevImageFromFilename)
					{
						if(prevImageFromFile != null)
						{
							prevImageFromFile.Dispose();
							prevImageFromFile = null;
						}

						if(File.Exists(cboImageFile.Text))
						{
							prevImageFromFilename = cboImageFile.Text;

							prevImageFromFile = Functions.ResizeImage(cboImageFile.Text, 400, 300);
						}
						else
						{
							prevImageFromFile = null;
							prevImageFromFilename = String.Empty;
						}
					}

					if(prevImageFromFile != null)
					{
						G.DrawImage(prevImageFromFile,
							(horzOffset + 20), (vertOffset + 30));
					}
				}
				else if(radImageURL.Checked)
				{
					try
					{
						Int16 horzOffset, vertOffset;
						bool resultH = Int16.TryParse(cboImageHorzOffset.Text, out horzOffset);
						bool resultV = Int16.TryParse(cboImageVertOffset.Text, out vertOffset);

						// The address is stored before loading, so an address whose load throws is
						// not tried again until the text changes, and draws no logo until then. Any
						// exception in this branch is dropped and the tile renders without a logo.
						if(cboImageURL.Text != prevImageFromURLAddress)
						{
							prevImageFromURLAddress = cboImageURL.Text;
							if(prevImageFromURL != null)
							{
								prevImageFromURL.Dispose();
							}
							prevImageFromURL = null;

							prevImageFromURL = Functions.ResizeImage(Functions.LoadPicture(cboImageURL.Text, System.Net.Cache.HttpRequestCacheLevel.NoCacheNoStore, chkSaveOnLoad.Checked), 400, 300);
						}

						if(prevImageFromURL != null)
						{
							// A failed parse falls back to 20 or 30 here. That gives the same
							// position as the 0 that TryParse leaves in the other branches.
							G.DrawImage(prevImageFromURL, (resultH ? horzOffset + 20 : 20), (resultV ? vertOffset + 30 : 30));
						}
					}
					catch(Exception) { }
				}

				// Caption offsets move the whole layout rectangle, so the centered text moves by
				// the same amount. For example, X 10 and Y -20 move the text center from (220,
				// 180) to (230, 160).
				if(chkUseText.Checked)
				{
					Int16 horzOffset, vertOffset;
					bool resultH = Int16.TryParse(cboHorzOffset.Text, out horzOffset);
					bool resultV = Int16.TryParse(cboVertOffset.Text, out vertOffset);

					// Only the axes that parse are applied. Since a failed parse yields 0, every
					// case comes out the same as adding both values.
					if((resultH) && !(resultV))
					{
						rect.Offset(horzOffset, 0);
					}
					else if(!(resultH) && (resultV))
					{
						rect.Offset(0, vertOffset);
					}
					else if((resultH) && (resultV))
					{
						rect.Offset(horzOffset, vertOffset);
					}

					if(ButtonText.Length > 0)
					{
						// Turns a literal backslash-n typed in the caption box into a real line
						// break, as the caption group's title tells the user.
						ButtonText = Functions.ReplaceString(ButtonText, "\\n", Environment.NewLine, StringComparison.OrdinalIgnoreCase);

						if(ScaleToFit)
						{
							// Divides the point size by the larger overflow ratio, so the wider
							// dimension of the text just fills rect; text smaller than rect grows.
							// For example, a 880 by 90 measure gives ratios 2 and 0.25, so an 18
							// pt font draws at 9 pt.
							SizeF stringSize = G.MeasureString(ButtonText, fontMain.Font);

							float scaleFactor = Math.Max((stringSize.Width / rect.Width), (stringSize.Height / rect.Height));

							using(Font f = new Font(fontMain.Font.FontFamily, fontMain.Font.SizeInPoints / scaleFactor, fontMain.Font.Style, GraphicsUnit.Point))
							{
								using(SolidBrush ForeBrush = new SolidBrush(ForeColor))
								{
									G.DrawString(ButtonText, f, ForeBrush, rect, SF);
								}
							}
						}
						else
						{
							// Rebuilds the font in points from SizeInPoints, so the text draws at
							// the same size whatever unit the dialog's font uses.
							using(Font f = new Font(fontMain.Font.FontFamily, fontMain.Font.SizeInPoints, fontMain.Font.Style, GraphicsUnit.Point))
							{
								using(SolidBrush ForeBrush = new SolidBrush(ForeColor))
								{
									G.DrawString(ButtonText, f, ForeBrush, rect, SF);
								}
							}
						}
					}
				}

				return;
			}
			catch(Exception Ex)
			{
				// Any drawing error is shown to the user, and the finally block still puts the
				// partly drawn bitmap on screen.
				MessageBox.Show("IMAGE_CREATION - " + Ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Runs on success and on error, so the preview always shows the newest bitmap,
				// even one that is only partly drawn; the bitmap it replaces is disposed.
				Image PreviousImage = this.SpeedDialImage.Image;
				this.SpeedDialImage.Image = UIImage;
				if(PreviousImage != null)
				{
					PreviousImage.Dispose();
				}
				G.Dispose();
			}
		}

		/// <summary>
		/// Searches the installed GDI+ encoders in order for a matching MIME type and returns null
		/// when none matches.
		/// </summary>
		private static ImageCodecInfo GetEncoderInfo(String mimeType)  //method to get encoder infor for given mimeType
		{
			int j;
			ImageCodecInfo[] encoders;
			encoders = ImageCodecInfo.GetImageEncoders();
			for(j = 0; j < encoders.Length; ++j)
			{
				if(encoders[j].MimeType == mimeType)
					return encoders[j];
			}
			return null;
		}

		/// <summary>
		/// Accepts 3 or 6 hex digits with an optional leading #, for example #FFF or 1a2B3c. A
		/// match updates the swatch and renders at once. Any other text only sets the swatch to
		/// white, so the preview keeps the last valid color until the text matches again.
		/// </summary>
		private void cboBackColor_TextChanged(object sender, EventArgs e)
		{
			Regex rex = new Regex(@"^#?([a-f]|[A-F]|[0-9]){3}(([a-f]|[A-F]|[0-9]){3})?$");

			if(rex.IsMatch(cboBackColor.Text))
			{
				this.ccBackColor.WellColor = ColorFunctions.HexToColor(cboBackColor.Text);

				CreateSpeedDialImage();
			}
			else
			{
				this.ccBackColor.WellColor = Color.White;
			}
		}

		/// <summary>
		/// Same rule for the caption color, except that text which does not match sets the swatch
		/// to black.
		/// </summary>
		private void cboForeColor_TextChanged(object sender, EventArgs e)
		{
			Regex rex = new Regex(@"^#?([a-f]|[A-F]|[0-9]){3}(([a-f]|[A-F]|[0-9]){3})?$");

			if(rex.IsMatch(cboForeColor.Text))
			{
				this.ccForeColor.WellColor = ColorFunctions.HexToColor(cboForeColor.Text);

				CreateSpeedDialImage();
			}
			else
			{
				this.ccForeColor.WellColor = Color.Black;
			}
		}

		/// <summary>
		/// Renders only when the dialog is confirmed. Cancelling leaves the font, the button text
		/// and the preview unchanged.
		/// </summary>
		private void btnFont_Click(object sender, EventArgs e)
		{
			if(fontMain.ShowDialog() == DialogResult.OK)
			{
				CreateSpeedDialImage();

				FontConverter fontConvert = new FontConverter();
				btnFont.Text = String.Format("Font - [{0}]", fontConvert.ConvertToString(fontMain.Font));
			}
		}

		/// <summary>
		/// Shared handler for every checkbox and radio button. It renders first, then enables the
		/// caption controls to match the Display Caption box. Switching sources raises it twice,
		/// once for the button losing its check and once for the one gaining it. Each call disables
		/// all image source controls, and only the call for the checked button enables that
		/// source's controls again.
		/// </summary>
		private void chkChanged_CheckedChanged(object sender, EventArgs e)
		{
			CreateSpeedDialImage();

			bool useText = chkUseText.Checked;

			this.cboText.Enabled = useText;
			this.chkScaleToFit.Enabled = useText;
			this.cboForeColor.Enabled = useText;
			this.btnForeColorPicker.Enabled = useText;
			this.cboHorzOffset.Enabled = useText;
			this.cboVertOffset.Enabled = useText;
			this.chkContrastColor.Enabled = useText;
			this.btnFont.Enabled = useText;
			this.ccForeColor.Enabled = useText;

			if(sender.GetType() == typeof(RadioButton))
			{
				if(((RadioButton)sender).Text == "Display Caption?")
				{
					return;
				}

				this.cboImageFile.Enabled = false;
				this.cboImageURL.Enabled = false;
				this.chkSaveOnLoad.Enabled = false;
				this.btnBrowse.Enabled = false;
				this.btnClipboardReload.Enabled = false;
				this.cboImageHorzOffset.Enabled = false;
				this.cboImageVertOffset.Enabled = false;

				if(sender as RadioButton != null && (sender as RadioButton).Checked)
				{
					switch((sender as RadioButton).Name)
					{
						case "radNone":
						{
							break;
						}

						case "radImageClipboard":
						{
							this.btnClipboardReload.Enabled = true;
							this.cboImageHorzOffset.Enabled = true;
							this.cboImageVertOffset.Enabled = true;
							break;
						}

						case "radImageFile":
						{
							this.cboImageFile.Enabled = true;
							this.btnBrowse.Enabled = true;
							this.cboImageHorzOffset.Enabled = true;
							this.cboImageVertOffset.Enabled = true;
							// An empty path opens the file dialog straight away; otherwise focus
							// moves to the path box.
							if(this.cboImageFile.Text.Length == 0) { this.btnBrowse.PerformClick(); }
							else if(this.cboImageFile.CanFocus) { this.cboImageFile.Focus(); }
							break;
						}

						case "radImageURL":
						{
							this.cboImageURL.Enabled = true;
							this.chkSaveOnLoad.Enabled = true;
							this.cboImageHorzOffset.Enabled = true;
							this.cboImageVertOffset.Enabled = true;
							if(this.cboImageURL.CanFocus) { this.cboImageURL.Focus(); }
							break;
						}

					}
				}
			}
		}

		/// <summary>
		/// Restarting on every keystroke pushes the redraw to 750 ms after the last one. The file
		/// path box and the four offset boxes share this handler.
		/// </summary>
		private void cboText_TextChanged(object sender, EventArgs e)
		{
			ImageCreateDelay.Stop();
			ImageCreateDelay.Start();
		}

		private void btnClipboardReload_Click(object sender, EventArgs e)
		{
			CreateSpeedDialImage();
		}

		/// <summary>
		/// The dialog opens in the logos folder. Setting the path text below starts the delay
		/// timer, so the timer is stopped and the render done at once instead of after the delay.
		/// </summary>
		private void btnBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();

			openFileDialog.Filter = @"PNG Images (*.png)|*.png|JPEG Images (*.jpg,*.jpeg)|*.jpg;*.jpeg|GIF Images (*.gif)|*.gif|BITMAP Images (*.bmp)|*.bmp";
			openFileDialog.Title = "Choosing Local Logo Image - Speed Dial Image Warlock";

			openFileDialog.InitialDirectory = Functions.LogosPath;

			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				if(File.Exists(openFileDialog.FileName))
				{
					this.cboImageFile.Text = openFileDialog.FileName;

					ImageCreateDelay.Stop();

					CreateSpeedDialImage();
				}
			}

			openFileDialog.Dispose();
		}

		/// <summary>
		/// The suggested file name comes from the caption, with spaces turned into underscores and
		/// dots removed before GetSafeFileName. For example, "My Site.com" becomes My_Sitecom after
		/// the SD_ prefix. With no caption, the name is a timestamp with seven fractional digits of
		/// a second.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			if(this.SpeedDialImage.Image != null)
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();

				saveFileDialog.Filter = @"PNG Images (*.png)|*.png|JPEG Images (*.jpg,*.jpeg)|*.jpg;*.jpeg|GIF Images (*.gif)|*.gif|BITMAP Images (*.bmp)|*.bmp";
				saveFileDialog.Title = "Saving Image - Speed Dial Image Warlock";

				if(this.cboText.Text.Length > 0)
				{
					string SDName = Functions.ReplaceString(this.cboText.Text, @" ", @"_", StringComparison.OrdinalIgnoreCase);
					SDName = Functions.ReplaceString(SDName, @".", String.Empty, StringComparison.OrdinalIgnoreCase);

					saveFileDialog.FileName = String.Format("SD_{0}", Functions.GetSafeFileName(SDName));
				}
				else
				{
					saveFileDialog.FileName = String.Format("SD_{0}", DateTime.Now.ToString(@"yyyyMMddHHmmss_fffffff"));
				}

				saveFileDialog.OverwritePrompt = true;
				saveFileDialog.InitialDirectory = Functions.ImagesPath;

				if(saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					Bitmap SDImage = new Bitmap(1, 1);

					try
					{
						SDImage.Dispose();

						// Copies what the picture box shows into a new 32-bit premultiplied ARGB
						// bitmap at 96 dpi, the same pixel size as the preview.
						SDImage = new Bitmap(this.SpeedDialImage.Image.Width, this.SpeedDialImage.Image.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
						SDImage.SetResolution(96, 96);

						SpeedDialImage.DrawToBitmap(SDImage, this.SpeedDialImage.ClientRectangle);

						// Only the extensions listed below write a file, in any case.
						if(Path.GetExtension(saveFileDialog.FileName).Length > 0)
						{
							switch(Path.GetExtension(saveFileDialog.FileName).ToLowerInvariant())
							{
								case ".bmp":
								{
									SDImage.Save(saveFileDialog.FileName, ImageFormat.Bmp);
									break;
								}

								case ".gif":
								{
									SDImage.Save(saveFileDialog.FileName, ImageFormat.Gif);
									break;
								}

								// JPEG goes through SaveToJPEG to set an encoder quality.
								case ".jpg":
								{
									SaveToJPEG(SDImage, saveFileDialog.FileName);
									break;
								}

								case ".jpeg":
								{
									SaveToJPEG(SDImage, saveFileDialog.FileName);
									break;
								}

								case ".png":
								{
									SDImage.Save(saveFileDialog.FileName, ImageFormat.Png);
									break;
								}
							}
						}
					}
					catch(Exception Ex)
					{
						MessageBox.Show("IMAGE_SAVE - " + Ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						SDImage.Dispose();
					}
				}
			}
			else
			{
				MessageBox.Show("There is no speed dial image created to save.", "Error: No speed dial image created.", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Saves at JPEG quality 100 with the encoder found by MIME type. Errors are shown instead
		/// of thrown. The bitmap passed in is disposed in every case, so callers must not use it
		/// afterwards.
		/// </summary>
		private void SaveToJPEG(System.Drawing.Bitmap myBitmap, string FileName)
		{
			ImageCodecInfo myImageCodecInfo;
			System.Drawing.Imaging.Encoder myEncoder;
			EncoderParameter myEncoderParameter;
			EncoderParameters myEncoderParameters;

			myImageCodecInfo = GetEncoderInfo("image/jpeg");

			myEncoder = System.Drawing.Imaging.Encoder.Quality;

			myEncoderParameters = new EncoderParameters(1);

			myEncoderParameter = new EncoderParameter(myEncoder, 100L);
			myEncoderParameters.Param[0] = myEncoderParameter;

			try
			{
				myBitmap.Save(FileName, myImageCodecInfo, myEncoderParameters);
			}
			catch(Exception Ex)
			{
				MessageBox.Show("IMAGE_SAVE - " + Ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				myBitmap.Dispose();
			}
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Opens the screen color picker, seeded with white. On confirm, its HTML value goes into
		/// the background box, whose TextChanged handler checks the value and renders. The caret is
		/// then placed at the end of the text, and the form is activated again after the picker
		/// closes.
		/// </summary>
		private void btnBackColorPicker_Click(object sender, EventArgs e)
		{
			ScreenGrab screenGrab = new ScreenGrab();

			screenGrab.ButtonSetColor.Text = "Confirm Background Color";

			screenGrab.ScreenColor.WellColor = Color.White;
			screenGrab.ScreenColor.WellText = "#FFFFFF";

			screenGrab.ShowDialog();
			if(screenGrab.DialogResult == DialogResult.OK)
			{
				this.cboBackColor.Text = screenGrab.ScreenColor.ValueHTML;

				this.cboBackColor.Focus();
				this.cboBackColor.SelectionStart = this.cboBackColor.Text.Length;
				this.cboBackColor.SelectionLength = 0;
			}

			screenGrab.Dispose();
			this.Activate();
		}

		/// <summary>
		/// Same flow for the caption color, with the picker seeded with black.
		/// </summary>
		private void btnForeColorPicker_Click(object sender, EventArgs e)
		{
			ScreenGrab screenGrab = new ScreenGrab();

			screenGrab.ButtonSetColor.Text = "Confirm Caption Color";

			screenGrab.ScreenColor.WellColor = System.Drawing.Color.Black;
			screenGrab.ScreenColor.WellText = "#000000";

			screenGrab.ShowDialog();
			if(screenGrab.DialogResult == DialogResult.OK)
			{
				this.cboForeColor.Text = screenGrab.ScreenColor.ValueHTML;

				this.cboForeColor.Focus();
				this.cboForeColor.SelectionStart = this.cboForeColor.Text.Length;
				this.cboForeColor.SelectionLength = 0;
			}

			screenGrab.Dispose();
			this.Activate();
		}

		/// <summary>
		/// Opens the images folder through Functions.Open, with an empty second argument.
		/// </summary>
		private void btnExplore_Click(object sender, EventArgs e)
		{
			Functions.Open(Functions.ImagesPath, String.Empty);
		}
	}
}
