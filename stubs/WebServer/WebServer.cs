using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;

//
//-- Stand-in for the servers the program talks to, reached as its http_proxy:
//-- the webcams' image servers (any GET answers a freshly drawn JPEG showing the URL asked and a
//-- running count) and the program's web site (POST /devel/receivewebcam.php keeps each shared
//-- webcam as a file, POST /devel/getlatestversion.php answers the latest version).
//-- Settings: WebServer.exe <port> <latest version> <folder for shared webcams>
//

namespace WebServer
{
	public class clsWebServer
	{
		private HttpListener _objListener = new HttpListener();
		private String _strLatestVersion;
		private String _strShareFolder;
		private int _intFrames;

		public static void Main(String[] arrArgs)
		{
			clsWebServer objServer = new clsWebServer(int.Parse(arrArgs[0]), arrArgs[1], arrArgs[2]);
			Console.WriteLine("Listening on port " + arrArgs[0]);
			objServer.run();
		}

		public clsWebServer(int intPort, String strLatestVersion, String strShareFolder)
		{
			_strLatestVersion = strLatestVersion;
			_strShareFolder = strShareFolder;
			Directory.CreateDirectory(strShareFolder);
			//-- Any host: as a proxy it is asked for every host's URLs
			_objListener.Prefixes.Add("http://*:" + intPort + "/");
			_objListener.Start();
		}

		/** Answer requests until stop is called.
		 */
		public void run()
		{
			try
			{
				while (true)
				{
					answer(_objListener.GetContext());
				}
			}
			catch (HttpListenerException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
		}

		public void stop()
		{
			_objListener.Close();
		}

		private void answer(HttpListenerContext objContext)
		{
			HttpListenerRequest objRequest = objContext.Request;
			HttpListenerResponse objResponse = objContext.Response;
			String strUrl = objRequest.RawUrl;
			Console.WriteLine(objRequest.HttpMethod + " " + strUrl);
			try
			{
				if ("POST" == objRequest.HttpMethod)
				{
					MemoryStream objBody = new MemoryStream();
					objRequest.InputStream.CopyTo(objBody);
					String strAnswer;
					if (objRequest.Url.AbsolutePath.EndsWith("/receivewebcam.php"))
					{
						strAnswer = strReceiveWebcam(objRequest.ContentType, Encoding.UTF8.GetString(objBody.ToArray()));
					}
					else if (objRequest.Url.AbsolutePath.EndsWith("/getlatestversion.php"))
					{
						strAnswer = strGetLatestVersion(Encoding.ASCII.GetString(objBody.ToArray()));
					}
					else
					{
						objResponse.StatusCode = 404;
						strAnswer = "Not found: " + strUrl;
					}
					writeAnswer(objResponse, "text/plain", Encoding.ASCII.GetBytes(strAnswer));
				}
				else
				{
					writeAnswer(objResponse, "image/jpeg", bytDrawFrame(strUrl, Interlocked.Increment(ref _intFrames)));
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				objResponse.Abort();
			}
		}

		private static void writeAnswer(HttpListenerResponse objResponse, String strType, Byte[] bytAnswer)
		{
			objResponse.ContentType = strType;
			objResponse.ContentLength64 = bytAnswer.Length;
			objResponse.OutputStream.Write(bytAnswer, 0, bytAnswer.Length);
			objResponse.Close();
		}

		/** A JPEG frame showing the URL asked and the frame number.
		 */
		private static Byte[] bytDrawFrame(String strUrl, int intFrame)
		{
			Bitmap objFrame = new Bitmap(320, 240);
			Graphics gfxFrame = Graphics.FromImage(objFrame);
			gfxFrame.Clear(Color.FromArgb((intFrame * 40) % 256, 90, 140));
			Font objFont = new Font(FontFamily.GenericSansSerif, 12);
			gfxFrame.DrawString(strUrl, objFont, Brushes.White, new RectangleF(10, 10, 300, 120));
			gfxFrame.DrawString("Frame " + intFrame, new Font(FontFamily.GenericSansSerif, 24), Brushes.Yellow, 10, 150);
			gfxFrame.Dispose();
			MemoryStream objStream = new MemoryStream();
			objFrame.Save(objStream, ImageFormat.Jpeg);
			return objStream.ToArray();
		}

		/** Reads the body clsHtmlForm.strSendWebcam writes: the "webcamfile" part with the
		 * webcam's XML and the "unique" part with the program's ID. Keeps the webcam as a file.
		 */
		private String strReceiveWebcam(String strContentType, String strBody)
		{
			String strBoundary = "--" + strContentType.Substring(strContentType.IndexOf("boundary=") + 9);
			String strXml = null;
			String strUnique = null;
			foreach (String strPart in strBody.Split(new String[] { strBoundary }, StringSplitOptions.None))
			{
				int intBodyStart = strPart.IndexOf("\r\n\r\n");
				if (-1 == intBodyStart)
				{
					continue;
				}
				String strValue = strPart.Substring(intBodyStart + 4);
				if (strValue.EndsWith("\r\n"))
				{
					strValue = strValue.Substring(0, strValue.Length - 2);
				}
				if (strPart.Substring(0, intBodyStart).Contains("name=\"webcamfile\""))
				{
					//-- The file as XmlSerializer writes it, after its byte order mark
					strXml = strValue.TrimStart('\uFEFF');
				}
				else if (strPart.Substring(0, intBodyStart).Contains("name=\"unique\""))
				{
					strUnique = strValue;
				}
			}
			if (null == strXml || null == strUnique)
			{
				return "Error: the webcamfile and unique parts are both needed.";
			}

			XmlDocument objXml = new XmlDocument();
			try
			{
				objXml.LoadXml(strXml);
			}
			catch (XmlException ex)
			{
				return "Error: the webcam file is not XML: " + ex.Message;
			}
			XmlNode objUrl = objXml.SelectSingleNode("/clsWebcamData/strUrl");
			if (null == objUrl || String.Empty == objUrl.InnerText.Trim())
			{
				return "Error: the file holds no webcam.";
			}
			File.WriteAllText(Path.Combine(_strShareFolder, strUnique + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xml"), strXml);
			return "1";
		}

		/** Reads the form fields unique, swname and ver; answers the latest version.
		 */
		private String strGetLatestVersion(String strBody)
		{
			NameValueCollection objFields = HttpUtility.ParseQueryString(strBody);
			Console.WriteLine("Version check: unique=" + objFields["unique"] + " swname=" + objFields["swname"] + " ver=" + objFields["ver"]);
			return _strLatestVersion;
		}
	}
}
