using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WebcamHolmes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebcamHolmes.Tests
{
	/// <summary>
	/// Drives the program as a user does: the main window as Program starts it, its private
	/// handlers as the menus call them, and its message boxes and dialogs answered on screen.
	/// Every request goes to the web server stand-in, as the start command's http_proxy does.
	/// </summary>
	public static class TestHelp
	{
		public static String strShareFolder = Path.Combine(Path.GetTempPath(), "webcamholmes-tests");
		public static String strDatabase = Path.Combine(Path.GetDirectoryName(typeof(frmMain).Assembly.Location), "WebcamHolmes.sdf");
		public static int intPort;

		/** Each run starts as a new install, with the stand-in on its own free port. */
		static TestHelp()
		{
			File.Delete(strDatabase);
			intPort = startServer("1");
		}

		/** Starts a web server stand-in answering strLatestVersion and makes it the proxy. */
		public static int startServer(String strLatestVersion)
		{
			TcpListener objFree = new TcpListener(IPAddress.Loopback, 0);
			objFree.Start();
			int intFreePort = ((IPEndPoint)objFree.LocalEndpoint).Port;
			objFree.Stop();
			WebServer.clsWebServer objServer = new WebServer.clsWebServer(intFreePort, strLatestVersion, strShareFolder);
			Thread objThread = new Thread(objServer.run);
			objThread.IsBackground = true;
			objThread.Start();
			useProxy(intFreePort);
			return intFreePort;
		}

		public static void useProxy(int intProxyPort)
		{
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + intProxyPort);
		}

		private static frmMain objLastMain;

		/** Dispose leaves a main window's update timer running: the earlier window's stops, so its checks do not reach a later test. */
		public static frmMain startMain()
		{
			useProxy(intPort);
			if (objLastMain != null) ((System.Windows.Forms.Timer)field(objLastMain, "timCheckUpdate")).Enabled = false;
			frmMain objMain = objLastMain = new frmMain();
			objMain.Show();
			pump(100);
			return objMain;
		}

		public static Object field(Object objTarget, String strName)
		{
			for (Type objType = objTarget.GetType(); objType != null; objType = objType.BaseType) {
				FieldInfo objField = objType.GetField(strName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (objField != null) return objField.GetValue(objTarget);
			}
			throw new MissingFieldException(strName);
		}

		/** Calls an event handler as its menu item or picture box does. */
		public static void click(Object objTarget, String strHandler)
		{
			try {
				objTarget.GetType().GetMethod(strHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objTarget, new Object[] { null, EventArgs.Empty });
			} catch (TargetInvocationException ex) {
				throw ex.InnerException;
			}
		}

		/** Keeps the message loop running for intMs, or until booDone is true. */
		public static void pump(int intMs, Func<Boolean> booDone = null)
		{
			DateTime dtmEnd = DateTime.Now.AddMilliseconds(intMs);
			while (DateTime.Now < dtmEnd && (booDone == null || !booDone())) {
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/**
		 * Runs a command; objOnShown runs once objWait is shown (the input box, a dialog), and
		 * every message box is answered with strAnswer (or its only button). Returns the messages.
		 */
		public static List<String> answer(Action objCommand, Control objWait = null, Action objOnShown = null, String strAnswer = "Yes")
		{
			List<String> lstMessages = new List<String>();
			System.Windows.Forms.Timer timAnswer = new System.Windows.Forms.Timer();
			timAnswer.Interval = 100;
			timAnswer.Tick += delegate {
				if (objOnShown != null && objWait.Visible) {
					Action objShown = objOnShown;
					objOnShown = null;
					objShown();
					return;
				}
				foreach (Form frm in Application.OpenForms) {
					if (frm.GetType().Name != "MessageBoxForm" || !frm.Visible) continue;
					lstMessages.Add((String)field(frm, "msgbox_text"));
					Button[] arrButtons = (Button[])field(frm, "buttons");
					foreach (Button btn in arrButtons) {
						if (btn != null && (btn.Text.Replace("&", "") == strAnswer || arrButtons[1] == null)) {
							btn.PerformClick();
							break;
						}
					}
					break;
				}
			};
			timAnswer.Start();
			try {
				objCommand();
			} finally {
				timAnswer.Stop();
				timAnswer.Dispose();
			}
			return lstMessages;
		}

		public static String text(String strKey)
		{
			return GlobalVars.objMultilanguage.strGetText(strKey);
		}

		public static void selectGroup(frmMain objMain, int intCategoryID)
		{
			ComboBox cbox = (ComboBox)field(objMain, "cboxCategories");
			cbox.SelectedValue = intCategoryID;
			pump(50);
		}

		public static void selectWebcam(frmMain objMain, int intWebcamID)
		{
			ListBox lbox = (ListBox)field(objMain, "lboxWebcams");
			lbox.SelectedValue = intWebcamID;
			pump(50);
		}

		/** Opens the panel on a group, as Webcam > Panel does with its first webcam selected. */
		public static void openPanel(frmMain objMain, int intCategoryID)
		{
			selectGroup(objMain, intCategoryID);
			((ListBox)field(objMain, "lboxWebcams")).SelectedIndex = 0;
			click(objMain, "menuItemPanel_Click");
		}

		/** The names the webcam list shows. */
		public static List<String> listedWebcams(frmMain objMain)
		{
			List<String> lstNames = new List<String>();
			foreach (DataRowView objRow in ((ListBox)field(objMain, "lboxWebcams")).Items) {
				lstNames.Add(objRow["strName"].ToString().Trim());
			}
			return lstNames;
		}

		/** A new group holding intCount webcams served by the stand-in, refreshing every second. */
		public static int newGroupWithWebcams(String strName, int intCount)
		{
			int intCategoryID = GlobalVars.objDb.putCategory(new clsCategory(strName));
			for (int intIndex = 1; intIndex <= intCount; intIndex++) {
				GlobalVars.objDb.putWebcam(new clsWebcamData(strName + " cam" + intIndex, "http://cams.example/" + strName.Replace(" ", "") + intIndex + ".jpg", 1, intCategoryID));
			}
			return intCategoryID;
		}
	}
}
