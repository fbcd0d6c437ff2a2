/*
 * Shows up to four webcams from GlobalVars.objWebcamPanel in a grid of picture boxes, each with
 * its own Start, Stop and Fullscreen menu. arrangeWebcams positions and shows the boxes for the
 * panel's layout. It then stops the previous eyes and builds one clsWebcamEye per webcam data,
 * bound in order to pboxWebcam1 to pboxWebcam4, and starts each one before enabling the shared
 * timer. Each tick calls timeToRefresh on every enabled eye. The menu handlers pass a camera
 * number from 1 to 4 to playWebcam, pauseWebcam or fullscreenWebcam, which use index number-1 in
 * _arrWebcamEyes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using SyriNex.Interface;

namespace WebcamHolmes
{
	public partial class frmPanel : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private MainMenu mainMenu1;
		private PictureBox pboxWebcam1;
		/// <summary>
		/// One timer drives every eye's refresh; InitializeComponent sets its Interval to 1000 ms,
		/// so it ticks once a second.
		/// </summary>
		private Timer timWebcam;

		/// <summary>
		/// Eyes in panel order: camera n sits at index n-1, which every per-camera helper relies
		/// on.
		/// </summary>
		private ArrayList _arrWebcamEyes;
		private TextBox textBox1;
		/// <summary>
		/// Counts ticks since the form was created and is shown in textBox1; arrangeWebcams does
		/// not reset it.
		/// </summary>
		private int intTime;
		private PictureBox pboxWebcam2;
		private PictureBox pboxWebcam3;
		private PictureBox pboxWebcam4;
		private MenuItem menuItemCam1;
		private MenuItem menuItemCam2;
		private MenuItem menuItemCam3;
		private MenuItem menuItemCam4;
		private MenuItem menuItemCam1Start;
		private MenuItem menuItemCam1Stop;
		private MenuItem menuItem7;
		private MenuItem menuItemCam1Fullscreen;
		private MenuItem menuItemCam2Start;
		private MenuItem menuItemCam2Stop;
		private MenuItem menuItem12;
		private MenuItem menuItemCam2Fullscreen;
		private MenuItem menuItemCam3Start;
		private MenuItem menuItemCam3Stop;
		private MenuItem menuItem17;
		private MenuItem menuItemCam3Fullscreen;
		private MenuItem menuItemCam4Start;
		private MenuItem menuItemCam4Stop;
		private MenuItem menuItem22;
		private MenuItem menuItemCam4Fullscreen;
		private MenuItem menuItem25;
		private MenuItem menuItemClose;
		private MenuItem menuItem1;
		private MenuItem menuItemCam1Name;
		private MenuItem menuItem3;
		private MenuItem menuItemCam2Name;
		private MenuItem menuItem5;
		private MenuItem menuItemCam3Name;
		private MenuItem menuItem8;
		private MenuItem menuItemCam4Name;
    
		//----------------------------------------------------------
		// Constructor
		//----------------------------------------------------------
		public frmPanel()
		{
			InitializeComponent();
			// GlobalVars.intMaxWebcams is only the initial capacity; the ArrayList still grows if
			// more eyes are added.
			_arrWebcamEyes = new ArrayList(GlobalVars.intMaxWebcams);
		}
		
		//----------------------------------------------------------
		// Methods
		//----------------------------------------------------------
		public void arrangeWebcams()
		{
			int intWidth;
			int intHeight;
			int intIndex;
			clsWebcamEye objWebcamEye = null;
			
			// arrange the components according to the layout
			switch ( GlobalVars.objWebcamPanel.enuLayout )
			{
				// 1 x 1 webcams
				case enuLayouts.Layout1x1:
					pboxWebcam1.Visible = true;
					pboxWebcam2.Visible = false;
					pboxWebcam3.Visible = false;
					pboxWebcam4.Visible = false;
					
					menuItemCam1.Enabled = true;
					menuItemCam2.Enabled = false;
					menuItemCam3.Enabled = false;
					menuItemCam4.Enabled = false;
					
					pboxWebcam1.Location = new Point(5, 5);
					// One box fills the form, with a 5 px margin on each side.
					pboxWebcam1.Size = new Size(this.Width - 10, this.Height - 10);
					
					break;

				// 1 x 2 webcams
				case enuLayouts.Layout1x2:
					pboxWebcam1.Visible = true;
					pboxWebcam2.Visible = true;
					pboxWebcam3.Visible = false;
					pboxWebcam4.Visible = false;
					
					menuItemCam1.Enabled = true;
					menuItemCam2.Enabled = true;
					menuItemCam3.Enabled = false;
					menuItemCam4.Enabled = false;
					
					// Two rows share the height minus three 5 px gaps; for example, Height 268
					// gives (268-15)/2 = 126, so the second box starts at y = 136.
					intHeight = (this.Height - 15) / 2;
					
					pboxWebcam1.Location = new Point(5, 5);
					pboxWebcam1.Size = new Size(this.Width - 10, intHeight);
					
					pboxWebcam2.Location = new Point(5, intHeight+10);
					pboxWebcam2.Size = new Size(this.Width - 10, intHeight);

					break;
					
				// 2 x 1 webcams
				case enuLayouts.Layout2x1:
					pboxWebcam1.Visible = true;
					pboxWebcam2.Visible = true;
					pboxWebcam3.Visible = false;
					pboxWebcam4.Visible = false;
					
					menuItemCam1.Enabled = true;
					menuItemCam2.Enabled = true;
					menuItemCam3.Enabled = false;
					menuItemCam4.Enabled = false;
					
					// Two columns share the width the same way; for example, Width 240 gives
					// (240-15)/2 = 112, so the second box starts at x = 122.
					intWidth = (this.Width - 15) / 2;
					
					pboxWebcam1.Location = new Point(5, 5);
					pboxWebcam1.Size = new Size(intWidth, this.Height - 10);
					
					pboxWebcam2.Location = new Point(intWidth+10, 5);
					pboxWebcam2.Size = new Size(intWidth, this.Height - 10);

					break;
					
				// 2 x 2 webcams
				case enuLayouts.Layout2x2:
					pboxWebcam1.Visible = true;
					pboxWebcam2.Visible = true;
					pboxWebcam3.Visible = true;
					pboxWebcam4.Visible = true;
					
					menuItemCam1.Enabled = true;
					menuItemCam2.Enabled = true;
					menuItemCam3.Enabled = true;
					menuItemCam4.Enabled = true;
					
					// Combines both splits: with 240 x 268 each box is 112 x 126, placed at x 5 or
					// 122 and y 5 or 136.
					intWidth = (this.Width - 15) / 2;
					intHeight = (this.Height - 15) / 2;
					
					pboxWebcam1.Location = new Point(5, 5);
					pboxWebcam1.Size = new Size(intWidth, intHeight);
					
					pboxWebcam2.Location = new Point(intWidth+10, 5);
					pboxWebcam2.Size = new Size(intWidth, intHeight);
					
					pboxWebcam3.Location = new Point(5, intHeight+10);
					pboxWebcam3.Size = new Size(intWidth, intHeight);
					
					pboxWebcam4.Location = new Point(intWidth+10, intHeight+10);
					pboxWebcam4.Size = new Size(intWidth, intHeight);

					break;
			
			}
  
  
			// arrange the webcams
			
			// The eyes of an earlier panel stop, so none of their frames lands on this one.
			stopWebcams();
			// Clearing comes after stopWebcams; clearing first would drop the old eyes without
			// stopping them.
			_arrWebcamEyes.Clear();
			intIndex = 1;
			objWebcamEye = null;
			// The n-th webcam data binds to pboxWebcamn, and its strName becomes the caption of
			// the Camn menu.
			foreach (clsWebcamData objWebcamData in GlobalVars.objWebcamPanel.arrWebcams)
			{
				switch (intIndex)
				{
					case 1:
						objWebcamEye = new clsWebcamEye(objWebcamData, pboxWebcam1, this);
						menuItemCam1Name.Text = objWebcamData.strName;
						break;
					case 2:
						objWebcamEye = new clsWebcamEye(objWebcamData, pboxWebcam2, this);
						menuItemCam2Name.Text = objWebcamData.strName;
						break;
					case 3:
						objWebcamEye = new clsWebcamEye(objWebcamData, pboxWebcam3, this);
						menuItemCam3Name.Text = objWebcamData.strName;
						break;
					case 4:
						objWebcamEye = new clsWebcamEye(objWebcamData, pboxWebcam4, this);
						menuItemCam4Name.Text = objWebcamData.strName;
						break;
				}

				_arrWebcamEyes.Add(objWebcamEye);
				// playWebcam reads the eye at intIndex-1, so it must run after the Add; it also
				// sets that camera's Start and Stop items.
				playWebcam(intIndex);

				intIndex++;
			}
			// Three webcams leave camera 4 of the 2x2 layout empty: no commands, no picture.
			if (intIndex == 4)
			{
				menuItemCam4.Enabled = false;
				pboxWebcam4.Image = null;
			}
			
			// Ticks begin only after all eyes exist; menuItemClose_Click turns the timer off
			// again.
			timWebcam.Enabled = true;
		}
		
		
		//----------------------------------------------------------
		// UI Events
		//----------------------------------------------------------
		private void timWebcam_Tick(object sender, System.EventArgs e)
		{
			intTime++;
			textBox1.Text = intTime.ToString();
			
			// Only eyes whose Enabled is true get a refresh call; the others stay in the list
			// untouched.
			foreach (clsWebcamEye objWebcamEye in _arrWebcamEyes)
			{
				if (objWebcamEye.Enabled)
					objWebcamEye.timeToRefresh();
			}
		}
		
		
		 /// <summary>
		 /// Stops every eye in the list but leaves the Start and Stop menu items as they are;
		 /// arrangeWebcams resets them through playWebcam.
		 /// </summary>
		 private void stopWebcams()
		 {
			// stop all webcams
			foreach (clsWebcamEye objWebcamEye in _arrWebcamEyes)
				objWebcamEye.stopLoading();
		 }
		 
		 /// <summary>
		 /// Disables Start and enables Stop for camera intIndex, then starts the eye at intIndex-1;
		 /// an eye must already be at that index.
		 /// </summary>
		 private void playWebcam(int intIndex)
		 {
			switch (intIndex)
			{
				case 1:
					menuItemCam1Start.Enabled = false;
					menuItemCam1Stop.Enabled = true;
					break;
				case 2:
					menuItemCam2Start.Enabled = false;
					menuItemCam2Stop.Enabled = true;
					break;
				case 3:
					menuItemCam3Start.Enabled = false;
					menuItemCam3Stop.Enabled = true;
					break;
				case 4:
					menuItemCam4Start.Enabled = false;
					menuItemCam4Stop.Enabled = true;
					break;
			}
    		
			((clsWebcamEye)_arrWebcamEyes[intIndex-1]).startLoading();
		 }
		 
		 /// <summary>
		 /// Mirror of playWebcam: re-enables Start, disables Stop and stops the eye at intIndex-1;
		 /// the eye stays in the list.
		 /// </summary>
		 private void pauseWebcam(int intIndex)
		 {
			switch (intIndex)
			{
				case 1:
					menuItemCam1Start.Enabled = true;
					menuItemCam1Stop.Enabled = false;
					break;
				case 2:
					menuItemCam2Start.Enabled = true;
					menuItemCam2Stop.Enabled = false;
					break;
				case 3:
					menuItemCam3Start.Enabled = true;
					menuItemCam3Stop.Enabled = false;
					break;
				case 4:
					menuItemCam4Start.Enabled = true;
					menuItemCam4Stop.Enabled = false;
					break;
			}
    		
			((clsWebcamEye)_arrWebcamEyes[intIndex-1]).stopLoading();
		 }

		/// <summary>
		/// Each Start, Stop and Fullscreen handler passes its fixed camera number to the shared
		/// helper unchanged.
		/// </summary>
		private void menuItemCam1Start_Click(object sender, System.EventArgs e)
		{
			playWebcam(1);
		}

		private void menuItemCam1Stop_Click(object sender, System.EventArgs e)
		{
			pauseWebcam(1);
		}

		private void menuItemCam2Start_Click(object sender, System.EventArgs e)
		{
			playWebcam(2);
		}

		private void menuItemCam2Stop_Click(object sender, System.EventArgs e)
		{
			pauseWebcam(2);
		}

		private void menuItemCam3Start_Click(object sender, System.EventArgs e)
		{
			playWebcam(3);
		}

		private void menuItemCam3Stop_Click(object sender, System.EventArgs e)
		{
			pauseWebcam(3);
		}

		private void menuItemCam4Start_Click(object sender, System.EventArgs e)
		{
			playWebcam(4);
		}

		private void menuItemCam4Stop_Click(object sender, System.EventArgs e)
		{
			pauseWebcam(4);
		}

		private void menuItemClose_Click(object sender, System.EventArgs e)
		{
			// The timer is turned off before hiding, so no eye gets refresh calls from this form
			// while it is hidden.
			timWebcam.Enabled = false;
			// Hide keeps the form, its boxes and its eyes for a later arrangeWebcams, instead of
			// disposing them as Close would.
			this.Hide();
		}


		/// <summary>
		/// Shows camera intIndex in frmFullscreen, as the main window's Fullscreen does. Not
		/// ShowDialog: under Mono a modal form ended by Hide leaves the other forms disabled.
		/// </summary>
		private void fullscreenWebcam(int intIndex)
		{
			// The form returned by FormStorage.getForm is cast to frmFullscreen and is handed only
			// the eye's _objWebcamData, not the eye itself.
			frmFullscreen frm = (frmFullscreen)FormStorage.getForm(GlobalVars.frmFullscreen);
			frm.assignWebcam(((clsWebcamEye)_arrWebcamEyes[intIndex-1])._objWebcamData);
			frm.Show();
		}

		/// <summary>
		/// The Fullscreen items of cameras 1 to 4 differ only in the number they pass.
		/// </summary>
		private void menuItemCam1Fullscreen_Click(object sender, System.EventArgs e)
		{
			fullscreenWebcam(1);
		}

		private void menuItemCam2Fullscreen_Click(object sender, System.EventArgs e)
		{
			fullscreenWebcam(2);
		}

		private void menuItemCam3Fullscreen_Click(object sender, System.EventArgs e)
		{
			fullscreenWebcam(3);
		}

		private void menuItemCam4Fullscreen_Click(object sender, System.EventArgs e)
		{
			fullscreenWebcam(4);
		}
		
	}
}
