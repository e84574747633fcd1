/*
 * Main screen: lists the categories of the current view type, read one per line from a text file
 * in the data folder, and opens the channel overview for the chosen category. The view type lives
 * in the currentType property. Its setter ticks the matching menu item and stores the choice in
 * the registry, so the next start restores it. At load the form first restores the view type, then
 * copies any stored data folder into XMLHandling.strAppDir, and only then reads categories, so
 * every file lookup uses that folder. Digit keys and Enter pick an entry from the keyboard.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace MobileStreams
{

	// view types (audio, video, etc). Positions are important

	public enum ViewTypes
	{
		/// <summary>
		/// These values are cast to int for the channel overview, so Audio arrives as 0 and Video
		/// as 1.
		/// </summary>
		Audio,
		Video
	}

	public class frmOverviewCategories : System.Windows.Forms.Form
	{
		// keep track of what is being viewed. Audio, video, etc

		private ViewTypes _currentType;
		/// <summary>
		/// Assigning this property also updates the menu checks and writes the registry; any value
		/// other than Audio is shown as video.
		/// </summary>
		private ViewTypes currentType 
		{
			get { return _currentType; }

			set
			{
				switch (value) 
				{
					case ViewTypes.Audio:
						this.menuitemViewAudio.Checked = true;
						this.menuitemViewVideo.Checked = false;
						break;

					default:
						this.menuitemViewVideo.Checked = true;
						this.menuitemViewAudio.Checked = false;
						break;
				}

				//save in registry
				Registry.CurrentUser.SetValue(@"Software\MobileMediaStreams\currView", value); 

				//set global var
				_currentType = value;
			}
		}

		// hashtable of categories
		private Hashtable hashCategories;
		
		//internal things
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuitemSELECT;
		private System.Windows.Forms.MenuItem menuitemMENU;
		private System.Windows.Forms.MenuItem menuitemSettings;
		private System.Windows.Forms.MenuItem menuitemQuit;
		private System.Windows.Forms.ListView lvCategories;
		private System.Windows.Forms.MenuItem menuitemViewAudio;
		private System.Windows.Forms.MenuItem menuitemViewVideo;
		private System.Windows.Forms.MenuItem menuitemOnline;
		private System.Windows.Forms.ColumnHeader columnheaderEmpty;
		private System.Windows.Forms.ColumnHeader columnheaderView;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuitemAbout;
	

		public frmOverviewCategories()
		{
			InitializeComponent();
		}

		// quit

		private void menuitemQuit_Click(object sender, System.EventArgs e)
		{
			Application.Exit();	
		}

		// Load categories from file, based on current view type

		private void LoadCategories()
		{
			// A fresh table on each call drops the previous view's categories.
			hashCategories = new Hashtable();
			StreamReader objReader;


			if (currentType == ViewTypes.Video)
			{
				objReader = File.OpenText(XMLHandling.strAppDir + @"\CategoriesVideo.txt");
				columnheaderView.Text = "Video";
			}
			else
			{
				objReader = File.OpenText(XMLHandling.strAppDir + @"\CategoriesAudio.txt");
				columnheaderView.Text = "Audio";
			}

			string s = objReader.ReadLine();

			int br = 0;

			// Each line, empty ones included, becomes one category keyed by its zero-based line
			// number; a file of News, Music, Other gives keys 0, 1, 2.
			while (s != null)
			{
				hashCategories.Add(br, s);
				s = objReader.ReadLine();
				br++;
			}

			objReader.Close();

			lvCategories.Items.Clear();

			// The first column shows the key, which digit keys and menuitemSELECT_Click turn back
			// into a category number.
			for (int i=0; i < hashCategories.Count; i++)
			{
				ListViewItem Item = new ListViewItem(i.ToString());
				Item.SubItems.Add(hashCategories[i].ToString());
				lvCategories.Items.Add(Item);

				// The first item starts selected and focused so Select works at once; an empty
				// file leaves no item focused.
				if (i == 0) 
				{
					Item.Selected = true;
					Item.Focused = true;
				}
			}
		}


		// OnLoad. Restore view type and load categories

		private void frmOverviewCategories_Load(object sender, System.EventArgs e)
		{
			// There should be an entry in the registry. If not, create it
			try 
			{
				// A missing value makes GetValue return null, so ToString throws and the catch
				// falls back to audio.
				string vTypeInReg = Registry.CurrentUser.GetValue(@"Software\MobileMediaStreams\currView").ToString();

				// Only the exact text Video selects video; any other stored text gives audio.
				if (vTypeInReg == "Video") 
				{
					currentType = ViewTypes.Video;
				}
				else
				{
					currentType = ViewTypes.Audio;
				}
			} 
			catch (Exception) 
			{
				// Assigning through the property writes Audio to the registry, which creates the
				// missing entry.
				currentType = ViewTypes.Audio;
			}

			// A data folder stored by the settings screen replaces the program's own folder
			object dataDir = Registry.CurrentUser.GetValue(@"Software\MobileMediaStreams\dataDir");
			if (dataDir != null)
			{
				XMLHandling.strAppDir = dataDir.ToString();
			}

			// Runs last so the files are read from the data folder just chosen.
			LoadCategories();
		
		}


		// Switch to video

		private void menuitemViewVideo_Click(object sender, System.EventArgs e)
		{

			currentType = ViewTypes.Video;

			// The type is set first so the file name and column header follow the new view.
			LoadCategories();
		}

		// rinse & repeat for Audio

		private void menuitemViewAudio_Click(object sender, System.EventArgs e)
		{
			currentType = ViewTypes.Audio;

			LoadCategories();
		}

		// Select category
		private void menuitemSELECT_Click(object sender, System.EventArgs e)
		{
			// The focused item's first column holds its line number, which is the category number.
			int SelectedCategory = Convert.ToInt32(lvCategories.FocusedItem.Text);

			// The last line of the file always maps to 999; with three categories, choosing the
			// third passes 999 instead of 2.
			if ((lvCategories.FocusedItem.Index+1) == lvCategories.Items.Count)
			{
				SelectedCategory = 999;
			}

			// Ends up as the enum's int value: 0 for audio, 1 for video.
			int SelectedView=0;
			if (currentType == ViewTypes.Audio) 
			{
				SelectedView = (int)ViewTypes.Audio;
			}
			else if (currentType == ViewTypes.Video)
			{
				SelectedView = (int)ViewTypes.Video;
			}
			// Create & call the next form (channel overview)
			frmOverviewChannels frmOverview = new frmOverviewChannels(SelectedCategory, SelectedView);
			// Blocks until the channel overview closes, after which it is disposed here.
			frmOverview.ShowDialog();
			frmOverview.Dispose();

		}

		private void menuitemSettings_Click(object sender, System.EventArgs e)
		{
			frmSettings frmSetting = new frmSettings();

			frmSetting.ShowDialog();
			frmSetting.Dispose();

		}

		private void lvCategories_KeyPress(object sender, KeyPressEventArgs e)
		{
			int CategoryNumber=0;

			try
			{
				// Only a single digit parses. Any other key throws and leaves CategoryNumber at 0,
				// which is ignored along with item 0 itself, so keys 1 to 9 open items 1 to 9.
				CategoryNumber = Convert.ToInt32(e.KeyChar.ToString());
			}
			catch (Exception)
			{
			}

			// The upper bound keeps the index inside the list; with five categories only keys 1 to
			// 4 act.
			if ((CategoryNumber > 0) && (CategoryNumber < lvCategories.Items.Count))
			{
				ListViewItem Item = lvCategories.Items[CategoryNumber];
				Item.Selected = true;
				Item.Focused = true;
				// Null arguments are passed because menuitemSELECT_Click reads neither.
				this.menuitemSELECT_Click(null, null);

			} 

		}

		private void menuitemNewChannel_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("Not implemented yet");
		}

		private void frmOverviewCategories_KeyPress(object sender, KeyPressEventArgs e)
		{
			// KeyPreview is on, so Enter reaches this handler before the list sees it.
			if (e.KeyChar == (char)Keys.Enter)
			{
				menuitemSELECT_Click(null, null);
			}
		}

		private void menuitemSearchUpdates_Click(object sender, System.EventArgs e)
		{
			// Wired to the Online menu item.
			MessageBox.Show("Not implemented yet");
		}

		private void menuitemAbout_Click(object sender, System.EventArgs e)
		{
			frmAbout frmA = new frmAbout();

			frmA.ShowDialog();
			frmA.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOverviewCategories));
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuitemSELECT = new System.Windows.Forms.MenuItem();
			this.menuitemMENU = new System.Windows.Forms.MenuItem();
			this.menuitemViewAudio = new System.Windows.Forms.MenuItem();
			this.menuitemViewVideo = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuitemSettings = new System.Windows.Forms.MenuItem();
			this.menuitemOnline = new System.Windows.Forms.MenuItem();
			this.menuitemAbout = new System.Windows.Forms.MenuItem();
			this.menuitemQuit = new System.Windows.Forms.MenuItem();
			this.lvCategories = new System.Windows.Forms.ListView();
			this.columnheaderEmpty = new System.Windows.Forms.ColumnHeader();
			this.columnheaderView = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.menuitemSELECT);
			this.mainMenu.MenuItems.Add(this.menuitemMENU);
			// 
			// menuitemSELECT
			// 
			resources.ApplyResources(this.menuitemSELECT, "menuitemSELECT");
			this.menuitemSELECT.Click += new System.EventHandler(this.menuitemSELECT_Click);
			// 
			// menuitemMENU
			// 
			resources.ApplyResources(this.menuitemMENU, "menuitemMENU");
			this.menuitemMENU.MenuItems.Add(this.menuitemViewAudio);
			this.menuitemMENU.MenuItems.Add(this.menuitemViewVideo);
			this.menuitemMENU.MenuItems.Add(this.menuItem1);
			this.menuitemMENU.MenuItems.Add(this.menuitemSettings);
			this.menuitemMENU.MenuItems.Add(this.menuitemOnline);
			this.menuitemMENU.MenuItems.Add(this.menuitemAbout);
			this.menuitemMENU.MenuItems.Add(this.menuitemQuit);
			// 
			// menuitemViewAudio
			// 
			resources.ApplyResources(this.menuitemViewAudio, "menuitemViewAudio");
			this.menuitemViewAudio.Click += new System.EventHandler(this.menuitemViewAudio_Click);
			// 
			// menuitemViewVideo
			// 
			resources.ApplyResources(this.menuitemViewVideo, "menuitemViewVideo");
			this.menuitemViewVideo.Click += new System.EventHandler(this.menuitemViewVideo_Click);
			// 
			// menuItem1
			// 
			resources.ApplyResources(this.menuItem1, "menuItem1");
			// 
			// menuitemSettings
			// 
			resources.ApplyResources(this.menuitemSettings, "menuitemSettings");
			this.menuitemSettings.Click += new System.EventHandler(this.menuitemSettings_Click);
			// 
			// menuitemOnline
			// 
			resources.ApplyResources(this.menuitemOnline, "menuitemOnline");
			this.menuitemOnline.Click += new System.EventHandler(this.menuitemSearchUpdates_Click);
			// 
			// menuitemAbout
			// 
			resources.ApplyResources(this.menuitemAbout, "menuitemAbout");
			this.menuitemAbout.Click += new System.EventHandler(this.menuitemAbout_Click);
			// 
			// menuitemQuit
			// 
			resources.ApplyResources(this.menuitemQuit, "menuitemQuit");
			this.menuitemQuit.Click += new System.EventHandler(this.menuitemQuit_Click);
			// 
			// lvCategories
			// 
			resources.ApplyResources(this.lvCategories, "lvCategories");
			this.lvCategories.Columns.Add(this.columnheaderEmpty);
			this.lvCategories.Columns.Add(this.columnheaderView);
			this.lvCategories.FullRowSelect = true;
			this.lvCategories.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvCategories.Name = "lvCategories";
			this.lvCategories.View = System.Windows.Forms.View.Details;
			this.lvCategories.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvCategories_KeyPress);
			// 
			// columnheaderEmpty
			// 
			resources.ApplyResources(this.columnheaderEmpty, "columnheaderEmpty");
			// 
			// columnheaderView
			// 
			resources.ApplyResources(this.columnheaderView, "columnheaderView");
			// 
			// frmOverviewCategories
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(131F, 131F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.lvCategories);
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.Name = "frmOverviewCategories";
			this.Load += new EventHandler(frmOverviewCategories_Load);
			this.KeyPress += new KeyPressEventHandler(frmOverviewCategories_KeyPress);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
