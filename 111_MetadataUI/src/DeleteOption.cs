/*
 * Dialog asking how a profile should be deleted. Each of its three buttons closes the form and
 * sets DialogResult: Yes for permanent deletion, No for marking as deleted, and Cancel for
 * neither, so the caller reads the choice from that result. The constructor builds the controls,
 * applies colours and localized texts, and inserts the profile name into the question. Every
 * method logs exceptions under the class's log type instead of letting them propagate.
 */
using System;
using System.Text;
using System.Windows.Forms;
using JallaDex;
using RenlaNix;
using CLog = Log.CLog;

namespace MetadataUI
{
    public partial class DeleteOption : LorviDor.IpdForm
    {
        int m_LogType = 101;

        // constructor
        public DeleteOption(string _ProfileName)
        {
            try
            {
                InitializeComponent();
                this.ChangeColors();
                this.ChangeLanguage();
                // The designer leaves the buttons out of the tab order; they are put back here so
                // the dialog can be used from the keyboard.
                btnMark.TabStop = true;
                btnDelete.TabStop = true;
                btnCancel.TabStop = true;
                // Replaces the %1 placeholder in the localized message with the profile name, so
                // the question names the profile being deleted.
                lbQuestion.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_MESSAGE_DELETE_PROFILE").Replace("%1", _ProfileName);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        // methods
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void ChangeLanguage()
        {
            try
            {
                // Overwrites the designer's English texts with localized ones. The question label
                // is set in the constructor instead, because it needs the profile name.
                btnDelete.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_MESSAGE_DELETE_PROFILE_DEL_PERMANENTLY");
                btnMark.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_MESSAGE_DELETE_PROFILE_MARK_AS_DELETED");
                btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #region Events
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnMark_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.No;
                this.Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }
}
