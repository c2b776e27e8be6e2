/*
 * A dialog for adding one new value to a combo-type profile field. The constructor builds the
 * controls, applies colors and localized texts, puts the field name into the prompt, then starts a
 * short-lived thread that asks for focus on the text box. While the text box has focus, the matrix
 * shortcuts found for this form are switched off, and they are switched back on when it loses
 * focus. Pressing Enter runs the same path as OK: blank input cancels, a case-insensitive
 * duplicate shows an error, and anything else is saved through MetadataManager.AddComboFieldValue.
 */
using System;
using System.Windows.Forms;

using static RenlaNix.TorvoLinSystemColors;
using static RenlaNix.CUtilities;
using IpdDataObject;
using LorviDor;

namespace MetadataUI
{
    /// <summary>
    /// Add New Combo Value t Database
    /// </summary>
	public class AddNewComboValue : IpdForm
	{
        /// <summary>
        /// Container that owns the text box, because the text box is constructed with it; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblNewValue;
        private LorviDor.IpdTextBox.IpdTextBox TxtNewValue;
        private LorviDor.IpdButton btnOK;
        private LorviDor.IpdButton btnCancel;

        /// <summary>
        /// Category passed to every Log.CLog.Log.AddException call in this class.
        /// </summary>
        int m_LogType = 101;
        /// <summary>
        /// Stays null when the constructor receives null; the prompt then keeps its designer text,
        /// the duplicate check is skipped, and null is passed on to AddComboFieldValue.
        /// </summary>
        private ProfileUFs m_ProfileUFs;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_uf"></param>
        public AddNewComboValue(ProfileUFs _uf)
        {
            try
            {
                // Must run before ChangeColors and ChangeLanguage, which use the controls it
                // creates; otherwise they throw, and the exceptions are only logged.
                InitializeComponent();

                ChangeColors();
                // Replaces the designer texts of both buttons and of the caption with resource
                // strings.
                ChangeLanguage();

                if (_uf != null)
                {
                    m_ProfileUFs = _uf;
                    // Every "%1" in the resource text is replaced with the field name; for a field
                    // named "Status", the prompt shows "Status" in that spot.
                    lblNewValue.Text = JallaDex.JallaDex.RsxMgr.GetString(
                        "METADATA_ADDNEWCOMBOVALUE_ENTER_VALUE").Replace(
                        "%1",
                        m_ProfileUFs.UFProfileDefinition.FieldName.Value);
                }

                // The focus request is deferred rather than made here, because a control on a form
                // that is not yet shown cannot take focus; the thread only forwards one call.
                System.Threading.Thread tSelectTxtNewValue = new System.Threading.Thread(thSelectTxtNewValue, 1024);
                tSelectTxtNewValue.Start();     
            }
            catch (Exception ex)
            {
                // Any failure above is logged and swallowed, so the form may be returned partly
                // set up.
                Log.CLog.Log.AddException(m_LogType, ex);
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
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void ChangeLanguage()
        {
            try
            {
                this.btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                this.btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");                
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_ADDNEWCOMBOVALUE_CAPTION");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void thSelectTxtNewValue()
        {
            try
            {
                // The worker thread never touches a control itself; it passes I_SelectTxtNewValue
                // to DoBeginInvoke.
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(I_SelectTxtNewValue));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Function Select of TxtNewValue
        /// </summary>
        public void I_SelectTxtNewValue()
        {
            try
            {
                this.TxtNewValue.Focus();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Event kien khi Focus lay ve Textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtNewValue_Enter(object sender, EventArgs e)
        {
            try
            {
                // Paired with TxtNewValue_Leave, so the matrix shortcuts are off only while the
                // box has focus; if no matrix is found, the exception is logged and typing still
                // works.
                RenlaNix.StaticMatrixFunction.Function.FindIMatrix(this).DeactivateShortcut();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Event kien khi Focus ko lay ve Textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtNewValue_Leave(object sender, EventArgs e)
        {
            try
            {
                // Restores the shortcuts turned off on Enter; failure here is only logged.
                RenlaNix.StaticMatrixFunction.Function.FindIMatrix(this).ActivateShortcut();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Event kien khi thay doi Text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtNewValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter arrives as '\r'; clicking OK sends it through the same validation and save
                // as the button.
                if (e.KeyChar == '\r')
                {
                    btnOK.PerformClick();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Button Cancel On Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before Close so a caller that reads DialogResult after the form closes sees
                // Cancel.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }          
        }

        /// <summary>
        /// Button OK On Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string strValue = string.Empty;
            bool bFound = false;
            CIpRemoteDb.CIpRemoteDb rdb = null;
          
            try
            {
                // Validate Add New Values
                if (!CUtil.StringIsNullOrEmptyOrSpaces(this.TxtNewValue.Text))
                {
                    // Trimmed, so "  Red " is both compared and stored as "Red".
                    strValue = this.TxtNewValue.Text.Trim();
                }
                else
                {
                    btnCancel.PerformClick();
                    return;
                }
               
                // Compare With Key Exist in List
                if (m_ProfileUFs != null && m_ProfileUFs.UFComboFieldValueList != null
                    && m_ProfileUFs.UFComboFieldValueList.Count > 0)
                {
                    // Linear scan with OrdinalIgnoreCase, so typing "red" matches an existing
                    // "Red" and stops at the first hit.
                    int iCount = m_ProfileUFs.UFComboFieldValueList.Count;
                    for (int i = 0; i < iCount; i++)
                    {
                        if (m_ProfileUFs.UFComboFieldValueList[i].Value.Value.Equals(strValue,
                            StringComparison.OrdinalIgnoreCase))
                        {
                            bFound = true;
                            break;
                        }
                    }
                }
                   
                if (bFound)
                {                 
                    // On a duplicate, DialogResult is left unset and the form stays open, so the
                    // user can edit the value.
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(
                        JallaDex.JallaDex.RsxMgr.GetString(
                        "METADATA_ADDNEWCOMBOVALUE_ALREADY_IN_LIST"),
                        JallaDex.JallaDex.RsxMgr.GetString(
                        "ERROR_SMALLCASE"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Add New Combo Value in to Data Base; a null result means it was not saved.
                    if (MetadataII.MetadataManager.AddComboFieldValue(m_ProfileUFs, strValue) == null)
                        throw new Exception("The value " + strValue + " was not saved.");
                    
                    // OK is set only after the value is saved; otherwise the catch logs and shows
                    // the error and the dialog stays open.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                       
            }
            catch (Exception ex)
            {
                // Exceptions are logged and shown, not rethrown, so the caller sees no result change.
                Log.CLog.Log.AddException(m_LogType, ex);
                // The raw exception message is shown, for example "The value Red was not saved."
                // from the null-result check.
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(
                    ex.Message,
                    JallaDex.JallaDex.RsxMgr.GetString(
                    "ERROR_SMALLCASE"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                try
                {
                    if (rdb != null)
                    {
                        rdb.Destroy();
                        rdb = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }   	
        }  

        #region Window generated code
        /// <summary>
        /// Releases the components container, and with it the text box, before the base form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblNewValue = new System.Windows.Forms.Label();
            this.TxtNewValue = new LorviDor.IpdTextBox.IpdTextBox(this.components);
            this.btnOK = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();

            pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            pnlControls.Controls.Add(this.btnCancel);
            pnlControls.Controls.Add(this.btnOK);
            pnlControls.Controls.Add(this.TxtNewValue);
            pnlControls.Controls.Add(this.lblNewValue);
            pnlControls.Location = new System.Drawing.Point(2, 20);
            pnlControls.Size = new System.Drawing.Size(399, 119);
            // 
            // lblNewValue
            // 
            this.lblNewValue.BackColor = System.Drawing.Color.Transparent;
            this.lblNewValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewValue.ForeColor = System.Drawing.Color.Black;
            this.lblNewValue.Location = new System.Drawing.Point(12, 12);
            this.lblNewValue.Name = "lblNewValue";
            this.lblNewValue.Size = new System.Drawing.Size(378, 20);
            this.lblNewValue.TabIndex = 0;
            // 
            // TxtNewValue
            // 
            this.TxtNewValue.AutoPaint = true;
            this.TxtNewValue.BackColor = System.Drawing.SystemColors.Window;
            this.TxtNewValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TxtNewValue.Location = new System.Drawing.Point(12, 50);
            this.TxtNewValue.MaxLength = 64;
            this.TxtNewValue.Name = "TxtNewValue";
            this.TxtNewValue.NextControlToFocus = null;
            this.TxtNewValue.PreviousControlToFocus = null;
            this.TxtNewValue.SelectAllWhenFocused = false;
            this.TxtNewValue.Size = new System.Drawing.Size(378, 20);
            this.TxtNewValue.TabIndex = 0;
            this.TxtNewValue.TabStop = false;
            this.TxtNewValue.Leave += new System.EventHandler(this.TxtNewValue_Leave);
            this.TxtNewValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtNewValue_KeyPress);
            this.TxtNewValue.Enter += new System.EventHandler(this.TxtNewValue_Enter);
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Uncheck;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.ModeAlarm;           
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.BottomCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(205, 92);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = null;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(80, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRect;
            this.btnOK.TabIndex = 0;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.BottomCenter;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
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
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Uncheck;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.ModeAlarm;           
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.BottomCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(310, 92);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(80, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRect;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.BottomCenter;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AddNewComboValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 142);
            this.Text = "Enter a new value";
            this.Name = "AddNewComboValue";
            pnlControls.ResumeLayout(false);
            pnlControls.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
	}
}
