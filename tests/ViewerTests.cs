using System;
using System.Drawing;
using System.Windows.Forms;
using SyriNex.Interface;
using Xunit;
using static WebcamHolmes.Tests.TestHelp;

namespace WebcamHolmes.Tests
{
	public class ViewerTests
	{
		[Fact]
		public void Fullscreen_ShowsTheWebcam_RefreshesStopsStartsAndCloses()
		{
			frmMain objMain = startMain();
			selectGroup(objMain, newGroupWithWebcams("Fullscreen", 2));
			((ListBox)field(objMain, "lboxWebcams")).SelectedIndex = 1;
			click(objMain, "pboxWebcamFullscreen_Click");
			Form frm = (Form)FormStorage.getForm(GlobalVars.frmFullscreen);
			PictureBox pbox = (PictureBox)field(frm, "pboxWebcam");
			pump(5000, () => pbox.Image != null);
			Assert.True(frm.Visible);
			Image objFirst = pbox.Image;
			pump(5000, () => pbox.Image != objFirst);
			Assert.NotSame(objFirst, pbox.Image);
			Assert.Equal(frm.Size, pbox.Image.Size);

			click(frm, "pboxStopRefresh_Click");
			Image objStopped = pbox.Image;
			pump(2500);
			Assert.Same(objStopped, pbox.Image);
			click(frm, "pboxStartRefresh_Click");
			pump(5000, () => pbox.Image != objStopped);
			Assert.NotSame(objStopped, pbox.Image);

			int intWidth = pbox.Width;
			click(frm, "pboxZoomIn_Click");
			Assert.Equal((int)(intWidth * 1.1), pbox.Width);
			click(frm, "pboxClose_Click");
			Assert.False(frm.Visible);
			objMain.Dispose();
		}

		[Fact]
		public void Eye_LoadsAtOnce_ThenEveryIntRefreshSeconds_NotWhileStopped()
		{
			Form frm = new Form();
			PictureBox pbox = new PictureBox();
			pbox.Size = new Size(120, 90);
			frm.Controls.Add(pbox);
			clsWebcamEye objEye = new clsWebcamEye(new clsWebcamData("Timing", "http://cams.example/timing.jpg", 3), pbox, frm);
			pump(5000, () => pbox.Image != null);
			Image objFirst = pbox.Image;
			Assert.Equal(new Size(120, 90), objFirst.Size);

			objEye.timeToRefresh();
			objEye.timeToRefresh();
			pump(1000);
			Assert.Same(objFirst, pbox.Image);
			objEye.timeToRefresh();
			pump(5000, () => pbox.Image != objFirst);
			Assert.NotSame(objFirst, pbox.Image);

			objEye.stopLoading();
			Image objStopped = pbox.Image;
			for (int intSecond = 0; intSecond < 4; intSecond++) objEye.timeToRefresh();
			pump(1000);
			Assert.False(objEye.Enabled);
			Assert.Same(objStopped, pbox.Image);

			pbox.Size = new Size(60, 45);
			objEye.MustResized = true;
			objEye.startLoading();
			pump(5000, () => pbox.Image != objStopped);
			Assert.Equal(new Size(60, 45), pbox.Image.Size);
			frm.Dispose();
		}

		[Fact]
		public void Eye_AFailedDownloadKeepsTheLastFrame()
		{
			Form frm = new Form();
			PictureBox pbox = new PictureBox();
			frm.Controls.Add(pbox);
			clsWebcamData objWebcam = new clsWebcamData("Failing", "http://cams.example/failing.jpg", 1);
			clsWebcamEye objEye = new clsWebcamEye(objWebcam, pbox, frm);
			pump(5000, () => pbox.Image != null);
			Image objLast = pbox.Image;

			useProxy(1);
			try {
				objEye.timeToRefresh();
				pump(1500);
				Assert.Same(objLast, pbox.Image);
				Assert.True(objEye.Enabled);
			} finally {
				useProxy(intPort);
			}
			frm.Dispose();
		}

		[Fact]
		public void Panel_OpensTheGroupsWebcams_CamerasStopStartAndGoFullscreen()
		{
			frmMain objMain = startMain();
			openPanel(objMain, newGroupWithWebcams("Panel", 5));
			Form frm = (Form)FormStorage.getForm(GlobalVars.frmPanel);
			Assert.True(frm.Visible);
			Assert.Equal(enuLayouts.Layout2x2, GlobalVars.objWebcamPanel.enuLayout);
			Assert.Equal(GlobalVars.intMaxWebcams, GlobalVars.objWebcamPanel.arrWebcams.Count);
			PictureBox[] arrBoxes = new PictureBox[5];
			for (int intCam = 1; intCam <= 4; intCam++) {
				arrBoxes[intCam] = (PictureBox)field(frm, "pboxWebcam" + intCam);
				Assert.True(arrBoxes[intCam].Visible);
			}
			pump(5000, () => arrBoxes[1].Image != null && arrBoxes[4].Image != null);
			Assert.Equal("Panel cam4", ((MenuItem)field(frm, "menuItemCam4Name")).Text);

			click(frm, "menuItemCam1Stop_Click");
			Image objStopped = arrBoxes[1].Image, objRunning = arrBoxes[2].Image;
			pump(5000, () => arrBoxes[2].Image != objRunning);
			Assert.NotSame(objRunning, arrBoxes[2].Image);
			Assert.Same(objStopped, arrBoxes[1].Image);
			click(frm, "menuItemCam1Start_Click");
			pump(5000, () => arrBoxes[1].Image != objStopped);
			Assert.NotSame(objStopped, arrBoxes[1].Image);

			Form frmFullscreen = (Form)FormStorage.getForm(GlobalVars.frmFullscreen);
			click(frm, "menuItemCam3Fullscreen_Click");
			Assert.True(frmFullscreen.Visible);
			Assert.Equal("Panel cam3", ((clsWebcamEye)field(frmFullscreen, "_objWebcamEye"))._objWebcamData.strName);
			click(frmFullscreen, "pboxClose_Click");
			Assert.False(frmFullscreen.Visible);
			Image objBefore = arrBoxes[4].Image;
			pump(5000, () => arrBoxes[4].Image != objBefore);
			Assert.NotSame(objBefore, arrBoxes[4].Image);
			click(frm, "menuItemClose_Click");
			Assert.False(frm.Visible);

			// Three webcams after four: camera 4 offers nothing and keeps no picture of the earlier panel.
			openPanel(objMain, newGroupWithWebcams("Panel of three", 3));
			Assert.Equal(enuLayouts.Layout2x2, GlobalVars.objWebcamPanel.enuLayout);
			Assert.Equal(3, GlobalVars.objWebcamPanel.arrWebcams.Count);
			Assert.False(((MenuItem)field(frm, "menuItemCam4")).Enabled);
			objBefore = arrBoxes[3].Image;
			pump(5000, () => arrBoxes[3].Image != objBefore);
			Assert.NotSame(objBefore, arrBoxes[3].Image);
			Assert.Null(arrBoxes[4].Image);
			click(frm, "menuItemCam3Fullscreen_Click");
			Assert.Equal("Panel of three cam3", ((clsWebcamEye)field(frmFullscreen, "_objWebcamEye"))._objWebcamData.strName);
			click(frmFullscreen, "pboxClose_Click");
			click(frm, "menuItemClose_Click");
			objMain.Dispose();
		}

		[Fact]
		public void Panel_LayoutFollowsTheNumberOfWebcams()
		{
			frmMain objMain = startMain();
			Form frm = (Form)FormStorage.getForm(GlobalVars.frmPanel);
			openPanel(objMain, newGroupWithWebcams("One", 1));
			Assert.Equal(enuLayouts.Layout1x1, GlobalVars.objWebcamPanel.enuLayout);
			Assert.Equal(new Size(frm.Width - 10, frm.Height - 10), ((PictureBox)field(frm, "pboxWebcam1")).Size);
			Assert.False(((PictureBox)field(frm, "pboxWebcam2")).Visible);
			Assert.False(((MenuItem)field(frm, "menuItemCam2")).Enabled);

			openPanel(objMain, newGroupWithWebcams("Two", 2));
			Assert.Equal(enuLayouts.Layout1x2, GlobalVars.objWebcamPanel.enuLayout);
			int intHeight = (frm.Height - 15) / 2;
			Assert.Equal(new Point(5, intHeight + 10), ((PictureBox)field(frm, "pboxWebcam2")).Location);
			Assert.True(((PictureBox)field(frm, "pboxWebcam2")).Visible);
			Assert.False(((PictureBox)field(frm, "pboxWebcam3")).Visible);
			click(frm, "menuItemClose_Click");
			objMain.Dispose();
		}
	}
}
