using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SyriNex.Misc;
using Xunit;
using static WebcamHolmes.Tests.TestHelp;

namespace WebcamHolmes.Tests
{
	public class MainWindowTests
	{
		[Fact]
		public void Start_SeedsANewDatabase_AndASecondStartKeepsItAndTheLanguage()
		{
			File.Delete(strDatabase);
			frmMain objMain = startMain();
			Assert.True(GlobalVars.objDb.DBWasCreated);
			ComboBox cbox = (ComboBox)field(objMain, "cboxCategories");
			Assert.Equal(6, cbox.Items.Count);
			Assert.Equal("Beautiful places", cbox.Text.Trim());
			Assert.Contains("Egypt - Giza plain", listedWebcams(objMain));
			click(objMain, "menuItemLanguageIT_Click");
			objMain.Dispose();

			objMain = startMain();
			Assert.False(GlobalVars.objDb.DBWasCreated);
			Assert.Equal(6, ((ComboBox)field(objMain, "cboxCategories")).Items.Count);
			Assert.Equal("it-IT", GlobalVars.objMultilanguage.Language);
			Assert.True(((MenuItem)field(objMain, "menuItemLanguageIT")).Checked);
			click(objMain, "menuItemLanguageEN_Click");
			objMain.Dispose();
		}

		[Fact]
		public void Groups_AddCancelRenameDelete_ThroughTheInputBox()
		{
			frmMain objMain = startMain();
			Control panelInputbox = (Control)field(objMain, "panelInputbox");
			TextBox textPanelText = (TextBox)field(objMain, "textPanelText");
			ComboBox cbox = (ComboBox)field(objMain, "cboxCategories");
			int intGroups = cbox.Items.Count;

			answer(() => click(objMain, "menuItemCategoryAdd_Click"), panelInputbox, () => { textPanelText.Text = "Lakes"; click(objMain, "btnPanelOk_Click"); });
			answer(() => click(objMain, "menuItemCategoryAdd_Click"), panelInputbox, () => { textPanelText.Text = "Rivers"; click(objMain, "btnPanelCancel_Click"); });
			Assert.Equal(intGroups + 1, cbox.Items.Count);
			cbox.SelectedIndex = cbox.FindStringExact("Lakes");
			int intLakes = (int)cbox.SelectedValue;

			answer(() => click(objMain, "menuItemCategoryEdit_Click"), panelInputbox, () => { textPanelText.Text = "Alpine lakes"; click(objMain, "btnPanelOk_Click"); });
			pump(100);
			// The renamed group moves to its place in name order, stays selected, and every entry selects its own group.
			Assert.Equal(0, cbox.FindStringExact("Alpine lakes"));
			Assert.Equal(0, cbox.SelectedIndex);
			Assert.Equal(intLakes, (int)cbox.SelectedValue);
			Assert.Equal(-1, cbox.FindStringExact("Lakes"));
			cbox.SelectedIndex = cbox.FindStringExact("Beautiful places");
			Assert.Contains("Pikes Peak Cam", listedWebcams(objMain));
			cbox.SelectedIndex = 0;

			Assert.Equal(new List<String> { text("Message06") }, answer(() => click(objMain, "menuItemCategoryDelete_Click"), strAnswer: "No"));
			Assert.Equal(intGroups + 1, cbox.Items.Count);
			answer(() => click(objMain, "menuItemCategoryDelete_Click"));
			Assert.Equal(intGroups, cbox.Items.Count);
			Assert.Equal(-1, cbox.FindStringExact("Alpine lakes"));
			objMain.Dispose();
		}

		[Fact]
		public void Checks_Group0_NonEmptyGroup_NoSelection_EmptyClipboard_ShowTheirMessage()
		{
			frmMain objMain = startMain();
			ComboBox cbox = (ComboBox)field(objMain, "cboxCategories");
			selectGroup(objMain, 0);
			Assert.Equal(new List<String> { text("Message03") }, answer(() => click(objMain, "menuItemCategoryEdit_Click")));
			Assert.Equal(new List<String> { text("Message04") }, answer(() => click(objMain, "menuItemCategoryDelete_Click")));
			Assert.Equal(0, (int)cbox.SelectedValue);

			cbox.SelectedIndex = cbox.FindStringExact("Traffic - Italy");
			Assert.Equal(new List<String> { text("Message05") }, answer(() => click(objMain, "menuItemCategoryDelete_Click")));
			Assert.NotEqual(-1, cbox.FindStringExact("Traffic - Italy"));

			((ListBox)field(objMain, "lboxWebcams")).SelectedIndex = -1;
			Assert.Equal(new List<String> { text("Message01") }, answer(() => click(objMain, "menuItemWebcamEdit_Click")));
			Assert.Equal(new List<String> { text("Message08") }, answer(() => click(objMain, "menuItemWebcamPaste_Click")));
			cbox.SelectedIndex = -1;
			cbox.SelectedIndex = -1;
			Assert.Equal(-1, cbox.SelectedIndex);
			Assert.Equal(new List<String> { text("Message02") }, answer(() => click(objMain, "menuItemWebcamAdd_Click")));
			objMain.Dispose();
		}

		[Fact]
		public void Webcams_AddCancelEditDelete_ThroughThePropertiesDialog()
		{
			frmMain objMain = startMain();
			selectGroup(objMain, GlobalVars.objDb.putCategory(new clsCategory("Harbours")));
			Form frmWebcam = (Form)SyriNex.Interface.FormStorage.getForm(GlobalVars.frmWebcam);
			Action<String, String, String, String> fill = (strName, strUrl, strRefresh, strButton) => {
				((TextBox)field(frmWebcam, "textName")).Text = strName;
				((TextBox)field(frmWebcam, "textUrl")).Text = strUrl;
				((TextBox)field(frmWebcam, "textRefresh")).Text = strRefresh;
				click(frmWebcam, strButton);
			};

			answer(() => click(objMain, "pboxWebcamAdd_Click"), frmWebcam, () => fill("Genova port", "http://cams.example/genova.jpg", "30", "menuItemOk_Click"));
			answer(() => click(objMain, "menuItemWebcamAdd_Click"), frmWebcam, () => fill("Savona port", "http://cams.example/savona.jpg", "30", "menuItemCancel_Click"));
			Assert.Equal(new List<String> { "Genova port" }, listedWebcams(objMain));

			((ListBox)field(objMain, "lboxWebcams")).SelectedIndex = 0;
			answer(() => click(objMain, "menuItemWebcamEdit_Click"), frmWebcam, () => fill("Genova old port", "http://cams.example/genova2.jpg", "15", "menuItemOk_Click"));
			clsWebcamData objWebcam = GlobalVars.objDb.getWebcam(((ListBox)field(objMain, "lboxWebcams")).SelectedValue.ToString());
			Assert.Equal("Genova old port", objWebcam.strName);
			Assert.Equal("http://cams.example/genova2.jpg", objWebcam.strUrl);
			Assert.Equal(15, objWebcam.intRefresh);
			Assert.Equal(new List<String> { "Genova old port" }, listedWebcams(objMain));
			// An empty refresh keeps the webcam as it was.
			GlobalVars.objWebcam = objWebcam;
			fill("Genova new port", "http://cams.example/genova3.jpg", "", "menuItemOk_Click");
			Assert.Equal("Genova old port", GlobalVars.objWebcam.strName);

			Assert.Equal(new List<String> { text("Message07") }, answer(() => click(objMain, "pboxWebcamDelete_Click")));
			Assert.Empty(listedWebcams(objMain));
			Assert.True(GlobalVars.objDb.booCategoryEmpty(objWebcam.intCategoryID));
			objMain.Dispose();
		}

		[Fact]
		public void Clipboard_CopyKeepsTheOriginal_CutMovesIt_DeleteEmptiesIt()
		{
			frmMain objMain = startMain();
			int intFrom = newGroupWithWebcams("Copy from", 2);
			int intTo = GlobalVars.objDb.putCategory(new clsCategory("Copy to"));
			selectGroup(objMain, intFrom);
			((ListBox)field(objMain, "lboxWebcams")).SelectedIndex = 0;
			click(objMain, "menuItemWebcamCopy_Click");
			selectGroup(objMain, intTo);
			Assert.Equal(new List<String> { text("Message09") }, answer(() => click(objMain, "menuItemWebcamPaste_Click")));
			Assert.Equal(new List<String> { "Copy from cam1" }, listedWebcams(objMain));
			selectGroup(objMain, intFrom);
			Assert.Equal(new List<String> { "Copy from cam1", "Copy from cam2" }, listedWebcams(objMain));

			((ListBox)field(objMain, "lboxWebcams")).SelectedIndex = 1;
			click(objMain, "menuItemWebcamCut_Click");
			selectGroup(objMain, intTo);
			Assert.Equal(new List<String> { text("Message10") }, answer(() => click(objMain, "menuItemWebcamPaste_Click")));
			Assert.Equal(new List<String> { "Copy from cam1", "Copy from cam2" }, listedWebcams(objMain));
			selectGroup(objMain, intFrom);
			Assert.Equal(new List<String> { "Copy from cam1" }, listedWebcams(objMain));

			((ListBox)field(objMain, "lboxWebcams")).SelectedIndex = 0;
			click(objMain, "menuItemWebcamCopy_Click");
			answer(() => click(objMain, "menuItemWebcamDelete_Click"));
			Assert.Equal(-1, GlobalVars.intWebcamClipboard);
			objMain.Dispose();
		}

		[Fact]
		public void ExportImport_TheXmlFileBringsTheWebcamIntoAnotherGroupAsANewOne()
		{
			frmMain objMain = startMain();
			int intFrom = newGroupWithWebcams("Export", 1);
			clsWebcamData objWebcam = GlobalVars.objDb.getWebcam(GlobalVars.objDb.putWebcam(new clsWebcamData("Etna", "http://cams.example/etna.jpg", 45, intFrom)).ToString());
			String strFile = Path.GetTempFileName();
			GlobalVars.objXml.saveWebcamToXmlFile(objWebcam, strFile);
			Assert.DoesNotContain("intID", File.ReadAllText(strFile));

			clsWebcamData objImported = GlobalVars.objXml.loadWebcamFromXmlFile(strFile);
			Assert.Equal(-1, objImported.intID);
			objImported.intCategoryID = GlobalVars.objDb.putCategory(new clsCategory("Import"));
			int intNewID = GlobalVars.objDb.putWebcam(objImported);
			Assert.True(intNewID > objWebcam.intID);
			clsWebcamData objStored = GlobalVars.objDb.getWebcam(intNewID.ToString());
			Assert.Equal(new[] { "Etna", "http://cams.example/etna.jpg", "45" }, new[] { objStored.strName, objStored.strUrl, objStored.intRefresh.ToString() });
			Assert.Equal(intFrom, GlobalVars.objDb.getWebcam(objWebcam.intID.ToString()).intCategoryID);

			// Webcam > Import of a file that is no exported webcam tells so and adds nothing.
			File.WriteAllText(strFile, "<notawebcam/>");
			selectGroup(objMain, objImported.intCategoryID);
			System.Windows.Forms.Timer timOpen = new System.Windows.Forms.Timer();
			timOpen.Interval = 100;
			timOpen.Tick += delegate {
				foreach (Form frm in Application.OpenForms) {
					if (frm.GetType().Name != "DialogForm" || !frm.Visible) continue;
					foreach (Control ctl in frm.Controls) {
						if (ctl is ComboBox && ((ComboBox)ctl).DropDownStyle == ComboBoxStyle.DropDown) ctl.Text = strFile;
					}
					timOpen.Stop();
					frm.AcceptButton.PerformClick();
					break;
				}
			};
			timOpen.Start();
			List<String> lstMessages = answer(() => click(objMain, "menuItemWebcamImport_Click"));
			timOpen.Dispose();
			Assert.StartsWith(text("Message22"), Assert.Single(lstMessages));
			Assert.Equal(new List<String> { "Etna" }, listedWebcams(objMain));
			objMain.Dispose();
		}

		[Fact]
		public void Language_RelabelsTheMainWindowAndThePropertiesDialog_AndIsStored()
		{
			frmMain objMain = startMain();
			Form frmWebcam = (Form)SyriNex.Interface.FormStorage.getForm(GlobalVars.frmWebcam);
			click(objMain, "menuItemLanguageIT_Click");
			Assert.Equal("it-IT", GlobalVars.objDb.strGetKey("Language"));
			String strItalianExit = ((MenuItem)field(objMain, "menuItemExit")).Text;
			String strItalianName = ((Label)field(frmWebcam, "lblName")).Text;
			Assert.True(((MenuItem)field(objMain, "menuItemLanguageIT")).Checked);

			click(objMain, "menuItemLanguageEN_Click");
			Assert.Equal("en-US", GlobalVars.objDb.strGetKey("Language"));
			Assert.NotEqual(strItalianExit, ((MenuItem)field(objMain, "menuItemExit")).Text);
			Assert.NotEqual(strItalianName, ((Label)field(frmWebcam, "lblName")).Text);
			Assert.False(((MenuItem)field(objMain, "menuItemLanguageIT")).Checked);
			Assert.True(((MenuItem)field(objMain, "menuItemLanguageEN")).Checked);
			objMain.Dispose();
		}

		[Fact]
		public void Help_OpensTheUserGuideInTheBrowser_AndFailsWithoutOne()
		{
			frmMain objMain = startMain();
			Assert.True(File.Exists(Path.Combine(GlobalVars.strPrgPath, "help", "userguide.en-US.htm")));
			click(objMain, "menuItemHelp_Click");

			String strPath = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", "/nonexistent");
			try {
				Assert.Equal("Could not launch IE", Assert.Throws<Exception>(() => ProcessHelp.LaunchIE("file:///nonexistent.htm")).Message);
			} finally {
				Environment.SetEnvironmentVariable("PATH", strPath);
			}
			objMain.Dispose();
		}

		[Fact]
		public void AboutAndExit_TheDialogClosesOnOk_ExitDisposesEveryForm()
		{
			frmMain objMain = startMain();
			Form frmPanel = (Form)SyriNex.Interface.FormStorage.getForm(GlobalVars.frmPanel);
			answer(() => click(objMain, "menuItemAbout_Click"), objMain, () => {
				foreach (Form frm in Application.OpenForms) {
					if (frm is frmAbout) { click(frm, "menuItemOk_Click"); break; }
				}
			});
			click(objMain, "menuItemExit_Click");
			Assert.True(objMain.IsDisposed);
			Assert.True(frmPanel.IsDisposed);
		}
	}
}
