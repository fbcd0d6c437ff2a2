using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SyriNex.Network;
using Xunit;
using static WebcamHolmes.Tests.TestHelp;

namespace WebcamHolmes.Tests
{
	public class SiteTests
	{
		[Fact]
		public void Share_TheSiteKeepsEachSharedWebcam_AndAFailureShowsTheAnswer()
		{
			frmMain objMain = startMain();
			selectGroup(objMain, newGroupWithWebcams("Share", 2));
			int intFiles = Directory.GetFiles(strShareFolder).Length;
			for (int intIndex = 0; intIndex < 2; intIndex++) {
				((ListBox)field(objMain, "lboxWebcams")).SelectedIndex = intIndex;
				Assert.Equal(new List<String> { text("Message13"), text("Message14") }, answer(() => click(objMain, "menuItemWebcamShare_Click")));
			}
			String[] arrFiles = Directory.GetFiles(strShareFolder);
			Assert.Equal(intFiles + 2, arrFiles.Length);
			String strShared = String.Empty;
			foreach (String strFile in arrFiles) strShared += File.ReadAllText(strFile);
			Assert.Contains("http://cams.example/Share1.jpg", strShared);
			Assert.Contains("http://cams.example/Share2.jpg", strShared);
			Assert.Equal(new List<String> { text("Message13") }, answer(() => click(objMain, "menuItemWebcamShare_Click"), strAnswer: "No"));

			useProxy(1);
			try {
				List<String> lstMessages = answer(() => click(objMain, "menuItemWebcamShare_Click"));
				Assert.Equal(text("Message13"), lstMessages[0]);
				Assert.StartsWith(text("Message15") + "\r\nError: ConnectFailure", lstMessages[1]);
			} finally {
				useProxy(intPort);
			}
			Assert.Equal(intFiles + 2, Directory.GetFiles(strShareFolder).Length);
			objMain.Dispose();
		}

		private static List<String> checkUpdate(frmMain objMain, int intProxyPort)
		{
			useProxy(intProxyPort);
			try {
				return answer(() => click(objMain, "timCheckUpdate_Tick"));
			} finally {
				useProxy(intPort);
			}
		}

		[Fact]
		public void UpdateCheck_WarnsOnlyOfAGreaterVersion_ErrsOnceOnANonNumber_RetriesWhenOffline()
		{
			frmMain objMain = startMain();
			Timer tim = (Timer)field(objMain, "timCheckUpdate");
			Assert.True(tim.Enabled);
			Assert.Empty(checkUpdate(objMain, 1));
			Assert.True(tim.Enabled);

			Assert.Empty(checkUpdate(objMain, intPort));
			Assert.False(tim.Enabled);

			List<String> lstMessages = checkUpdate(objMain, startServer("5"));
			Assert.Single(lstMessages);
			Assert.StartsWith(text("Message17"), lstMessages[0]);
			Assert.Contains(text("Message18") + " 1", lstMessages[0]);
			Assert.Contains(text("Message19") + " 5", lstMessages[0]);

			tim.Enabled = true;
			lstMessages = checkUpdate(objMain, startServer("beta"));
			Assert.Single(lstMessages);
			Assert.StartsWith(text("Message16"), lstMessages[0]);
			Assert.False(tim.Enabled);
			objMain.Dispose();
		}

		[Fact]
		public void PostRequest_AnswersThePage_OrTellsTheError()
		{
			clsHtmlForm objForm = new clsHtmlForm("http://www.webcamsoft.example/devel/getlatestversion.php");
			String strFile = Path.GetTempFileName();
			File.WriteAllText(strFile, "unique=abc&swname=WebcamHolmes&ver=1");
			Assert.Equal("1", objForm.strSendPostFile(strFile));
			Assert.StartsWith("Communication error:", objForm.strSendPostRequest(String.Empty, "ver=1"));
			useProxy(1);
			try {
				Assert.Equal("error", objForm.strSendPostRequest("ver=1"));
			} finally {
				useProxy(intPort);
			}
		}

		[Fact]
		public void Start_TheProgramRunsUnderMono_AndKeepsTheDeviceAwake()
		{
			ProcessStartInfo objStart = new ProcessStartInfo("mono", "WebcamHolmes.exe");
			objStart.WorkingDirectory = Path.GetDirectoryName(typeof(frmMain).Assembly.Location);
			objStart.UseShellExecute = false;
			objStart.RedirectStandardError = true;
			objStart.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + intPort;
			objStart.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process objProgram = Process.Start(objStart)) {
				try {
					String strLine;
					while ((strLine = objProgram.StandardError.ReadLine()) != "CoreDll stand-in: SystemIdleTimerReset") {
						Assert.NotNull(strLine);
					}
					Assert.False(objProgram.WaitForExit(3000));
				} finally {
					objProgram.Kill();
				}
			}
		}
	}
}
