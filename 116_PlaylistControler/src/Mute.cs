/*
 * Shows a small dialog where the user enters a duration in a "00s00" mask and, optionally, picks a
 * link type, then builds a mute macro tag from those choices. The constructor builds the controls,
 * then loads any given tag into them through InitFields. Enter in the duration box or the OK
 * button checks the text, pads a partly filled value, stores it in m_audioDuration and closes with
 * DialogResult.OK. The caller then reads IpdTag, which writes the command, the link type and a
 * parameter string holding the duration, converted to fields, into the tag.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using static RenlaNix.CIPRemoteConstants;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LorviDor;
using LorviDor.TimeCodeEdit;
using MacroCommandes;
using JallaDex;
using RenlaNix;
using IpdDataObject;
using CLog = Log.CLog;

namespace PlaylistControler
{
    public class Mute : LorviDor.IpdForm
    {
        /// <summary>
        /// Log category passed with every exception this dialog logs.
        /// </summary>
        private int m_LogType = (int)(Log.CLog.APPLICATIONS.PLAYLIST);
        /// <summary>
        /// Video setting passed to every TimeCode conversion and to the masked duration box, so
        /// text and field counts use the same rate.
        /// </summary>
        private byte m_lsmVideo = 0;
        /// <summary>
        /// Duration text as last accepted; it is set only by InitFields or by a valid Enter or OK,
        /// never while the user types.
        /// </summary>
        private String m_audioDuration;
        private MacroCommandes.IpdTag m_IpdTag = new MacroCommandes.IpdTag();
        private System.Windows.Forms.Label lbDuration;
        private LorviDor.TimeCodeEdit.ShortTCMaskedTextBox msktbDuration;
        private LorviDor.IpdButton btnOK;
        private LorviDor.IpdButton btnCancel;
        private System.Windows.Forms.Label lbLinkTo;
        private System.Windows.Forms.ComboBox cbLinkTo;
        /// <summary>
        /// Chooses the parameter layout built in IpdTag; the command written is MuteOn either way.
        /// </summary>
        private bool m_muteOn = true;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the tag from the current form state each time it is read, so it should be read
        /// after the dialog closes with OK.
        /// </summary>
        public IpdTag IpdTag
        {
            get
            {
                // A tag without an XTTag, or whose XTTag has a null ID, gets a fresh PlaylistTag,
                // so any values held in the old one are not carried over.
                if (m_IpdTag.XTTag == null || m_IpdTag.XTTag.ID.IsNull)
                {
                    m_IpdTag.XTTag = new PlaylistTag();
                }
                m_IpdTag.XTTag.Command.Value = (byte)CIPRemoteConstants.MacroCommandeIdx.MuteOn;
                // Index order matches the order the constructor adds items; with no matching
                // selection LinkTo keeps its previous value.
                if (this.cbLinkTo.SelectedIndex == 0)
                {
                    m_IpdTag.XTTag.LinkTo.Value = (byte)CIPRemoteConstants.MacroCommandeLinkType.ON_POSITION;
                }
                else if (this.cbLinkTo.SelectedIndex == 1)
                {
                    m_IpdTag.XTTag.LinkTo.Value = (byte)CIPRemoteConstants.MacroCommandeLinkType.ON_PLAYTIME;
                }
                else if (this.cbLinkTo.SelectedIndex == 2)
                {
                    m_IpdTag.XTTag.LinkTo.Value = (byte)CIPRemoteConstants.MacroCommandeLinkType.ON_MARKOUT;
                }
                // Nineteen chars, each carrying one byte value, later packed into Param as a
                // string.
                Char[] tParam = new Char[19];

                if (m_muteOn)
                {
                    for (int i = 0; i < tParam.Length; i++)
                    {
                        tParam[i] = Convert.ToChar(0);
                    }
                }
                else
                {
                    // When m_muteOn is false, positions 0 to 7 take the values 1 to 8 and the rest
                    // stay zero until the duration bytes are written.
                    for (int i = 0; i < tParam.Length; i++)
                    {
                        tParam[i] = Convert.ToChar(0);
                    }
                    tParam[0] = Convert.ToChar(1);
                    tParam[1] = Convert.ToChar(2);
                    tParam[2] = Convert.ToChar(3);
                    tParam[3] = Convert.ToChar(4);
                    tParam[4] = Convert.ToChar(5);
                    tParam[5] = Convert.ToChar(6);
                    tParam[6] = Convert.ToChar(7);
                    tParam[7] = Convert.ToChar(8);
                }

                // Positions 16 and 17 hold the low and high bytes of the duration in fields; for
                // example, a result of 0x0132 gives 0x32 at 16 and 0x01 at 17.
                tParam[16] = (Convert.ToChar((byte)(TimeCode.TransformStringToField(this.AudioDuration, m_lsmVideo) & 0xFF)));
                tParam[17] = (Convert.ToChar((byte)((TimeCode.TransformStringToField(this.AudioDuration, m_lsmVideo) & 0xFF00) >> 8)));
                m_IpdTag.XTTag.Param.Value = new string(tParam);

                return (m_IpdTag);
            }
            set
            {
                m_IpdTag = value;
            }
        }

        public String AudioDuration
        {
            get { return m_audioDuration; }
            set { m_audioDuration = value; }
        }
		/// <summary>
		/// _linkTo shows or hides the link selector, and _LinkToMarkOutAllow adds a third
		/// ON_MARKOUT item; _tag, when not null, preloads the fields.
		/// </summary>
		public Mute(byte _lsmVideo, bool _linkTo, bool _muteOn, MacroCommandes.IpdTag _tag, bool _LinkToMarkOutAllow)
		{
            // InitializeComponent must run first, since ChangeLanguage and the layout below use
            // the controls it creates.
            InitializeComponent();
            ChangeLanguage();
            m_lsmVideo = _lsmVideo;
            m_muteOn = _muteOn;
            TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            // The duration box is created here, not in the designer, because it needs m_lsmVideo;
            // its position is taken from the link combo's X and the duration label's Y.
            this.msktbDuration= new LorviDor.TimeCodeEdit.ShortTCMaskedTextBox(this.m_lsmVideo, (int)TimeCodeMode.NegativeTimeCode);
            this.msktbDuration.Location = new System.Drawing.Point(cbLinkTo.Location.X, lbDuration.Location.Y - 2);
            this.msktbDuration.Mask = "00s00";
            this.msktbDuration.Name = "msktbDuration";
            this.msktbDuration.Size = new System.Drawing.Size(45, 20);
            this.msktbDuration.TabIndex = 0;
            this.msktbDuration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(maskedTextBox1_KeyPress);
            this.msktbDuration.Text = "00s00";
            this.msktbDuration.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.Controls.Add(this.msktbDuration);
            this.msktbDuration.ResetText();
            lbLinkTo.Visible = _linkTo;
            cbLinkTo.Visible = _linkTo;
            cbLinkTo.Items.Add(CIPRemoteConstants.MacroCommandeLinkType.ON_POSITION.ToString());
            cbLinkTo.Items.Add(CIPRemoteConstants.MacroCommandeLinkType.ON_PLAYTIME.ToString());
            if (_LinkToMarkOutAllow)
            {
                cbLinkTo.Items.Add(CIPRemoteConstants.MacroCommandeLinkType.ON_MARKOUT.ToString());
            }

            cbLinkTo.SelectedIndexChanged += new EventHandler(cbLinkTo_SelectedIndexChanged);
            // Default selection; InitFields may change it when a tag is given.
            cbLinkTo.SelectedIndex = 0;
            if (_tag != null)
            {
                m_IpdTag = _tag;
                InitFields();
            }
		}

        /// <summary>
        /// Copies a stored tag back into the controls; any failure is logged and the defaults set
        /// by the constructor stay in place.
        /// </summary>
        private void InitFields()
        {
            try
            {
                if (m_IpdTag.XTTag.LinkTo.Value == (byte)CIPRemoteConstants.MacroCommandeLinkType.ON_POSITION)
                {
                    cbLinkTo.SelectedIndex = 0;
                }
                else if (m_IpdTag.XTTag.LinkTo.Value == (byte)CIPRemoteConstants.MacroCommandeLinkType.ON_PLAYTIME)
                {
                    cbLinkTo.SelectedIndex = 1;
                }
                else if (m_IpdTag.XTTag.LinkTo.Value == (byte)CIPRemoteConstants.MacroCommandeLinkType.ON_MARKOUT && cbLinkTo.Items.Count > 2)
                {
                    cbLinkTo.SelectedIndex = 2;
                }

                short fzldFieldDuration = 0;
                if (m_IpdTag.XTTag.Param.Value != null)
                {
                    // Reads the duration in fields back out of the parameter chars; if Param is
                    // null the duration stays 0.
                    fzldFieldDuration = CPlaylistControler.GetFiedEffectDurationOfTag(m_IpdTag.XTTag.Param.Value.ToCharArray());
                }

                this.msktbDuration.Text = TimeCode.TransformFieldTransitionToString(fzldFieldDuration, m_lsmVideo);
                // Syncing m_audioDuration means reading IpdTag without a new entry writes back the
                // loaded duration.
                m_audioDuration = this.msktbDuration.Text;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void cbLinkTo_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        public void ChangeLanguage()
        {
            try
            {
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_AUDIOMIXDURATION");
                lbDuration.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_AUDIOMIXDURATION") + " : ";
                btnOK.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
                btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                lbLinkTo.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_AUDIOLINKTO");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Enter (13) applies the same checks and padding as btnOK_Click; Escape (27) only resets
        /// the box and does not close the dialog.
        /// </summary>
        private void maskedTextBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    // A shorter Text means the trailing mask positions are empty; only lengths 3
                    // and 4 are handled, so other short lengths leave the dialog open with no
                    // message.
                    if (this.msktbDuration.Text.Length < this.msktbDuration.Mask.Length)
                    {
                        switch (this.msktbDuration.Text.Length)
                        {
                            case 3:
                                {
                                    // With three chars such as "12s", only the two leading digits
                                    // are checked, then "00" is appended to give "12s00".
                                    if (this.msktbDuration.Text.Substring(0, 1) == " " || this.msktbDuration.Text.Substring(1, 1) == " " )
                                    {
                                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INVALID_VALUE"),
                                            JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    }
                                    else
                                    {
                                        this.msktbDuration.Text = this.msktbDuration.Text + "00";
                                        m_audioDuration = this.msktbDuration.Text;
                                        DialogResult = DialogResult.OK;
                                        Close();
                                    }
                                    break;
                                }
                            case 4:
                                {
                                    // With four chars such as "12s3", the digit at index 3 is also
                                    // checked, then one "0" is appended to give "12s30".
                                    if (this.msktbDuration.Text.Substring(0, 1) == " " || this.msktbDuration.Text.Substring(1, 1) == " " || this.msktbDuration.Text.Substring(3, 1) == " ")
                                    {
                                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INVALID_VALUE"),
                                            JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    }
                                    else
                                    {
                                        this.msktbDuration.Text = this.msktbDuration.Text + "0";
                                        m_audioDuration = this.msktbDuration.Text;
                                        DialogResult = DialogResult.OK;
                                        Close();
                                    }
                                    break;
                                }
                        }
                    }
                    else
                    {
                        // A full entry checks positions 0, 1 and 3; position 2 is the mask's "s"
                        // separator and position 4 is not checked.
                        if (this.msktbDuration.Text.Substring(0, 1) == " " || this.msktbDuration.Text.Substring(1, 1) == " " || this.msktbDuration.Text.Substring(3, 1) == " ")
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INVALID_VALUE"),
                                JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        else
                        {

                            m_audioDuration = this.msktbDuration.Text;
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                    }
                }
                else if (e.KeyChar == 27)
                {
                    // Puts back the default text shown when the box is first set up.
                    this.msktbDuration.Text = "00s00";
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same validation as the Enter branch of maskedTextBox1_KeyPress, so a change to one
        /// should be copied to the other; btnOK has DialogResult None, so invalid input leaves the
        /// form open.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Example: "05s" passes the check, becomes "05s00", is stored in m_audioDuration
                // and closes the dialog with OK.
                if (this.msktbDuration.Text.Length < this.msktbDuration.Mask.Length)
                {
                    switch (this.msktbDuration.Text.Length)
                    {
                        case 3:
                            {
                                if (this.msktbDuration.Text.Substring(0, 1) == " " || this.msktbDuration.Text.Substring(1, 1) == " " )
                                {
                                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INVALID_VALUE"),
                                        JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                                else
                                {
                                    this.msktbDuration.Text = this.msktbDuration.Text + "00";
                                    m_audioDuration = this.msktbDuration.Text;
                                    DialogResult = DialogResult.OK;
                                    Close();
                                }
                                break;
                            }
                        case 4:
                            {
                                if (this.msktbDuration.Text.Substring(0, 1) == " " || this.msktbDuration.Text.Substring(1, 1) == " " || this.msktbDuration.Text.Substring(3, 1) == " ")
                                {
                                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INVALID_VALUE"),
                                        JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                                else
                                {
                                    this.msktbDuration.Text = this.msktbDuration.Text + "0";
                                    m_audioDuration = this.msktbDuration.Text;
                                    DialogResult = DialogResult.OK;
                                    Close();
                                }
                                break;
                            }
                    }
                }
                else
                {
                    // Same check as for the complete mask in the key handler: positions 0, 1 and 3
                    // must not be blank.
                    if (this.msktbDuration.Text.Substring(0, 1) == " " || this.msktbDuration.Text.Substring(1, 1) == " " || this.msktbDuration.Text.Substring(3, 1) == " ")
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INVALID_VALUE"),
                            JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {

                        // Stored text is what IpdTag later converts into the two duration bytes of
                        // the parameter.
                        m_audioDuration = this.msktbDuration.Text;
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released on an explicit Dispose; the base form then
			// releases its own resources.
			if( disposing )
			{
				if (components != null) 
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
            this.lbDuration = new System.Windows.Forms.Label();
            this.btnOK = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.lbLinkTo = new System.Windows.Forms.Label();
            this.cbLinkTo = new System.Windows.Forms.ComboBox();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.lbLinkTo);
            this.pnlControls.Controls.Add(this.cbLinkTo);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.lbDuration);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(287, 106);
            // 
            // lbDuration
            // 
            this.lbDuration.Location = new System.Drawing.Point(10, 21);
            this.lbDuration.Name = "lbDuration";
            this.lbDuration.Size = new System.Drawing.Size(133, 13);
            this.lbDuration.TabIndex = 3;
            this.lbDuration.Text = "Audio Mix Duration :";
            this.lbDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Alternate;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.DisplayAllways;
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(151, 77);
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
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.None;
            this.btnOK.TabIndex = 2;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "Ok";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.ColorTextCorrection;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "Ok";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextOverlayImage;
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
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Alternate;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.DisplayAllways;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(217, 77);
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
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.None;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.ColorTextCorrection;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextOverlayImage;
            // 
            // lbLinkTo
            // 
            this.lbLinkTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbLinkTo.Location = new System.Drawing.Point(10, 45);
            this.lbLinkTo.Name = "lbLinkTo";
            this.lbLinkTo.Size = new System.Drawing.Size(133, 13);
            this.lbLinkTo.TabIndex = 13;
            this.lbLinkTo.Text = "Link to :";
            this.lbLinkTo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbLinkTo
            // 
            this.cbLinkTo.FormattingEnabled = true;
            this.cbLinkTo.Location = new System.Drawing.Point(151, 41);
            this.cbLinkTo.Name = "cbLinkTo";
            this.cbLinkTo.Size = new System.Drawing.Size(112, 21);
            this.cbLinkTo.TabIndex = 1;
            // 
            // Mute
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanBeMinimized = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 129);
            this.Minimize = true;
            this.Name = "Mute";
            this.Text = "Audio Mix Duration";
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion
    }
}
