using System;
using System.Windows.Forms;

namespace SpeedDialImageWarlock
{
	public partial class ScreenGrab : Form
	{
		public ScreenGrab()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The well keeps the mouse while a button is held on it, so dragging anywhere on screen
		/// shows the colour under the cursor; releasing keeps the last one.
		/// </summary>
		private void ScreenColor_MouseMove(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				this.ScreenColor.WellColor = Functions.GetColorAt(Cursor.Position.X, Cursor.Position.Y);
				this.ScreenColor.WellText = ColorFunctions.FullHexColor(this.ScreenColor.WellColor);
			}
		}
	}
}
