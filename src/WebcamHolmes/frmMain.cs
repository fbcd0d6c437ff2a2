/*
 * Runs the main window of a webcam catalogue on Windows CE, listing groups in a combo box and the
 * webcams of the selected group in a list box, and routing every menu and icon click to the
 * database, XML and HTTP helpers held in GlobalVars. The constructor must finish first: it creates
 * the multilanguage, database and XML objects, seeds the database on a first run or restores the
 * saved language otherwise, registers the four forms with FormStorage and binds both lists.
 * _booIsUpdating silences the group-change handler while lists are being bound. Text input uses an
 * inline panel: showInputBox keeps pumping messages until OK or Cancel clears a flag, and the
 * caller then reads the result and calls hideInputBox. Copy, cut and paste share one webcam ID
 * plus a copy-or-move flag in GlobalVars, where -1 means the clipboard is empty.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Microsoft.WindowsCE.Forms;
using SyriNex.Network;
using SyriNex.Misc;
using SyriNex.Interface;
using SyriNex.Power;

namespace WebcamHolmes {
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public class frmMain : Form {
		/// <summary>
		/// Designer container released by Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItemFile;
		private System.Windows.Forms.MenuItem menuItemAbout;
		private System.Windows.Forms.MenuItem menuItemWebcam;
		private System.Windows.Forms.MenuItem menuItemWebcamAdd;
		private System.Windows.Forms.MenuItem menuItemWebcamDelete;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItemWebcamCopy;
		private System.Windows.Forms.MenuItem menuItemWebcamCut;
		private System.Windows.Forms.MenuItem menuItemWebcamPaste;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItemWebcamImport;
		private System.Windows.Forms.MenuItem menuItemWebcamExport;
		private System.Windows.Forms.MenuItem menuItemWebcamShare;
		private System.Windows.Forms.MenuItem menuItemWebcamEdit;
		private System.Windows.Forms.MenuItem menuItemFullscreen;
		private System.Windows.Forms.MenuItem menuItemPanel;
		private System.Windows.Forms.ComboBox cboxCategories;
		private System.Windows.Forms.Label lblCategories;
		private System.Windows.Forms.ListBox lboxWebcams;
		private System.Windows.Forms.MenuItem menuItemCategory;
		private System.Windows.Forms.MenuItem menuItemCategoryAdd;
		private System.Windows.Forms.MenuItem menuItemCategoryEdit;
		private System.Windows.Forms.MenuItem menuItemCategoryDelete;
		private System.Windows.Forms.Panel panelInputbox;
		private System.Windows.Forms.TextBox textPanelText;
		private System.Windows.Forms.Label lblPanelTitle;
		private System.Windows.Forms.Button btnPanelCancel;
		private System.Windows.Forms.Button btnPanelOk;
		private System.Windows.Forms.PictureBox pboxWebcamAdd;
		private System.Windows.Forms.PictureBox pboxWebcamEdit;
		private System.Windows.Forms.PictureBox pboxWebcamDelete;
		private System.Windows.Forms.PictureBox pboxWebcamFullscreen;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;		
		private System.Windows.Forms.MenuItem menuItem1;
		/// <summary>
		/// Ticks every 20000 ms while enabled; the constructor sets it from
		/// GlobalVars.booCheckForUpdate, and the tick handler switches it off after its first check
		/// that reaches the server.
		/// </summary>
		private System.Windows.Forms.Timer timCheckUpdate;

		/// <summary>
		/// True while a list is being bound or rebound, so that cboxCategories_SelectedIndexChanged
		/// ignores the selection changes that binding raises.
		/// </summary>
		private bool _booIsUpdating = false;

		/// <summary>
		/// Loop condition of showInputBox; it stays true until btnPanelOk_Click or
		/// btnPanelCancel_Click clears it.
		/// </summary>
		private bool _booInputboxShowing;
		/// <summary>
		/// Outcome of the last input box: true only when OK ended it. Callers read it right after
		/// showInputBox returns.
		/// </summary>
		private bool _booInputBoxOk;
		private System.Windows.Forms.MenuItem menuItemHelp;
		/// <summary>
		/// Separator line in the File menu, like menuItem5.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItemExit;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItemLanguage;
		private System.Windows.Forms.MenuItem menuItemLanguageIT;
		private System.Windows.Forms.MenuItem menuItemLanguageEN;
		private System.Windows.Forms.MenuItem menuItem5;

		/// <summary>
		/// When disposing is true, releases the designer container first and then lets the base
		/// form release itself.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the File, Webcam and Group menus, the group combo box, the webcam list, the
		/// hidden input panel near the top, and four 32x32 icon buttons along the bottom edge whose
		/// images come from the form resources. The English texts set here are defaults, and
		/// assignLabels replaces most of them with translated text.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemFile = new System.Windows.Forms.MenuItem();
			this.menuItemLanguage = new System.Windows.Forms.MenuItem();
			this.menuItemLanguageIT = new System.Windows.Forms.MenuItem();
			this.menuItemLanguageEN = new System.Windows.Forms.MenuItem();
			this.menuItemHelp = new System.Windows.Forms.MenuItem();
			this.menuItemAbout = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.menuItemWebcam = new System.Windows.Forms.MenuItem();
			this.menuItemFullscreen = new System.Windows.Forms.MenuItem();
			this.menuItemPanel = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItemWebcamAdd = new System.Windows.Forms.MenuItem();
			this.menuItemWebcamEdit = new System.Windows.Forms.MenuItem();
			this.menuItemWebcamDelete = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItemWebcamCopy = new System.Windows.Forms.MenuItem();
			this.menuItemWebcamCut = new System.Windows.Forms.MenuItem();
			this.menuItemWebcamPaste = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItemWebcamImport = new System.Windows.Forms.MenuItem();
			this.menuItemWebcamExport = new System.Windows.Forms.MenuItem();
			this.menuItemWebcamShare = new System.Windows.Forms.MenuItem();
			this.menuItemCategory = new System.Windows.Forms.MenuItem();
			this.menuItemCategoryAdd = new System.Windows.Forms.MenuItem();
			this.menuItemCategoryEdit = new System.Windows.Forms.MenuItem();
			this.menuItemCategoryDelete = new System.Windows.Forms.MenuItem();
			this.cboxCategories = new System.Windows.Forms.ComboBox();
			this.lblCategories = new System.Windows.Forms.Label();
			this.lboxWebcams = new System.Windows.Forms.ListBox();
			this.panelInputbox = new System.Windows.Forms.Panel();
			this.textPanelText = new System.Windows.Forms.TextBox();
			this.lblPanelTitle = new System.Windows.Forms.Label();
			this.btnPanelCancel = new System.Windows.Forms.Button();
			this.btnPanelOk = new System.Windows.Forms.Button();
			this.pboxWebcamAdd = new System.Windows.Forms.PictureBox();
			this.pboxWebcamEdit = new System.Windows.Forms.PictureBox();
			this.pboxWebcamDelete = new System.Windows.Forms.PictureBox();
			this.pboxWebcamFullscreen = new System.Windows.Forms.PictureBox();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			this.timCheckUpdate = new System.Windows.Forms.Timer();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.panelInputbox.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItemFile);
			this.mainMenu1.MenuItems.Add(this.menuItemWebcam);
			this.mainMenu1.MenuItems.Add(this.menuItemCategory);
			// 
			// menuItemFile
			// 
			this.menuItemFile.MenuItems.Add(this.menuItemLanguage);
			this.menuItemFile.MenuItems.Add(this.menuItem3);
			this.menuItemFile.MenuItems.Add(this.menuItemHelp);
			this.menuItemFile.MenuItems.Add(this.menuItemAbout);
			this.menuItemFile.MenuItems.Add(this.menuItem5);
			this.menuItemFile.MenuItems.Add(this.menuItemExit);
			this.menuItemFile.Text = "File";
			// 
			// menuItemLanguage
			// 
			this.menuItemLanguage.MenuItems.Add(this.menuItemLanguageIT);
			this.menuItemLanguage.MenuItems.Add(this.menuItemLanguageEN);
			this.menuItemLanguage.Text = "Language";
			// 
			// menuItemLanguageIT
			// 
			this.menuItemLanguageIT.Text = "Italiano";
			this.menuItemLanguageIT.Click += new System.EventHandler(this.menuItemLanguageIT_Click);
			// 
			// menuItemLanguageEN
			// 
			this.menuItemLanguageEN.Text = "English";
			this.menuItemLanguageEN.Click += new System.EventHandler(this.menuItemLanguageEN_Click);
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.Text = "Help";
			this.menuItemHelp.Click += new System.EventHandler(this.menuItemHelp_Click);
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Text = "About";
			this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Text = "-";
			// 
			// menuItemExit
			// 
			this.menuItemExit.Text = "Exit";
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// 
			// menuItemWebcam
			// 
			this.menuItemWebcam.MenuItems.Add(this.menuItemFullscreen);
			this.menuItemWebcam.MenuItems.Add(this.menuItemPanel);
			this.menuItemWebcam.MenuItems.Add(this.menuItem1);
			this.menuItemWebcam.MenuItems.Add(this.menuItemWebcamAdd);
			this.menuItemWebcam.MenuItems.Add(this.menuItemWebcamEdit);
			this.menuItemWebcam.MenuItems.Add(this.menuItemWebcamDelete);
			this.menuItemWebcam.MenuItems.Add(this.menuItem4);
			this.menuItemWebcam.MenuItems.Add(this.menuItemWebcamCopy);
			this.menuItemWebcam.MenuItems.Add(this.menuItemWebcamCut);
			this.menuItemWebcam.MenuItems.Add(this.menuItemWebcamPaste);
			this.menuItemWebcam.MenuItems.Add(this.menuItem8);
			this.menuItemWebcam.MenuItems.Add(this.menuItemWebcamImport);
			this.menuItemWebcam.MenuItems.Add(this.menuItemWebcamExport);
			this.menuItemWebcam.MenuItems.Add(this.menuItemWebcamShare);
			this.menuItemWebcam.Text = "Webcam";
			// 
			// menuItemFullscreen
			// 
			this.menuItemFullscreen.Text = "Fullscreen";
			this.menuItemFullscreen.Click += new System.EventHandler(this.menuItemFullscreen_Click);
			// 
			// menuItemPanel
			// 
			this.menuItemPanel.Text = "Panel";
			this.menuItemPanel.Click += new System.EventHandler(this.menuItemPanel_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "-";
			// 
			// menuItemWebcamAdd
			// 
			this.menuItemWebcamAdd.Text = "Add...";
			this.menuItemWebcamAdd.Click += new System.EventHandler(this.menuItemWebcamAdd_Click);
			// 
			// menuItemWebcamEdit
			// 
			this.menuItemWebcamEdit.Text = "Edit...";
			this.menuItemWebcamEdit.Click += new System.EventHandler(this.menuItemWebcamEdit_Click);
			// 
			// menuItemWebcamDelete
			// 
			this.menuItemWebcamDelete.Text = "Delete";
			this.menuItemWebcamDelete.Click += new System.EventHandler(this.menuItemWebcamDelete_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Text = "-";
			// 
			// menuItemWebcamCopy
			// 
			this.menuItemWebcamCopy.Text = "Copy";
			this.menuItemWebcamCopy.Click += new System.EventHandler(this.menuItemWebcamCopy_Click);
			// 
			// menuItemWebcamCut
			// 
			this.menuItemWebcamCut.Text = "Cut";
			this.menuItemWebcamCut.Click += new System.EventHandler(this.menuItemWebcamCut_Click);
			// 
			// menuItemWebcamPaste
			// 
			this.menuItemWebcamPaste.Text = "Paste";
			this.menuItemWebcamPaste.Click += new System.EventHandler(this.menuItemWebcamPaste_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Text = "-";
			// 
			// menuItemWebcamImport
			// 
			this.menuItemWebcamImport.Text = "Import...";
			this.menuItemWebcamImport.Click += new System.EventHandler(this.menuItemWebcamImport_Click);
			// 
			// menuItemWebcamExport
			// 
			this.menuItemWebcamExport.Text = "Export...";
			this.menuItemWebcamExport.Click += new System.EventHandler(this.menuItemWebcamExport_Click);
			// 
			// menuItemWebcamShare
			// 
			this.menuItemWebcamShare.Text = "Share...";
			this.menuItemWebcamShare.Click += new System.EventHandler(this.menuItemWebcamShare_Click);
			// 
			// menuItemCategory
			// 
			this.menuItemCategory.MenuItems.Add(this.menuItemCategoryAdd);
			this.menuItemCategory.MenuItems.Add(this.menuItemCategoryEdit);
			this.menuItemCategory.MenuItems.Add(this.menuItemCategoryDelete);
			this.menuItemCategory.Text = "Group";
			// 
			// menuItemCategoryAdd
			// 
			this.menuItemCategoryAdd.Text = "Add...";
			this.menuItemCategoryAdd.Click += new System.EventHandler(this.menuItemCategoryAdd_Click);
			// 
			// menuItemCategoryEdit
			// 
			this.menuItemCategoryEdit.Text = "Edit...";
			this.menuItemCategoryEdit.Click += new System.EventHandler(this.menuItemCategoryEdit_Click);
			// 
			// menuItemCategoryDelete
			// 
			this.menuItemCategoryDelete.Text = "Delete";
			this.menuItemCategoryDelete.Click += new System.EventHandler(this.menuItemCategoryDelete_Click);
			// 
			// cboxCategories
			// 
			this.cboxCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cboxCategories.Location = new System.Drawing.Point(3, 22);
			this.cboxCategories.Name = "cboxCategories";
			this.cboxCategories.Size = new System.Drawing.Size(234, 22);
			this.cboxCategories.TabIndex = 2;
			this.cboxCategories.SelectedIndexChanged += new System.EventHandler(this.cboxCategories_SelectedIndexChanged);
			// 
			// lblCategories
			// 
			this.lblCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblCategories.Location = new System.Drawing.Point(3, 5);
			this.lblCategories.Name = "lblCategories";
			this.lblCategories.Size = new System.Drawing.Size(234, 20);
			this.lblCategories.Text = "Webcam Group";
			// 
			// lboxWebcams
			// 
			this.lboxWebcams.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lboxWebcams.Location = new System.Drawing.Point(3, 56);
			this.lboxWebcams.Name = "lboxWebcams";
			this.lboxWebcams.Size = new System.Drawing.Size(234, 170);
			this.lboxWebcams.TabIndex = 8;
			// 
			// panelInputbox
			// 
			this.panelInputbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelInputbox.Controls.Add(this.textPanelText);
			this.panelInputbox.Controls.Add(this.lblPanelTitle);
			this.panelInputbox.Controls.Add(this.btnPanelCancel);
			this.panelInputbox.Controls.Add(this.btnPanelOk);
			this.panelInputbox.Location = new System.Drawing.Point(8, 10);
			this.panelInputbox.Name = "panelInputbox";
			this.panelInputbox.Size = new System.Drawing.Size(223, 91);
			this.panelInputbox.Visible = false;
			this.panelInputbox.Paint += new System.Windows.Forms.PaintEventHandler(this.panelInputbox_Paint);
			// 
			// textPanelText
			// 
			this.textPanelText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textPanelText.Location = new System.Drawing.Point(10, 30);
			this.textPanelText.Name = "textPanelText";
			this.textPanelText.Size = new System.Drawing.Size(200, 21);
			this.textPanelText.TabIndex = 4;
			// 
			// lblPanelTitle
			// 
			this.lblPanelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblPanelTitle.Location = new System.Drawing.Point(10, 11);
			this.lblPanelTitle.Name = "lblPanelTitle";
			this.lblPanelTitle.Size = new System.Drawing.Size(200, 20);
			this.lblPanelTitle.Text = "Title:";
			// 
			// btnPanelCancel
			// 
			this.btnPanelCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPanelCancel.Location = new System.Drawing.Point(150, 57);
			this.btnPanelCancel.Name = "btnPanelCancel";
			this.btnPanelCancel.Size = new System.Drawing.Size(60, 20);
			this.btnPanelCancel.TabIndex = 2;
			this.btnPanelCancel.Text = "&Cancel";
			this.btnPanelCancel.Click += new System.EventHandler(this.btnPanelCancel_Click);
			// 
			// btnPanelOk
			// 
			this.btnPanelOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPanelOk.Location = new System.Drawing.Point(10, 57);
			this.btnPanelOk.Name = "btnPanelOk";
			this.btnPanelOk.Size = new System.Drawing.Size(60, 20);
			this.btnPanelOk.TabIndex = 1;
			this.btnPanelOk.Text = "&Ok";
			this.btnPanelOk.Click += new System.EventHandler(this.btnPanelOk_Click);
			// 
			// pboxWebcamAdd
			// 
			this.pboxWebcamAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pboxWebcamAdd.Image = ((System.Drawing.Image)(resources.GetObject("pboxWebcamAdd.Image")));
			this.pboxWebcamAdd.Location = new System.Drawing.Point(129, 228);
			this.pboxWebcamAdd.Name = "pboxWebcamAdd";
			this.pboxWebcamAdd.Size = new System.Drawing.Size(32, 32);
			this.pboxWebcamAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pboxWebcamAdd.Click += new System.EventHandler(this.pboxWebcamAdd_Click);
			// 
			// pboxWebcamEdit
			// 
			this.pboxWebcamEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pboxWebcamEdit.Image = ((System.Drawing.Image)(resources.GetObject("pboxWebcamEdit.Image")));
			this.pboxWebcamEdit.Location = new System.Drawing.Point(167, 228);
			this.pboxWebcamEdit.Name = "pboxWebcamEdit";
			this.pboxWebcamEdit.Size = new System.Drawing.Size(32, 32);
			this.pboxWebcamEdit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pboxWebcamEdit.Click += new System.EventHandler(this.pboxWebcamEdit_Click);
			// 
			// pboxWebcamDelete
			// 
			this.pboxWebcamDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pboxWebcamDelete.Image = ((System.Drawing.Image)(resources.GetObject("pboxWebcamDelete.Image")));
			this.pboxWebcamDelete.Location = new System.Drawing.Point(205, 228);
			this.pboxWebcamDelete.Name = "pboxWebcamDelete";
			this.pboxWebcamDelete.Size = new System.Drawing.Size(32, 32);
			this.pboxWebcamDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pboxWebcamDelete.Click += new System.EventHandler(this.pboxWebcamDelete_Click);
			// 
			// pboxWebcamFullscreen
			// 
			this.pboxWebcamFullscreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pboxWebcamFullscreen.Image = ((System.Drawing.Image)(resources.GetObject("pboxWebcamFullscreen.Image")));
			this.pboxWebcamFullscreen.Location = new System.Drawing.Point(3, 228);
			this.pboxWebcamFullscreen.Name = "pboxWebcamFullscreen";
			this.pboxWebcamFullscreen.Size = new System.Drawing.Size(32, 32);
			this.pboxWebcamFullscreen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pboxWebcamFullscreen.Click += new System.EventHandler(this.pboxWebcamFullscreen_Click);
			// 
			// timCheckUpdate
			// 
			this.timCheckUpdate.Enabled = true;
			this.timCheckUpdate.Interval = 20000;
			this.timCheckUpdate.Tick += new System.EventHandler(this.timCheckUpdate_Tick);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Help";
			// 
			// menuItem5
			// 
			this.menuItem5.Text = "-";
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.panelInputbox);
			this.Controls.Add(this.pboxWebcamFullscreen);
			this.Controls.Add(this.pboxWebcamDelete);
			this.Controls.Add(this.pboxWebcamEdit);
			this.Controls.Add(this.pboxWebcamAdd);
			this.Controls.Add(this.lboxWebcams);
			this.Controls.Add(this.cboxCategories);
			this.Controls.Add(this.lblCategories);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "frmMain";
			this.Text = "Webcam Holmes";
			this.panelInputbox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		#region constructor
		/// <summary>
		/// The order matters: the controls must exist before the language object is built with this
		/// form, and the database must exist before the language is read from it or the seed rows
		/// are written.
		/// </summary>
		public frmMain() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Translated texts are fetched from this object by key through strGetText.
			GlobalVars.objMultilanguage = new SyriNex.Interface.clsMultilanguageUI("WebcamHolmes.language", this);


			//inits variables
			GlobalVars.objDb = new clsDBManaging();
			// Both helpers are created here, so any later call through GlobalVars.objDb or
			// GlobalVars.objXml depends on this constructor having run.
			GlobalVars.objXml = new clsXmlManaging();

			//if the db was created, put some rows
			if (GlobalVars.objDb.DBWasCreated) {
				// Holds the ID that putCategory returned for the most recent group; every
				// putWebcam call that follows passes it, so each webcam is filed in the group
				// created just before it.
				int intCategoryID;

				//inits the language
				GlobalVars.objMultilanguage.Language = GlobalVars.objMultilanguage.DefaultLanguage;
				// Saving the default language means the next start takes the else branch and
				// restores it from the database.
				GlobalVars.objDb.setKey("Language", GlobalVars.objMultilanguage.DefaultLanguage);

				//put webcams
				intCategoryID = GlobalVars.objDb.putCategory(new clsCategory("Z.. Automatic inserted webcams ..Z"));

				// Each group block reassigns intCategoryID, so the webcams listed below it go into
				// this group and not into the previous one.
				intCategoryID = GlobalVars.objDb.putCategory(new clsCategory("Traffic - Australia"));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Sidney - Anzac Bridge", "http://www.rta.nsw.gov.au/trafficreports/cameras/camera_images/anzacbr.jpg", 20, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Sidney - William St.", "http://www.rta.nsw.gov.au/trafficreports/cameras/camera_images/williamst.jpg", 20, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Sidney - Harbour Bridge", "http://www.rta.nsw.gov.au/trafficreports/cameras/camera_images/harbourbridge.jpg", 20, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Sidney - George St.", "http://www.rta.nsw.gov.au/trafficreports/cameras/camera_images/georgest.jpg", 20, intCategoryID));
				
				// A new group ID is taken here, and the webcams that follow use it.
				intCategoryID = GlobalVars.objDb.putCategory(new clsCategory("Traffic - Italy"));
				GlobalVars.objDb.putWebcam(new clsWebcamData("A4 Torino-Trieste uscita Bergamo","http://get.edidomus.it/vp/cam1/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("A14 Trezzo sull'Adda","http://get.edidomus.it/vp/cam23/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Milano - Tang Est Rubattino","http://get.edidomus.it/vp/cam4/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Milano - Tang Est Mecenate","http://get.edidomus.it/vp/cam6/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Milano - Tang Est Carugate","http://get.edidomus.it/vp/cam8/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Milano - Tang Est Cologno Monzese","http://get.edidomus.it/vp/cam9/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Milano - Tang Est Palmanova","http://get.edidomus.it/vp/cam10/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Milano - Tang Ovest San Giuliano","http://get.edidomus.it/vp/cam3/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Milano - Tang Ovest raccordo A7","http://get.edidomus.it/vp/cam5/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Milano - Tang Ovest Vecchia Vigevanese","http://get.edidomus.it/vp/cam2/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Milano - Tang Ovest Nuova Vigevanese","http://get.edidomus.it/vp/cam7/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Milano - Tang Ovest uscita SS11 Novara","http://get.edidomus.it/vp/cam12/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("A4 Torino-Trieste (Cinisello)","http://get.edidomus.it/vp/cam20/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("A8 Milano-Varese bivio con A9","http://get.edidomus.it/vp/cam18/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("A8 Milano-Varese direzione Varese","http://get.edidomus.it/vp/cam19/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("A8 Cerro Maggiore direzione Milano","http://get.edidomus.it/vp/cam21/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Torino - uscita Corso Francia","http://get.edidomus.it/vp/cam24/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Torino - A32 zona Rivoli direz Frejus","http://get.edidomus.it/vp/cam25/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Torino - A32 zona Rivoli direz Tang. O","http://get.edidomus.it/vp/cam26/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Autofiori - Savona","http://get.edidomus.it/vp/cam33/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Autofiori - Finale Ligure","http://get.edidomus.it/vp/cam32/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Autofiori - Albenga","http://get.edidomus.it/vp/cam31/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Autofiori - Ventimiglia","http://get.edidomus.it/vp/cam30/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Firenze - via De Nicola","http://get.edidomus.it/vp/cam14/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Firenze - via Senese","http://get.edidomus.it/vp/cam16/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Firenze - via Baccio","http://get.edidomus.it/vp/cam15/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Firenze - via Rosselli","http://get.edidomus.it/vp/cam13/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("GRA uscita Aurelia","http://get.edidomus.it/vp/cam22/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("GRA via Flaminia","http://get.edidomus.it/vp/cam28/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("GRA via Appia e Tuscolana","http://get.edidomus.it/vp/cam27/image.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Roma Fiumicino entrata EUR","http://get.edidomus.it/vp/cam29/image.jpg",5,intCategoryID));
				
				// Starts another group; the webcams below attach to the ID returned here.
				intCategoryID = GlobalVars.objDb.putCategory(new clsCategory("Italy places"));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(AN) Riviera del Conero","http://www.damablu.it/video.jpg",10,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(AO) Aosta - Arco d'Augusto","http://www.regione.vda.it/Bollettino_neve/Images/ao2.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(AO) Valtournenche - piste da sci","http://www.regione.vda.it/Bollettino_neve/Images/valtour.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(BO) Bologna panoramica 1","http://www.bolognameteo.it/broadcast.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(BO) Bologna - piazza Le Due Torri","http://www.baskerville.it/webcam/live.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(BS) Brescia - Castello panorama","http://www.starrylink.it/webcam/brescia/brescia.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(BZ) Valle Aurina","http://speikboden.it-wms.com/panorama1.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(CT) Etna","http://www.albanetcom.com/etnaimg/cam_00001.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(CT) Etna Sud","http://www.etnatech.com/camupload/etnasud.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(GE) Genova panoramica","http://www.meteohobby.example/current.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(GE) Genova - Piazza Verdi","http://www.tu6genova.it/immagini/13.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(GE) Genova - via Diaz","http://www.tu6genova.it/immagini/4.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(GE) Genova - corso Europa","http://www.tu6genova.it/immagini/16.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(FI) Firenza - Duomo","http://www.italywebcams.it/kraft/florence.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(FO) Foligno panoramica","http://www.umbriameteo.com/web2/images/last640.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(LT) Ponza panoramica","http://www.agropontino.it/webcam/test71.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(IM) Ventimiglia - Torre comunale","http://www.comune.ventimiglia.it/webcamcomune/webcam.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(IM) Ventimiglia - Forte dell'Annunziata","http://www.comune.ventimiglia.it/webcamcomune/museo.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(MC) Monte Prata","http://www.meteoappennino.it/webprata/images/last1024.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(MC) Frontignano","http://www.meteoappennino.it/webfrontignano/images/zoom_b1024.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(MI) Milano - piazza San Babila","http://www.imb.it/fullsize2.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(MI) Milano - Corso Buenos Aires","http://www.fashionschool.com/fashion_school.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(NA) Napoli - Golfo e Vesuvio","http://www.salernometeo.it/Webcam/napoli/currentsmall.jpg",30,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(NA) Ischia Ponte","http://www.ischiaonline.it/cams/heuropa/heuropa.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(PG) Castelluccio di Norcia - Monte Vettore","http://www.umbriameteo.com/web1/images/last800.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(PG) Perugia, piazza IV Novembre","http://www.comune.perugia.it/livecams/hugesize.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(PU) Monte Nerone","http://www.meteoappennino.it/webmontenerone/images/montenerone_1024.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(RM) Roma - panoramica San Piertro","http://www.barcello.it/images/meteo/axis.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(RN) Riccione - Spiaggia 61 della Rosa","http://www.dellarosae.191.it/spiaggia61.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(RO) Adria - Circuito internazionale","http://203.0.113.10/record/current.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(SA) Positano - la spiaggia","http://www.campaniameteo.it/webcampositano/pos002.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(SA) Positano - zona alta","http://www.campaniameteo.it/webcampositano/zoo001.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(SO) Passo dello Stelvio - funivia","http://jpeg.popso.it/webcam/webcam_online/stelviolive_01.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(TE) Prati di Tivo","http://www.meteoappennino.it/webpratiditivo/images/pratiditivo_zoom_b1024.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(TE) Prato Selva","http://www.meteoappennino.it/webpratoselva/images/pratoselva_1024.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(TO) Torino - Duomo Cappella della Sacra Sindone e Mole Antonelliana","http://www.comune.torino.it/telecamera/duomo/duomof.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(TO) Torino - Piazza San Giovanni Porta Palatina ","http://get.edidomus.it/vp/cam2/image.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(TO) Torino - Palazzo Civico Piazza Palazzo di Citta","http://www.comune.torino.it/telecamera/pcivico/civicof.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(TO) Torino - Panoramica 1","http://www.comune.torino.it/telecamera/meucci/meucci1f.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(TO) Torino - Panoramica 2","http://www.comune.torino.it/telecamera/meucci/meucci2f.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(TO) Torino - Mole Antonelliana","http://weatherfan.example/webcam.php",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(TR) Trieste - porto","http://203.0.113.11/~www/COMMON/WEBCAM/WebcamTrieste.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(TR) Trieste piazza Verdi","http://www.commissariato.fvg.it/webcam/piazzaverdi.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(PI) Pisa - Torre dell'Orologio","http://www.comune.pisa.it/webcam/img/pisa.jpg",5,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(SI) San Gimignano - Piazza dell'Erbe","http://www.divineria.it/IPwwebcam/webcam.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(VE) Venezia - Canal Grande","http://turismo.regione.veneto.it/webcam/huge.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(VE) Venezia - piazza San Marco","http://www2.comune.venezia.it/webCamPsm/imgpsm_00001.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("(VE) Venezia - Ponte di Rialto","http://www.camsturion.com/sturion.jpg",60,intCategoryID));
				
				// Starts another group; the webcams below attach to the ID returned here.
				intCategoryID = GlobalVars.objDb.putCategory(new clsCategory("Beautiful places"));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Canarie - Jandia Beach","http://www.restaurantecoronado.com/webcams/coronadobeach2.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Egypt - Giza plain","http://www.pyramidcam.com/netcam.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Canada - Niagara Waterfalls","http://www.fallsview.com/Stream/camera0.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Australia - Parkers Radio Telescope","http://outreach.atnf.csiro.au/visiting/parkes/webcam/parkes.full.jpg",30,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("South Dakota - Mount Rushmore","http://media.sd.gov:88/webcam/rushmore_00001.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("St. Barths - St-Jean's Bay","http://www.st-barths.com/a_cam/view1.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Florida - Palm Beach Jupiter Inlet","http://evsjupiter.netfirms.com/zoo001t.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Yosemite - Glacier Point","http://www.yosemite.org/vryos/turtleback1.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Colorado River - Red Cliffs Lodge","http://www.cnha.org/webcam/image.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Grand Canyon - Yavapai Point","http://www2.nature.nps.gov/air/webcams/parks/grcacam/grca.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Yellow Stone - Old Faithfull Geyser","http://203.0.113.12/yell/webcams/oldfaith2.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Pikes Peak Cam","http://www.pikespeakcam.com/images/cam.jpg",60,intCategoryID));
				
				// Last seeded group; the webcams up to the end of the branch attach to this ID.
				intCategoryID = GlobalVars.objDb.putCategory(new clsCategory("World Cities"));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Athens - panorama","http://nifada.com/webcam/current.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Honk Kong - the Peak","http://www.discoverhongkong.com/eng/interactive/webcam/images/ig_webc_peak1.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Honk Kong - Victoria Park","http://www.discoverhongkong.com/eng/interactive/webcam/images/ig_webc_vict1.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Honk Kong - Causeway Bay","http://www.discoverhongkong.com/eng/interactive/webcam/images/ig_webc_caus1.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Honk Kong - Victoria Harbour","http://www.discoverhongkong.com/eng/interactive/webcam/images/ig_webc_harb1.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Hong Kong - skyline from Admiralty","http://www.discoverhongkong.com/eng/interactive/webcam/images/ig_webc_petr1.jpg",60,intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Shangai - Grand Gateway", "http://www.vuille.com/photo.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Shanghai - panorama", "http://www.ds-shanghai.org.cn/webcam/image.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Paris - Tour Eiffel", "http://www.parislive.net/eiffelwebcam1.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Paris - Tour Eiffel big", "http://www.parislive.net/eiffelcam3.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Paris - Pantheon", "http://webcam.ville.woob2.com/Pantheon_full.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Parigi - panorama", "http://www-compat.tf1.fr/webcam/file222.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("New York - Fifth Avenue", "http://www.mte.com/webcam/5thave.jpg", 30, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("New York - Manhattan", "http://www.nyvibe.net/nyvibescam/view.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("London - Covent Garden", "http://londonwebcam.virtual-london.com/cam.jpg", 30, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Barcelona - panorama", "http://www.tvcatalunya.com/webcams/noves/arts2.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Dallas - skyline", "http://www.wfaa.com/sharedcontent/dws/img/standing/cams/wfaahuge.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Bangkok - skyline", "http://webcam.ose-software.com/video.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Detroit - skyline", "http://images.ibsys.com/det/images/weather/auto/windsorcam_640x480.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Moscow - Kremlin", "http://webcam.mdmbank.ru/webcam/images/fullsize.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Ottawa - Parliament Hill", "http://www.parliamenthill.gc.ca/text/newhillcam.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Vancouver - The lake", "http://www.katkam.ca/pix/pic.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Sapporo - panorama", "http://www.hbc.co.jp/videont2/sappo_l.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Monaco di Baviera - Marienplatz webcam", "http://www.muenchner-freiheit.net/fiveminutes/marienplatz-1.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Dublino - O'Connell Bridge", "http://www.ireland.com/includes/webcam/liveview.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Tallin (Estony) - panorama", "http://www.ilm.ee/tallinn/image.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Vienna - Rathausplatz", "http://www.wien.gv.at/camera/rathausplatz.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Helsinki - South Harbour", "http://www.ek.fi/kamera/palace00.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Riyadh (K.S.A.) - King Fahd Road", "http://my.saudi.net.sa/IMAGES/road.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Manhattan skyline", "http://abclocal.go.com/three/wabc/webcam/skycpk.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Toronto skyline", "http://www.2ontario.com/webcam/oissouth.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Ibiza - panorama", "http://www.toibiza.com/html/images/webcam/capture1.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("San Francisco - Golden Gate", "http://static.cbslocal.com/cbs/kpix/webcams/ggb_nu.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Buenos Aire - sky view", "http://itaucam.itau.com.ar/fullsize.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Indiana - Notre Dame Dome And Basilica", "http://www.nd.edu/~webcam/domecam.jpg", 60, intCategoryID));
				GlobalVars.objDb.putWebcam(new clsWebcamData("Washington, D.C.", "http://media.washingtonpost.com/media/webcams/webcam32.jpg", 60, intCategoryID));

			//if the db is already created, gets some infos
			} else {
				// On an existing database the language is read from the "Language" key, which the
				// first run or setEnvironmentLanguage wrote.
				GlobalVars.objMultilanguage.Language = GlobalVars.objDb.strGetKey("Language");
			}

			//bind forms
			GlobalVars.frmMain = FormStorage.addForm(this);
			// FormStorage.addForm returns a handle that is kept in GlobalVars. Later handlers get
			// each form back with FormStorage.getForm and cast it, so these four handles must be
			// set before any menu is used.
			GlobalVars.frmPanel = FormStorage.addForm(new frmPanel());
			GlobalVars.frmFullscreen = FormStorage.addForm(new frmFullscreen());
			GlobalVars.frmWebcam = FormStorage.addForm(new frmWebcamProperties());

			//disable power managing
			PowerUtils.DisableSuspend();
			
			//inits the variables
			_booIsUpdating = true;
			// Binding raises SelectedIndexChanged on the combo box; the flag set just above makes
			// the handler skip those calls.
			GlobalVars.objDb.bindCategories(cboxCategories);
			GlobalVars.objDb.bindWebcams(lboxWebcams);
			_booIsUpdating = false;
			// Called once by hand after binding, so the webcam list is narrowed to the group that
			// is selected at start. The handler reads neither sender nor e, so null is enough.
			cboxCategories_SelectedIndexChanged(null, null);
			// -1 means nothing has been copied or cut; paste and delete both test for it.
			GlobalVars.intWebcamClipboard=-1;
			// The designer enables the timer, and this line replaces that with the global setting.
			timCheckUpdate.Enabled=GlobalVars.booCheckForUpdate;

			//assign language labels
			assignLabels();
			// Runs after Language has been set in either branch, so the check mark matches the
			// active language.
			setLanguageMenuChecks();
		}//end constructor
		#endregion
		
		#region private methods
		/// <summary>
		/// Assign translated labels
		/// </summary>
		private void assignLabels() {
			// Each key passed to strGetText is the name of the control it labels. Called from the
			// constructor and again from setEnvironmentLanguage whenever the language changes.
			menuItemFile.Text = GlobalVars.objMultilanguage.strGetText("menuItemFile");
			menuItemLanguage.Text = GlobalVars.objMultilanguage.strGetText("menuItemLanguage");
			menuItemAbout.Text = GlobalVars.objMultilanguage.strGetText("menuItemAbout");
			menuItemExit.Text = GlobalVars.objMultilanguage.strGetText("menuItemExit");
			menuItemWebcamAdd.Text = GlobalVars.objMultilanguage.strGetText("menuItemWebcamAdd");
			menuItemWebcamDelete.Text = GlobalVars.objMultilanguage.strGetText("menuItemWebcamDelete");
			menuItemWebcamCopy.Text = GlobalVars.objMultilanguage.strGetText("menuItemWebcamCopy");
			menuItemWebcamCut.Text = GlobalVars.objMultilanguage.strGetText("menuItemWebcamCut");
			menuItemWebcamPaste.Text = GlobalVars.objMultilanguage.strGetText("menuItemWebcamPaste");
			menuItemWebcamImport.Text = GlobalVars.objMultilanguage.strGetText("menuItemWebcamImport");
			menuItemWebcamExport.Text = GlobalVars.objMultilanguage.strGetText("menuItemWebcamExport");
			menuItemWebcamShare.Text = GlobalVars.objMultilanguage.strGetText("menuItemWebcamShare");
			menuItemWebcamEdit.Text = GlobalVars.objMultilanguage.strGetText("menuItemWebcamEdit");
			menuItemFullscreen.Text = GlobalVars.objMultilanguage.strGetText("menuItemFullscreen");
			menuItemPanel.Text = GlobalVars.objMultilanguage.strGetText("menuItemPanel");
			menuItemCategory.Text = GlobalVars.objMultilanguage.strGetText("menuItemCategory");
			menuItemCategoryAdd.Text = GlobalVars.objMultilanguage.strGetText("menuItemCategoryAdd");
			menuItemCategoryEdit.Text = GlobalVars.objMultilanguage.strGetText("menuItemCategoryEdit");
			menuItemCategoryDelete.Text = GlobalVars.objMultilanguage.strGetText("menuItemCategoryDelete");
			menuItemHelp.Text = GlobalVars.objMultilanguage.strGetText("menuItemHelp");
			lblCategories.Text = GlobalVars.objMultilanguage.strGetText("lblCategories");
			btnPanelCancel.Text = GlobalVars.objMultilanguage.strGetText("btnPanelCancel");
		}


		/// <summary>
		/// Gives the inline panel a modal feel. Every other input control and all three top menus
		/// are disabled, so only the panel can be used. The caller must first set textPanelText and
		/// lblPanelTitle, and must afterwards call hideInputBox to undo all of these changes.
		/// </summary>
		private void showInputBox() {
			lblCategories.Enabled = false;
			cboxCategories.Enabled = false;
			lboxWebcams.Enabled = false;
			menuItemFile.Enabled = false;
			menuItemWebcam.Enabled = false;
			menuItemCategory.Enabled = false;
			pboxWebcamAdd.Enabled = false;
			pboxWebcamEdit.Enabled = false;
			pboxWebcamDelete.Enabled = false;
			pboxWebcamFullscreen.Enabled = false;

			// The flag is set before the panel appears, so an OK or Cancel click handled during
			// the first DoEvents call can end the loop.
			_booInputboxShowing = true;
			panelInputbox.Visible = true;
			textPanelText.Focus();
			// Spins on the UI thread and handles pending messages on each pass; the method returns
			// only after one of the panel buttons clears the flag.
			while (_booInputboxShowing) {
				Application.DoEvents();
			}
		}//end showInputBox


		/// <summary>
		/// Re-enables each control that showInputBox disabled and hides the panel. textPanelText
		/// keeps its value, so callers can still read it after this call.
		/// </summary>
		private void hideInputBox() {
			lblCategories.Enabled = true;
			cboxCategories.Enabled = true;
			lboxWebcams.Enabled = true;
			menuItemFile.Enabled = true;
			menuItemWebcam.Enabled = true;
			menuItemCategory.Enabled = true;
			pboxWebcamAdd.Enabled = true;
			pboxWebcamEdit.Enabled = true;
			pboxWebcamDelete.Enabled = true;
			pboxWebcamFullscreen.Enabled = true;
			panelInputbox.Visible = false;
		}//end hideInputBox


		/// <summary>
		/// Check if there is a Webcam selected
		/// </summary>
		private bool booCheckWebcamSelected() {
			// SelectedIndex is -1 when no webcam is selected. In that case the Message01 warning
			// is shown and false is returned, so each caller returns at once.
			if (-1 == lboxWebcams.SelectedIndex) {
				MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message01"), "Webcam Holmes", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return false;
			}
			return true;
		}//end function
		

		/// <summary>
		/// Check if there is a category selected
		/// </summary>
		private bool booCheckCategorySelected() {
			// Same check for the group combo box, with the Message02 warning.
			if (-1 == cboxCategories.SelectedIndex) {
				MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message02"), "Webcam Holmes", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return false;
			}
			return true;
		}//end function
		#endregion


		#region events
		private void btnPanelOk_Click(object sender, System.EventArgs e) {
			// Both flags are set in the same click handler, so by the time DoEvents returns and
			// the loop stops, _booInputBoxOk already holds the result.
			_booInputBoxOk = true;
			_booInputboxShowing = false;
		}//end sub


		private void btnPanelCancel_Click(object sender, System.EventArgs e) {
			// Cancel stores false, so callers skip the save and only hide the panel.
			_booInputBoxOk = false;
			_booInputboxShowing = false;
		}//end sub


		/// <summary>
		/// Draws a one-pixel frame around the panel. The right and bottom edges of DrawRectangle
		/// are inclusive, so a 223x91 panel gets a frame from (0,0) to (222,90), its last visible
		/// pixels.
		/// </summary>
		private void panelInputbox_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			base.OnPaint(e);
			using (Pen objPen = new Pen(System.Drawing.SystemColors.WindowFrame, 1))
				e.Graphics.DrawRectangle(objPen, 0, 0, panelInputbox.Width - 1, panelInputbox.Height - 1);
		}//end sub


		private void cboxCategories_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Skips the call when nothing is selected (-1) or while a binding is running.
			// Otherwise the selected group ID is passed as text to changeWebcamCategories.
			if (cboxCategories.SelectedIndex >= 0 && !_booIsUpdating)
				GlobalVars.objDb.changeWebcamCategories(cboxCategories.SelectedValue.ToString());
		}//end sub


		/// <summary>
		/// Each icon button forwards to the matching menu handler, so icon and menu run the same
		/// checks.
		/// </summary>
		private void pboxWebcamAdd_Click(object sender, System.EventArgs e) {
			this.menuItemWebcamAdd_Click(sender, e);
		}//end sub


		private void pboxWebcamEdit_Click(object sender, System.EventArgs e) {
			this.menuItemWebcamEdit_Click(sender, e);
		}//end sub


		private void pboxWebcamDelete_Click(object sender, System.EventArgs e) {
			this.menuItemWebcamDelete_Click(sender, e);
		}//end sub


		private void pboxWebcamFullscreen_Click(object sender, System.EventArgs e) {
			this.menuItemFullscreen_Click(sender, e);
		}//end sub


		private void menuItemHelp_Click(object sender, System.EventArgs e) {
			Uri objFile = new Uri(GlobalVars.strPrgPath + @"\help\userguide." + GlobalVars.objMultilanguage.Language + ".htm");
			ProcessHelp.LaunchIE(objFile.ToString());
		}//end sub


		private void menuItemExit_Click(object sender, System.EventArgs e) {
			// Every registered form is removed before the application exits.
			FormStorage.removeAllForms();
			Application.Exit();
		}//end sub


		/// <summary>
		/// Clears the text and sets the Message20 title before the box is shown. A new group is
		/// stored only if OK ended the box, with the text exactly as typed.
		/// </summary>
		private void menuItemCategoryAdd_Click(object sender, System.EventArgs e) {
			//set up the panel and show it
			textPanelText.Text = string.Empty;
			lblPanelTitle.Text = GlobalVars.objMultilanguage.strGetText("Message20");
			showInputBox();

			if (_booInputBoxOk == true) {
				GlobalVars.objDb.putCategory(new clsCategory(textPanelText.Text));
			}
			hideInputBox();
		}//end function


		private void menuItemCategoryEdit_Click(object sender, System.EventArgs e) {
			// The group with ID 0 cannot be renamed; the Message03 warning is shown instead.
			if (!booCheckCategorySelected()) return;
			if ((int)cboxCategories.SelectedValue == 0) {
				MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message03"), "Webcam Holmes", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}//end if

			//set up the panel and show it
			textPanelText.Text = ((DataRowView)cboxCategories.SelectedItem).Row["strName"].ToString().Trim();
			lblPanelTitle.Text = GlobalVars.objMultilanguage.strGetText("Message21");
			showInputBox();

			if (_booInputBoxOk == true) {
				// The ID is read after the box closes. The combo box was disabled meanwhile, so
				// the selection is still the one that was checked.
				int intCategoryID = (int)cboxCategories.SelectedValue;
				// The two-argument clsCategory carries the existing ID, so putCategory writes that
				// group under the same ID instead of adding a new one.
				GlobalVars.objDb.putCategory(new clsCategory(intCategoryID, textPanelText.Text));
				// The list keeps its old order after a rename: it is bound again to follow the
				// sorted view, and the renamed group is selected again.
				_booIsUpdating = true;
				// The old source is detached before bindCategories attaches a new one, and the
				// flag around the rebind keeps the handler quiet.
				cboxCategories.DataSource = null;
				GlobalVars.objDb.bindCategories(cboxCategories);
				_booIsUpdating = false;
				// Set after the flag is cleared, so SelectedIndexChanged runs and filters the
				// webcam list again for the renamed group.
				cboxCategories.SelectedValue = intCategoryID;
			}
			hideInputBox();
		}//end function


		/// <summary>
		/// Deletion is refused for ID 0 (Message04) and for a group that still holds webcams
		/// (Message05). Only then is the user asked, with No as the default button.
		/// </summary>
		private void menuItemCategoryDelete_Click(object sender, System.EventArgs e) {
			if (!booCheckCategorySelected()) return;
			if ((int)cboxCategories.SelectedValue == 0) {
				MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message04"), "Webcam Holmes", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}//end if

			//check for webcams in this category
			if (!GlobalVars.objDb.booCategoryEmpty((int)cboxCategories.SelectedValue)) {
				MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message05"), "Webcam Holmes", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}
			if (DialogResult.Yes != MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message06"), "Webcam Holmes", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) {
				return;
			}

			//delete
			GlobalVars.objDb.deleteCategory((int)cboxCategories.SelectedValue);
		}//end function


		/// <summary>
		/// The new webcam is shared with the properties form through GlobalVars.objWebcam, with its
		/// group preset to the selected one. It is written to the database only when the dialog
		/// returns OK.
		/// </summary>
		private void menuItemWebcamAdd_Click(object sender, System.EventArgs e) {
			if (!booCheckCategorySelected()) return;

			GlobalVars.objWebcam = new clsWebcamData();
			GlobalVars.objWebcam.intCategoryID = (int)cboxCategories.SelectedValue;
			if (DialogResult.OK == ((frmWebcamProperties)FormStorage.getForm(GlobalVars.frmWebcam)).ShowDialogExt(this)) {
				GlobalVars.objDb.putWebcam(GlobalVars.objWebcam);
			}
		}//end function


		private void menuItemWebcamEdit_Click(object sender, System.EventArgs e) {
			if (!booCheckCategorySelected()) return;
			if (!booCheckWebcamSelected()) return;
			// The webcam is loaded by the list's SelectedValue as text and placed in
			// GlobalVars.objWebcam, where the properties form edits it; it is saved only on OK.
			GlobalVars.objWebcam = GlobalVars.objDb.getWebcam(lboxWebcams.SelectedValue.ToString());
			if (DialogResult.OK == ((frmWebcamProperties)FormStorage.getForm(GlobalVars.frmWebcam)).ShowDialogExt(this)) {
				GlobalVars.objDb.putWebcam(GlobalVars.objWebcam);
			}
		}//end function


		/// <summary>
		/// Needs both a group and a webcam selected, then asks for confirmation with No as the
		/// default button.
		/// </summary>
		private void menuItemWebcamDelete_Click(object sender, System.EventArgs e) {
			if (!booCheckCategorySelected()) return;
			if (!booCheckWebcamSelected()) return;

			if (DialogResult.Yes != MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message07"), "Webcam Holmes", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) {
				return;
			}
			//be sure that we aren't deleting something in clipboard
			if (-1 != GlobalVars.intWebcamClipboard && GlobalVars.intWebcamClipboard == (int)lboxWebcams.SelectedValue) {
				GlobalVars.intWebcamClipboard=-1;
			}

			//delete
			GlobalVars.objDb.deleteWebcam((int)lboxWebcams.SelectedValue);
		}//end function


		/// <summary>
		/// Gives the registered fullscreen form the selected webcam and shows it without blocking
		/// this window.
		/// </summary>
		private void menuItemFullscreen_Click(object sender, System.EventArgs e) {
			if (!booCheckCategorySelected()) return;
			if (!booCheckWebcamSelected()) return;
			frmFullscreen frm = (frmFullscreen)FormStorage.getForm(GlobalVars.frmFullscreen);
			frm.assignWebcam(GlobalVars.objDb.getWebcam(lboxWebcams.SelectedValue.ToString()));
			frm.Show();
		}//end sub


		/// <summary>
		/// Shows up to intMaxWebcams webcams of the selected group in the panel, laid out by their
		/// count.
		/// </summary>
		private void menuItemPanel_Click(object sender, System.EventArgs e) {
			// A webcam must be selected, but the panel is filled from the start of the list's
			// DataView in list order, not from the selection. Loading stops when intMaxWebcams
			// webcams have been taken.
			if (!booCheckCategorySelected()) return;
			if (!booCheckWebcamSelected()) return;
			GlobalVars.objWebcamPanel = new clsWebcamPanel();
			foreach (DataRowView objRow in (DataView)lboxWebcams.DataSource) {
				if (GlobalVars.objWebcamPanel.arrWebcams.Count == GlobalVars.intMaxWebcams) break;
				GlobalVars.objWebcamPanel.arrWebcams.Add(GlobalVars.objDb.getWebcam(objRow["intID"].ToString()));
			}
			// Layout by count: 1 gives Layout1x1, 2 gives Layout1x2, and any other count, such as
			// 3 or 4, gives Layout2x2.
			switch (GlobalVars.objWebcamPanel.arrWebcams.Count) {
				case 1: GlobalVars.objWebcamPanel.enuLayout = enuLayouts.Layout1x1; break;
				case 2: GlobalVars.objWebcamPanel.enuLayout = enuLayouts.Layout1x2; break;
				default: GlobalVars.objWebcamPanel.enuLayout = enuLayouts.Layout2x2; break;
			}
			frmPanel frm = (frmPanel)FormStorage.getForm(GlobalVars.frmPanel);
			// Arranges the panel from the new GlobalVars.objWebcamPanel before the form is shown.
			frm.arrangeWebcams();
			frm.Show();
		}//end sub


		/// <summary>
		/// Copy only records the webcam ID and sets the flag to true; nothing is written until
		/// paste.
		/// </summary>
		private void menuItemWebcamCopy_Click(object sender, System.EventArgs e) {
			if (!booCheckWebcamSelected()) return;
			GlobalVars.intWebcamClipboard =(int)lboxWebcams.SelectedValue;
			GlobalVars.booWebcamClipboardCopy =true;
		}//end sub


		/// <summary>
		/// Cut also records only the ID, with the flag set to false; the webcam stays in its group
		/// until paste moves it.
		/// </summary>
		private void menuItemWebcamCut_Click(object sender, System.EventArgs e) {
			if (!booCheckWebcamSelected()) return;
			GlobalVars.intWebcamClipboard=(int)lboxWebcams.SelectedValue;
			GlobalVars.booWebcamClipboardCopy=false;
		}//end sub


		private void menuItemWebcamPaste_Click(object sender, System.EventArgs e) {
			// A clipboard of -1 means nothing was copied or cut, and the Message08 warning is
			// shown. The paste goes into the group selected at the moment of pasting.
			if (-1==GlobalVars.intWebcamClipboard) {
				MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message08"), "Webcam Holmes", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}
			if (!booCheckCategorySelected()) return;
			
			//get the webcam and set its category and modify if necessary
			clsWebcamData objWebcam = GlobalVars.objDb.getWebcam(GlobalVars.intWebcamClipboard.ToString());
			if (GlobalVars.booWebcamClipboardCopy) {
				//copy the webcam
				clsWebcamData objCopy = objWebcam.Clone();
				objCopy.intCategoryID = (int)cboxCategories.SelectedValue;
				GlobalVars.objDb.putWebcam(objCopy);
				MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message09"), "Webcam Holmes", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
			} else {
				//move the webcam, just change the cat id
				objWebcam.intCategoryID = (int) cboxCategories.SelectedValue;
				GlobalVars.objDb.putWebcam(objWebcam);
				MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message10"), "Webcam Holmes", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
			}
			
		}//end sub


		private void menuItemAbout_Click(object sender, System.EventArgs e) {
			// The About form is shown modally and disposed once it closes.
			frmAbout frm = new frmAbout();
			frm.ShowDialog();
			frm.Dispose();
		}//end sub


		private void menuItemLanguageIT_Click(object sender, System.EventArgs e) {
			// The code set here is what setLanguageMenuChecks and the help path compare against.
			GlobalVars.objMultilanguage.Language = "it-IT";
			setEnvironmentLanguage();
		}//end sub

		private void menuItemLanguageEN_Click(object sender, System.EventArgs e) {
			GlobalVars.objMultilanguage.Language = "en-US";
			setEnvironmentLanguage();
		}//end sub


		/// <summary>
		/// Export a webcam to a XML file
		/// </summary>
		private void menuItemWebcamExport_Click(object sender, System.EventArgs e) {
			// Proposes the webcam name plus ".xml" as the file name. Cancelling the dialog returns
			// without writing anything, and Message11 is shown only after saving.
			if (!booCheckCategorySelected()) return;
			if (!booCheckWebcamSelected()) return;

			string strXmlFile;
			clsWebcamData objWebcam = GlobalVars.objDb.getWebcam(lboxWebcams.SelectedValue.ToString());

			//ask where save the file
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "XML File|*.xml|All File|*.*";
			dlg.FileName = objWebcam.strName + ".xml";
			if (DialogResult.OK != dlg.ShowDialog()) {
				return;
			}
			strXmlFile = dlg.FileName;
			GlobalVars.objXml.saveWebcamToXmlFile(objWebcam, strXmlFile);
			MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message11"), "Webcam Holmes");
		}//end sub


		/// <summary>
		/// Import a webcam from XML file
		/// </summary>
		private void menuItemWebcamImport_Click(object sender, System.EventArgs e) {
			// The imported webcam goes into the selected group, so a group must be selected before
			// the file is chosen.
			if (!booCheckCategorySelected()) return;
			string strXmlFile;
			
			//ask which file to open
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "XML File|*.xml|All File|*.*";
			dlg.FileName = "";
			if (DialogResult.OK != dlg.ShowDialog()) {
				return;
			}
			strXmlFile = dlg.FileName;
			
			clsWebcamData objWebcam;
			try {
				// Only InvalidOperationException is caught here; any other exception from reading
				// the file passes on to the caller.
				objWebcam = GlobalVars.objXml.loadWebcamFromXmlFile(strXmlFile);
			} catch (InvalidOperationException ex) {
				// A file that is not an exported webcam is refused with the reader's answer.
				MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message22") + "\n" + ex.Message, "Webcam Holmes");
				return;
			}//end try/catch
			// Whatever group the file carried is replaced by the selected group before the webcam
			// is stored.
			objWebcam.intCategoryID = (int)cboxCategories.SelectedValue;
			GlobalVars.objDb.putWebcam(objWebcam);
			MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message12"), "Webcam Holmes");
		}//end sub


		/// <summary>
		/// Share a webcam information for everyone on the website
		/// </summary>
		private void menuItemWebcamShare_Click(object sender, System.EventArgs e) {
			// Asks for confirmation with Yes as the default. The webcam is saved as XML to a
			// temporary file, and that file is posted to the server together with the program's
			// unique ID.
			if (!booCheckCategorySelected()) return;
			if (!booCheckWebcamSelected()) return;
			
			//ask confirm
			if (DialogResult.Yes != MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message13"), "Webcam Holmes", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)) {
				return;
			}
			// The wait cursor stays on for the file save and the upload, until the reply arrives.
			Cursor.Current = Cursors.WaitCursor;
			
			//save it in xml format
			string strTempFile = Path.GetTempFileName();
			clsWebcamData objWebcam = GlobalVars.objDb.getWebcam(lboxWebcams.SelectedValue.ToString());
			GlobalVars.objXml.saveWebcamToXmlFile(objWebcam, strTempFile);
			
			//post via http to server
			clsHtmlForm objForm = new clsHtmlForm("http://www.webcamsoft.example/devel/receivewebcam.php");
			string strResult = objForm.strSendWebcam(GlobalVars.strPrgUniqueID, strTempFile);
			Cursor.Current = Cursors.Default;
			// Success only when the reply is exactly "1"; any other reply is added to the
			// Message15 text so the user can see it.
			if (strResult.CompareTo("1") == 0) {
				MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message14"), "Webcam Holmes", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
			} else {
				MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message15") + "\r\n" + strResult, "Webcam Holmes", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
			}
			// The temporary file is deleted after either outcome.
			File.Delete(strTempFile);
		}//end sub

		
		/// <summary>
		/// Check for a newer program version
		/// </summary>
		private void timCheckUpdate_Tick(object sender, System.EventArgs e) {
			// When no connection is present the tick does nothing, and the timer tries again 20000
			// ms later. The post sends the unique ID, the program name and the current version,
			// and the reply is parsed as an integer.
			if (InternetConnection.IsPresent()) {
				clsHtmlForm objHttpForm = new clsHtmlForm("http://www.webcamsoft.example/devel/getlatestversion.php");
				int intLatestVer;
				try {
					intLatestVer = int.Parse(objHttpForm.strSendPostRequest
						("unique=" + GlobalVars.strPrgUniqueID
						+ "&swname=WebcamHolmes"
						+ "&ver=" + GlobalVars.intPrgVersion
						)
						);
				} catch (Exception ex) {
					//in caso di errore, solo un messaggio e poi nulla di piu'.
					timCheckUpdate.Enabled = false;
					// Any failure, network or parse alike, ends the checks for this session after
					// one message.
					MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message16")+"\n" + ex.Message);
					return;
				}//end try/catch
				// A successful reply also stops the timer, so the check runs at most once per
				// session.
				timCheckUpdate.Enabled = false;
				// For example, a running version of 12 and a reply of 13 show the warning with
				// both numbers; a reply of 12 or lower shows nothing.
				if (intLatestVer > GlobalVars.intPrgVersion) {
					MessageBox.Show(GlobalVars.objMultilanguage.strGetText("Message17")+"\n  " + GlobalVars.objMultilanguage.strGetText("Message18") + " " + GlobalVars.intPrgVersion + "\n  " + GlobalVars.objMultilanguage.strGetText("Message19") + " " + intLatestVer, "Webcam Holmes", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				}//end if

			}//end if

		}//end timer
		#endregion//events
		

		#region menuitems checked state
		/// <summary>
		/// Clears both marks and then sets exactly one. Only the exact code "it-IT" checks Italian;
		/// any other value checks English.
		/// </summary>
		private void setLanguageMenuChecks() {
			menuItemLanguageIT.Checked = false;
			menuItemLanguageEN.Checked = false;
			if ("it-IT" == GlobalVars.objMultilanguage.Language) {
				menuItemLanguageIT.Checked = true;
			} else {
				menuItemLanguageEN.Checked = true;
			}
		}//end sub
		#endregion//menuItemsChecks


		/// <summary>
		/// Saves the chosen language to the database so the next start restores it, then refreshes
		/// the menu marks, this form's labels and the labels of the registered properties form.
		/// </summary>
		private void setEnvironmentLanguage() {
			GlobalVars.objDb.setKey("Language", GlobalVars.objMultilanguage.Language);
			this.setLanguageMenuChecks();
			this.assignLabels();
			((frmWebcamProperties)FormStorage.getForm(GlobalVars.frmWebcam)).assignLabels();
		}//end sub


	}
}
