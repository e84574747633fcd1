// Stand-in for Windows Media Player's ActiveX control, which does not exist off Windows.
// It plays nothing: it shows the URL it was handed and whether full screen is on, and refuses
// a malformed URL with an exception, as the real control would leave it unplayed.
using System;
using System.Windows.Forms;

namespace AxWMPLib
{
	public class AxWindowsMediaPlayer : Control
	{
		private string url = "";
		private bool full;

		public bool enableContextMenu;
		public bool stretchToFit;

		public string URL
		{
			get { return url; }
			set
			{
				new Uri(value);
				url = value;
				Invalidate();
			}
		}

		public bool fullScreen
		{
			get { return full; }
			set
			{
				full = value;
				Invalidate();
			}
		}

		public void close()
		{
			url = "";
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.DrawString(url + (full ? "\n(full screen)" : ""), Font, System.Drawing.Brushes.Black, ClientRectangle);
		}
	}
}
