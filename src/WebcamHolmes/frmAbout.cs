using System;
using System.Windows.Forms;

namespace WebcamHolmes
{
	/// <summary>
	/// About dialog: program name and version, closed by its Ok.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItemOk;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblVersion;

		public frmAbout()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemOk = new System.Windows.Forms.MenuItem();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItemOk);
			// 
			// menuItemOk
			// 
			this.menuItemOk.Text = "Ok";
			this.menuItemOk.Click += new System.EventHandler(this.menuItemOk_Click);
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(10, 40);
			this.lblTitle.Size = new System.Drawing.Size(220, 20);
			this.lblTitle.Text = "Webcam Holmes";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(10, 70);
			this.lblVersion.Size = new System.Drawing.Size(220, 20);
			this.lblVersion.Text = "Version " + GlobalVars.intPrgVersion;
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// frmAbout
			// 
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblTitle);
			this.Menu = this.mainMenu1;
			this.Text = "Webcam Holmes";
			this.ResumeLayout(false);
		}

		private void menuItemOk_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}
	}
}
