using System;
using System.Drawing;
using System.Windows.Forms;

namespace WebcamHolmes
{
	public partial class frmPanel : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
		  // components is never assigned in InitializeComponent, so only the base disposal runs.
		  if(disposing && components != null)
		  {
			components.Dispose();
		  }
		  base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPanel));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemCam1 = new System.Windows.Forms.MenuItem();
			this.menuItemCam1Name = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemCam1Start = new System.Windows.Forms.MenuItem();
			this.menuItemCam1Stop = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItemCam1Fullscreen = new System.Windows.Forms.MenuItem();
			this.menuItemCam2 = new System.Windows.Forms.MenuItem();
			this.menuItemCam2Name = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemCam2Start = new System.Windows.Forms.MenuItem();
			this.menuItemCam2Stop = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItemCam2Fullscreen = new System.Windows.Forms.MenuItem();
			this.menuItemCam3 = new System.Windows.Forms.MenuItem();
			this.menuItemCam3Name = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItemCam3Start = new System.Windows.Forms.MenuItem();
			this.menuItemCam3Stop = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.menuItemCam3Fullscreen = new System.Windows.Forms.MenuItem();
			this.menuItemCam4 = new System.Windows.Forms.MenuItem();
			this.menuItemCam4Name = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItemCam4Start = new System.Windows.Forms.MenuItem();
			this.menuItemCam4Stop = new System.Windows.Forms.MenuItem();
			this.menuItem22 = new System.Windows.Forms.MenuItem();
			this.menuItemCam4Fullscreen = new System.Windows.Forms.MenuItem();
			this.menuItem25 = new System.Windows.Forms.MenuItem();
			this.menuItemClose = new System.Windows.Forms.MenuItem();
			this.pboxWebcam1 = new System.Windows.Forms.PictureBox();
			this.timWebcam = new System.Windows.Forms.Timer();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.pboxWebcam2 = new System.Windows.Forms.PictureBox();
			this.pboxWebcam3 = new System.Windows.Forms.PictureBox();
			this.pboxWebcam4 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItemCam1);
			this.mainMenu1.MenuItems.Add(this.menuItemCam2);
			this.mainMenu1.MenuItems.Add(this.menuItemCam3);
			this.mainMenu1.MenuItems.Add(this.menuItemCam4);
			this.mainMenu1.MenuItems.Add(this.menuItem25);
			this.mainMenu1.MenuItems.Add(this.menuItemClose);
			// 
			// menuItemCam1
			// 
			this.menuItemCam1.MenuItems.Add(this.menuItemCam1Name);
			this.menuItemCam1.MenuItems.Add(this.menuItem1);
			this.menuItemCam1.MenuItems.Add(this.menuItemCam1Start);
			this.menuItemCam1.MenuItems.Add(this.menuItemCam1Stop);
			this.menuItemCam1.MenuItems.Add(this.menuItem7);
			this.menuItemCam1.MenuItems.Add(this.menuItemCam1Fullscreen);
			this.menuItemCam1.Text = "Cam1";
			// 
			// menuItemCam1Name
			// 
			this.menuItemCam1Name.Text = "(name)";
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "-";
			// 
			// menuItemCam1Start
			// 
			this.menuItemCam1Start.Text = "Start";
			this.menuItemCam1Start.Click += new System.EventHandler(this.menuItemCam1Start_Click);
			// 
			// menuItemCam1Stop
			// 
			this.menuItemCam1Stop.Text = "Stop";
			this.menuItemCam1Stop.Click += new System.EventHandler(this.menuItemCam1Stop_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Text = "-";
			// 
			// menuItemCam1Fullscreen
			// 
			this.menuItemCam1Fullscreen.Text = "Fullscreen";
			this.menuItemCam1Fullscreen.Click += new System.EventHandler(this.menuItemCam1Fullscreen_Click);
			// 
			// menuItemCam2
			// 
			this.menuItemCam2.MenuItems.Add(this.menuItemCam2Name);
			this.menuItemCam2.MenuItems.Add(this.menuItem3);
			this.menuItemCam2.MenuItems.Add(this.menuItemCam2Start);
			this.menuItemCam2.MenuItems.Add(this.menuItemCam2Stop);
			this.menuItemCam2.MenuItems.Add(this.menuItem12);
			this.menuItemCam2.MenuItems.Add(this.menuItemCam2Fullscreen);
			this.menuItemCam2.Text = "Cam2";
			// 
			// menuItemCam2Name
			// 
			this.menuItemCam2Name.Text = "(name)";
			// 
			// menuItem3
			// 
			this.menuItem3.Text = "-";
			// 
			// menuItemCam2Start
			// 
			this.menuItemCam2Start.Text = "Start";
			this.menuItemCam2Start.Click += new System.EventHandler(this.menuItemCam2Start_Click);
			// 
			// menuItemCam2Stop
			// 
			this.menuItemCam2Stop.Text = "Stop";
			this.menuItemCam2Stop.Click += new System.EventHandler(this.menuItemCam2Stop_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Text = "-";
			// 
			// menuItemCam2Fullscreen
			// 
			this.menuItemCam2Fullscreen.Text = "Fullscreen";
			this.menuItemCam2Fullscreen.Click += new System.EventHandler(this.menuItemCam2Fullscreen_Click);
			// 
			// menuItemCam3
			// 
			this.menuItemCam3.MenuItems.Add(this.menuItemCam3Name);
			this.menuItemCam3.MenuItems.Add(this.menuItem5);
			this.menuItemCam3.MenuItems.Add(this.menuItemCam3Start);
			this.menuItemCam3.MenuItems.Add(this.menuItemCam3Stop);
			this.menuItemCam3.MenuItems.Add(this.menuItem17);
			this.menuItemCam3.MenuItems.Add(this.menuItemCam3Fullscreen);
			this.menuItemCam3.Text = "Cam3";
			// 
			// menuItemCam3Name
			// 
			this.menuItemCam3Name.Text = "(name)";
			// 
			// menuItem5
			// 
			this.menuItem5.Text = "-";
			// 
			// menuItemCam3Start
			// 
			this.menuItemCam3Start.Text = "Start";
			this.menuItemCam3Start.Click += new System.EventHandler(this.menuItemCam3Start_Click);
			// 
			// menuItemCam3Stop
			// 
			this.menuItemCam3Stop.Text = "Stop";
			this.menuItemCam3Stop.Click += new System.EventHandler(this.menuItemCam3Stop_Click);
			// 
			// menuItem17
			// 
			this.menuItem17.Text = "-";
			// 
			// menuItemCam3Fullscreen
			// 
			this.menuItemCam3Fullscreen.Text = "Fullscreen";
			this.menuItemCam3Fullscreen.Click += new System.EventHandler(this.menuItemCam3Fullscreen_Click);
			// 
			// menuItemCam4
			// 
			this.menuItemCam4.MenuItems.Add(this.menuItemCam4Name);
			this.menuItemCam4.MenuItems.Add(this.menuItem8);
			this.menuItemCam4.MenuItems.Add(this.menuItemCam4Start);
			this.menuItemCam4.MenuItems.Add(this.menuItemCam4Stop);
			this.menuItemCam4.MenuItems.Add(this.menuItem22);
			this.menuItemCam4.MenuItems.Add(this.menuItemCam4Fullscreen);
			this.menuItemCam4.Text = "Cam4";
			// 
			// menuItemCam4Name
			// 
			this.menuItemCam4Name.Text = "(name)";
			// 
			// menuItem8
			// 
			this.menuItem8.Text = "-";
			// 
			// menuItemCam4Start
			// 
			this.menuItemCam4Start.Text = "Start";
			this.menuItemCam4Start.Click += new System.EventHandler(this.menuItemCam4Start_Click);
			// 
			// menuItemCam4Stop
			// 
			this.menuItemCam4Stop.Text = "Stop";
			this.menuItemCam4Stop.Click += new System.EventHandler(this.menuItemCam4Stop_Click);
			// 
			// menuItem22
			// 
			this.menuItem22.Text = "-";
			// 
			// menuItemCam4Fullscreen
			// 
			this.menuItemCam4Fullscreen.Text = "Fullscreen";
			this.menuItemCam4Fullscreen.Click += new System.EventHandler(this.menuItemCam4Fullscreen_Click);
			// 
			// menuItem25
			// 
			this.menuItem25.Enabled = false;
			this.menuItem25.Text = "|";
			// 
			// menuItemClose
			// 
			this.menuItemClose.Text = "Close";
			this.menuItemClose.Click += new System.EventHandler(this.menuItemClose_Click);
			// 
			// pboxWebcam1
			// 
			this.pboxWebcam1.Location = new System.Drawing.Point(3, 3);
			this.pboxWebcam1.Name = "pboxWebcam1";
			this.pboxWebcam1.Size = new System.Drawing.Size(50, 50);
			this.pboxWebcam1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// timWebcam
			// 
			this.timWebcam.Interval = 1000;
			this.timWebcam.Tick += new System.EventHandler(this.timWebcam_Tick);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(3, 244);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(58, 21);
			this.textBox1.TabIndex = 1;
			this.textBox1.Text = "textBox1";
			// 
			// pboxWebcam2
			// 
			this.pboxWebcam2.Location = new System.Drawing.Point(59, 3);
			this.pboxWebcam2.Name = "pboxWebcam2";
			this.pboxWebcam2.Size = new System.Drawing.Size(50, 50);
			this.pboxWebcam2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pboxWebcam3
			// 
			this.pboxWebcam3.Location = new System.Drawing.Point(3, 59);
			this.pboxWebcam3.Name = "pboxWebcam3";
			this.pboxWebcam3.Size = new System.Drawing.Size(50, 50);
			this.pboxWebcam3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pboxWebcam4
			// 
			this.pboxWebcam4.Location = new System.Drawing.Point(59, 59);
			this.pboxWebcam4.Name = "pboxWebcam4";
			this.pboxWebcam4.Size = new System.Drawing.Size(50, 50);
			this.pboxWebcam4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// frmPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.pboxWebcam4);
			this.Controls.Add(this.pboxWebcam3);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.pboxWebcam2);
			this.Controls.Add(this.pboxWebcam1);

			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "frmPanel";
			this.Text = "Webcam Holmes";
			this.ResumeLayout(false);
		}
		#endregion
  }
}
