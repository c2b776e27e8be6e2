/*
 * Shows a dialog where the user types a post-roll duration into a masked field laid out as two
 * digits, a literal 's' and two digits, and exposes it as a short through PostRollDuration. The
 * property converts between the field text and that value with TimeCode, using the video format
 * given to the constructor. When the field loses focus, tbDuration_Leave pads a partial entry or
 * resets a malformed one to 00s00. Enter or OK closes the form with DialogResult OK, and Cancel
 * closes it with DialogResult Cancel.
 */
#region using

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using IpdDataObject;
using CLog = Log.CLog;
using System.Windows.Forms;
using LorviDor;
using static RenlaNix.TorvoLinSystemColors;
using JallaDex;
#endregion

namespace PlaylistControler
{
    /// <summary>
    /// Summary description for frmPostRollDuration.
    /// </summary>
    public class frmPostRollDuration : IpdForm
    {
        /// <summary>
        /// Passed to TimeCode by both accessors of PostRollDuration, so reading and writing the
        /// field use the same format.
        /// </summary>
        byte m_videoFormat;
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MaskedTextBox tbDuration;
		private System.Windows.Forms.Label label2;
        private IpdButton btnCancel;
        private IpdButton btnOK;

        /// <summary>
        /// Every catch block in this form logs under this category.
        /// </summary>
        private int m_LogType = 38;

		public short PostRollDuration
		{
			get
			{
				// Parses the current text on each read, so a caller reading after the dialog
				// closes gets whatever the field holds at that moment.
				return TimeCode.TransformStringToField(tbDuration.Text, m_videoFormat);
			}

			set
			{
				// Relies on m_videoFormat, which the constructor assigns before any caller can
				// reach this property.
				tbDuration.Text = TimeCode.TransformFieldTransitionToString(value, m_videoFormat);
			}
		}

        public frmPostRollDuration(byte _videoFormat)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_videoFormat = _videoFormat;

            ChangeLanguage();

            ChangeColor();

            // Lets Return in the duration field accept the dialog through tbDuration_KeyPress.
            tbDuration.KeyPress += new KeyPressEventHandler(tbDuration_KeyPress);
        }

		private void tbDuration_Leave(object sender, EventArgs e)
		{
			try
			{
				// Text shorter than five characters means trailing mask positions are still empty;
				// lengths 0 to 2 match no case and leave the text unchanged.
				if (tbDuration.Text.Length <5)
				{
					switch (tbDuration.Text.Length)
					{
						case 3:
							// For example "12s" becomes "12s00", while a blank in either seconds
							// digit resets the field to "00s00".
							if ((tbDuration.Text.Substring(0, 1) == " ") || (tbDuration.Text.Substring(1, 1) == " "))
							{
								tbDuration.Text = "00s00";
							}
							else
							{
								tbDuration.Text += "00";
							}
							break;

						case 4:
							// For example "12s3" becomes "12s30"; a blank in position 0, 1 or 3
							// resets the field instead.
							if ((tbDuration.Text.Substring(0, 1) == " ") || (tbDuration.Text.Substring(1, 1) == " ") || (tbDuration.Text.Substring(3, 1) == " "))
							{
								tbDuration.Text = "00s00";
							}
							else
							{
								tbDuration.Text += "0";
							}
							break;

					}
				}
				else
				{
					// A full-length entry is kept unless one of the checked digit positions holds
					// a space.
					if ((tbDuration.Text.Substring(0, 1) == " ") || (tbDuration.Text.Substring(1, 1) == " ") || (tbDuration.Text.Substring(3, 1) == " "))
					{
						tbDuration.Text = "00s00";
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

        void tbDuration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)13) // return
                {
                    // PerformClick runs btnOK_Click, which sets DialogResult to OK and closes the
                    // form.
                    btnOK.PerformClick();
                }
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
                label2.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_POSTROLL_DURATION");
                btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DEFINE_POSTROLL_DURATION");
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
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void btnCancel_Click(object sender, EventArgs e)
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

        void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #region Windows Form Designer generated code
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
            this.tbDuration = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new LorviDor.IpdButton();
            this.btnOK = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(btnCancel);
            this.pnlControls.Controls.Add(btnOK);
            this.pnlControls.Controls.Add(this.tbDuration);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(178, 100);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Black;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Filled;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(95, 62);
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
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Dot;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.BottomCenter;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.NoTextInImage;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Black;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Filled;
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(29, 62);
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
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Dot;
            this.btnOK.TabIndex = 2;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "Ok";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.BottomCenter;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "Ok";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.NoTextInImage;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tbDuration
            // 
            this.tbDuration.Location = new System.Drawing.Point(114, 23);
            this.tbDuration.Mask = "00s00";
            this.tbDuration.Name = "tbDuration";
            this.tbDuration.Size = new System.Drawing.Size(43, 20);
            this.tbDuration.TabIndex = 1;
            this.tbDuration.Leave += new System.EventHandler(this.tbDuration_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Post-Roll duration :";
            // 
            // frmPostRollDuration
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(183, 123);
            this.Name = "frmPostRollDuration";
            this.Text = "Define Post-Roll duration";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
    }
}
