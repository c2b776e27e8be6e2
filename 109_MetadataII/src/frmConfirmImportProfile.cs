/*
 * Shows a modal confirmation dialog for importing a profile, and records how the user wants the
 * profile and its user fields handled. The constructor builds the controls, stores the profile
 * name, applies colours and then fills in localized texts, putting the name into the header
 * message. Both buttons start disabled and are turned on by the first change to any of the three
 * option buttons. Either button copies the chosen option into an update type, stores its scope
 * (current profile or all), sets the result to OK and closes the form. The caller reads the two
 * properties once the dialog has returned.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;

using Log.CLog;
using RenlaNix;
using LorviDor;

namespace MetadataII
{
	public class frmConfirmImportProfile : LorviDor.IpdForm
	{
        /// <summary>
        /// Stays Unknown unless one of the two buttons is clicked, so closing the form any other
        /// way leaves both choice fields at Unknown.
        /// </summary>
        private MetadataManager.ApplyType m_ufApplyType = MetadataManager.ApplyType.Unknown;
        private MetadataManager.UFUpdateType m_ufUpdateType = MetadataManager.UFUpdateType.Unknown;
             
        
        /// <summary>
        /// Log category passed with every exception this form records.
        /// </summary>
        private static readonly int m_LogType = 101;
               
        private string m_profileName;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton rbApplyNew;
        private System.Windows.Forms.RadioButton rbApplyBoth;
        private System.Windows.Forms.RadioButton rbNoUpdate;
        private LorviDor.IpdButton btnApply;
        private LorviDor.IpdButton btnApplyAll;
        private LorviDor.IpdTextBox.IpdTextBox ipdTextBox1;
         	    

		public frmConfirmImportProfile( string _profileName)
		{
            //
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            try 
            {
                // Must be set before ChangeLanguage runs, because that call puts this name into
                // the header text.
                m_profileName = _profileName;

                // Any exception from either call is logged and swallowed, so the form is still
                // created even if colouring or localization fails.
                ChangeColors();
                ChangeLanguage();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }		
		}

        public void ChangeColors()
        {
            try 
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
	
        public void ChangeLanguage()
        {
            try 
            {
                // Cabecera
                this.ipdTextBox1.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_ASK_PROFILE_USED_LOSS").Replace("%1",m_profileName);
                // The three option labels and two button captions replace the designer defaults
                // with resource strings.
                this.rbApplyNew.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_REMOVE_UF_APPLY_NEW_PROFILE");
                this.rbApplyBoth.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_KEEP_UF_UPDATE_REST_PROFILE");
                this.rbNoUpdate.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_DO_NOT_UPDATE_PROFILE");
                this.btnApply.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_CONFIRM_IMPORT_PROFILE_APPLY");
                this.btnApplyAll.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_CONFIRM_IMPORT_PROFILE_APPLY_TO_ALL");
                
                // Capçaleres / Títols del form
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_CONFIRM_IMPORT_PROFILE");

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        	
        /// <summary>
        /// Empty handler kept wired to the Load event.
        /// </summary>
        private void frmConfirmImportProfile_Load(object sender, System.EventArgs e)
        {        

        }
        	
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {   
                // Setting the result to OK first means the caller of ShowDialog sees OK once Close
                // returns.
                this.DialogResult = DialogResult.OK;
                
                // The else-if chain leaves the update type at Unknown if no option is checked.
                if (this.rbApplyBoth.Checked == true)
                    m_ufUpdateType = MetadataManager.UFUpdateType.ApplyBoth;  
                else if (this.rbApplyNew.Checked == true)
                    m_ufUpdateType = MetadataManager.UFUpdateType.ApplyNew;
                else if (this.rbNoUpdate.Checked == true)
                    m_ufUpdateType = MetadataManager.UFUpdateType.NoUpdate;

                // Scope for this button is only the profile this dialog was opened for.
                m_ufApplyType = MetadataManager.ApplyType.OnlyToCurrentProfile;
                
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        	
        private void btnApplyAll_Click(object sender, EventArgs e)
        {
            try
            {   
                this.DialogResult = DialogResult.OK;

                if (this.rbApplyBoth.Checked == true)
                    m_ufUpdateType = MetadataManager.UFUpdateType.ApplyBoth;
                else if (this.rbApplyNew.Checked == true)
                    m_ufUpdateType = MetadataManager.UFUpdateType.ApplyNew;
                else if (this.rbNoUpdate.Checked == true)
                    m_ufUpdateType = MetadataManager.UFUpdateType.NoUpdate;

                // Unlike btnApply, this records ToAll, so the caller can reuse the same choice for
                // the other profiles it processes.
                m_ufApplyType = MetadataManager.ApplyType.ToAll;
                
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void rbApplyNew_CheckedChanged(object sender, EventArgs e)
        {
            try
            {   
                // Both buttons are disabled in InitializeComponent, and the first option change
                // turns them on. Nothing here turns them off again, so later changes skip this
                // block.
                if (this.btnApply.Enabled == false && this.btnApplyAll.Enabled == false)
                {
                    this.btnApplyAll.Enabled = true;
                    this.btnApply.Enabled = true;
                } 
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same enabling logic as rbApplyNew_CheckedChanged; the three option buttons share this
        /// behaviour.
        /// </summary>
        private void rbApplyBoth_CheckedChanged(object sender, EventArgs e)
        {
            try
            {   
                if (this.btnApply.Enabled == false && this.btnApplyAll.Enabled == false)
                {
                    this.btnApplyAll.Enabled = true;
                    this.btnApply.Enabled = true;
                } 
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same enabling logic as the other two option handlers.
        /// </summary>
        private void rbNoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {   
                if (this.btnApply.Enabled == false && this.btnApplyAll.Enabled == false)
                {
                    this.btnApplyAll.Enabled = true;
                    this.btnApply.Enabled = true;
                } 
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
     
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.rbApplyNew = new System.Windows.Forms.RadioButton();
            this.rbApplyBoth = new System.Windows.Forms.RadioButton();
            this.rbNoUpdate = new System.Windows.Forms.RadioButton();
            this.btnApply = new LorviDor.IpdButton();
            this.btnApplyAll = new LorviDor.IpdButton();
            this.ipdTextBox1 = new LorviDor.IpdTextBox.IpdTextBox(this.components);
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.ipdTextBox1);
            this.pnlControls.Controls.Add(this.btnApplyAll);
            this.pnlControls.Controls.Add(this.btnApply);
            this.pnlControls.Controls.Add(this.rbNoUpdate);
            this.pnlControls.Controls.Add(this.rbApplyBoth);
            this.pnlControls.Controls.Add(this.rbApplyNew);

            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(558, 254);
            // 
            // rbApplyNew
            // 
            this.rbApplyNew.AutoSize = true;
            this.rbApplyNew.Location = new System.Drawing.Point(10, 109);
            this.rbApplyNew.Name = "rbApplyNew";
            this.rbApplyNew.Size = new System.Drawing.Size(259, 17);
            this.rbApplyNew.TabIndex = 1;
            this.rbApplyNew.TabStop = true;
            this.rbApplyNew.Text = "Remove the User Fields and apply the new profile";
            this.rbApplyNew.UseVisualStyleBackColor = true;
            this.rbApplyNew.CheckedChanged += new System.EventHandler(this.rbApplyNew_CheckedChanged);
            // 
            // rbApplyBoth
            // 
            this.rbApplyBoth.AutoSize = true;
            this.rbApplyBoth.Location = new System.Drawing.Point(10, 141);
            this.rbApplyBoth.Name = "rbApplyBoth";
            this.rbApplyBoth.Size = new System.Drawing.Size(279, 17);
            this.rbApplyBoth.TabIndex = 2;
            this.rbApplyBoth.TabStop = true;
            this.rbApplyBoth.Text = "Keep the User Fields and update the rest of the profile";
            this.rbApplyBoth.UseVisualStyleBackColor = true;
            this.rbApplyBoth.CheckedChanged += new System.EventHandler(this.rbApplyBoth_CheckedChanged);
            // 
            // rbNoUpdate
            // 
            this.rbNoUpdate.AutoSize = true;
            this.rbNoUpdate.Location = new System.Drawing.Point(10, 173);
            this.rbNoUpdate.Name = "rbNoUpdate";
            this.rbNoUpdate.Size = new System.Drawing.Size(160, 17);
            this.rbNoUpdate.TabIndex = 3;
            this.rbNoUpdate.TabStop = true;
            this.rbNoUpdate.Text = "Don\'t update the profile at all";
            this.rbNoUpdate.UseVisualStyleBackColor = true;
            this.rbNoUpdate.CheckedChanged += new System.EventHandler(this.rbNoUpdate_CheckedChanged);
            // 
            // btnApply
            // 
            this.btnApply.AutoCheck = false;
            this.btnApply.AutoPaintButton = true;
            this.btnApply.BackColor = System.Drawing.Color.Transparent;
            this.btnApply.ButtonColorFrom = System.Drawing.Color.White;
            this.btnApply.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnApply.Checked = false;
            this.btnApply.CheckedState = LorviDor.IpdButton.enumCheckState.UnChecked;
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnApply.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnApply.Enabled = false;
            this.btnApply.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnApply.EnabledColorTo = System.Drawing.Color.White;
            this.btnApply.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.ForeColorButton = System.Drawing.Color.Black;
            this.btnApply.ImageAlign = LorviDor.IpdButton.enumImageAlign.Right;
            this.btnApply.IndexImageChecked = -1;
            this.btnApply.IndexImageDisable = -1;
            this.btnApply.IndexImageEnable = -1;
            this.btnApply.IndexImageMouseHover = -1;
            this.btnApply.LinkSurroundToAutoCheck = false;
            this.btnApply.Location = new System.Drawing.Point(41, 209);
            this.btnApply.MyImageList = null;
            this.btnApply.Name = "btnApply";
            this.btnApply.NextControlToFocus = null;
            this.btnApply.PreviousControlToFocus = null;
            this.btnApply.RadiusButton = 2F;
            this.btnApply.ResizeSurroundedButton = 4;
            this.btnApply.ShowFocus = true;
            this.btnApply.Size = new System.Drawing.Size(80, 20);
            this.btnApply.SpaceSeparator = false;
            this.btnApply.Surround = false;
            this.btnApply.SurroundAllow = false;
            this.btnApply.SurroundColor = System.Drawing.Color.Empty;
            this.btnApply.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnApply.TabIndex = 0;
            this.btnApply.TabStop = false;
            this.btnApply.Text = "Apply";
            this.btnApply.TextAjust = LorviDor.IpdButton.enumTextAjust.Gradient;
            this.btnApply.TextAlign = LorviDor.IpdButton.enumTextAlign.Right;
            this.btnApply.TextButton = "Apply";
            this.btnApply.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnApplyAll
            // 
            this.btnApplyAll.AutoCheck = false;
            this.btnApplyAll.AutoPaintButton = true;
            this.btnApplyAll.BackColor = System.Drawing.Color.Transparent;
            this.btnApplyAll.ButtonColorFrom = System.Drawing.Color.White;
            this.btnApplyAll.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnApplyAll.Checked = false;
            this.btnApplyAll.CheckedState = LorviDor.IpdButton.enumCheckState.UnChecked;
            this.btnApplyAll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnApplyAll.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.btnApplyAll.Enabled = false;
            this.btnApplyAll.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnApplyAll.EnabledColorTo = System.Drawing.Color.White;
            this.btnApplyAll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApplyAll.ForeColorButton = System.Drawing.Color.Black;
            this.btnApplyAll.ImageAlign = LorviDor.IpdButton.enumImageAlign.Right;
            this.btnApplyAll.IndexImageChecked = -1;
            this.btnApplyAll.IndexImageDisable = -1;
            this.btnApplyAll.IndexImageEnable = -1;
            this.btnApplyAll.IndexImageMouseHover = -1;
            this.btnApplyAll.LinkSurroundToAutoCheck = false;
            this.btnApplyAll.Location = new System.Drawing.Point(173, 209);
            this.btnApplyAll.MyImageList = null;
            this.btnApplyAll.Name = "btnApplyAll";
            this.btnApplyAll.NextControlToFocus = null;
            this.btnApplyAll.PreviousControlToFocus = null;
            this.btnApplyAll.RadiusButton = 2F;
            this.btnApplyAll.ResizeSurroundedButton = 4;
            this.btnApplyAll.ShowFocus = true;
            this.btnApplyAll.Size = new System.Drawing.Size(80, 20);
            this.btnApplyAll.SpaceSeparator = false;
            this.btnApplyAll.Surround = false;
            this.btnApplyAll.SurroundAllow = false;
            this.btnApplyAll.SurroundColor = System.Drawing.Color.Empty;
            this.btnApplyAll.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnApplyAll.TabIndex = 4;
            this.btnApplyAll.TabStop = false;
            this.btnApplyAll.Text = "Apply to All";
            this.btnApplyAll.TextAjust = LorviDor.IpdButton.enumTextAjust.Gradient;
            this.btnApplyAll.TextAlign = LorviDor.IpdButton.enumTextAlign.Right;
            this.btnApplyAll.TextButton = "Apply to All";
            this.btnApplyAll.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnApplyAll.Click += new System.EventHandler(this.btnApplyAll_Click);
            // 
            // ipdTextBox1
            // 
            this.ipdTextBox1.AutoPaint = true;
            this.ipdTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ipdTextBox1.Location = new System.Drawing.Point(10, 15);
            this.ipdTextBox1.Multiline = true;
            this.ipdTextBox1.Name = "ipdTextBox1";
            this.ipdTextBox1.NextControlToFocus = null;
            this.ipdTextBox1.PreviousControlToFocus = null;
            this.ipdTextBox1.ReadOnly = true;
            this.ipdTextBox1.SelectAllWhenFocused = false;
            this.ipdTextBox1.Size = new System.Drawing.Size(506, 88);
            this.ipdTextBox1.TabIndex = 0;
            this.ipdTextBox1.TabStop = false;
            // 
            // frmConfirmImportProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(563, 277);
            this.Name = "frmConfirmImportProfile";
            this.Text = "frmConfirmImportProfile";
            this.Load += new System.EventHandler(this.frmConfirmImportProfile_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Apply scope, read by the caller after the dialog closes.
        /// </summary>
        public MetadataManager.ApplyType UFApplyType
        {
            get{return m_ufApplyType;}
        }

        /// <summary>
        /// Chosen update type; Unknown if the dialog closed without a button click.
        /// </summary>
        public MetadataManager.UFUpdateType UserFieldUpdateType
        {
            get {return m_ufUpdateType;}
        }
	}
}
