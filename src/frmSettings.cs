/*
 * Lets the user edit the data folder, starting from the folder currently in use. OK saves the text
 * to the registry only when that directory exists; otherwise a message appears in the red label
 * and the form stays open. The category form reads the saved value at its next load, and Cancel
 * closes without saving.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace MobileStreams
{
	public class frmSettings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuitemOK;
		private System.Windows.Forms.MenuItem menuitemCancel;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		
		private System.ComponentModel.IContainer components;
		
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuitemOK = new System.Windows.Forms.MenuItem();
			this.menuitemCancel = new System.Windows.Forms.MenuItem();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.menuitemOK);
			this.mainMenu.MenuItems.Add(this.menuitemCancel);
			// 
			// menuitemOK
			// 
			resources.ApplyResources(this.menuitemOK, "menuitemOK");
			this.menuitemOK.Click += new System.EventHandler(this.menuitemOK_Click);
			// 
			// menuitemCancel
			// 
			resources.ApplyResources(this.menuitemCancel, "menuitemCancel");
			this.menuitemCancel.Click += new System.EventHandler(this.menuitemCancel_Click);
			// 
			// textBox1
			// 
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Name = "textBox1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = Color.Red;
			this.label3.Name = "label3";
			// 
			// frmSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(131F, 131F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBox1);
			this.Menu = this.mainMenu;
			this.Name = "frmSettings";
			this.Load += new EventHandler(frmSettings_Load);
			this.ResumeLayout(false);

		}
		#endregion


		public frmSettings()
		{
			InitializeComponent();
		}

		// Cancel is always allowed
		private void menuitemCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		// Show the data folder in use

		private void frmSettings_Load(object sender, System.EventArgs e)
		{
			textBox1.Text = XMLHandling.strAppDir;
		}

		// Store an existing data folder beside the view; it is used from the next start

		private void menuitemOK_Click(object sender, System.EventArgs e)
		{
			// Directory.Exists is false for empty text or a path to a file, so those are refused.
			if (Directory.Exists(textBox1.Text))
			{
				// Stored as text, which the category form copies into XMLHandling.strAppDir
				// through ToString.
				Registry.CurrentUser.SetValue(@"Software\MobileMediaStreams\dataDir", textBox1.Text);
				this.Close();
			}
			else
			{
				label3.Text = "This folder does not exist.";
			}
		}

	}
}
