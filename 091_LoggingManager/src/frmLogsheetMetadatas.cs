/*
 * Presents a dialog where the user edits a log sheet's user fields through an embedded metadata
 * panel, and exposes that panel's controller to the caller. The constructor builds the controls,
 * applies colors, loads localized captions, initializes the panel's controller from the one passed
 * in, and then enables or locks editing. OK and Cancel carry dialog results, so the form closes
 * with that result. Setup errors are logged instead of thrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LorviDor;
using static RenlaNix.TorvoLinSystemColors;
using CLog = Log.CLog;
using UserManager;
using MetadataUI;
using MetadataII;
using RenlaNix;

namespace LoggingManager
{
	/// <summary>
	/// Dialog editing the user's fields of a log sheet.
	/// </summary>
	public class frmLogsheetMetadatas :  IpdForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Category passed to every CLog call in this form.
		/// </summary>
		private readonly int m_LogType = 150;
		private System.Windows.Forms.Label lblWizardHelp;
		private System.Windows.Forms.Label lblHelp;
		private LorviDor.IpdButton btnCancel;
		private LorviDor.IpdButton btnOK;
		private MetadataUI.ucMetadataValues metadataValuesPanel1;

		public MetadataController MetadataControler
		{
			get{ return metadataValuesPanel1.Controller; }
		}
		#region Constructors
		public frmLogsheetMetadatas(MetadataController MetadataCtrl,bool _logsheetDesactivated, int _logsheetID)
		{
			InitializeComponent();
			TorvoLinSystemColor.InitializeColor(this);

			ChangeLanguage();
			// Must run before InitControls, which reads CurrentProfile from this controller.
			metadataValuesPanel1.Controller.Init(MetadataCtrl);
			InitControls(_logsheetDesactivated, _logsheetID);
			// Hides the profile selector that the designer shows by default.
			metadataValuesPanel1.CBProfileVisible=false;
		}
		#endregion

		private void InitControls(bool _logsheetDesactivated, int _logsheetID)
		{
			try
			{
				ChangeColors();
				// Resets lblHelp first, so the profile suffix added below is appended once, after
				// the constructor's earlier ChangeLanguage call.
				ChangeLanguage();
				// The permission check runs only for a positive ID. For example, ID 0 on an active
				// sheet skips it and stays editable.
				if(_logsheetDesactivated || (_logsheetID > 0 && ! CUserManager.UserManager.CanI(EVENT.LOGSHEET_UPDATE, new int[]{_logsheetID})))
				{
					metadataValuesPanel1.Enabled =false;
					btnOK.Enabled =false;
				}
				else
				{
					metadataValuesPanel1.Enabled =true;
					// Appends the trimmed current profile name to the heading, such as "Title
					// (Name)".
					lblHelp.Text += " (" + metadataValuesPanel1.Controller.CurrentProfile.Name.Value.Trim() + ")";
					btnOK.Enabled =true;
				}		
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		public void ChangeColors()
		{
			try
			{
				TorvoLinSystemColor.InitializeColor(this);
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void ChangeLanguage()
		{
			try
			{
				lblHelp.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_USERFIELDS_DEFINITION");
				lblWizardHelp.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_USERFIELDS_HELP");
				Text		= JallaDex.JallaDex.RsxMgr.GetString("LOGGING_USERFIELDS_DEFINITION");
				btnCancel.Text    = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
				btnOK.Text	      = JallaDex.JallaDex.RsxMgr.GetString("OK");
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		private void btnOK_Click(object sender, System.EventArgs e)
		{
	
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are disposed only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblWizardHelp = new System.Windows.Forms.Label();
			this.lblHelp = new System.Windows.Forms.Label();
			this.btnOK = new LorviDor.IpdButton();
			this.btnCancel = new LorviDor.IpdButton();
			this.metadataValuesPanel1 = new MetadataUI.ucMetadataValues();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.btnOK);
			this.pnlControls.Controls.Add(this.metadataValuesPanel1);
			this.pnlControls.Controls.Add(this.lblWizardHelp);
			this.pnlControls.Controls.Add(this.lblHelp);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(494, 544);
			// 
			// lblWizardHelp
			// 
			this.lblWizardHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblWizardHelp.Location = new System.Drawing.Point(30, 45);
			this.lblWizardHelp.Name = "lblWizardHelp";
			this.lblWizardHelp.Size = new System.Drawing.Size(440, 56);
			this.lblWizardHelp.TabIndex = 50;
			this.lblWizardHelp.Text = "Define the user\'s fields you want to have in your log sheet (at least one).";
			this.lblWizardHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblHelp
			// 
			this.lblHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, ((System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHelp.Location = new System.Drawing.Point(10, 0);
			this.lblHelp.Name = "lblHelp";
			this.lblHelp.Size = new System.Drawing.Size(475, 45);
			this.lblHelp.TabIndex = 49;
			this.lblHelp.Text = "User\'s fields definition";
			this.lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnOK
			// 
			this.btnOK.AutoCheck = false;
			this.btnOK.AutoPaintButton = true;
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
			this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnOK.Checked = false;
			this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Down;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.TEXT;
			this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnOK.EnabledColorTo = System.Drawing.Color.White;
			this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOK.ForeColorButton = System.Drawing.Color.Black;
			this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageCenter;
			this.btnOK.IndexImageChecked = -1;
			this.btnOK.IndexImageDisable = -1;
			this.btnOK.IndexImageEnable = -1;
			this.btnOK.IndexImageMouseHover = -1;
			this.btnOK.LinkSurroundToAutoCheck = false;
			this.btnOK.Location = new System.Drawing.Point(359, 515);
			this.btnOK.MyImageList = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.NextControlToFocus = null;
			this.btnOK.PreviousControlToFocus = null;
			this.btnOK.RadiusButton = 2F;
			this.btnOK.ResizeSurroundedButton = 4;
			this.btnOK.ShowFocus = true;
			this.btnOK.Size = new System.Drawing.Size(60, 20);
			this.btnOK.SpaceSeparator = false;
			this.btnOK.Surround = false;
			this.btnOK.SurroundAllow = false;
			this.btnOK.SurroundColor = System.Drawing.Color.Empty;
			this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Line;
			this.btnOK.TabIndex = 52;
			this.btnOK.Text = "OK";
			this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.TextCenter;
			this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterLeft;
			this.btnOK.TextButton = "OK";
			this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Down;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.TEXT;
			this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageCenter;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(425, 515);
			this.btnCancel.MyImageList = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NextControlToFocus = null;
			this.btnCancel.PreviousControlToFocus = null;
			this.btnCancel.RadiusButton = 2F;
			this.btnCancel.ResizeSurroundedButton = 4;
			this.btnCancel.ShowFocus = true;
			this.btnCancel.Size = new System.Drawing.Size(60, 20);
			this.btnCancel.SpaceSeparator = false;
			this.btnCancel.Surround = false;
			this.btnCancel.SurroundAllow = false;
			this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Line;
			this.btnCancel.TabIndex = 53;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.TextCenter;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterLeft;
			this.btnCancel.TextButton = "Cancel";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
			// 
			// metadataValuesPanel1
			// 
			this.metadataValuesPanel1.AutoScroll = true;
			this.metadataValuesPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.metadataValuesPanel1.CBProfileVisible = true;
			this.metadataValuesPanel1.CurrentType = RenlaNix.CIPRemoteConstants.ProfileType.PROGRAMME_TYPE;
			this.metadataValuesPanel1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.metadataValuesPanel1.IsMultiEdit = false;
			this.metadataValuesPanel1.Location = new System.Drawing.Point(20, 90);
			this.metadataValuesPanel1.Name = "metadataValuesPanel1";
			this.metadataValuesPanel1.NbColumn = 1;
			this.metadataValuesPanel1.Size = new System.Drawing.Size(450, 403);
			this.metadataValuesPanel1.TabIndex = 51;
			// 
			// frmLogsheetMetadatas
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CanBeMinimized = true;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(499, 567);
			this.Minimize = true;
			this.Name = "frmLogsheetMetadatas";
			this.Text = "frmLogsheetMetadatas";
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
