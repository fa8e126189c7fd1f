namespace SpeedDialImageWarlock
{
	partial class ScreenGrab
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
			this.ScreenColor = new SpeedDialImageWarlock.CCWell();
			this.ButtonSetColor = new System.Windows.Forms.Button();
			this.ttScreenGrab = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// ScreenColor
			// 
			this.ScreenColor.Location = new System.Drawing.Point(12, 12);
			this.ScreenColor.Name = "ScreenColor";
			this.ScreenColor.Size = new System.Drawing.Size(200, 60);
			this.ScreenColor.TabIndex = 0;
			this.ScreenColor.TabStop = false;
			this.ttScreenGrab.SetToolTip(this.ScreenColor, "Press the mouse button here and drag anywhere on screen to grab a color.");
			this.ScreenColor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ScreenColor_MouseMove);
			// 
			// ButtonSetColor
			// 
			this.ButtonSetColor.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonSetColor.Location = new System.Drawing.Point(12, 78);
			this.ButtonSetColor.Name = "ButtonSetColor";
			this.ButtonSetColor.Size = new System.Drawing.Size(200, 28);
			this.ButtonSetColor.TabIndex = 1;
			this.ButtonSetColor.Text = "Confirm Color";
			this.ButtonSetColor.UseVisualStyleBackColor = true;
			// 
			// ScreenGrab
			// 
			this.AcceptButton = this.ButtonSetColor;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(224, 118);
			this.Controls.Add(this.ButtonSetColor);
			this.Controls.Add(this.ScreenColor);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ScreenGrab";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Screen Color Grab";
			this.ResumeLayout(false);
		}

		#endregion

		public CCWell ScreenColor;
		public System.Windows.Forms.Button ButtonSetColor;
		private System.Windows.Forms.ToolTip ttScreenGrab;
	}
}
