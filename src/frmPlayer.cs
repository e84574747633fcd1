/*
 * Plays one stream in an embedded Windows Media Player control, starting it by setting the
 * control's URL at load. The menu toggles full screen and closes the form. On close, the player is
 * stopped and disposed before the caller disposes the form, and Escape presses are marked handled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MobileStreams
{
	public class frmPlayer : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplied by the constructor and read only in the Load handler.
		/// </summary>
		private Stream currStream;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
		private System.Windows.Forms.MenuItem menuitemFullscreen;
		private System.Windows.Forms.MenuItem menuitemBack;

		public frmPlayer(Stream pStream)
		{
			InitializeComponent();

			currStream = pStream;

		}

		private void frmPlayer_KeyPress(object sender, KeyPressEventArgs e)
		{
			// ESC key

			if (e.KeyChar == (char)Keys.Escape)
			{
				// KeyPreview lets the form see Escape first; marking it handled keeps the key from
				// the player.
				e.Handled=true;
			}
		}

		private void frmPlayer_Load(object sender, System.EventArgs e)
		{
			// An error from setting the URL is reported in a message box, and the form stays open.
			try
			{
				axWindowsMediaPlayer1.URL = currStream.URL;
			}
			catch (Exception e1)
			{
				MessageBox.Show(string.Format("The URL you provided seems to be invalid: {0}", e1.Message));
			}
		}

		private void menuitemFullscreen_Click(object sender, System.EventArgs e)
		{
			// The current state is read from the control itself, so each click flips whatever mode
			// is active.
			if (axWindowsMediaPlayer1.fullScreen)
			{
				axWindowsMediaPlayer1.fullScreen=false;
			}
			else
			{
				axWindowsMediaPlayer1.fullScreen=true;
			}
		}

		private void frmPlayer_Closed(object sender, System.EventArgs e)
		{
			// Playback is stopped before the control is disposed, all during Closed and before the
			// opener disposes the form.
			axWindowsMediaPlayer1.close();
			axWindowsMediaPlayer1.Dispose();
		}

		private void menuitemBack_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPlayer));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuitemFullscreen = new System.Windows.Forms.MenuItem();
			this.menuitemBack = new System.Windows.Forms.MenuItem();
			this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuitemFullscreen);
			this.mainMenu1.MenuItems.Add(this.menuitemBack);
			// 
			// menuitemFullscreen
			// 
			resources.ApplyResources(this.menuitemFullscreen, "menuitemFullscreen");
			this.menuitemFullscreen.Click += new System.EventHandler(this.menuitemFullscreen_Click);
			// 
			// menuitemBack
			// 
			resources.ApplyResources(this.menuitemBack, "menuitemBack");
			this.menuitemBack.Click += new System.EventHandler(this.menuitemBack_Click);
			// 
			// axWindowsMediaPlayer1
			// 
			resources.ApplyResources(this.axWindowsMediaPlayer1, "axWindowsMediaPlayer1");
			this.axWindowsMediaPlayer1.enableContextMenu = true;
			this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
			this.axWindowsMediaPlayer1.stretchToFit = false;
			// 
			// frmPlayer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(131F, 131F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.axWindowsMediaPlayer1);
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "frmPlayer";
			this.Load += new EventHandler(frmPlayer_Load);
			this.Closed += new EventHandler(frmPlayer_Closed);
			this.KeyPress += new KeyPressEventHandler(frmPlayer_KeyPress);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
