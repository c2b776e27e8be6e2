/*
 * Shows a modal dialog that collects one line of comment text plus a background and a foreground
 * colour, with both colours previewed on a read-only text box. The constructor builds the
 * controls, applies the localized strings and theme colours, then puts the caller's title, label,
 * text and colours on top. Both colour buttons go through SelectColor and change the stored colour
 * and the preview only when a colour is confirmed. The OK button and the Enter key run the same
 * check: non-blank text is stored in Comment and closes the dialog with OK, while blank text
 * reports an error. Each handler logs exceptions with CLog instead of letting them escape.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

// To manage IPD language and colors
using static RenlaNix.TorvoLinSystemColors;
using CLog = Log.CLog;
using ErrorManager;
using LorviDor;

namespace PlaylistControler
{
    public partial class InsertComment : IpdForm
    {
        //Declaring Variables
        private Color m_SelectedBckColor;
        private Color m_SelectedForeColor;
        /// <summary>
        /// Log category passed to every CLog.AddException call in this form.
        /// </summary>
        private int m_LogType = 38;
        /// <summary>
        /// Set only when the text is accepted, so a cancelled dialog leaves Comment empty even when
        /// the constructor was given existing text.
        /// </summary>
        private string m_Comment = "";

        public Color SelectedBckColor
        {
            get { return m_SelectedBckColor; }
            set { m_SelectedBckColor = value; }
        }
        public Color SelectedForeColor
        {
            get { return m_SelectedForeColor; }
            set { m_SelectedForeColor = value; }
        }
        public string Comment
        {
            get { return m_Comment; }
            set { m_Comment = value; }
        }

        public InsertComment(string _Title, string _comment, string _labelComment, Color _ForeColor, Color _BackColor)
        {
            try
            {
                InitializeComponent();
                // ChangeLanguage sets the form title and label text too, so it must run before the
                // caller's title and label are applied below, or it would overwrite them.
                ChangeLanguage();
                TorvoLinSystemColor.InitializeColor(this);

                this.Text = _Title;
                labComment.Text = _labelComment;
                //If comment is not empty, it is udcomming from modification
                if (_comment != "")
                {
                    // Existing text is shown trimmed; an empty value leaves the box as
                    // InitializeComponent created it.
                    tbComment.Text = _comment.Trim();
                }
                tbpreview.Text = JallaDex.JallaDex.RsxMgr.GetString("PREVIEW"); 

                //Colors initialization
                SelectedForeColor = _ForeColor;
                SelectedBckColor = _BackColor;
                // The preview starts with the caller's colours so it matches the stored values
                // before any button is pressed.
                tbpreview.ForeColor = _ForeColor;
                tbpreview.BackColor = _BackColor;
            }
            catch (Exception ex)
            {
                //Log Add the exception
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void ChangeLanguage()
        {
            try
            {
                this.labComment.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COMMENT");
                btnBckColor.TextButton = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SELECTBACKCOLOR");
                btnForeGround.TextButton = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SELECTFORECOLOR");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INSERTCOMMENTLINE");
                btnOK.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
                btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /** @brief  Open the color box
         *  @param  sender not used
         *  @param  e not used
         */
        private void btnColor_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectColor returns Color.Empty when the dialog is cancelled, so the check below
                // keeps the previous colour and preview.
                Color newcol = SelectColor(m_SelectedBckColor);

                if (newcol == Color.Empty)
                    return;

                m_SelectedBckColor = newcol;
                tbpreview.BackColor = m_SelectedBckColor;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /** @brief Take the comment and close the form
         *  @param  sender not used
         *  @param  e not used
         */
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Trim is used only for the test: "  Intro " is accepted and stored as "  Intro ",
                // with its spaces, while "   " is rejected.
                if (tbComment.Text.Trim() != "")
                {
                    m_Comment = tbComment.Text;
                    // btnOK has DialogResult None, so setting the form's DialogResult here is what
                    // closes the modal dialog.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // The error key depends on the label: if the caller's label contains the
                    // localized group-name text, a missing name is reported, otherwise a missing
                    // description.
                    if (this.labComment.Text.Contains(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GROUP_NAME")))
                        ErrorManager.CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_COMMENTNAMEREQUIRED");
                    else
                        ErrorManager.CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_COMMENTDESCRIPTIONREQUIRED");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /** @brief  Set the color for forecolor
         *  @param  sender not used
         *  @param  e not used
         */
        private void btnForeGround_Click(object sender, EventArgs e)
        {
            try
            {
                Color newcol = SelectColor(m_SelectedForeColor);

                if (newcol == Color.Empty)
                    return;

                m_SelectedForeColor = newcol;
                tbpreview.ForeColor = m_SelectedForeColor;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /** @brief  Select a color
         * @param  default_color The default color is one color is defined
         * @return the selected color, Color.Empty if no color was selected
         * */
        private Color SelectColor(Color default_color)
        {
            // A new dialog is made on each call, so only the colour seeded below is carried into
            // it.
            ColorDialog dialog = new ColorDialog();

            if (!default_color.IsEmpty)
            {
                if (!default_color.IsKnownColor)
                    dialog.CustomColors = new int[] { (int)((default_color.B << 16) | (default_color.G << 8) | default_color.R) };

                dialog.Color = default_color;
            }

            // Any result other than OK yields Color.Empty, which the callers treat as "keep the
            // current colour".
            if (dialog.ShowDialog() != DialogResult.OK)
                return Color.Empty;

            return dialog.Color;
        }

        /** @brief  Keypress event
         *  @param  sender not used
         *  @param  e use to detect the key RETURN
         */
        private void tbComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // '\r' is the Enter key; the branch repeats the checks in btnOK_Click, so a change
                // to one must be made in the other.
                if (e.KeyChar == '\r')
                {
                    #region If "ENTER" keypress
                    if (tbComment.Text.Trim() != "")
                    {
                        m_Comment = tbComment.Text;
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        if (this.labComment.Text.Contains(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GROUP_NAME")))
                            ErrorManager.CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_COMMENTNAMEREQUIRED");
                        else
                            ErrorManager.CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_COMMENTDESCRIPTIONREQUIRED");
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
