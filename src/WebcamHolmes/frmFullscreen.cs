using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace WebcamHolmes
{
    /// <summary>
    /// Show any webcam on full screen
    /// </summary>
    public class frmFullscreen : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pboxWebcam;
        private System.Windows.Forms.PictureBox pboxStopRefresh;
        private System.Windows.Forms.PictureBox pboxSnapshot;
        private System.Windows.Forms.PictureBox pboxStartRefresh;
        private System.Windows.Forms.PictureBox pboxClose;
        private System.Windows.Forms.Timer timWebcam;
        private System.Windows.Forms.PictureBox pboxZoomIn;
        private System.Windows.Forms.PictureBox pboxZoomOut;
        private System.Windows.Forms.PictureBox pboxBarClose;
        private System.Windows.Forms.PictureBox pboxBarOpen;
        /// <summary>
        /// Stays null until assignWebcam and after releaseWebcam. The timer and toolbar handlers
        /// dereference it unchecked.
        /// </summary>
        private clsWebcamEye _objWebcamEye;
        /// <summary>
        /// Screen width captured at construction. Resize compares against it to ignore Resize
        /// events that do not change the screen width.
        /// </summary>
        private Int32 _intSaveWidth;
        /// <summary>
        /// Refresh state saved while the toolbar is collapsed, because both refresh buttons are
        /// hidden then.
        /// </summary>
        private Boolean _booWebcamStopped;

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFullscreen));
            this.pboxWebcam = new System.Windows.Forms.PictureBox();
            this.pboxStopRefresh = new System.Windows.Forms.PictureBox();
            this.pboxSnapshot = new System.Windows.Forms.PictureBox();
            this.pboxStartRefresh = new System.Windows.Forms.PictureBox();
            this.pboxClose = new System.Windows.Forms.PictureBox();
            this.timWebcam = new System.Windows.Forms.Timer();
            this.pboxZoomIn = new System.Windows.Forms.PictureBox();
            this.pboxZoomOut = new System.Windows.Forms.PictureBox();
            this.pboxBarClose = new System.Windows.Forms.PictureBox();
            this.pboxBarOpen = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pboxWebcam
            // 
            this.pboxWebcam.Location = new System.Drawing.Point(22, 22);
            this.pboxWebcam.Name = "pboxWebcam";
            this.pboxWebcam.Size = new System.Drawing.Size(195, 257);
            this.pboxWebcam.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pboxStopRefresh
            // 
            this.pboxStopRefresh.Image = ((System.Drawing.Image)(resources.GetObject("pboxStopRefresh.Image")));
            this.pboxStopRefresh.Location = new System.Drawing.Point(26, 0);
            this.pboxStopRefresh.Name = "pboxStopRefresh";
            this.pboxStopRefresh.Size = new System.Drawing.Size(26, 28);
            this.pboxStopRefresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxStopRefresh.Click += new System.EventHandler(this.pboxStopRefresh_Click);
            // 
            // pboxSnapshot
            // 
            this.pboxSnapshot.Image = ((System.Drawing.Image)(resources.GetObject("pboxSnapshot.Image")));
            this.pboxSnapshot.Location = new System.Drawing.Point(52, 0);
            this.pboxSnapshot.Name = "pboxSnapshot";
            this.pboxSnapshot.Size = new System.Drawing.Size(26, 28);
            this.pboxSnapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxSnapshot.Click += new System.EventHandler(this.pboxSnapshot_Click);
            // 
            // pboxStartRefresh
            // 
            this.pboxStartRefresh.Image = ((System.Drawing.Image)(resources.GetObject("pboxStartRefresh.Image")));
            this.pboxStartRefresh.Location = new System.Drawing.Point(26, 0);
            this.pboxStartRefresh.Name = "pboxStartRefresh";
            this.pboxStartRefresh.Size = new System.Drawing.Size(26, 28);
            this.pboxStartRefresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxStartRefresh.Visible = false;
            this.pboxStartRefresh.Click += new System.EventHandler(this.pboxStartRefresh_Click);
            // 
            // pboxClose
            // 
            this.pboxClose.Image = ((System.Drawing.Image)(resources.GetObject("pboxClose.Image")));
            this.pboxClose.Location = new System.Drawing.Point(0, 0);
            this.pboxClose.Name = "pboxClose";
            this.pboxClose.Size = new System.Drawing.Size(26, 28);
            this.pboxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxClose.Click += new System.EventHandler(this.pboxClose_Click);
            // 
            // timWebcam
            // 
            this.timWebcam.Interval = 1000;
            this.timWebcam.Tick += new System.EventHandler(this.timWebcam_Tick);
            // 
            // pboxZoomIn
            // 
            this.pboxZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("pboxZoomIn.Image")));
            this.pboxZoomIn.Location = new System.Drawing.Point(78, 0);
            this.pboxZoomIn.Name = "pboxZoomIn";
            this.pboxZoomIn.Size = new System.Drawing.Size(26, 28);
            this.pboxZoomIn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxZoomIn.Click += new System.EventHandler(this.pboxZoomIn_Click);
            // 
            // pboxZoomOut
            // 
            this.pboxZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("pboxZoomOut.Image")));
            this.pboxZoomOut.Location = new System.Drawing.Point(104, 0);
            this.pboxZoomOut.Name = "pboxZoomOut";
            this.pboxZoomOut.Size = new System.Drawing.Size(26, 28);
            this.pboxZoomOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxZoomOut.Click += new System.EventHandler(this.pboxZoomOut_Click);
            // 
            // pboxBarClose
            // 
            this.pboxBarClose.Image = ((System.Drawing.Image)(resources.GetObject("pboxBarClose.Image")));
            this.pboxBarClose.Location = new System.Drawing.Point(130, 0);
            this.pboxBarClose.Name = "pboxBarClose";
            this.pboxBarClose.Size = new System.Drawing.Size(10, 28);
            this.pboxBarClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxBarClose.Click += new System.EventHandler(this.pboxBarClose_Click);
            // 
            // pboxBarOpen
            // 
            this.pboxBarOpen.Image = ((System.Drawing.Image)(resources.GetObject("pboxBarOpen.Image")));
            this.pboxBarOpen.Location = new System.Drawing.Point(0, 0);
            this.pboxBarOpen.Name = "pboxBarOpen";
            this.pboxBarOpen.Size = new System.Drawing.Size(10, 28);
            this.pboxBarOpen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pboxBarOpen.Visible = false;
            this.pboxBarOpen.Click += new System.EventHandler(this.pboxBarOpen_Click);
            // 
            // frmFullscreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Controls.Add(this.pboxBarOpen);
            this.Controls.Add(this.pboxBarClose);
            this.Controls.Add(this.pboxZoomOut);
            this.Controls.Add(this.pboxZoomIn);
            this.Controls.Add(this.pboxStartRefresh);
            this.Controls.Add(this.pboxSnapshot);
            this.Controls.Add(this.pboxClose);
            this.Controls.Add(this.pboxStopRefresh);
            this.Controls.Add(this.pboxWebcam);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmFullscreen";
            this.Text = "Webcam Holmes";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Resize += new System.EventHandler(this.frmFullscreen_Resize);
            this.ResumeLayout(false);

        }

        #region Instance public methods
        /// <summary>
        /// Initializes a new instance of the frmFullscreen class
        /// </summary>
        public frmFullscreen()
        {
            InitializeComponent();

            //I'll throw webcam loading when width change
            _intSaveWidth = Screen.PrimaryScreen.Bounds.Width;
        }

        /// <summary>
        /// Assign a webcam to the form 
        /// </summary>
        /// <param name="objWebcam">the webcam class</param>
        public void assignWebcam(clsWebcamData objWebcam)
        {
            //clean up picturebox from any previous webcam
            if (pboxWebcam.Image != null)
            {
                // Paints the old frame black in place, so the previous webcam is not shown before
                // the first new image arrives.
                Graphics gfxCleaner = Graphics.FromImage(pboxWebcam.Image);
                gfxCleaner.Clear(Color.Black);
            }
            
            //reset the picturebox bounds
            pboxWebcam.Size = this.Size;
            pboxWebcam.Top = 0;
            pboxWebcam.Left = 0;

            //immediatly load the webcam and set timeout for further refresh
            _objWebcamEye = null;
            _objWebcamEye = new clsWebcamEye(objWebcam, pboxWebcam, this);
            pboxStopRefresh.Visible = true;
            pboxStartRefresh.Visible = false;
            // The timer fires every 1000 ms. Each tick asks the eye whether to refresh.
            timWebcam.Enabled = true;
        } 
        #endregion

        #region Internal use methods

        /// <summary>
        /// Stop current webcam and set vars to null
        /// </summary>
        private void releaseWebcam()
        {
            // The timer is stopped first so a tick cannot reach the eye after it is set to null.
            timWebcam.Enabled = false;
            _objWebcamEye.stopLoading();
            _objWebcamEye = null;
        }

        /// <summary>
        /// Click on start refresh webcam
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void pboxStartRefresh_Click(object sender, System.EventArgs e)
        {
            _objWebcamEye.startLoading();
            pboxStartRefresh.Visible = false;
            pboxStopRefresh.Visible = true;
            timWebcam.Enabled = true;
        }

        /// <summary>
        /// Click on Stop refresh webcam
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void pboxStopRefresh_Click(object sender, System.EventArgs e)
        {
            _objWebcamEye.stopLoading();
            pboxStartRefresh.Visible = true;
            pboxStopRefresh.Visible = false;
            timWebcam.Enabled = false;
        }

        /// <summary>
        /// Click on close current webcam
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void pboxClose_Click(object sender, System.EventArgs e)
        {
            releaseWebcam();
            this.Hide();
        }

        /// <summary>
        /// Click on snapshot current webcam
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void pboxSnapshot_Click(object sender, System.EventArgs e)
        {
            // The stop button's visibility is the "currently refreshing" flag. The image is frozen
            // so the saved frame is stable.
            if (pboxStopRefresh.Visible)
            {
                //the webcam is loading right now, stop it to snapshot
                _objWebcamEye.stopLoading();
            }

            String strFileName;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // Only BMP is offered, but a typed .png, .jpg or .gif extension is honored below.
            saveFileDialog1.Filter = "BMP Format|*.bmp";
            // The default name is webcam name, "-", then a 14-digit timestamp, so snapshots sort
            // by time.
            saveFileDialog1.FileName = _objWebcamEye._objWebcamData.strName + "-" + DateTime.Now.ToString("yyyyMMddHHmmss");

            if (DialogResult.OK == saveFileDialog1.ShowDialog())
            {
                strFileName = saveFileDialog1.FileName;
                // ToUpper makes ".jpg" and ".JPG" match. Other extensions, ".jpeg" included, save
                // as BMP under that name.
                switch (Path.GetExtension(strFileName).ToUpper())
                {
                    case ".PNG":
                        pboxWebcam.Image.Save(strFileName, System.Drawing.Imaging.ImageFormat.Png);
                        break;
                    case ".JPG":
                        pboxWebcam.Image.Save(strFileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                    case ".GIF":
                        pboxWebcam.Image.Save(strFileName, System.Drawing.Imaging.ImageFormat.Gif);
                        break;
                    default:
                        pboxWebcam.Image.Save(strFileName, System.Drawing.Imaging.ImageFormat.Bmp);
                        break;
                }
                MessageBox.Show("Picture saved.", "Webcam Holmes");
            }

            // Refreshing restarts only if it was running before the dialog, whether or not the
            // user saved.
            if (pboxStopRefresh.Visible)
            {
                //the webcam is loading right now, restart it
                _objWebcamEye.startLoading();
            }
        }

        /// <summary>
        /// Click on Zoom In webcam
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void pboxZoomIn_Click(object sender, System.EventArgs e)
        {
            // Grows 10% with truncation: 195 -> 214. Zooming out then gives 192, so in/out steps
            // do not cancel exactly.
            pboxWebcam.Width = (Int32)(pboxWebcam.Width * 1.1);
            pboxWebcam.Height = (Int32)(pboxWebcam.Height * 1.1);

            //check if image is larger than screen
            Int32 intTemp;

            intTemp = (Screen.PrimaryScreen.Bounds.Width - pboxWebcam.Width) / 2;
            // Centers only along axes where the image is smaller than the screen. Otherwise the
            // last position is kept, and AutoScroll allows panning.
            if (intTemp > 0)
            {
                pboxWebcam.Left = intTemp;
            }
            intTemp = (Screen.PrimaryScreen.Bounds.Height - pboxWebcam.Height) / 2;
            if (intTemp > 0)
            {
                pboxWebcam.Top = intTemp;
            }
        }

        /// <summary>
        /// Click on zoom out webcam
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void pboxZoomOut_Click(object sender, System.EventArgs e)
        {
            // Shrinks 10% with truncation. Repeated clicks drive the size toward 0; 1 * 0.9
            // truncates to 0.
            pboxWebcam.Width = (Int32)(pboxWebcam.Width * 0.9);
            pboxWebcam.Height = (Int32)(pboxWebcam.Height * 0.9);

            //check if image is larger than screen
            Int32 intTemp;

            intTemp = (Screen.PrimaryScreen.Bounds.Width - pboxWebcam.Width) / 2;
            if (intTemp > 0)
            {
                pboxWebcam.Left = intTemp;
            }
            intTemp = (Screen.PrimaryScreen.Bounds.Height - pboxWebcam.Height) / 2;
            if (intTemp > 0)
            {
                pboxWebcam.Top = intTemp;
            }
        }

        /// <summary>
        /// Screen changed size so webcam displayed must be resized
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">System.EventArgs</param>
        private void frmFullscreen_Resize(object sender, System.EventArgs e)
        {
            //check if really there was a resize, cause the .resize event fires when inizializing controls, mmm
            if (_intSaveWidth != Screen.PrimaryScreen.Bounds.Width)
            {
                // The box goes back to full form size at the origin, so any zoom is lost on
                // rotation.
                pboxWebcam.Top = 0;
                pboxWebcam.Left = 0;
                pboxWebcam.Width = this.Width;
                pboxWebcam.Height = this.Height;

                if (_objWebcamEye != null)
                {
                    // Tells the eye to fit later frames to the new size.
                    _objWebcamEye.MustResized = true;
                }
            }
        }

        /// <summary>
        /// Tip for refresh webcam
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void timWebcam_Tick(object sender, System.EventArgs e)
        {
            // The timer runs only while an eye is assigned, so this never sees null in normal
            // flow.
            _objWebcamEye.timeToRefresh();
        }

        /// <summary>
        /// Click on close toolbar
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void pboxBarClose_Click(object sender, System.EventArgs e)
        {
            //save the webcam loading status
            if (pboxStartRefresh.Visible)
            {
                // Start being visible means refreshing was stopped. This is the only record of
                // that state while both buttons are hidden.
                _booWebcamStopped = true;
            }
            else
            {
                _booWebcamStopped = false;
            }

            //hide toolbar and show toolbar open
            pboxClose.Visible = false;
            pboxStopRefresh.Visible = false;
            pboxStartRefresh.Visible = false;
            pboxSnapshot.Visible = false;
            pboxZoomIn.Visible = false;
            pboxZoomOut.Visible = false;
            pboxBarClose.Visible = false;
            pboxBarOpen.Visible = true;
        }

        /// <summary>
        /// Click on open toolbar
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void pboxBarOpen_Click(object sender, System.EventArgs e)
        {
            //hide toolbar open and show toolbar
            //show as before closing toolbar the class was hidden, returning the previous refresh webcam status
            pboxBarOpen.Visible = false;
            pboxClose.Visible = true;
            if (_booWebcamStopped)
            {
                // Shows exactly one of the start/stop pair, keeping the refreshing flag consistent
                // with the toolbar.
                pboxStartRefresh.Visible = true;
            }
            else
            {
                pboxStopRefresh.Visible = true;
            }
            pboxSnapshot.Visible = true;
            pboxZoomIn.Visible = true;
            pboxZoomOut.Visible = true;
            pboxBarClose.Visible = true;
        }
        #endregion    
    }
}
