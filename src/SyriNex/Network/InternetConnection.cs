using System;
using System.Net;

namespace SyriNex.Network
{
    /// <summary>
    /// Probes a fixed site with a plain GET to decide whether the device is online.
    /// </summary>
    public class InternetConnection
    {
        #region Constants
        /// <summary>
        /// URL to use to test if there is an Internet connection
        /// </summary>
        private const String URL = "http://www.webcamshare.example";
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the InternetConnection class
        /// </summary>
        public InternetConnection()
        {
        } 
        #endregion

        #region Static methods
        /// <summary>
        /// Check if Internet connection is present
        /// 
        /// It tries to connect with baseUrl and,
        /// if server response in 200 (OK) return true
        /// </summary>
        /// <returns>true if connection is present, otherwise returns false</returns>
        public static Boolean IsPresent()
        {
            HttpWebRequest objHttpRequest = null;
            HttpWebResponse objHttpResponse = null;
            Boolean boolResult = false;

            // Any failure returns false: DNS, connect or timeout errors, and non-success HTTP
            // statuses, which GetResponse normally raises as WebException.
            try
            {
                //new web request
                objHttpRequest = (HttpWebRequest)HttpWebRequest.Create(URL);
                //got the request
                objHttpResponse = (HttpWebResponse)objHttpRequest.GetResponse();
                // Only 200 counts as online. A 2xx other than 200 still returns false.
                if (objHttpResponse.StatusCode == HttpStatusCode.OK)
                {
                    //no error, the page loaded right!
                    boolResult = true;
                }
                else
                {
                    //gotta error
                    boolResult = false;
                }

                //cleanup
                objHttpRequest = null;
                // Closing the response releases the connection for later requests. This happens
                // only on the success path.
                objHttpResponse.Close();
                objHttpResponse = null;
            }
            catch
            {
                boolResult = false;
            }

            return boolResult;
        } 
        #endregion
    }
}
