using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace SyriNex.Network
{
    /// <summary>
    /// Send a request to a URL in the same way a Web-form does
    /// </summary>
    public class clsHtmlForm
    {
        #region Fields
        /// <summary>
        /// Stays empty when the default constructor is used. The one-argument overloads then post
        /// to an empty URL, Create throws, and the caught error becomes the return value.
        /// </summary>
        private String _strUrl;
        #endregion

        #region Constructors
        /// <summary>
        /// Default costructor
        /// </summary>
        public clsHtmlForm()
        {
            _strUrl = String.Empty;
        }

        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="strUrl">Post url</param>
        public clsHtmlForm(String strUrl)
        {
            _strUrl = strUrl;
        }
        #endregion

        #region public INSTANCE methods
        /// <summary>
        /// Send the post request to a URL and return the response
        /// </summary>
        /// <param name="strParams">Params to passo to the page</param>
        /// <returns>page response</returns>
        public String strSendPostRequest(String strParams)
        {
            return strSendPostRequest(_strUrl, strParams);
        }

        /// <summary>
        /// Send the post request to a URL and return the response and so can
        /// handle different pages
        /// </summary>
        /// <param name="strUrl">Url</param>
        /// <param name="strParams">Params to pass to the page</param>
        /// <returns>Page response</returns>
        public String strSendPostRequest(String strUrl, String strParams)
        {
            HttpWebRequest objHttpRequest;
            HttpWebResponse objHttpResponse = null;
            StreamReader objStreamReader = null;
            String strResult = String.Empty;

            // The return value is the response body on success, "error" on a WebException, or
            // "Communication error:" plus the message for any other exception. Callers must tell
            // these apart from a real body by content alone.
            try
            {
                //create the request, writind the params passed
                objHttpRequest = (HttpWebRequest)HttpWebRequest.Create(strUrl);
                objHttpRequest.Method = "POST";
                objHttpRequest.ContentType = "application/x-www-form-urlencoded";
                // ContentLength counts characters, and exactly that many ASCII bytes are written.
                // ASCII encodes each char as one byte, so the counts match; non-ASCII chars are
                // sent as '?'.
                objHttpRequest.ContentLength = strParams.Length;
                // Timeout is in milliseconds: 10000 = 10 s for the whole request.
                objHttpRequest.Timeout = 10000;//10 secondi
                Stream objStreamData = objHttpRequest.GetRequestStream();
                objStreamData.Write(System.Text.Encoding.ASCII.GetBytes(strParams), 0, strParams.Length);

                //Chiusura dello stream dei dati
                objStreamData.Close();

                //Prendo la risposta e le intestazioni e la mostro
                objHttpResponse = (HttpWebResponse)objHttpRequest.GetResponse();
                objStreamReader = new StreamReader(objHttpResponse.GetResponseStream());
                strResult = objStreamReader.ReadToEnd();
                objHttpResponse.Close();
            }
            catch (WebException why)
            {
                //carico la risposta
                HttpWebResponse response = (HttpWebResponse)why.Response;
                //se la risposta esiste la mostro
                if (response != null)
                {
                    // The message box appears only when the server actually answered. Timeouts and
                    // name failures return "error" without one.
                    MessageBox.Show("Communication error: " + response.StatusDescription);
                    response.Close();
                }
                return "error";
            }
            catch (Exception ex)
            {
                return "Communication error:" + ex.Message;
            }
            finally
            {
                // Closes the response again in case reading the body threw after GetResponse
                // succeeded. Closing twice is harmless.
                if (objHttpResponse != null)
                {
                    objHttpResponse.Close();
                }
            }
            return strResult;
        }

        public String strSendPostFile(String strFileName)
        {
            return strSendPostFile(_strUrl, strFileName);
        }

        public String strSendPostFile(String strUrl, String strFileName)
        {
            return strSendPostRequest(strUrl, File.ReadAllText(strFileName));
        }

        /// <summary>
        /// Transfert xml file to the webpage
        /// </summary>
        /// <param name="strUniqueCode">unique code</param>
        /// <param name="strFileName">filename containing xml data</param>
        /// <returns></returns>
        public String strSendWebcam(String strUniqueCode, String strFileName)
        {
            HttpWebRequest objHttpRequest;                                  //webrequest
            HttpWebResponse objHttpResponse = null;                         //webresponse
            StreamReader objStreamReader = null;                            //to read webresponse
            String strResult = String.Empty;

            try
            {
                //streams
                Stream objStreamData;                                       //postdata stream
                // The body is built fully in memory first, so its exact length is known before
                // GetRequestStream. ContentLength must be set before that call.
                MemoryStream objMemStream = new MemoryStream();             //postdata to write
                BinaryWriter objBinWriter = new BinaryWriter(objMemStream); //binary writer on postdata
                //read the binary xml file. There are no proiblems to convert it in an ascii
                //file using File.ReadAllText cause after read the file it is destroyed cause
                //the BinaryWriter add some extras character between lines (i known, than was to late
                //to find it out)
                FileStream objFileStream = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
                // The whole file is held in memory, so large files cost their full size in RAM.
                Byte[] bytFileData = new Byte[objFileStream.Length];
                objFileStream.Read(bytFileData, 0, (Int32)objFileStream.Length);//read the file
                objFileStream.Close();//close the stream

                //add the xml file to the objMemStream
                objBinWriter.Write(Encoding.ASCII.GetBytes("------------ThIs_Is_tHe_bouNdaRY_$\r\n"));
                objBinWriter.Write(Encoding.ASCII.GetBytes("Content-Disposition: form-data; name=\"webcamfile\"; filename=\"webcam.xml\"\r\r\n\r\n"));
                objBinWriter.Write(bytFileData);
                objBinWriter.Write(Encoding.ASCII.GetBytes("\r\n"));

                //add the unique code to the objMemStream
                objBinWriter.Write(Encoding.ASCII.GetBytes("------------ThIs_Is_tHe_bouNdaRY_$\r\n"));
                objBinWriter.Write(Encoding.ASCII.GetBytes("Content-Disposition: form-data; name=\"unique\"\r\n\r\n"));
                // Non-ASCII chars in the code are sent as '?'.
                objBinWriter.Write(Encoding.ASCII.GetBytes(strUniqueCode));
                objBinWriter.Write(Encoding.ASCII.GetBytes("\r\n"));

                //add the boundary signature to the objMemStream
                objBinWriter.Write(Encoding.ASCII.GetBytes("------------ThIs_Is_tHe_bouNdaRY_$--"));

                //create the web request
                objHttpRequest = (HttpWebRequest)HttpWebRequest.Create("http://www.webcamshare.example/devel/receivewebcam.php");
                objHttpRequest.Method = "POST";
                // The boundary here has 10 leading dashes; the body lines have 12. Multipart
                // delimiter lines are "--" + boundary, so 2 + 10 = 12. Changing one side requires
                // changing the other.
                objHttpRequest.ContentType = "multipart/form-data; boundary=----------ThIs_Is_tHe_bouNdaRY_$";
                // The length comes from the finished memory stream, so it covers the file and
                // every header and delimiter byte.
                objHttpRequest.ContentLength = objMemStream.Length;
                objHttpRequest.Timeout = 10000;//10 secondi

                //send the HttpWebRequest
                objStreamData = objHttpRequest.GetRequestStream();
                objMemStream.WriteTo(objStreamData);
                objMemStream.Close();
                objMemStream = null;
                objBinWriter.Close();
                objBinWriter = null;
                objStreamData.Close();

                //wait for the response
                objHttpResponse = (HttpWebResponse)objHttpRequest.GetResponse();
                objStreamReader = new StreamReader(objHttpResponse.GetResponseStream());
                strResult = objStreamReader.ReadToEnd();
                objHttpResponse.Close();

                //return the response
                return strResult;
            }
            catch (Exception ex)
            {
                // The exception message is returned like a server body, so callers cannot tell
                // failure from success by type.
                return ex.Message;
            }
            finally
            {
                if (objHttpResponse != null)
                {
                    objHttpResponse.Close();
                }
            }
        }
        #endregion 
    }
}
