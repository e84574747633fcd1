/*
 * Shows a modal about screen whose texts and layout come from the form's resources. The exception
 * is the version label, which is filled at load from the running assembly's version. Its one menu
 * item closes the form, and the form that opened it with ShowDialog disposes it afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MobileStreams
{
	/// <summary>
	/// Summary description for frmAbout.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuitemOK;
		private System.Windows.Forms.Label lblMainTitle;
		private System.Windows.Forms.Label lblCopyright;
		private System.Windows.Forms.LinkLabel linkLabel;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel linkLabel1;
	
		public frmAbout()
		{
			InitializeComponent();
		}

		private void menuitemOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		// set version number

		private void frmAbout_Load(object sender, System.EventArgs e)
		{
			// Shown in major.minor.build.revision form, taken from the executing assembly rather
			// than from resources.
			lblVersion.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit dispose, not from the finalizer.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuitemOK = new System.Windows.Forms.MenuItem();
			this.lblMainTitle = new System.Windows.Forms.Label();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.linkLabel = new System.Windows.Forms.LinkLabel();
			this.lblVersion = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuitemOK);
			// 
			// menuitemOK
			// 
			resources.ApplyResources(this.menuitemOK, "menuitemOK");
			this.menuitemOK.Click += new System.EventHandler(this.menuitemOK_Click);
			// 
			// lblMainTitle
			// 
			resources.ApplyResources(this.lblMainTitle, "lblMainTitle");
			this.lblMainTitle.ForeColor = Color.Black;
			this.lblMainTitle.Name = "lblMainTitle";
			// 
			// lblCopyright
			// 
			resources.ApplyResources(this.lblCopyright, "lblCopyright");
			this.lblCopyright.ForeColor = Color.Black;
			this.lblCopyright.Name = "lblCopyright";
			// 
			// linkLabel
			// 
			resources.ApplyResources(this.linkLabel, "linkLabel");
			this.linkLabel.Name = "linkLabel";
			// 
			// lblVersion
			// 
			resources.ApplyResources(this.lblVersion, "lblVersion");
			this.lblVersion.ForeColor = Color.Black;
			this.lblVersion.Name = "lblVersion";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = Color.Black;
			this.label1.Name = "label1";
			// 
			// linkLabel1
			// 
			resources.ApplyResources(this.linkLabel1, "linkLabel1");
			this.linkLabel1.Name = "linkLabel1";
			// 
			// frmAbout
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(131F, 131F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.linkLabel);
			this.Controls.Add(this.lblCopyright);
			this.Controls.Add(this.lblMainTitle);
			this.Menu = this.mainMenu1;
			this.Name = "frmAbout";
			this.Load += new EventHandler(frmAbout_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
