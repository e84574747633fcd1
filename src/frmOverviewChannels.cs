using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MobileStreams
{
	/// <summary>
	/// Channel list of one category, shown modally from the categories screen. Back returns there.
	/// </summary>
	public class frmOverviewChannels : System.Windows.Forms.Form
	{
		// category: zero-based line of the category file, 999 = no category. view: 0 Audio, 1 Video
		private int category;
		private int view;
		private Channel[] channels;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuitemSELECT;
		private System.Windows.Forms.MenuItem menuitemBack;
		private System.Windows.Forms.ListView lvChannels;
		private System.Windows.Forms.ColumnHeader columnheaderID;
		private System.Windows.Forms.ColumnHeader columnheaderName;

		public frmOverviewChannels(int pCategory, int pView)
		{
			InitializeComponent();
			category = pCategory;
			view = pView;
		}

		// Load the view's channels, sorted so that each ID is its index, and list this category's

		private void frmOverviewChannels_Load(object sender, System.EventArgs e)
		{
			if (view == (int)ViewTypes.Video)
			{
				channels = XMLHandling.getChannels(XMLHandling.strAppDir + @"\ChannelsVideo.xml");
			}
			else
			{
				channels = XMLHandling.getChannels(XMLHandling.strAppDir + @"\ChannelsAudio.xml");
			}

			XMLHandling.SortChannels(ref channels);

			foreach (Channel chan in channels)
			{
				if (chan.Category == category)
				{
					ListViewItem Item = new ListViewItem(chan.ID.ToString());
					Item.SubItems.Add(chan.ChannelName);
					lvChannels.Items.Add(Item);

					if (lvChannels.Items.Count == 1)
					{
						Item.Selected = true;
						Item.Focused = true;
					}
				}
			}
		}

		// Open the details of the focused channel

		private void menuitemSELECT_Click(object sender, System.EventArgs e)
		{
			if (lvChannels.FocusedItem == null)
			{
				return;
			}

			frmChannelDetails frmDetails = new frmChannelDetails(channels[Convert.ToInt32(lvChannels.FocusedItem.Text)]);
			frmDetails.ShowDialog();
			frmDetails.Dispose();
		}

		private void menuitemBack_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmOverviewChannels_KeyPress(object sender, KeyPressEventArgs e)
		{
			// With KeyPreview on, Enter anywhere on the form opens the focused channel.
			if (e.KeyChar == (char)Keys.Enter)
			{
				menuitemSELECT_Click(null, null);
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOverviewChannels));
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuitemSELECT = new System.Windows.Forms.MenuItem();
			this.menuitemBack = new System.Windows.Forms.MenuItem();
			this.lvChannels = new System.Windows.Forms.ListView();
			this.columnheaderID = new System.Windows.Forms.ColumnHeader();
			this.columnheaderName = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.menuitemSELECT);
			this.mainMenu.MenuItems.Add(this.menuitemBack);
			// 
			// menuitemSELECT
			// 
			resources.ApplyResources(this.menuitemSELECT, "menuitemSELECT");
			this.menuitemSELECT.Click += new System.EventHandler(this.menuitemSELECT_Click);
			// 
			// menuitemBack
			// 
			resources.ApplyResources(this.menuitemBack, "menuitemBack");
			this.menuitemBack.Click += new System.EventHandler(this.menuitemBack_Click);
			// 
			// lvChannels
			// 
			resources.ApplyResources(this.lvChannels, "lvChannels");
			this.lvChannels.Columns.Add(this.columnheaderID);
			this.lvChannels.Columns.Add(this.columnheaderName);
			this.lvChannels.FullRowSelect = true;
			this.lvChannels.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvChannels.Name = "lvChannels";
			this.lvChannels.View = System.Windows.Forms.View.Details;
			// 
			// columnheaderID
			// 
			resources.ApplyResources(this.columnheaderID, "columnheaderID");
			// 
			// columnheaderName
			// 
			resources.ApplyResources(this.columnheaderName, "columnheaderName");
			// 
			// frmOverviewChannels
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(131F, 131F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.lvChannels);
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.Name = "frmOverviewChannels";
			this.Load += new EventHandler(frmOverviewChannels_Load);
			this.KeyPress += new KeyPressEventHandler(frmOverviewChannels_KeyPress);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
