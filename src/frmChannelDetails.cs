/*
 * Shows one channel handed in by the caller: its name, description, web address, logo, and a combo
 * box of its streams. Picking a stream shows that stream's URL. The start item opens a modal
 * player for the selected stream and closes this form once the player returns. A channel without
 * streams gets a disabled start item.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace MobileStreams
{
	/// <summary>
	/// Summary description for frmChannelDetails.
	/// </summary>
	public class frmChannelDetails : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set by the constructor and read in the Load handler, so it must not be null when the
		/// form is shown.
		/// </summary>
		private Channel chanData;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.LinkLabel linkLabelURL;
		private System.Windows.Forms.ComboBox cbStreams;
		private System.Windows.Forms.Label lblStreamURL;
		private System.Windows.Forms.Label lblChannelName;
		private System.Windows.Forms.MenuItem menuitemStart;
		private System.Windows.Forms.MenuItem menuitemBack;
	
		public frmChannelDetails(Channel pChan)
		{
			InitializeComponent();
			chanData = pChan;
		}


		private void menuitemStart_Click(object sender, System.EventArgs e)
		{
			// SelectedItem is a Stream because the combo box is bound to the channel's Streams
			// array.
			frmPlayer frmP = new frmPlayer((Stream)cbStreams.SelectedItem);
			frmP.ShowDialog();
			frmP.Dispose();
			// Closing after playback returns to the form that opened these details, not to this
			// screen.
			this.Close();
		}

		private void frmChannelDetails_KeyUp(object sender, KeyEventArgs e)
		{
		}

		private void frmChannelDetails_Load(object sender, System.EventArgs e)
		{
			lblChannelName.Text = chanData.ChannelName;
			lblDescription.Text = chanData.Description;
			linkLabelURL.Text = chanData.URL;

			cbStreams.DataSource = chanData.Streams;

			// The logo is read from the ChanPics subfolder of the data folder, so a changed data
			// folder needs its own pictures. A missing file makes the Bitmap constructor throw.
			this.pictureBox1.Image = new Bitmap(System.IO.Path.Combine(XMLHandling.strAppDir, "ChanPics", chanData.ChannelLogo));

			// With no streams the start item is disabled, so menuitemStart_Click cannot run with
			// an empty selection.
			if (cbStreams.Items.Count > 0)
			{
				cbStreams.SelectedIndex = 0;
			}
			else
			{
				menuitemStart.Enabled = false;
			}
		}

		private void cbStreams_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The label always shows the URL of the stream chosen in the combo box.
			Stream s = (Stream)cbStreams.SelectedItem;
			lblStreamURL.Text = s.URL;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChannelDetails));
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuitemStart = new System.Windows.Forms.MenuItem();
			this.menuitemBack = new System.Windows.Forms.MenuItem();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.linkLabelURL = new System.Windows.Forms.LinkLabel();
			this.lblStreamURL = new System.Windows.Forms.Label();
			this.cbStreams = new System.Windows.Forms.ComboBox();
			this.lblChannelName = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.menuitemStart);
			this.mainMenu.MenuItems.Add(this.menuitemBack);
			// 
			// menuitemStart
			// 
			resources.ApplyResources(this.menuitemStart, "menuitemStart");
			this.menuitemStart.Click += new System.EventHandler(this.menuitemStart_Click);
			// 
			// menuitemBack
			// 
			resources.ApplyResources(this.menuitemBack, "menuitemBack");
			this.menuitemBack.Click += new System.EventHandler(this.menuitemBack_Click);
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			// 
			// lblDescription
			// 
			resources.ApplyResources(this.lblDescription, "lblDescription");
			this.lblDescription.ForeColor = Color.Black;
			this.lblDescription.Name = "lblDescription";
			// 
			// linkLabelURL
			// 
			resources.ApplyResources(this.linkLabelURL, "linkLabelURL");
			this.linkLabelURL.Name = "linkLabelURL";
			// 
			// lblStreamURL
			// 
			resources.ApplyResources(this.lblStreamURL, "lblStreamURL");
			this.lblStreamURL.ForeColor = Color.Black;
			this.lblStreamURL.Name = "lblStreamURL";
			// 
			// cbStreams
			// 
			resources.ApplyResources(this.cbStreams, "cbStreams");
			this.cbStreams.Name = "cbStreams";
			this.cbStreams.SelectedIndexChanged += new System.EventHandler(this.cbStreams_SelectedIndexChanged);
			// 
			// lblChannelName
			// 
			resources.ApplyResources(this.lblChannelName, "lblChannelName");
			this.lblChannelName.ForeColor = Color.Black;
			this.lblChannelName.Name = "lblChannelName";
			// 
			// frmChannelDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(131F, 131F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.lblStreamURL);
			this.Controls.Add(this.lblChannelName);
			this.Controls.Add(this.cbStreams);
			this.Controls.Add(this.linkLabelURL);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.pictureBox1);
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.Name = "frmChannelDetails";
			this.Load += new EventHandler(frmChannelDetails_Load);
			this.KeyUp += new KeyEventHandler(frmChannelDetails_KeyUp);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
