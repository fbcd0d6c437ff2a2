using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

//
//-- This class loads the frames of a webcam into a picture box.
//

namespace WebcamHolmes
{
    // ===========================================================================================
    // clsWebcamEye CLASS
    // ===========================================================================================

    public class clsWebcamEye
    {
        #region -- Local variables ------------------------------------------------------------
        public clsWebcamData _objWebcamData;
        private PictureBox _pboxWebcam;
        /// <summary>
        /// Frames are handed to the UI thread through this form.
        /// </summary>
        private Form _frmOwner;
        /// <summary>
        /// Seconds counted by timeToRefresh since the last frame was asked for.
        /// </summary>
        private int _intSeconds;
        /// <summary>
        /// True while a download runs, so a slow webcam is never asked twice at once.
        /// </summary>
        private volatile Boolean _booLoading;
        private Boolean _booEnabled;
        private Boolean _booMustResized;
        /// <summary>
        /// Frames are fitted to this size: the picture box's size, taken again after MustResized.
        /// </summary>
        private Size _objFrameSize;
        #endregion

        #region -- Class constructor ----------------------------------------------------------
        /** Loads the first frame at once.
         */
        public clsWebcamEye(clsWebcamData objWebcamData, PictureBox pboxWebcam, Form frmOwner)
        {
            _objWebcamData = objWebcamData;
            _pboxWebcam = pboxWebcam;
            _frmOwner = frmOwner;
            _objFrameSize = pboxWebcam.Size;
            //-- The form may not be shown yet: it needs its handle to take frames from the download
            IntPtr ptrHandle = frmOwner.Handle;
            startLoading();
        }
        #endregion

        #region -- Class properties -----------------------------------------------------------
        /// <summary>
        /// False after stopLoading: no frame is loaded or shown.
        /// </summary>
        public Boolean Enabled
        {
            get { return _booEnabled; }
        }

        /// <summary>
        /// Set when the picture box changed size: the next frame is fitted to the new size.
        /// </summary>
        public Boolean MustResized
        {
            get { return _booMustResized; }
            set { _booMustResized = value; }
        }
        #endregion

        #region -- Public methods and functions -----------------------------------------------
        /** Load a frame now and refresh from then on.
         */
        public void startLoading()
        {
            _booEnabled = true;
            loadFrame();
        }

        /** Stop refreshing; the last frame stays.
         */
        public void stopLoading()
        {
            _booEnabled = false;
        }

        /** Called once a second: loads a new frame when intRefresh seconds have passed.
         */
        public void timeToRefresh()
        {
            if (!_booEnabled)
            {
                return;
            }
            _intSeconds++;
            if (_intSeconds >= _objWebcamData.intRefresh)
            {
                loadFrame();
            }
        }
        #endregion

        #region -- Private methods ------------------------------------------------------------
        private void loadFrame()
        {
            if (_booLoading)
            {
                return;
            }
            _booLoading = true;
            _intSeconds = 0;
            ThreadPool.QueueUserWorkItem(new WaitCallback(downloadFrame));
        }

        /** Runs off the UI thread. A failed download keeps the last frame.
         */
        private void downloadFrame(Object objState)
        {
            try
            {
                HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(_objWebcamData.strUrl);
                objRequest.Timeout = 10000;
                using (HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse())
                {
                    MemoryStream objStream = new MemoryStream();
                    objResponse.GetResponseStream().CopyTo(objStream);
                    _frmOwner.BeginInvoke(new Action<Image>(showFrame), Image.FromStream(objStream));
                }
            }
            catch
            {
            }
            _booLoading = false;
        }

        /** Runs on the UI thread.
         */
        private void showFrame(Image objFrame)
        {
            if (!_booEnabled)
            {
                return;
            }
            if (_booMustResized)
            {
                _objFrameSize = _pboxWebcam.Size;
                _booMustResized = false;
            }
            _pboxWebcam.Image = new Bitmap(objFrame, _objFrameSize);
        }
        #endregion
    }
    // ===========================================================================================
}
