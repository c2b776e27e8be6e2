/*
 * Dialog that asks for a speed as a whole percentage, checks it against a range, and exposes it
 * through Speed once confirmed. A caller may seed the box with SetInitialValue and change the
 * ceiling with SetMaxValue before showing it, then read Speed when the result is OK. Enter in the
 * box or the Ok button parse the text into m_Speed and call verifyspeed; only an in-range value
 * sets DialogResult.OK and closes, otherwise an error is reported and the dialog stays open.
 * Escape, the Cancel button, or Ok clicked while Cancel holds focus give DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using LorviDor;
using CLog = Log.CLog.Log;
using CErrorManager = ErrorManager.CErrorManager;
using TorvoLinSystemColors = RenlaNix.TorvoLinSystemColors;

namespace PlaylistControler
{
    using JallaDex = global::JallaDex.JallaDex;

    public partial class CustomSpeed : IpdForm
    {
        /// <summary>
        /// Category number passed with every exception this form logs.
        /// </summary>
        int m_LogType = 38;
        /// <summary>
        /// Written before validation, so after a rejected entry it can hold an out-of-range value
        /// while the dialog remains open.
        /// </summary>
        private short m_Speed;
        /// <summary>
        /// Inclusive upper bound checked by verifyspeed; 400 unless SetMaxValue changes it.
        /// </summary>
        private short m_MaxValue = 400;
        public short Speed
        {
            get { return m_Speed; }
            set { m_Speed = value; }
        }

        /// <summary>
        /// Write-only; fills the text box for display but does not set m_Speed, which changes only
        /// when an entry is confirmed.
        /// </summary>
        public short SetInitialValue
        {
            set
            {
                try
                {
                    tbSpeed.Text = value.ToString();
                }
                catch (Exception ex)
                {
                    CLog.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Write-only; verifyspeed reads the bound at confirm time, so set it before the dialog is
        /// shown.
        /// </summary>
        public short SetMaxValue
        {
            set
            {
                m_MaxValue = value;
            }
        }

        public CustomSpeed()
        {
            
            // Controls must exist before ChangeLanguage and ChangeColors touch them.
            InitializeComponent();
            try
            {
                this.ChangeLanguage();
                this.ChangeColors();
                // With ResetOnPrompt off, a typed prompt character is checked against the mask
                // like any other input instead of resetting the position.
                tbSpeed.ResetOnPrompt = false;
            }
            catch (Exception exc)
            {
                CLog.AddException(m_LogType, exc);
            }
        }

        #region methodes
        /// <summary>
        /// Applique les couleurs du systemes aux composants de la fenetre
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception exc)
            {
                CLog.AddException(m_LogType, exc);
            }
        }
        /// <summary>
        /// Applique les changements de langues à la fenetre
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // Replaces the designer's English texts with localized strings looked up by key;
                // if one lookup throws, the remaining assignments are skipped and the catch logs
                // it.
                lbspeed.Text = JallaDex.RsxMgr.GetString("PLAYLIST_SETSPEEDMESSAGE");
                btnOK.TextButton = JallaDex.RsxMgr.GetString("OK");
                btnCancel.TextButton = JallaDex.RsxMgr.GetString("NOT_OK");
                this.Text = JallaDex.RsxMgr.GetString("PLAYLIST_SETSPEEDCAPTION");
            }
            catch (Exception exc)
            {
                CLog.AddException(m_LogType, exc);
            }
        }

        #endregion

        #region evenements

        private void tbSpeed_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Enter confirms straight from the box. short.Parse throws on text it cannot read,
                // such as an empty box; the catch below logs it and the dialog stays open.
                if (e.KeyChar == '\r')
                {
                    m_Speed = short.Parse(tbSpeed.Text);
                    if (verifyspeed())
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        // None keeps the modal dialog open so the user can correct the value.
                        DialogResult = DialogResult.None;
                    }
                }
                else if (e.KeyChar == (char)Keys.Escape)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
            catch (Exception exc)
            {
                CLog.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Same confirm path as Enter in the box, but uses TryParse so unreadable text reports an
        /// error instead of throwing; an empty box is ignored and the form stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // When Cancel holds focus, the form cancels without reading the box.
                if (btnCancel.Focused)
                {
                    DialogResult = DialogResult.Cancel;
                }
                else if (tbSpeed.Text != "")
                {
                    short speed;
                    // The '999' mask allows at most three digits, so any digit-only entry fits in
                    // a short; this branch covers text that still cannot be parsed.
                    if (!short.TryParse(tbSpeed.Text, out speed))
                    {
                        CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_WRONGSPEEDVALUE");
                        DialogResult = DialogResult.None;
                        return;
                    }
                    m_Speed = speed;
                    if (verifyspeed())
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        DialogResult = DialogResult.None;
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.AddException(m_LogType, exc);
            }
        }
        #endregion

        /// <summary>
        /// Inclusive range 0..m_MaxValue; with the default 400, an entry of 400 passes while 401 is
        /// reported and rejected. Both callers turn false into DialogResult.None to keep the dialog
        /// open.
        /// </summary>
        private bool verifyspeed()
        {
            try
            {
                if (m_Speed > m_MaxValue ||
                    m_Speed < 0)
                {
                    CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_WRONGSPEEDVALUE");
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exc)
            {
                CLog.AddException(m_LogType, exc);
                return false;
            }
        }

        /// <summary>
        /// Selects the existing text on focus so typing replaces it rather than appending.
        /// </summary>
        private void tbSpeed_Enter(object sender, EventArgs e)
        {
            try
            {
                if (tbSpeed.Text.Length > 0)
                {
                    // Deferred with BeginInvoke so SelectAll runs after the focus change finishes;
                    // a mouse click that gives focus could otherwise clear the selection.
                    BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(tbSpeed.SelectAll));
                }
            }
            catch (Exception exc)
            {
                CLog.AddException(m_LogType, exc);
            }
        }

    }
}
