/*
 * Shows a status message over a background image and draws a progress bar on request. OnPaint
 * draws the cached bitmap and the static message text, while ShowProgress stores a new message,
 * forces a repaint, then draws the bar straight onto the form's surface. The message and bitmap
 * are static, so all instances share them, and the bar is not part of OnPaint, so any later
 * repaint wipes it.
 */
using System.Windows.Forms;
using System.Drawing;
using ObdeTix.Sevkiyatlar;
using ObdeTix.Classlar;
using Device;
namespace Device {
	public partial class SplashScreen : System.Windows.Forms.Form
	{

		#region Constructor
		public SplashScreen(string msg)
		{
			InitializeComponent();
			_msg = msg;
		}

		#endregion

		#region Private Members
		private const int barwidth = 122;
		/// <summary>
		/// Loaded on the first paint and shared by every instance, so the resource lookup happens
		/// only once.
		/// </summary>
		private static Bitmap backgroundBmp = null; 
		/// <summary>
		/// Static, so constructing another SplashScreen or calling ShowProgress on one replaces the
		/// text shown by all of them.
		/// </summary>
		private static string _msg = string.Empty;
		private static string _nkt = string.Empty;
		#endregion
		#region Overrideen Members
		protected override void OnPaint(PaintEventArgs e)				// Repaint entire windows
		{
			using (Font fnt = new Font("Arial",10,FontStyle.Bold))
			using (SolidBrush firca = new SolidBrush(Color.Red))
			{
				if (backgroundBmp == null)
					backgroundBmp = (Bitmap)VeltaLin.Properties.Resources.ResourceManager.GetObject("AraYuz");
				e.Graphics.DrawImage(backgroundBmp,0,0);

				e.Graphics.DrawString(_msg + _nkt,fnt,firca,75,75);
			}
		}


		protected override void OnPaintBackground(PaintEventArgs e)		// Repaint only part of window
		{
			//	Do nothing - erasing background of the form will cause white flickering
		}
		#endregion

	

		#region Public Members

		public void ShowProgress(int percentage,string msg)
		{
			_msg = msg;
            Invalidate();
            // Update and Refresh paint the form synchronously before the bar is drawn, so the
            // repaint does not erase the bar right after it appears.
            Update();
			this.Refresh();
			using (Graphics g = CreateGraphics())
			using (Pen kalem = new Pen(Color.Black))
			using (SolidBrush firca = new SolidBrush(Color.Black))
			{
                g.DrawRectangle(kalem, new Rectangle(65, 95, barwidth, 12));
                // Fill width scales barwidth with integer math: 50 percent gives 122 * 50 / 100 =
                // 61 pixels, while values above 100 draw past the outline.
                g.FillRectangle(firca, new Rectangle(65, 95, barwidth * percentage / 100, 12));
			}
		}

		#endregion
    }
}
