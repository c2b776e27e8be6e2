/*
 * Asks the user for a profile name and returns it trimmed and lowercased through ProfileName. OK
 * starts disabled and is enabled only while the text box holds non-blank text. When the form
 * closes with any result other than Cancel, frmProfileName_FormClosing counts CSVProfile rows with
 * the same name through the CIpRemoteDb passed in, and it cancels the close with an error if one
 * exists. The parent's matrix shortcuts are switched off while the text box has focus and switched
 * back on when it loses focus or the form closes.
 */
#region using

using System;
using CLog = Log.CLog;
using JallaDex;
using System.Windows.Forms;
using CIpRemoteDb;
using static RenlaNix.StaticMatrixFunction;
using ErrorManager;
using static RenlaNix.TorvoLinSystemColors;
using LorviDor;
#endregion

namespace PlaylistControler
{
    /// <summary>
    /// Summary description for frmProfileName.
    /// </summary>
    public class frmProfileName : IpdForm
    {
        #region components

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbName;
        private IpdButton bOk;
        private IpdButton bCancel;
        private System.ComponentModel.IContainer components;

        #endregion
        #region members

        /// <summary>
        /// Every catch block in this form logs under this category.
        /// </summary>
        private int m_LogType= 38;
        /// <summary>
        /// Used only by the closing handler to look up existing profile names.
        /// </summary>
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
        /// <summary>
        /// Passed to Function.FindIMatrix on enter, leave and closing to reach the object whose
        /// shortcuts are toggled.
        /// </summary>
        private Control m_Parent;

        #endregion
        #region properties

        public String ProfileName
        {
            get
            {
                // Uses the same normalization as the closing check, so the name checked there is
                // the name returned here; "  News " becomes "news".
                return tbName.Text.Trim().ToLower();
            }
        }

        #endregion
        #region constructor

        public frmProfileName(Control _Parent, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            try
            {
                m_IpRemoteDb = _IpRemoteDb;
                m_Parent = _Parent;
                
                InitializeComponent();
                InitLanguage();
                
                ChangeColor();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
        #region methodes

        private void InitLanguage()
        {
            ChangeLanguage();
        }

        public void ChangeLanguage()
        {
            try
            {
                label1.Text = JallaDex.JallaDex.RsxMgr.GetString ("VTR_ENTERPROFILENAME");
                Text = JallaDex.JallaDex.RsxMgr.GetString ("VTR_EXPORT_PROFILENAME");
                
                bOk.Text =   JallaDex.JallaDex.RsxMgr.GetString ("OK");
                bCancel.Text =   JallaDex.JallaDex.RsxMgr.GetString ("NOT_OK");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void ChangeColor()
        {
            try
            {
                TorvoLinSystemColor.InitializeColor(this);

                // Because the constructor calls this, the dialog opens with OK disabled until
                // tbName_TextChanged sees non-blank text.
                bOk.Enabled        = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tbName_Enter(object sender, EventArgs e)
        {
            try
            {
                // Selecting the whole text lets typing replace any name already in the box.
                tbName.SelectAll();
                // The matrix shortcuts found from the parent are switched off while typing so that
                // keys reach the text box. tbName_Leave, or the closing handler when the dialog
                // closes while the text box has focus, switches them back on, so they must stay paired.
                Function.FindIMatrix(m_Parent).DeactivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tbName_Leave(object sender, EventArgs e)
        {
            try
            {
                Function.FindIMatrix(m_Parent).ActivateShortcut();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tbName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Whitespace-only text such as "   " trims to length 0 and keeps OK disabled.
                if (tbName.Text.Trim().ToLower().Length == 0)
                {
                    bOk.Enabled = false;
                }
                else
                {
                    bOk.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void frmProfileName_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // if the form has been closed by Cancel, 
                // we do not check between existing profiles
                if (this.DialogResult != DialogResult.Cancel)
                {
                    // Normalized the same way as ProfileName so the duplicate check matches the
                    // returned value.
                    string profileName = tbName.Text.Trim().ToLower();

                    if (profileName.Length > 0)
                    {
                        // The duplicate check runs only when Status equals 1; otherwise the form
                        // closes without it.
                        if (m_IpRemoteDb.Status == 1)
                        {
                            int count = -1;
                            object countResult = null;
                            // Passed as the second query argument and compared with ApplyTo, so
                            // only profiles with this ApplyTo value count as duplicates.
                            byte type = 3;

                            // The stored name is right-trimmed and lowercased before comparing, so
                            // input " News " (normalized to "news") matches a stored "News  ".
                            string sql = "SELECT Count(ID) FROM CSVProfile WHERE RTRIM(LOWER(Name))=@1 AND ApplyTo=@2";

                            // Scalar fills countResult by reference, and its return code decides
                            // whether that result is used at all.
                            if (m_IpRemoteDb.Scalar(ref countResult, 
                                                                    sql, 
                                                                    profileName,
                                                                    type) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                // A null result skips the duplicate decision and lets the form
                                // close.
                                if (countResult != null)
                                {
                                    try
                                    {
                                        count = (int)countResult;
                                    }
                                    catch
                                    {}

                                    // Setting e.Cancel keeps the dialog open so the user can
                                    // change the name; because the form stays open, the shortcut
                                    // reactivation below is skipped.
                                    if (count != 0)
                                    {
                                        ErrorManager.CErrorManager.ErrorManager.AddError (
                                        this,
                                        "LOGGING_ERROR_PROFILEEXISTS",
                                        profileName);

                                        e.Cancel = true;
                                    }
                                }
                            }
                            else
                            {
                                // A failed query is only logged and does not stop the form from
                                // closing.
                                CLog.Log.AddError(m_LogType, "Failed to check if the csvProfile already exists");
                            }
                        }
                    }
                }

                // Closing with Enter or Escape from the text box does not raise Leave.
                if (!e.Cancel && tbName.Focused)
                {
                    Function.FindIMatrix(m_Parent).ActivateShortcut();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
        #region XP Wizard
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form is disposed on both paths, whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.bOk = new LorviDor.IpdButton();
            this.bCancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.bCancel);
            this.pnlControls.Controls.Add(this.bOk);
            this.pnlControls.Controls.Add(this.tbName);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(289, 93);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(219, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Enter the profile name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(10, 29);
            this.tbName.MaxLength = 24;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(216, 20);
            this.tbName.TabIndex = 1;
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            this.tbName.Leave += new System.EventHandler(this.tbName_Leave);
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // bOk
            // 
            this.bOk.AutoCheck = false;
            this.bOk.AutoPaintButton = true;
            this.bOk.BackColor = System.Drawing.Color.Transparent;
            this.bOk.ButtonColorFrom = System.Drawing.Color.White;
            this.bOk.ButtonColorTo = System.Drawing.Color.Gray;
            this.bOk.Checked = false;
            this.bOk.CheckedState = LorviDor.IpdButton.enumCheckState.Black;
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.bOk.ForeColorButton = System.Drawing.Color.Black;
            this.bOk.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.bOk.IndexImageChecked = -1;
            this.bOk.IndexImageDisable = -1;
            this.bOk.IndexImageEnable = -1;
            this.bOk.IndexImageMouseHover = -1;
            this.bOk.LinkSurroundToAutoCheck = false;
            this.bOk.Location = new System.Drawing.Point(154, 64);
            this.bOk.MyImageList = null;
            this.bOk.Name = "bOk";
            this.bOk.RadiusButton = 2F;
            this.bOk.ResizeSurroundedButton = 4;
            this.bOk.ShowFocus = true;
            this.bOk.Size = new System.Drawing.Size(60, 20);
            this.bOk.SpaceSeparator = false;
            this.bOk.Surround = false;
            this.bOk.SurroundAllow = false;
            this.bOk.SurroundColor = System.Drawing.Color.Empty;
            this.bOk.SurroundType = LorviDor.IpdButton.enumSurroundType.Dot;
            this.bOk.TabIndex = 2;
            this.bOk.Text = "Ok";
            this.bOk.TextAjust = LorviDor.IpdButton.enumTextAjust.BottomCenter;
            this.bOk.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.bOk.TextButton = "Ok";
            this.bOk.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.NoTextInImage;
            // 
            // bCancel
            // 
            this.bCancel.AutoCheck = false;
            this.bCancel.AutoPaintButton = true;
            this.bCancel.BackColor = System.Drawing.Color.Transparent;
            this.bCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.bCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.bCancel.Checked = false;
            this.bCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Black;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.bCancel.ForeColorButton = System.Drawing.Color.Black;
            this.bCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.bCancel.IndexImageChecked = -1;
            this.bCancel.IndexImageDisable = -1;
            this.bCancel.IndexImageEnable = -1;
            this.bCancel.IndexImageMouseHover = -1;
            this.bCancel.LinkSurroundToAutoCheck = false;
            this.bCancel.Location = new System.Drawing.Point(220, 64);
            this.bCancel.MyImageList = null;
            this.bCancel.Name = "bCancel";
            this.bCancel.RadiusButton = 2F;
            this.bCancel.ResizeSurroundedButton = 4;
            this.bCancel.ShowFocus = true;
            this.bCancel.Size = new System.Drawing.Size(60, 20);
            this.bCancel.SpaceSeparator = false;
            this.bCancel.Surround = false;
            this.bCancel.SurroundAllow = false;
            this.bCancel.SurroundColor = System.Drawing.Color.Empty;
            this.bCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Dot;
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Cancel";
            this.bCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.BottomCenter;
            this.bCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.bCancel.TextButton = "Cancel";
            this.bCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.NoTextInImage;
            // 
            // frmProfileName
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(294, 116);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProfileName";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ProfileName";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProfileName_FormClosing);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
