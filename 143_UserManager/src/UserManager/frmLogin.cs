/*
 * Builds the login dialog's controls in code and checks the typed credentials when OK is pressed.
 * The constructor places labels, two text boxes, a check box and two buttons in the base form's
 * pnlControls. The OK handler passes the login and password, with the remote database given at
 * construction, to the CUser instance's Authentify. A failed check or an exception leaves the
 * dialog open. Exceptions are logged, not rethrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UserManager
{
    /// <summary>
    /// The login dialog of CUserManager.AuthentifyUser: login and password are checked by
    /// CUser.Authentify against the Users table; OK closes it only when they are accepted.
    /// In WithReadOnly mode a check box lets the user open the session read-only (ReadOnly).
    /// SpecialLogin/SpecialPassword, when the manager holds them, fill the boxes in advance.
    /// </summary>
    public class frmLogin : LorviDor.IpdForm
    {
        public enum LoginMode { Classic, WithReadOnly }
        /// <summary>
        /// ReadOnly only ever returns True or False; Edit is never produced here.
        /// </summary>
        public enum ReadOnlyMode { Edit, True, False }

        private readonly CUser m_CurrentUser;
        private readonly CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
        private readonly TextBox tbLogin = new TextBox();
        private readonly TextBox tbPassword = new TextBox();
        private readonly CheckBox cbReadOnly = new CheckBox();
        /// <summary>
        /// Log category passed with every exception this form logs.
        /// </summary>
        private int m_LogType = 32;

        public frmLogin(CUser _CurrentUser, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, LoginMode _LoginMode)
        {
            m_CurrentUser = _CurrentUser;
            m_IpRemoteDb = _IpRemoteDb;
            try
            {
                Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.UserManager.NOMFORMLOGIN);
                ClientSize = new Size(330, 150);
                StartPosition = FormStartPosition.CenterParent;
                ShowInTaskbar = false;
                Label lLogin = new Label { Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.UserManager.LOGIN), Location = new Point(10, 12), Size = new Size(110, 20) };
                Label lPassword = new Label { Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.UserManager.PW), Location = new Point(10, 40), Size = new Size(110, 20) };
                tbLogin.SetBounds(125, 10, 180, 20);
                tbPassword.SetBounds(125, 38, 180, 20);
                tbPassword.PasswordChar = PetiteBouboule.Value;
                cbReadOnly.SetBounds(125, 64, 180, 20);
                cbReadOnly.Text = "Read only";
                // The check box always exists but is shown only in WithReadOnly mode, so in
                // Classic mode the user cannot tick it and ReadOnly stays False.
                cbReadOnly.Visible = _LoginMode == LoginMode.WithReadOnly;
                Button bOk = new Button { Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.UserManager.BTNOK), Location = new Point(125, 92), Size = new Size(85, 24) };
                // The Cancel button's DialogResult closes a modal dialog without any credential
                // check.
                Button bCancel = new Button { Text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.UserManager.BTNCANCEL), Location = new Point(220, 92), Size = new Size(85, 24), DialogResult = DialogResult.Cancel };
                bOk.Click += bOk_Click;
                pnlControls.Controls.AddRange(new Control[] { lLogin, lPassword, tbLogin, tbPassword, cbReadOnly, bOk, bCancel });
                // Enter runs bOk_Click and Escape triggers Cancel.
                AcceptButton = bOk;
                CancelButton = bCancel;
            }
            catch (Exception e)
            {
                // If building fails, the form is still created, possibly with no controls added.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Setting these before showing the dialog pre-fills the boxes; after a failed attempt the
        /// password getter returns an empty string.
        /// </summary>
        public string SpecialLogin { get { return tbLogin.Text; } set { tbLogin.Text = value; } }
        public string SpecialPassword { get { return tbPassword.Text; } set { tbPassword.Text = value; } }

        public ReadOnlyMode ReadOnly
        {
            get { return cbReadOnly.Checked ? ReadOnlyMode.True : ReadOnlyMode.False; }
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a true result from Authentify sets OK and closes the dialog.
                if (m_CurrentUser.Authentify(tbLogin.Text, tbPassword.Text, m_IpRemoteDb))
                {
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
                // The password is cleared for retyping while the login is kept.
                tbPassword.Text = "";
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString(JallaDex.UserManager.ErrorMsg.LOGINNOTVALID), Text);
            }
            catch (Exception ex)
            {
                // After an exception DialogResult is unchanged and the dialog stays open.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
