using System.Windows.Forms;

namespace SpeedDialImageWarlock
{
	partial class MAIN
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MAIN));
			this.SpeedDialImage = new System.Windows.Forms.PictureBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.cboImageFile = new System.Windows.Forms.ComboBox();
			this.cboText = new System.Windows.Forms.ComboBox();
			this.cboForeColor = new System.Windows.Forms.ComboBox();
			this.cboBackColor = new System.Windows.Forms.ComboBox();
			this.lblForeColor = new System.Windows.Forms.Label();
			this.lblBackColor = new System.Windows.Forms.Label();
			this.btnFont = new System.Windows.Forms.Button();
			this.chkContrastColor = new System.Windows.Forms.CheckBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.fontMain = new System.Windows.Forms.FontDialog();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnForeColorPicker = new System.Windows.Forms.Button();
			this.cboImageURL = new System.Windows.Forms.ComboBox();
			this.ttMain = new System.Windows.Forms.ToolTip(this.components);
			this.btnBackColorPicker = new System.Windows.Forms.Button();
			this.radImageFile = new System.Windows.Forms.RadioButton();
			this.radImageURL = new System.Windows.Forms.RadioButton();
			this.radNone = new System.Windows.Forms.RadioButton();
			this.chkUseText = new System.Windows.Forms.CheckBox();
			this.cboVertOffset = new System.Windows.Forms.ComboBox();
			this.cboHorzOffset = new System.Windows.Forms.ComboBox();
			this.chkScaleToFit = new System.Windows.Forms.CheckBox();
			this.btnExplore = new System.Windows.Forms.Button();
			this.chkSaveOnLoad = new System.Windows.Forms.CheckBox();
			this.cboImageHorzOffset = new System.Windows.Forms.ComboBox();
			this.cboImageVertOffset = new System.Windows.Forms.ComboBox();
			this.chkUseTransparency = new System.Windows.Forms.CheckBox();
			this.radImageClipboard = new System.Windows.Forms.RadioButton();
			this.btnClipboardReload = new System.Windows.Forms.Button();
			this.grpImage = new System.Windows.Forms.GroupBox();
			this.tlpImage = new System.Windows.Forms.TableLayoutPanel();
			this.tlpImageOffset = new System.Windows.Forms.TableLayoutPanel();
			this.lblImageVertOffset = new System.Windows.Forms.Label();
			this.lblImageOffset = new System.Windows.Forms.Label();
			this.tlpCaption = new System.Windows.Forms.TableLayoutPanel();
			this.tlpOffset = new System.Windows.Forms.TableLayoutPanel();
			this.lblVertOffset = new System.Windows.Forms.Label();
			this.lblHorzOffset = new System.Windows.Forms.Label();
			this.tlpBackgroundColor = new System.Windows.Forms.TableLayoutPanel();
			this.grpCaption = new System.Windows.Forms.GroupBox();
			this.grpBackgroundColor = new System.Windows.Forms.GroupBox();
			this.pnlSpeedDialImage = new System.Windows.Forms.Panel();
			this.ccForeColor = new CCWell();
			this.ccBackColor = new CCWell();
			((System.ComponentModel.ISupportInitialize)(this.SpeedDialImage)).BeginInit();
			this.grpImage.SuspendLayout();
			this.tlpImage.SuspendLayout();
			this.tlpImageOffset.SuspendLayout();
			this.tlpCaption.SuspendLayout();
			this.tlpOffset.SuspendLayout();
			this.tlpBackgroundColor.SuspendLayout();
			this.grpCaption.SuspendLayout();
			this.grpBackgroundColor.SuspendLayout();
			this.pnlSpeedDialImage.SuspendLayout();
			this.SuspendLayout();
			// 
			// SpeedDialImage
			// 
			this.SpeedDialImage.Location = new System.Drawing.Point(2, 2);
			this.SpeedDialImage.Margin = new System.Windows.Forms.Padding(0);
			this.SpeedDialImage.MaximumSize = new System.Drawing.Size(440, 360);
			this.SpeedDialImage.MinimumSize = new System.Drawing.Size(440, 360);
			this.SpeedDialImage.Name = "SpeedDialImage";
			this.SpeedDialImage.Size = new System.Drawing.Size(440, 360);
			this.SpeedDialImage.TabIndex = 0;
			this.SpeedDialImage.TabStop = false;
			// 
			// btnBrowse
			// 
			this.tlpImage.SetColumnSpan(this.btnBrowse, 2);
			this.btnBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnBrowse.Enabled = false;
			this.btnBrowse.Location = new System.Drawing.Point(372, 29);
			this.btnBrowse.Margin = new System.Windows.Forms.Padding(2);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(60, 23);
			this.btnBrowse.TabIndex = 6;
			this.btnBrowse.Text = "Browse...";
			this.ttMain.SetToolTip(this.btnBrowse, "This will allow you to select a file on one of your drives.");
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// cboImageFile
			// 
			this.tlpImage.SetColumnSpan(this.cboImageFile, 2);
			this.cboImageFile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cboImageFile.DropDownWidth = 600;
			this.cboImageFile.Enabled = false;
			this.cboImageFile.FormattingEnabled = true;
			this.cboImageFile.Location = new System.Drawing.Point(88, 30);
			this.cboImageFile.Name = "cboImageFile";
			this.cboImageFile.Size = new System.Drawing.Size(279, 21);
			this.cboImageFile.TabIndex = 5;
			this.cboImageFile.TextChanged += new System.EventHandler(this.cboText_TextChanged);
			// 
			// cboText
			// 
			this.tlpCaption.SetColumnSpan(this.cboText, 5);
			this.cboText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cboText.DropDownWidth = 600;
			this.cboText.Enabled = false;
			this.cboText.FormattingEnabled = true;
			this.cboText.Location = new System.Drawing.Point(3, 27);
			this.cboText.Name = "cboText";
			this.cboText.Size = new System.Drawing.Size(428, 21);
			this.cboText.TabIndex = 2;
			this.cboText.TextChanged += new System.EventHandler(this.cboText_TextChanged);
			// 
			// cboForeColor
			// 
			this.cboForeColor.Dock = System.Windows.Forms.DockStyle.Left;
			this.cboForeColor.Enabled = false;
			this.cboForeColor.FormattingEnabled = true;
			this.cboForeColor.Location = new System.Drawing.Point(40, 54);
			this.cboForeColor.Name = "cboForeColor";
			this.cboForeColor.Size = new System.Drawing.Size(74, 21);
			this.cboForeColor.TabIndex = 4;
			this.cboForeColor.Text = "#000000";
			this.ttMain.SetToolTip(this.cboForeColor, "This is the caption color value.");
			this.cboForeColor.TextChanged += new System.EventHandler(this.cboForeColor_TextChanged);
			// 
			// cboBackColor
			// 
			this.cboBackColor.FormattingEnabled = true;
			this.cboBackColor.Location = new System.Drawing.Point(68, 3);
			this.cboBackColor.Name = "cboBackColor";
			this.cboBackColor.Size = new System.Drawing.Size(74, 21);
			this.cboBackColor.TabIndex = 1;
			this.cboBackColor.Text = "#FFFFFF";
			this.ttMain.SetToolTip(this.cboBackColor, "This is the background color value.");
			this.cboBackColor.TextChanged += new System.EventHandler(this.cboBackColor_TextChanged);
			// 
			// lblForeColor
			// 
			this.lblForeColor.AutoSize = true;
			this.lblForeColor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblForeColor.Location = new System.Drawing.Point(3, 51);
			this.lblForeColor.Name = "lblForeColor";
			this.lblForeColor.Size = new System.Drawing.Size(31, 27);
			this.lblForeColor.TabIndex = 3;
			this.lblForeColor.Text = "Color";
			this.lblForeColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblBackColor
			// 
			this.lblBackColor.AutoSize = true;
			this.lblBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblBackColor.Location = new System.Drawing.Point(3, 0);
			this.lblBackColor.Name = "lblBackColor";
			this.lblBackColor.Size = new System.Drawing.Size(59, 27);
			this.lblBackColor.TabIndex = 0;
			this.lblBackColor.Text = "HTML Hex";
			this.lblBackColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnFont
			// 
			this.tlpCaption.SetColumnSpan(this.btnFont, 5);
			this.btnFont.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnFont.Enabled = false;
			this.btnFont.Location = new System.Drawing.Point(2, 80);
			this.btnFont.Margin = new System.Windows.Forms.Padding(2);
			this.btnFont.Name = "btnFont";
			this.btnFont.Size = new System.Drawing.Size(430, 23);
			this.btnFont.TabIndex = 8;
			this.btnFont.Text = "&Font";
			this.ttMain.SetToolTip(this.btnFont, "Click to choose a font...\r\n\r\nNote: Currently selected font is displayed on button" +
		".");
			this.btnFont.UseVisualStyleBackColor = true;
			this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
			// 
			// chkContrastColor
			// 
			this.chkContrastColor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkContrastColor.Enabled = false;
			this.chkContrastColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkContrastColor.Location = new System.Drawing.Point(214, 54);
			this.chkContrastColor.Name = "chkContrastColor";
			this.chkContrastColor.Size = new System.Drawing.Size(217, 21);
			this.chkContrastColor.TabIndex = 7;
			this.chkContrastColor.Text = "Contrast with BackColor.";
			this.ttMain.SetToolTip(this.chkContrastColor, "This makes the caption color white if the background is too dark and vice versa.");
			this.chkContrastColor.UseVisualStyleBackColor = true;
			this.chkContrastColor.CheckedChanged += new System.EventHandler(this.chkChanged_CheckedChanged);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(12, 382);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(444, 28);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "&Save Current Speed Dial Image";
			this.ttMain.SetToolTip(this.btnSave, "This will allow you to save your created speed dial image.");
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(790, 382);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(112, 28);
			this.btnExit.TabIndex = 5;
			this.btnExit.Text = "E&xit";
			this.ttMain.SetToolTip(this.btnExit, "Close Speed Dial Image Warlock");
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnForeColorPicker
			// 
			this.btnForeColorPicker.Enabled = false;
			this.btnForeColorPicker.Location = new System.Drawing.Point(146, 53);
			this.btnForeColorPicker.Margin = new System.Windows.Forms.Padding(2);
			this.btnForeColorPicker.Name = "btnForeColorPicker";
			this.btnForeColorPicker.Size = new System.Drawing.Size(63, 23);
			this.btnForeColorPicker.TabIndex = 6;
			this.btnForeColorPicker.Text = "Grab";
			this.ttMain.SetToolTip(this.btnForeColorPicker, "Click to eyedrop a caption color from screen.");
			this.btnForeColorPicker.UseVisualStyleBackColor = true;
			this.btnForeColorPicker.Click += new System.EventHandler(this.btnForeColorPicker_Click);
			// 
			// cboImageURL
			// 
			this.tlpImage.SetColumnSpan(this.cboImageURL, 2);
			this.cboImageURL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cboImageURL.DropDownWidth = 600;
			this.cboImageURL.Enabled = false;
			this.cboImageURL.FormattingEnabled = true;
			this.cboImageURL.Location = new System.Drawing.Point(88, 57);
			this.cboImageURL.Name = "cboImageURL";
			this.cboImageURL.Size = new System.Drawing.Size(279, 21);
			this.cboImageURL.TabIndex = 7;
			this.ttMain.SetToolTip(this.cboImageURL, "Note: Press enter when ready to load image from url.");
			// 
			// btnBackColorPicker
			// 
			this.btnBackColorPicker.Location = new System.Drawing.Point(174, 2);
			this.btnBackColorPicker.Margin = new System.Windows.Forms.Padding(2);
			this.btnBackColorPicker.Name = "btnBackColorPicker";
			this.btnBackColorPicker.Size = new System.Drawing.Size(63, 23);
			this.btnBackColorPicker.TabIndex = 3;
			this.btnBackColorPicker.Text = "Grab";
			this.ttMain.SetToolTip(this.btnBackColorPicker, "Click to eyedrop a background color from screen.");
			this.btnBackColorPicker.UseVisualStyleBackColor = true;
			this.btnBackColorPicker.Click += new System.EventHandler(this.btnBackColorPicker_Click);
			// 
			// radImageFile
			// 
			this.radImageFile.AutoSize = true;
			this.radImageFile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radImageFile.Location = new System.Drawing.Point(3, 30);
			this.radImageFile.MinimumSize = new System.Drawing.Size(79, 21);
			this.radImageFile.Name = "radImageFile";
			this.radImageFile.Size = new System.Drawing.Size(79, 21);
			this.radImageFile.TabIndex = 2;
			this.radImageFile.Text = "File";
			this.ttMain.SetToolTip(this.radImageFile, "Display an image from a local file for this speed dial.");
			this.radImageFile.UseVisualStyleBackColor = true;
			this.radImageFile.CheckedChanged += new System.EventHandler(this.chkChanged_CheckedChanged);
			// 
			// radImageURL
			// 
			this.radImageURL.AutoSize = true;
			this.radImageURL.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radImageURL.Location = new System.Drawing.Point(3, 57);
			this.radImageURL.MinimumSize = new System.Drawing.Size(79, 21);
			this.radImageURL.Name = "radImageURL";
			this.radImageURL.Size = new System.Drawing.Size(79, 21);
			this.radImageURL.TabIndex = 3;
			this.radImageURL.Text = "URL";
			this.ttMain.SetToolTip(this.radImageURL, "Display an image from a url address for this speed dial.");
			this.radImageURL.UseVisualStyleBackColor = true;
			this.radImageURL.CheckedChanged += new System.EventHandler(this.chkChanged_CheckedChanged);
			// 
			// radNone
			// 
			this.radNone.AutoSize = true;
			this.radNone.Checked = true;
			this.radNone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radNone.Location = new System.Drawing.Point(3, 3);
			this.radNone.MinimumSize = new System.Drawing.Size(79, 21);
			this.radNone.Name = "radNone";
			this.radNone.Size = new System.Drawing.Size(79, 21);
			this.radNone.TabIndex = 0;
			this.radNone.TabStop = true;
			this.radNone.Text = "None";
			this.ttMain.SetToolTip(this.radNone, "Display no image for this speed dial.");
			this.radNone.UseVisualStyleBackColor = true;
			this.radNone.CheckedChanged += new System.EventHandler(this.chkChanged_CheckedChanged);
			// 
			// chkUseText
			// 
			this.tlpCaption.SetColumnSpan(this.chkUseText, 2);
			this.chkUseText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkUseText.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkUseText.Location = new System.Drawing.Point(3, 3);
			this.chkUseText.Name = "chkUseText";
			this.chkUseText.Size = new System.Drawing.Size(111, 18);
			this.chkUseText.TabIndex = 0;
			this.chkUseText.Text = "Display Caption?";
			this.ttMain.SetToolTip(this.chkUseText, "Display a caption for this speed dial?");
			this.chkUseText.UseVisualStyleBackColor = true;
			this.chkUseText.CheckedChanged += new System.EventHandler(this.chkChanged_CheckedChanged);
			// 
			// cboVertOffset
			// 
			this.cboVertOffset.Enabled = false;
			this.cboVertOffset.FormattingEnabled = true;
			this.cboVertOffset.Location = new System.Drawing.Point(185, 3);
			this.cboVertOffset.MaxLength = 4;
			this.cboVertOffset.Name = "cboVertOffset";
			this.cboVertOffset.Size = new System.Drawing.Size(74, 21);
			this.cboVertOffset.TabIndex = 3;
			this.cboVertOffset.Text = "0";
			this.ttMain.SetToolTip(this.cboVertOffset, "This is the top/bottom offset from center of text.\r\n\r\nDefault: 0");
			this.cboVertOffset.TextChanged += new System.EventHandler(this.cboText_TextChanged);
			// 
			// cboHorzOffset
			// 
			this.cboHorzOffset.Enabled = false;
			this.cboHorzOffset.FormattingEnabled = true;
			this.cboHorzOffset.Location = new System.Drawing.Point(54, 3);
			this.cboHorzOffset.MaxLength = 4;
			this.cboHorzOffset.Name = "cboHorzOffset";
			this.cboHorzOffset.Size = new System.Drawing.Size(74, 21);
			this.cboHorzOffset.TabIndex = 1;
			this.cboHorzOffset.Text = "0";
			this.ttMain.SetToolTip(this.cboHorzOffset, "This is the left/right offset from center of text.\r\n\r\nDefault: 0");
			this.cboHorzOffset.TextChanged += new System.EventHandler(this.cboText_TextChanged);
			// 
			// chkScaleToFit
			// 
			this.tlpCaption.SetColumnSpan(this.chkScaleToFit, 3);
			this.chkScaleToFit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkScaleToFit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkScaleToFit.Location = new System.Drawing.Point(120, 3);
			this.chkScaleToFit.Name = "chkScaleToFit";
			this.chkScaleToFit.Size = new System.Drawing.Size(311, 18);
			this.chkScaleToFit.TabIndex = 1;
			this.chkScaleToFit.Text = "Attempt to scale caption to fit within speed dial size?";
			this.ttMain.SetToolTip(this.chkScaleToFit, "This will attempt to scale the caption to fit inside the image.\r\n\r\nNote: This does" +
		" not play well with some fonts.");
			this.chkScaleToFit.UseVisualStyleBackColor = true;
			this.chkScaleToFit.CheckedChanged += new System.EventHandler(this.chkChanged_CheckedChanged);
			// 
			// btnExplore
			// 
			this.btnExplore.Location = new System.Drawing.Point(462, 382);
			this.btnExplore.Name = "btnExplore";
			this.btnExplore.Size = new System.Drawing.Size(322, 28);
			this.btnExplore.TabIndex = 4;
			this.btnExplore.Text = "&Explore Speed Dial Image(s) Folder";
			this.ttMain.SetToolTip(this.btnExplore, "Explore your speed dial image(s) folder.");
			this.btnExplore.UseVisualStyleBackColor = true;
			this.btnExplore.Click += new System.EventHandler(this.btnExplore_Click);
			// 
			// chkSaveOnLoad
			// 
			this.chkSaveOnLoad.AutoSize = true;
			this.chkSaveOnLoad.Checked = true;
			this.chkSaveOnLoad.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tlpImage.SetColumnSpan(this.chkSaveOnLoad, 2);
			this.chkSaveOnLoad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkSaveOnLoad.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkSaveOnLoad.Location = new System.Drawing.Point(373, 57);
			this.chkSaveOnLoad.Name = "chkSaveOnLoad";
			this.chkSaveOnLoad.Size = new System.Drawing.Size(58, 21);
			this.chkSaveOnLoad.TabIndex = 8;
			this.chkSaveOnLoad.Text = "Save";
			this.ttMain.SetToolTip(this.chkSaveOnLoad, "Allows you to save the image you are loading from the url for future use in a spee" +
		"d dial.");
			this.chkSaveOnLoad.UseVisualStyleBackColor = true;
			// 
			// cboImageHorzOffset
			// 
			this.cboImageHorzOffset.Enabled = false;
			this.cboImageHorzOffset.FormattingEnabled = true;
			this.cboImageHorzOffset.Location = new System.Drawing.Point(54, 3);
			this.cboImageHorzOffset.MaxLength = 4;
			this.cboImageHorzOffset.Name = "cboImageHorzOffset";
			this.cboImageHorzOffset.Size = new System.Drawing.Size(74, 21);
			this.cboImageHorzOffset.TabIndex = 1;
			this.cboImageHorzOffset.Text = "0";
			this.ttMain.SetToolTip(this.cboImageHorzOffset, "This is the left/right offset from center of image specified in file/url.\r\n\r\nDef" +
		"ault: 0");
			this.cboImageHorzOffset.TextChanged += new System.EventHandler(this.cboText_TextChanged);
			// 
			// cboImageVertOffset
			// 
			this.cboImageVertOffset.Enabled = false;
			this.cboImageVertOffset.FormattingEnabled = true;
			this.cboImageVertOffset.Location = new System.Drawing.Point(185, 3);
			this.cboImageVertOffset.MaxLength = 4;
			this.cboImageVertOffset.Name = "cboImageVertOffset";
			this.cboImageVertOffset.Size = new System.Drawing.Size(74, 21);
			this.cboImageVertOffset.TabIndex = 3;
			this.cboImageVertOffset.Text = "0";
			this.ttMain.SetToolTip(this.cboImageVertOffset, "This is the top/bottom offset from center of image specified in file/url.\r\n\r\nDef" +
		"ault: 0");
			this.cboImageVertOffset.TextChanged += new System.EventHandler(this.cboText_TextChanged);
			// 
			// chkUseTransparency
			// 
			this.chkUseTransparency.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkUseTransparency.Enabled = false;
			this.chkUseTransparency.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkUseTransparency.Location = new System.Drawing.Point(242, 3);
			this.chkUseTransparency.Name = "chkUseTransparency";
			this.chkUseTransparency.Size = new System.Drawing.Size(189, 21);
			this.chkUseTransparency.TabIndex = 4;
			this.chkUseTransparency.Text = "Use Transparency";
			this.ttMain.SetToolTip(this.chkUseTransparency, "Note: Does not play well with text...");
			this.chkUseTransparency.UseVisualStyleBackColor = true;
			this.chkUseTransparency.Visible = false;
			this.chkUseTransparency.CheckedChanged += new System.EventHandler(this.chkChanged_CheckedChanged);
			// 
			// radImageClipboard
			// 
			this.radImageClipboard.AutoSize = true;
			this.radImageClipboard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radImageClipboard.Location = new System.Drawing.Point(88, 3);
			this.radImageClipboard.MinimumSize = new System.Drawing.Size(79, 21);
			this.radImageClipboard.Name = "radImageClipboard";
			this.radImageClipboard.Size = new System.Drawing.Size(208, 21);
			this.radImageClipboard.TabIndex = 1;
			this.radImageClipboard.Text = "Clipboard";
			this.ttMain.SetToolTip(this.radImageClipboard, "Display an image from the clipboard for this speed dial if an image exists on cli" +
		"pboard.");
			this.radImageClipboard.UseVisualStyleBackColor = true;
			this.radImageClipboard.CheckedChanged += new System.EventHandler(this.chkChanged_CheckedChanged);
			// 
			// btnClipboardReload
			// 
			this.tlpImage.SetColumnSpan(this.btnClipboardReload, 3);
			this.btnClipboardReload.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnClipboardReload.Enabled = false;
			this.btnClipboardReload.Location = new System.Drawing.Point(301, 2);
			this.btnClipboardReload.Margin = new System.Windows.Forms.Padding(2);
			this.btnClipboardReload.Name = "btnClipboardReload";
			this.btnClipboardReload.Size = new System.Drawing.Size(131, 23);
			this.btnClipboardReload.TabIndex = 4;
			this.btnClipboardReload.Text = "Reload from Clipboard";
			this.ttMain.SetToolTip(this.btnClipboardReload, "Reloads the image from clipboard if an image exists on clipboard to reload.");
			this.btnClipboardReload.UseVisualStyleBackColor = true;
			this.btnClipboardReload.Click += new System.EventHandler(this.btnClipboardReload_Click);
			// 
			// grpImage
			// 
			this.grpImage.AutoSize = true;
			this.grpImage.Controls.Add(this.tlpImage);
			this.grpImage.Location = new System.Drawing.Point(462, 221);
			this.grpImage.Name = "grpImage";
			this.grpImage.Size = new System.Drawing.Size(440, 127);
			this.grpImage.TabIndex = 2;
			this.grpImage.TabStop = false;
			this.grpImage.Text = "Image";
			// 
			// tlpImage
			// 
			this.tlpImage.AutoSize = true;
			this.tlpImage.ColumnCount = 5;
			this.tlpImage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpImage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
			this.tlpImage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpImage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpImage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpImage.Controls.Add(this.btnClipboardReload, 2, 0);
			this.tlpImage.Controls.Add(this.radImageClipboard, 1, 0);
			this.tlpImage.Controls.Add(this.tlpImageOffset, 0, 3);
			this.tlpImage.Controls.Add(this.radNone, 0, 0);
			this.tlpImage.Controls.Add(this.radImageFile, 0, 1);
			this.tlpImage.Controls.Add(this.radImageURL, 0, 2);
			this.tlpImage.Controls.Add(this.cboImageURL, 1, 2);
			this.tlpImage.Controls.Add(this.cboImageFile, 1, 1);
			this.tlpImage.Controls.Add(this.chkSaveOnLoad, 3, 2);
			this.tlpImage.Controls.Add(this.btnBrowse, 3, 1);
			this.tlpImage.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlpImage.Location = new System.Drawing.Point(3, 16);
			this.tlpImage.Name = "tlpImage";
			this.tlpImage.RowCount = 4;
			this.tlpImage.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpImage.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpImage.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpImage.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpImage.Size = new System.Drawing.Size(434, 108);
			this.tlpImage.TabIndex = 0;
			// 
			// tlpImageOffset
			// 
			this.tlpImageOffset.AutoSize = true;
			this.tlpImageOffset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpImageOffset.ColumnCount = 4;
			this.tlpImage.SetColumnSpan(this.tlpImageOffset, 4);
			this.tlpImageOffset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpImageOffset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpImageOffset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpImageOffset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpImageOffset.Controls.Add(this.lblImageVertOffset, 2, 0);
			this.tlpImageOffset.Controls.Add(this.cboImageHorzOffset, 1, 0);
			this.tlpImageOffset.Controls.Add(this.lblImageOffset, 0, 0);
			this.tlpImageOffset.Controls.Add(this.cboImageVertOffset, 3, 0);
			this.tlpImageOffset.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpImageOffset.Location = new System.Drawing.Point(0, 81);
			this.tlpImageOffset.Margin = new System.Windows.Forms.Padding(0);
			this.tlpImageOffset.Name = "tlpImageOffset";
			this.tlpImageOffset.RowCount = 1;
			this.tlpImageOffset.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpImageOffset.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpImageOffset.Size = new System.Drawing.Size(401, 27);
			this.tlpImageOffset.TabIndex = 7;
			// 
			// lblImageVertOffset
			// 
			this.lblImageVertOffset.AutoSize = true;
			this.lblImageVertOffset.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblImageVertOffset.Location = new System.Drawing.Point(134, 0);
			this.lblImageVertOffset.Name = "lblImageVertOffset";
			this.lblImageVertOffset.Size = new System.Drawing.Size(45, 27);
			this.lblImageVertOffset.TabIndex = 2;
			this.lblImageVertOffset.Text = "Y-Offset";
			this.lblImageVertOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblImageOffset
			// 
			this.lblImageOffset.AutoSize = true;
			this.lblImageOffset.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblImageOffset.Location = new System.Drawing.Point(3, 0);
			this.lblImageOffset.Name = "lblImageOffset";
			this.lblImageOffset.Size = new System.Drawing.Size(45, 27);
			this.lblImageOffset.TabIndex = 0;
			this.lblImageOffset.Text = "X-Offset";
			this.lblImageOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tlpCaption
			// 
			this.tlpCaption.AutoSize = true;
			this.tlpCaption.ColumnCount = 5;
			this.tlpCaption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpCaption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpCaption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpCaption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpCaption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpCaption.Controls.Add(this.chkUseText, 0, 0);
			this.tlpCaption.Controls.Add(this.tlpOffset, 0, 5);
			this.tlpCaption.Controls.Add(this.cboText, 0, 1);
			this.tlpCaption.Controls.Add(this.btnForeColorPicker, 3, 2);
			this.tlpCaption.Controls.Add(this.lblForeColor, 0, 2);
			this.tlpCaption.Controls.Add(this.ccForeColor, 2, 2);
			this.tlpCaption.Controls.Add(this.cboForeColor, 1, 2);
			this.tlpCaption.Controls.Add(this.chkContrastColor, 4, 2);
			this.tlpCaption.Controls.Add(this.btnFont, 0, 3);
			this.tlpCaption.Controls.Add(this.chkScaleToFit, 1, 0);
			this.tlpCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpCaption.Location = new System.Drawing.Point(3, 16);
			this.tlpCaption.Name = "tlpCaption";
			this.tlpCaption.RowCount = 7;
			this.tlpCaption.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCaption.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCaption.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCaption.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCaption.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCaption.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCaption.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
			this.tlpCaption.Size = new System.Drawing.Size(434, 132);
			this.tlpCaption.TabIndex = 0;
			// 
			// tlpOffset
			// 
			this.tlpOffset.AutoSize = true;
			this.tlpOffset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpOffset.ColumnCount = 4;
			this.tlpCaption.SetColumnSpan(this.tlpOffset, 5);
			this.tlpOffset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpOffset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpOffset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpOffset.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpOffset.Controls.Add(this.lblVertOffset, 2, 0);
			this.tlpOffset.Controls.Add(this.cboHorzOffset, 1, 0);
			this.tlpOffset.Controls.Add(this.lblHorzOffset, 0, 0);
			this.tlpOffset.Controls.Add(this.cboVertOffset, 3, 0);
			this.tlpOffset.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpOffset.Location = new System.Drawing.Point(0, 105);
			this.tlpOffset.Margin = new System.Windows.Forms.Padding(0);
			this.tlpOffset.Name = "tlpOffset";
			this.tlpOffset.RowCount = 1;
			this.tlpOffset.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpOffset.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpOffset.Size = new System.Drawing.Size(434, 27);
			this.tlpOffset.TabIndex = 9;
			// 
			// lblVertOffset
			// 
			this.lblVertOffset.AutoSize = true;
			this.lblVertOffset.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblVertOffset.Location = new System.Drawing.Point(134, 0);
			this.lblVertOffset.Name = "lblVertOffset";
			this.lblVertOffset.Size = new System.Drawing.Size(45, 27);
			this.lblVertOffset.TabIndex = 2;
			this.lblVertOffset.Text = "Y-Offset";
			this.lblVertOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblHorzOffset
			// 
			this.lblHorzOffset.AutoSize = true;
			this.lblHorzOffset.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblHorzOffset.Location = new System.Drawing.Point(3, 0);
			this.lblHorzOffset.Name = "lblHorzOffset";
			this.lblHorzOffset.Size = new System.Drawing.Size(45, 27);
			this.lblHorzOffset.TabIndex = 0;
			this.lblHorzOffset.Text = "X-Offset";
			this.lblHorzOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tlpBackgroundColor
			// 
			this.tlpBackgroundColor.AutoSize = true;
			this.tlpBackgroundColor.ColumnCount = 5;
			this.tlpBackgroundColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBackgroundColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBackgroundColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBackgroundColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBackgroundColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpBackgroundColor.Controls.Add(this.btnBackColorPicker, 3, 0);
			this.tlpBackgroundColor.Controls.Add(this.lblBackColor, 0, 0);
			this.tlpBackgroundColor.Controls.Add(this.ccBackColor, 2, 0);
			this.tlpBackgroundColor.Controls.Add(this.cboBackColor, 1, 0);
			this.tlpBackgroundColor.Controls.Add(this.chkUseTransparency, 4, 0);
			this.tlpBackgroundColor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpBackgroundColor.Location = new System.Drawing.Point(3, 16);
			this.tlpBackgroundColor.Name = "tlpBackgroundColor";
			this.tlpBackgroundColor.RowCount = 1;
			this.tlpBackgroundColor.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpBackgroundColor.Size = new System.Drawing.Size(434, 27);
			this.tlpBackgroundColor.TabIndex = 0;
			// 
			// grpCaption
			// 
			this.grpCaption.AutoSize = true;
			this.grpCaption.Controls.Add(this.tlpCaption);
			this.grpCaption.Location = new System.Drawing.Point(462, 64);
			this.grpCaption.Name = "grpCaption";
			this.grpCaption.Size = new System.Drawing.Size(440, 151);
			this.grpCaption.TabIndex = 1;
			this.grpCaption.TabStop = false;
			this.grpCaption.Text = "Caption - [Note: Use \\n for new lines.]";
			// 
			// grpBackgroundColor
			// 
			this.grpBackgroundColor.AutoSize = true;
			this.grpBackgroundColor.Controls.Add(this.tlpBackgroundColor);
			this.grpBackgroundColor.Location = new System.Drawing.Point(462, 12);
			this.grpBackgroundColor.Name = "grpBackgroundColor";
			this.grpBackgroundColor.Size = new System.Drawing.Size(440, 46);
			this.grpBackgroundColor.TabIndex = 0;
			this.grpBackgroundColor.TabStop = false;
			this.grpBackgroundColor.Text = "&Background Color - [BackColor]";
			// 
			// pnlSpeedDialImage
			// 
			this.pnlSpeedDialImage.Controls.Add(this.SpeedDialImage);
			this.pnlSpeedDialImage.Location = new System.Drawing.Point(12, 12);
			this.pnlSpeedDialImage.MaximumSize = new System.Drawing.Size(444, 364);
			this.pnlSpeedDialImage.MinimumSize = new System.Drawing.Size(444, 364);
			this.pnlSpeedDialImage.Name = "pnlSpeedDialImage";
			this.pnlSpeedDialImage.Size = new System.Drawing.Size(444, 364);
			this.pnlSpeedDialImage.TabIndex = 6;
			this.pnlSpeedDialImage.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSpeedDialImage_Paint);
			// 
			// ccForeColor
			// 
			this.ccForeColor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ccForeColor.Location = new System.Drawing.Point(120, 54);
			this.ccForeColor.Name = "ccForeColor";
			this.ccForeColor.ShowWellText = false;
			this.ccForeColor.Size = new System.Drawing.Size(21, 21);
			this.ccForeColor.TabIndex = 5;
			this.ccForeColor.TabStop = false;
			this.ttMain.SetToolTip(this.ccForeColor, "Preview of Caption Color");
			this.ccForeColor.WellText = "Gainsboro";
			// 
			// ccBackColor
			// 
			this.ccBackColor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ccBackColor.Location = new System.Drawing.Point(148, 3);
			this.ccBackColor.Name = "ccBackColor";
			this.ccBackColor.ShowWellText = false;
			this.ccBackColor.Size = new System.Drawing.Size(21, 21);
			this.ccBackColor.TabIndex = 2;
			this.ccBackColor.TabStop = false;
			this.ttMain.SetToolTip(this.ccBackColor, "Preview of Background Color");
			this.ccBackColor.WellText = "Gainsboro";
			// 
			// MAIN
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(914, 422);
			this.Controls.Add(this.pnlSpeedDialImage);
			this.Controls.Add(this.grpImage);
			this.Controls.Add(this.grpCaption);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.grpBackgroundColor);
			this.Controls.Add(this.btnExplore);
			this.Controls.Add(this.btnExit);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(930, 461);
			this.MinimumSize = new System.Drawing.Size(930, 461);
			this.Name = "MAIN";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Speed Dial Image Warlock";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MAIN_FormClosing);
			this.Load += new System.EventHandler(this.MAIN_Load);
			((System.ComponentModel.ISupportInitialize)(this.SpeedDialImage)).EndInit();
			this.grpImage.ResumeLayout(false);
			this.grpImage.PerformLayout();
			this.tlpImage.ResumeLayout(false);
			this.tlpImage.PerformLayout();
			this.tlpImageOffset.ResumeLayout(false);
			this.tlpImageOffset.PerformLayout();
			this.tlpCaption.ResumeLayout(false);
			this.tlpCaption.PerformLayout();
			this.tlpOffset.ResumeLayout(false);
			this.tlpOffset.PerformLayout();
			this.tlpBackgroundColor.ResumeLayout(false);
			this.tlpBackgroundColor.PerformLayout();
			this.grpCaption.ResumeLayout(false);
			this.grpCaption.PerformLayout();
			this.grpBackgroundColor.ResumeLayout(false);
			this.grpBackgroundColor.PerformLayout();
			this.pnlSpeedDialImage.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private PictureBox SpeedDialImage;
		private FontDialog fontMain;
		private Button btnFont;
		private Button btnSave;
		private Label lblBackColor;
		private Label lblForeColor;
    private CheckBox chkContrastColor;
    private ComboBox cboForeColor;
    private ComboBox cboBackColor;
    private Button btnExit;
    private ComboBox cboText;
    private ComboBox cboImageFile;
    private Button btnBrowse;
	private ToolTip ttMain;
	private CCWell ccForeColor;
	private CCWell ccBackColor;
	private Button btnBackColorPicker;
	private Button btnForeColorPicker;
  private ComboBox cboImageURL;
	private RadioButton radImageURL;
	private RadioButton radImageFile;
	private GroupBox grpImage;
	private TableLayoutPanel tlpImage;
	private RadioButton radNone;
	private TableLayoutPanel tlpCaption;
	private Label lblVertOffset;
	private TableLayoutPanel tlpBackgroundColor;
	private CheckBox chkUseText;
	private ComboBox cboVertOffset;
	private ComboBox cboHorzOffset;
	private Label lblHorzOffset;
  private CheckBox chkScaleToFit;
  private TableLayoutPanel tlpOffset;
  private Button btnExplore;
  private CheckBox chkSaveOnLoad;
  private TableLayoutPanel tlpImageOffset;
  private Label lblImageVertOffset;
  private ComboBox cboImageHorzOffset;
  private Label lblImageOffset;
  private ComboBox cboImageVertOffset;
  private GroupBox grpBackgroundColor;
  private GroupBox grpCaption;
  private CheckBox chkUseTransparency;
	private Panel pnlSpeedDialImage;
	private RadioButton radImageClipboard;
	private Button btnClipboardReload;
	}
}
