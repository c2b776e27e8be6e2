/*
 * A Windows Forms dialog that edits a logsheet characteristic: its name, parent, date,
 * description, automatic export flag and metadata profile. The constructor stores the caller's
 * characteristic and applies colours and translated texts. The Load event fills the controls from
 * that characteristic and decides which ones are editable. Only the OK button writes the control
 * values back, through SaveControls, which may also build a new metadata controller for a changed
 * profile. The parent is picked in a separate selector dialog that writes straight into the same
 * characteristic, so it is updated even if the user later cancels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using IpdDataObject;
using XFileManager;
using static RenlaNix.CIPRemoteConstants;
using IpdDataGridControl;
using IpdUtilities;
using IpdContextMenu;

namespace LoggingManager
{
	/// <summary>
	/// Summary description for frmLogSheetCharacteristics.
	/// </summary>
	public class frmLogSheetCharacteristics : LorviDor.IpdForm
	{
        /// <summary>
        /// Placeholder marked isNull until the constructor replaces it with the caller's
        /// characteristic; InitControls and SaveControls both read and write this field.
        /// </summary>
        LogsheetCharacteristic m_LogsheetCharacteristic = new LogsheetCharacteristic { isNull = true };
		private LorviDor.IpdButton btnCancel;
		private LorviDor.IpdButton btnOK;
        
		private System.Windows.Forms.Label lblWizardHelp;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.DateTimePicker dateLog;
		private System.Windows.Forms.Label lblMandStep1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblLogProfile;
        private System.Windows.Forms.TextBox txtLGDescription;
        private System.Windows.Forms.ComboBox cbLoggingProfile;
        private System.Windows.Forms.GroupBox gbLoggingProfile;
        
        /// <summary>
        /// Category passed to every Log.CLog.Log.AddException call in this form, so all exceptions
        /// caught here are logged under one type.
        /// </summary>
        private int m_LogType = 29;

        /// <summary>
        /// Set only by DoBrowseParentDirectory, after the parent selector returns OK, and read by
        /// callers through EventParentName.
        /// </summary>
        private string m_EventParentName = "";
        private System.Windows.Forms.TextBox txtParent;
        private System.Windows.Forms.Label lbParent;
        private LorviDor.IpdButton btnBrowse;
        private System.Windows.Forms.CheckBox chkAutomaticExport;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Read this after the dialog returns OK to get the values that SaveControls and the parent
        /// selector wrote into the characteristic.
        /// </summary>
        public LogsheetCharacteristic LogsheetCharacteristic
        {
            get
            {
                return m_LogsheetCharacteristic;
            }
        }

        public string EventParentName
        {
            get
            {
                return m_EventParentName;
            }
            set
            {
                m_EventParentName = value;
            }
        }

        public frmLogSheetCharacteristics(LogsheetCharacteristic _logsheetCharacteristic, bool _isNew)
        {
            try
            {
                InitializeComponent();

                // Controls are not filled here; InitControls does that on Load, so the
                // characteristic must be stored before the form is shown.
                m_LogsheetCharacteristic = _logsheetCharacteristic;

                LoadLoggingProfiles();

                ChangeColors();
                // Runs before Load, so the resource text it puts into txtDescription is replaced
                // by the stored description when InitControls runs.
                ChangeLanguage();
            }
            catch (Exception _Ex)
            {
                // Exceptions are logged and not rethrown, so a failure here still returns a form
                // that may be partly set up.
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            try
            {
                // Components are disposed only on an explicit Dispose call; base.Dispose runs in
                // either case.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
		}
        
        /// <summary>
        /// Permet de changer les textes du formulaire avec la langue courante.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                this.lblWizardHelp.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_WIZHELP");
                this.lbName.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_NAME");
                this.lblDate.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_DATE");
                this.lblDescription.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_DESCRIPTION");
                // This placeholder text is only what the user sees if InitControls fails before it
                // sets the stored description.
                this.txtDescription.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_DESCRITPTION_TXT");
                this.lblMandStep1.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_MANDATORY");
                this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_MANDATORY");
                this.gbLoggingProfile.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_LOGPROFILE_GROUP");
                this.lblLogProfile.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_LOGPROFILE_NAME");
                this.txtLGDescription.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_LOGPROFILE_LGDESCRIPTION");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_LOGSHEET_CHAR");
                this.lbParent.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_LOGSHEET_PARENT");
                this.btnBrowse.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_BROWSE_LOGSHEET_PARENT");
                this.chkAutomaticExport.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_3DPARTY_AUTOEXPORT");
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Permet de changer les couleurs du formulaire suivant les couleurs systèmes.
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
                // Set after InitializeColor so the system colour pass cannot overwrite the
                // checkbox's white text.
                chkAutomaticExport.ForeColor = System.Drawing.Color.White;
                chkAutomaticExport.Invalidate();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnCancel = new LorviDor.IpdButton();
            this.btnOK = new LorviDor.IpdButton();
            this.lblWizardHelp = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.dateLog = new System.Windows.Forms.DateTimePicker();
            this.lblMandStep1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLogProfile = new System.Windows.Forms.Label();
            this.txtLGDescription = new System.Windows.Forms.TextBox();
            this.cbLoggingProfile = new System.Windows.Forms.ComboBox();
            this.gbLoggingProfile = new System.Windows.Forms.GroupBox();
            this.txtParent = new System.Windows.Forms.TextBox();
            this.lbParent = new System.Windows.Forms.Label();
            this.btnBrowse = new LorviDor.IpdButton();
            this.chkAutomaticExport = new System.Windows.Forms.CheckBox();
            this.pnlControls.SuspendLayout();
            this.gbLoggingProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.BackColor = System.Drawing.SystemColors.Control;
            this.pnlControls.Controls.Add(this.chkAutomaticExport);
            this.pnlControls.Controls.Add(this.btnBrowse);
            this.pnlControls.Controls.Add(this.txtParent);
            this.pnlControls.Controls.Add(this.txtName);
            this.pnlControls.Controls.Add(this.txtDescription);
            this.pnlControls.Controls.Add(this.lbParent);
            this.pnlControls.Controls.Add(this.gbLoggingProfile);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.lblMandStep1);
            this.pnlControls.Controls.Add(this.dateLog);
            this.pnlControls.Controls.Add(this.lblDescription);
            this.pnlControls.Controls.Add(this.lblDate);
            this.pnlControls.Controls.Add(this.lbName);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.lblWizardHelp);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(443, 484);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Checked;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.TextImage;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(372, 454);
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
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Surround;
            this.btnCancel.TabIndex = 7;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.FontCompress;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextAboveImage;
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Checked;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.TextImage;
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(302, 454);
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
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Surround;
            this.btnOK.TabIndex = 6;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.FontCompress;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextAboveImage;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblWizardHelp
            // 
            this.lblWizardHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblWizardHelp.Location = new System.Drawing.Point(16, 8);
            this.lblWizardHelp.Name = "lblWizardHelp";
            this.lblWizardHelp.Size = new System.Drawing.Size(424, 56);
            this.lblWizardHelp.TabIndex = 20;
            this.lblWizardHelp.Text = "Log sheet characteristics definition";
            this.lblWizardHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(16, 80);
            this.lbName.Name = "lbName";
            this.lbName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbName.Size = new System.Drawing.Size(60, 16);
            this.lbName.TabIndex = 23;
            this.lbName.Text = "Name:";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(16, 144);
            this.lblDate.Name = "lblDate";
            this.lblDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDate.Size = new System.Drawing.Size(60, 16);
            this.lblDate.TabIndex = 24;
            this.lblDate.Text = "Date:";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(16, 176);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDescription.Size = new System.Drawing.Size(72, 16);
            this.lblDescription.TabIndex = 25;
            this.lblDescription.Text = "Description:";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsReturn = true;
            this.txtDescription.Location = new System.Drawing.Point(80, 176);
            this.txtDescription.MaxLength = 128;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(280, 72);
            this.txtDescription.TabIndex = 4;
            this.txtDescription.Text = "Log sheet description. Can be spread over several lines.";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(80, 80);
            this.txtName.MaxLength = 24;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(280, 20);
            this.txtName.TabIndex = 0;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // dateLog
            // 
            this.dateLog.Location = new System.Drawing.Point(80, 144);
            this.dateLog.Name = "dateLog";
            this.dateLog.Size = new System.Drawing.Size(280, 20);
            this.dateLog.TabIndex = 3;
            // 
            // lblMandStep1
            // 
            this.lblMandStep1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblMandStep1.Location = new System.Drawing.Point(368, 80);
            this.lblMandStep1.Name = "lblMandStep1";
            this.lblMandStep1.Size = new System.Drawing.Size(72, 16);
            this.lblMandStep1.TabIndex = 26;
            this.lblMandStep1.Text = "(Mandatory)";
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(368, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 27;
            this.label1.Text = "(Mandatory)";
            // 
            // lblLogProfile
            // 
            this.lblLogProfile.Location = new System.Drawing.Point(6, 16);
            this.lblLogProfile.Name = "lblLogProfile";
            this.lblLogProfile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLogProfile.Size = new System.Drawing.Size(98, 16);
            this.lblLogProfile.TabIndex = 28;
            this.lblLogProfile.Text = "Logsheet profile:";
            this.lblLogProfile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLGDescription
            // 
            this.txtLGDescription.AcceptsReturn = true;
            this.txtLGDescription.Location = new System.Drawing.Point(9, 63);
            this.txtLGDescription.MaxLength = 128;
            this.txtLGDescription.Multiline = true;
            this.txtLGDescription.Name = "txtLGDescription";
            this.txtLGDescription.ReadOnly = true;
            this.txtLGDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLGDescription.Size = new System.Drawing.Size(397, 57);
            this.txtLGDescription.TabIndex = 1;
            this.txtLGDescription.Text = "Description of the selected profile as it has been specified when the file was im" +
                "ported.";
            // 
            // cbLoggingProfile
            // 
            this.cbLoggingProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoggingProfile.Location = new System.Drawing.Point(9, 36);
            this.cbLoggingProfile.Name = "cbLoggingProfile";
            this.cbLoggingProfile.Size = new System.Drawing.Size(397, 21);
            this.cbLoggingProfile.TabIndex = 0;
            this.cbLoggingProfile.Enabled = false;
            this.cbLoggingProfile.SelectedIndexChanged += new System.EventHandler(this.cbLoggingProfile_SelectedIndexChanged);
            // 
            // gbLoggingProfile
            // 
            this.gbLoggingProfile.Controls.Add(this.lblLogProfile);
            this.gbLoggingProfile.Controls.Add(this.txtLGDescription);
            this.gbLoggingProfile.Controls.Add(this.cbLoggingProfile);
            this.gbLoggingProfile.Location = new System.Drawing.Point(16, 303);
            this.gbLoggingProfile.Name = "gbLoggingProfile";
            this.gbLoggingProfile.Size = new System.Drawing.Size(416, 132);
            this.gbLoggingProfile.TabIndex = 5;
            this.gbLoggingProfile.TabStop = false;
            this.gbLoggingProfile.Text = "Logsheet profiles";
            this.gbLoggingProfile.Enabled = true;
            // 
            // txtParent
            // 
            this.txtParent.Location = new System.Drawing.Point(80, 112);
            this.txtParent.MaxLength = 24;
            this.txtParent.Name = "txtParent";
            this.txtParent.ReadOnly = true;
            this.txtParent.Size = new System.Drawing.Size(280, 20);
            this.txtParent.TabIndex = 1;
            // 
            // lbParent
            // 
            this.lbParent.Location = new System.Drawing.Point(16, 112);
            this.lbParent.Name = "lbParent";
            this.lbParent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbParent.Size = new System.Drawing.Size(60, 16);
            this.lbParent.TabIndex = 29;
            this.lbParent.Text = "Parent:";
            this.lbParent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AutoCheck = false;
            this.btnBrowse.AutoPaintButton = true;
            this.btnBrowse.BackColor = System.Drawing.Color.Transparent;
            this.btnBrowse.ButtonColorFrom = System.Drawing.Color.White;
            this.btnBrowse.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnBrowse.Checked = false;
            this.btnBrowse.CheckedState = LorviDor.IpdButton.enumCheckState.Checked;
            this.btnBrowse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBrowse.DisplayMode = LorviDor.IpdButton.DisplayModes.TextImage;
            this.btnBrowse.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnBrowse.EnabledColorTo = System.Drawing.Color.White;
            this.btnBrowse.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnBrowse.ForeColorButton = System.Drawing.Color.Black;
            this.btnBrowse.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnBrowse.IndexImageChecked = -1;
            this.btnBrowse.IndexImageDisable = -1;
            this.btnBrowse.IndexImageEnable = -1;
            this.btnBrowse.IndexImageMouseHover = -1;
            this.btnBrowse.LinkSurroundToAutoCheck = false;
            this.btnBrowse.Location = new System.Drawing.Point(368, 112);
            this.btnBrowse.MyImageList = null;
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.NextControlToFocus = null;
            this.btnBrowse.PreviousControlToFocus = null;
            this.btnBrowse.RadiusButton = 2F;
            this.btnBrowse.ResizeSurroundedButton = 4;
            this.btnBrowse.ShowFocus = true;
            this.btnBrowse.Size = new System.Drawing.Size(64, 20);
            this.btnBrowse.SpaceSeparator = false;
            this.btnBrowse.Surround = false;
            this.btnBrowse.SurroundAllow = false;
            this.btnBrowse.SurroundColor = System.Drawing.Color.Empty;
            this.btnBrowse.SurroundType = LorviDor.IpdButton.enumSurroundType.Surround;
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.TabStop = false;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.TextAjust = LorviDor.IpdButton.enumTextAjust.FontCompress;
            this.btnBrowse.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnBrowse.TextButton = "Browse";
            this.btnBrowse.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextAboveImage;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // chkAutomaticExport
            // 
            this.chkAutomaticExport.AutoSize = true;
            this.chkAutomaticExport.Location = new System.Drawing.Point(19, 264);
            this.chkAutomaticExport.Name = "chkAutomaticExport";
            this.chkAutomaticExport.Size = new System.Drawing.Size(198, 17);
            this.chkAutomaticExport.TabIndex = 30;
            this.chkAutomaticExport.Text = "Automatically export logs to 3rd party";
            this.chkAutomaticExport.UseVisualStyleBackColor = true;
            // 
            // frmLogSheetCharacteristics
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CanBeMaximized = true;
            this.CanBeMinimized = true;
            this.CancelButton = this.btnCancel;
            this.CanHideTitleBar = true;
            this.ClientSize = new System.Drawing.Size(448, 507);
            this.Minimize = true;
            this.Name = "frmLogSheetCharacteristics";
            this.Text = "Log sheet characteristics";
            this.Load += new System.EventHandler(this.frmLogSheetCharacteristics_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.gbLoggingProfile.ResumeLayout(false);
            this.gbLoggingProfile.PerformLayout();
            this.ResumeLayout(false);

        }

        #region Evenements
        /// <summary>
        /// Evenement sur action sur le bouton OK.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                SaveControls(); 
                // A failed save never reaches these lines, because SaveControls rethrows.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
                // Resetting DialogResult to None keeps the dialog open after a failed save, so the
                // user can correct the values and press OK again.
                DialogResult = DialogResult.None;
            }
        }
        #endregion

        private void frmLogSheetCharacteristics_Load(object sender, EventArgs e)
        {
            try
            {
                InitControls();
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Permet d'initialisation les controles avec les éléments de l'événement.
        /// </summary>
        private void InitControls()
        {
            try
            {
                // Assigning txtName.Text below fires txtName_TextChanged, which sets btnOK; the
                // branch after it runs later, so its btnOK setting is the one that remains.
                txtParent.Text = m_LogsheetCharacteristic.logsheetParentName;
                txtDescription.Text = m_LogsheetCharacteristic.logsheetDescription;
                txtName.Text = m_LogsheetCharacteristic.logsheetName;
                // 1 January of year 1970 or of year 1 counts as no date set; for example a default
                // DateTime (0001-01-01) gets the time from GetSDTIDateTime instead of the stored
                // value.
                if (m_LogsheetCharacteristic.creationDate.Day == 1 && m_LogsheetCharacteristic.creationDate.Month == 1 && (m_LogsheetCharacteristic.creationDate.Year == 1970 || m_LogsheetCharacteristic.creationDate.Year == 1))
                {
                    dateLog.Value = StatusPollingII.StatusPollingClient.GetSDTIDateTime();
                }
                else
                {
                    dateLog.Value = m_LogsheetCharacteristic.creationDate;
                }
                chkAutomaticExport.Checked = m_LogsheetCharacteristic.autoExport;

                // Three cases: an empty or whitespace name only disables OK; an existing
                // characteristic with allowToModify false is read-only; otherwise the fields are
                // editable.
                if (txtName.Text.Trim() == "")
                {
                    btnOK.Enabled = false;
                }
                else if (!m_LogsheetCharacteristic.isNull && !m_LogsheetCharacteristic.allowToModify)
                {
                    txtName.Enabled = false;
                    txtDescription.Enabled = false;
                    dateLog.Enabled = false;
                    btnBrowse.Enabled = false;
                    chkAutomaticExport.Enabled = false;
                    cbLoggingProfile.Enabled = false;
                    btnOK.Enabled = false;
                }
                else
                {
                    txtName.Enabled = true;
                    txtDescription.Enabled = true;
                    dateLog.Enabled = true;
                    btnBrowse.Enabled = true;
                    chkAutomaticExport.Enabled = true;
                    btnOK.Enabled = true;
                }

                //seul les nouveaux fichiers peuvent être exportés automatiquement
                if (m_LogsheetCharacteristic.isNull)
                {
                    // For a new characteristic the box is editable only while unchecked, when the
                    // user has the TransferLSFiles right and when at least one export path exists;
                    // once it is checked and saved it cannot be unticked here.
                    chkAutomaticExport.Enabled = !chkAutomaticExport.Checked && UserManager.CUserManager.UserManager.CanI(UserManager.EVENT.TransferLSFiles, -1) && LoggingManager.Instance.CountExportPaths() > 0;
                }
                else
                {
                    chkAutomaticExport.Enabled = false;
                }
                // Index 0 is always the entry with no profile; it stays selected if no loop item
                // matches, and SaveControls treats it as clearing every profile field.
                cbLoggingProfile.Items.Add(new CBLogsheetMetaProfile(null));
                cbLoggingProfile.SelectedIndex = 0;

                // The user's current profile is only used as the default for a logsheet that has
                // no profile ID and no logsheet ID yet.
                LogsheetMetaProfile _CurrentProfile = MetadataII.MetadataManager.LoadCurrentMetaProfile(UserManager.CUserManager.UserManager.UserID);

                List<LogsheetMetaProfile> _ListMetaProfiles = LoadLoggingProfiles();

                bool _SelectDone = false;
                CBLogsheetMetaProfile _CBProfile;
                // Every profile is added, but only the first match is selected; _SelectDone stops
                // any later match from changing the selection.
                foreach (LogsheetMetaProfile _MetaProfile in _ListMetaProfiles)
                {
                    _CBProfile = new CBLogsheetMetaProfile(_MetaProfile);
                    cbLoggingProfile.Items.Add(_CBProfile);
                    if (!_SelectDone)
                    {
                        //l'id du profile est défini dans le logsheet
                        if (m_LogsheetCharacteristic.logSheetMetaProfileID > 0)
                        {
                            if (m_LogsheetCharacteristic.logSheetMetaProfileID == _MetaProfile.ID.Value)
                            {
                                cbLoggingProfile.SelectedItem = _CBProfile;
                                _SelectDone = true;
                            }
                        }
                        //aucun profile défini dans le logsheet mais on a le profile courrant 
                        //=> le nouveau logsheet doit avoir le profile courrant par défaut
                        else if (_CurrentProfile != null && m_LogsheetCharacteristic.logSheetID <= 0 && _CurrentProfile.ID == _MetaProfile.ID.Value)
                        {
                            cbLoggingProfile.SelectedItem = _CBProfile;
                            _SelectDone = true;
                        }
                    }

                }

                //le combobox n'est pas Editable si le logsheet possède déjà des logs
                if (m_LogsheetCharacteristic.nblogs > 0)
                {
                    cbLoggingProfile.Enabled = false;
                }
                else
                {
                    cbLoggingProfile.Enabled = UserManager.CUserManager.UserManager.CanIChangeProfile();
                }
                
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Permet de sauver les données des contrôles pour mise à jour de l'évenement.
        /// </summary>
        private void SaveControls()
        {
            try
            {
                // Starts from the characteristic's existing controller, which is kept unless the
                // profile changes below.
                MetadataII.MetadataController _MetadataController = m_LogsheetCharacteristic.metadataCtrl;

                m_LogsheetCharacteristic.logsheetName = txtName.Text;
                m_LogsheetCharacteristic.logsheetDescription = txtDescription.Text;
                m_LogsheetCharacteristic.creationDate = dateLog.Value;
                m_LogsheetCharacteristic.autoExport = chkAutomaticExport.Checked;
                // Clearing isNull marks the characteristic as filled in, so it is no longer
                // treated as new when the dialog is opened again.
                m_LogsheetCharacteristic.isNull = false;

                // The selection counts only when it is a real profile with a non-null ID; the
                // no-profile entry goes to the else branch.
                if (cbLoggingProfile.SelectedItem !=null
                    && ((CBLogsheetMetaProfile)cbLoggingProfile.SelectedItem).Profile != null 
                    && !((CBLogsheetMetaProfile)cbLoggingProfile.SelectedItem).Profile.ID.IsNull)
                {
                    //le log a changé de profile
                    if (m_LogsheetCharacteristic.logSheetMetaProfileID != ((CBLogsheetMetaProfile)cbLoggingProfile.SelectedItem).Profile.ID)
                    {
                        m_LogsheetCharacteristic.logsheetProfileID = ((CBLogsheetMetaProfile)cbLoggingProfile.SelectedItem).Profile.LogsheetProfileID.Value;
                        m_LogsheetCharacteristic.AkProfileID = ((CBLogsheetMetaProfile)cbLoggingProfile.SelectedItem).Profile.AKProfileID.Value;
                        //On a pas encore chargé de metadata pour ce profile => on recrée un nouveau metadatacontrol
                        //sinon on utilice le metadatacontrol du logsheet
                        if (m_LogsheetCharacteristic.alreadySetMetadata == false || m_LogsheetCharacteristic.MetaProfileName != ((CBLogsheetMetaProfile)cbLoggingProfile.SelectedItem).Profile.Name.Value)
                        {
                            _MetadataController = new MetadataII.MetadataController();
                            _MetadataController.LoadProfile(((CBLogsheetMetaProfile)cbLoggingProfile.SelectedItem).Profile.LogsheetProfileID.Value, RenlaNix.CIPRemoteConstants.ProfileType.LOGSHEET);
                        }

                        //il existe déjà un logsheet avec un id => on charge les valeurs du logsheet (avec ou sans nouvelle métadata)
                        //sinon on récupère les valeurs courrantes
                        
                        if (m_LogsheetCharacteristic.logSheetID > 0)
                        {
                            if (_MetadataController.LoadValues(m_LogsheetCharacteristic.logSheetID) == false)
                            {
                                _MetadataController.LoadCurrentValues();
                            }
                        }
                        else
                        {
                            _MetadataController.LoadCurrentValues();
                        }


                        //on sauve la nouvelle metadata
                        m_LogsheetCharacteristic.metadataCtrl = _MetadataController;
                    }

                    // The name and ID are written whether or not the profile changed, so they
                    // always match the selection after a save.
                    m_LogsheetCharacteristic.MetaProfileName = ((CBLogsheetMetaProfile)cbLoggingProfile.SelectedItem).Profile.Name.Value;
                    m_LogsheetCharacteristic.logSheetMetaProfileID = ((CBLogsheetMetaProfile)cbLoggingProfile.SelectedItem).Profile.ID.Value;
                }
                else
                {
                    // With no profile selected, both profile IDs and the meta profile ID are set
                    // to -1, the name to empty and the controller to null.
                    m_LogsheetCharacteristic.logsheetProfileID = -1;
                    m_LogsheetCharacteristic.AkProfileID = -1;
                    m_LogsheetCharacteristic.metadataCtrl = null;
                    m_LogsheetCharacteristic.MetaProfileName = "";
                    m_LogsheetCharacteristic.logSheetMetaProfileID = -1;
                }

            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
                // Fields assigned before the failure stay updated on the characteristic;
                // rethrowing lets btnOK_Click keep the dialog open.
                throw;
            }
        }
        /// <summary>
        /// Permet de charger les profiles de log.
        /// </summary>
        /// <returns></returns>
        private List<LogsheetMetaProfile> LoadLoggingProfiles()
        {
            List<LogsheetMetaProfile> _LogsheetMetaProfiles = new List<LogsheetMetaProfile>();
            try
            {
                LogsheetMetaProfile _logsheetMetaProfile = new LogsheetMetaProfile();
                orderBy<LogsheetMetaProfile> _orderBy = new orderBy<LogsheetMetaProfile>();
                // Profiles are ordered by name in ascending order, which is the order they appear
                // in the combo box after the no-profile entry.
                _orderBy.Add(_logsheetMetaProfile, _logsheetMetaProfile.Name, OrderType.Ascending);
                _LogsheetMetaProfiles = (List<LogsheetMetaProfile>)_logsheetMetaProfile.SelectFromDB<LogsheetMetaProfile>(false, _orderBy);
            }
            catch (Exception _Ex)
            {
                // On failure the error is logged and an empty list is returned, so the combo box
                // then holds only the no-profile entry.
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
            return _LogsheetMetaProfiles;
        }

        /// <summary>
        /// évenement changement du nom. On empêche la validation si le nom est vide.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A name of only spaces counts as empty, which matches the check InitControls
                // makes when the form loads.
                if (txtName.Text.Trim() == "")
                {
                    btnOK.Enabled = false;
                }
                else
                {
                    btnOK.Enabled = true;
                }
            }
            catch(Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        #region cbLoggingProfile
        private void cbLoggingProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CBLogsheetMetaProfile _CBLogsheetMetaProfile = (CBLogsheetMetaProfile)cbLoggingProfile.SelectedItem;
                // The no-profile entry has a null Profile, so the description box is cleared
                // rather than read from it.
                if (_CBLogsheetMetaProfile != null && _CBLogsheetMetaProfile.Profile!=null)
                {
                    txtLGDescription.Text = _CBLogsheetMetaProfile.Profile.Description;
                }
                else
                {
                    txtLGDescription.Text = "";
                }
                
                
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        #endregion

        #region btnBrowse
        /// <summary>
        /// Parameterless void signature matching DoBrowseParentDirectory, so the method can be
        /// passed to DoBeginInvoke.
        /// </summary>
        delegate void m_DelegateButtonClick();
        
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // The selector is opened through RenlaNix.StaticMatrixFunction.DoBeginInvoke
                // rather than called directly from the click handler.
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new m_DelegateButtonClick(DoBrowseParentDirectory));

            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        private void DoBrowseParentDirectory()
        {
            try
            {
                // The selector starts from the current parent ID, so it can show the existing
                // choice.
                frmSelectEventParent _Form = new frmSelectEventParent(m_LogsheetCharacteristic.logsheetParentID);
                ScreenManager.ScreenManager.SetFormLocation(_Form, this);
                if (_Form.ShowDialog(this) == DialogResult.OK)
                {
                    // An ID of 0 or below from the selector clears the parent: the ID becomes 0
                    // and the stored name becomes empty.
                    if (_Form.EventParentID > 0)
                    {
                        m_LogsheetCharacteristic.logsheetParentID = _Form.EventParentID;
                        m_LogsheetCharacteristic.logsheetParentName = _Form.EventParentName;
                    }
                    else
                    {
                        m_LogsheetCharacteristic.logsheetParentID = 0;
                        m_LogsheetCharacteristic.logsheetParentName = "";
                    }
                    // Both the property and the text box take the selector's name, even when the
                    // branch above stored an empty name.
                    EventParentName = _Form.EventParentName;
                    txtParent.Text = _Form.EventParentName;
                }

                if (_Form != null)
                {
                    // Disposed whether or not the user confirmed, since ShowDialog does not
                    // dispose the form when it closes.
                    _Form.Dispose();
                    _Form = null;
                }
            }
            catch (Exception _Ex)
            {
                Log.CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        #endregion
    }
}
