using System;
using System.Windows.Forms;

namespace WebcamHolmes
{
	public partial class frmWebcamProperties : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.MenuItem menuItemOk;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItemCancel;
		private System.Windows.Forms.TextBox textName;
		private System.Windows.Forms.TextBox textUrl;
		private System.Windows.Forms.Label lblUrl;
		private System.Windows.Forms.TextBox textRefresh;
		private System.Windows.Forms.Label lblRefresh;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox pictureBox1;

		
		//----------------------------------------------------------
		// Constructor
		//----------------------------------------------------------
		public frmWebcamProperties()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			// Labels are read once at construction. Call assignLabels again to pick up a different
			// language on an existing dialog.
			assignLabels();
		}

		//----------------------------------------------------------
		// Methods
		//----------------------------------------------------------
		public void assignLabels()
		{
			
			// This takes care of retrieving the strings from 
			// the appropriate language file and assigning them
			// to the labels, text boxes, etc. in the proper
			// language.
			lblTitle.Text = GlobalVars.objMultilanguage.strGetText("lblTitle");
			lblName.Text = GlobalVars.objMultilanguage.strGetText("lblName");
			lblUrl.Text = GlobalVars.objMultilanguage.strGetText("lblUrl");
			lblRefresh.Text = GlobalVars.objMultilanguage.strGetText("lblRefresh");
			menuItemCancel.Text = GlobalVars.objMultilanguage.strGetText("menuItemCancel");
		}
		
		/// <summary>
		/// Same as ShowDialog() but this returns the focus to the calling 
		/// form after the dialog's activity is finished.
		/// </summary>
		/// <param name="objFormCaller">The form who wants to call this dialog</param>
		/// <returns>DialogResult</returns>
		public DialogResult ShowDialogExt(Form objFormCaller)
		{
			// The fields are reloaded on every show, so a reused dialog reflects the current
			// GlobalVars.objWebcam. strName and strUrl must not be null, or Trim throws.
			textName.Text = GlobalVars.objWebcam.strName.Trim();
			textUrl.Text = GlobalVars.objWebcam.strUrl.Trim();
			textRefresh.Text = GlobalVars.objWebcam.intRefresh.ToString();
			
			// This blocks until a menu handler sets DialogResult and hides the dialog.
			DialogResult dlgResult = ShowDialog();
			
			// return the control to the calling form
			objFormCaller.Activate();
			
			return dlgResult;
		}
		
		//Event for cancel, close
		private void menuItemCancel_Click(object sender, System.EventArgs e)
		{
			// this tells the calling form that the user cancelled
			// out of the dialog
			DialogResult = DialogResult.Cancel;
			
			// close the dialog window
			this.Hide();
		}
		
		//Event for Ok, Save and Close
		private void menuItemOk_Click(object sender, System.EventArgs e)
		{
			// The refresh value is in seconds. Empty, non-numeric or out-of-range text keeps the
			// dialog open and the webcam as it was.
			int intRefresh;
			if (!int.TryParse(textRefresh.Text, out intRefresh))
			{
				textRefresh.Focus();
				return;
			}
			GlobalVars.objWebcam.strName = textName.Text;
			GlobalVars.objWebcam.strUrl = textUrl.Text;
			GlobalVars.objWebcam.intRefresh = intRefresh;
						
			// this tells the calling form that the user pressed
			// OK in the dialog
			DialogResult = DialogResult.OK;
			
			this.Hide();
		}
	}
}
