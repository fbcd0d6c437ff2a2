namespace WebcamHolmes
{
	partial class frmWebcamProperties : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
        
        protected override void Dispose(bool disposing)
		{
		  // components is never assigned here, so only base disposal runs.
		  if(disposing && components != null)
		  {
			components.Dispose();
		  }
		  base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWebcamProperties));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemOk = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItemCancel = new System.Windows.Forms.MenuItem();
			this.lblName = new System.Windows.Forms.Label();
			this.textName = new System.Windows.Forms.TextBox();
			this.textUrl = new System.Windows.Forms.TextBox();
			this.lblUrl = new System.Windows.Forms.Label();
			this.textRefresh = new System.Windows.Forms.TextBox();
			this.lblRefresh = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItemOk);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			this.mainMenu1.MenuItems.Add(this.menuItemCancel);
			// 
			// menuItemOk
			// 
			this.menuItemOk.Text = "Ok";
			this.menuItemOk.Click += new System.EventHandler(this.menuItemOk_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Enabled = false;
			this.menuItem2.Text = "|";
			// 
			// menuItemCancel
			// 
			this.menuItemCancel.Text = "Cancel";
			this.menuItemCancel.Click += new System.EventHandler(this.menuItemCancel_Click);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(1, 38);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(48, 20);
			this.lblName.Text = "Name:";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textName
			// 
			this.textName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textName.Location = new System.Drawing.Point(55, 37);
			this.textName.Name = "textName";
			this.textName.Size = new System.Drawing.Size(180, 21);
			this.textName.TabIndex = 1;
			// 
			// textUrl
			// 
			this.textUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textUrl.Location = new System.Drawing.Point(55, 61);
			this.textUrl.Name = "textUrl";
			this.textUrl.Size = new System.Drawing.Size(180, 21);
			this.textUrl.TabIndex = 4;
			// 
			// lblUrl
			// 
			this.lblUrl.Location = new System.Drawing.Point(3, 63);
			this.lblUrl.Name = "lblUrl";
			this.lblUrl.Size = new System.Drawing.Size(46, 20);
			this.lblUrl.Text = "URL:";
			this.lblUrl.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textRefresh
			// 
			this.textRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textRefresh.Location = new System.Drawing.Point(151, 85);
			this.textRefresh.Name = "textRefresh";
			this.textRefresh.Size = new System.Drawing.Size(84, 21);
			this.textRefresh.TabIndex = 7;
			// 
			// lblRefresh
			// 
			this.lblRefresh.Location = new System.Drawing.Point(27, 88);
			this.lblRefresh.Name = "lblRefresh";
			this.lblRefresh.Size = new System.Drawing.Size(118, 20);
			this.lblRefresh.Text = "Refresh (sec):";
			this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTitle
			// 
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(55, 10);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(180, 20);
			this.lblTitle.Text = "Webcam Properties";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(17, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// frmWebcamProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.textRefresh);
			this.Controls.Add(this.lblRefresh);
			this.Controls.Add(this.textUrl);
			this.Controls.Add(this.lblUrl);
			this.Controls.Add(this.textName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblTitle);

			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "frmWebcamProperties";
			this.Text = "Webcam Holmes";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
