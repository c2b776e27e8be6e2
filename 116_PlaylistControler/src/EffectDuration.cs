/*
 * Shows a small modal dialog where the user types an effect duration into a masked box shaped
 * "00s00" (two digits, an "s", two digits) and reads it back through Duration. ValidText
 * normalises the text: it pads a short entry with zeros or resets a blank-looking one to "00s00".
 * It runs when the box loses focus, when Enter is pressed in the box, and when OK is clicked. The
 * text is copied into m_Duration only on Enter or OK, and then DialogResult is set to OK. Cancel
 * just closes the form, leaving Duration as it was before.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static RenlaNix.TorvoLinSystemColors;
using JallaDex;

namespace PlaylistControler
{
	public class EffectDuration : LorviDor.IpdForm
	{
		//------------------------------------------------
		// Attributs
		//------------------------------------------------
		private string m_Duration;

        #region Property

        /// <summary>
        /// Holds the last accepted text, for example "05s30". Setting it does not change what the
        /// box shows.
        /// </summary>
        public string Duration
        {
            get { return m_Duration; }
            set { m_Duration = value; }
        }

        #endregion

        //------------------------------------------------
        // Log
        //------------------------------------------------
        private int m_LogType = 38;
		/// <summary>
		/// Stored from the constructor argument, which is also passed to the masked box.
		/// </summary>
		private byte m_lsmvideo;
		
		private LorviDor.TimeCodeEdit.ShortTCMaskedTextBox msktbDuration;
        //Variable permettant de gérer les ressources
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private LorviDor.IpdButton btnOK;
        private LorviDor.IpdButton btnCancel;


		/// <summary>
		/// InitializeComponent must run first because ChangeLanguage writes to label1, btnOK and
		/// btnCancel, which it creates. The masked box is built in code after that. If anything
		/// throws, the exception is logged and m_lsmvideo is left unset.
		/// </summary>
		public EffectDuration(byte _LSM_Video)
		{
			// Initialize les composants parents
			InitializeComponent();
			try
			{

				//Charge les langues et les couleurs
				ChangeLanguage();
				ChangeColors();

                //Initialise la variable de la Durée = Entrée LSM
                msktbDuration = new LorviDor.TimeCodeEdit.ShortTCMaskedTextBox(_LSM_Video, 2);
				msktbDuration.Location = new System.Drawing.Point(169, 20);
				msktbDuration.Mask = "00s00";
				msktbDuration.Name = "msktbDuration";
				msktbDuration.Size = new System.Drawing.Size(45, 20);
				msktbDuration.TabIndex = 0;
				msktbDuration.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
                
                this.msktbDuration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.msktbDuration_KeyPress);
				this.msktbDuration.Leave += new EventHandler(this.msktbDuration_Leave);
                this.Controls.Add(msktbDuration);
				// Initialise LSM Video
				m_lsmvideo = _LSM_Video;
				
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

        /// <summary>
        /// Vérifie la chaine 
        /// </summary>
        private void ValidText()
        {
            try
            {
                // Entries with 5 or more characters are only checked for blanks. Those with 3 or 4
                // are completed to five characters. Lengths 0 to 2 fall through the switch
                // unchanged.
                if (msktbDuration.Text.Length < 5)
                {
                    switch (msktbDuration.Text.Length)
                    {
                        // A three-character entry is two digits plus the separator. For example,
                        // "12s" becomes "12s00", while " 2s" is reset.
                        case 3 :
                            if (msktbDuration.Text.Substring(0, 1) == " " || msktbDuration.Text.Substring(1, 1) == " ")
                            {
                                msktbDuration.Text = "00s00";
                            }
                            else
                            {
                                msktbDuration.Text = msktbDuration.Text + "00";
                            }
                            break;
                        // A four-character entry is missing only the last digit. For example,
                        // "12s5" becomes "12s50". A space at position 0, 1 or 3 resets the box
                        // instead.
                        case 4 :
                            if (msktbDuration.Text.Substring(0, 1) == " " || msktbDuration.Text.Substring(1, 1) == " " || msktbDuration.Text.Substring(3, 1) == " ")
                            {
                                msktbDuration.Text = "00s00";
                            }
                            else
                            {
                                msktbDuration.Text = msktbDuration.Text + "0";
                            }
                            break;
                    }
                }
                else
                {
                    // Only positions 0, 1 and 3 are checked here, so position 4 is not inspected.
                    if (msktbDuration.Text.Substring(0, 1) == " " || msktbDuration.Text.Substring(1, 1) == " " || msktbDuration.Text.Substring(3, 1) == " ")
                    {
                        msktbDuration.Text = "00s00";
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }


        private void msktbDuration_Leave(object sender, EventArgs e)
        {
            try
            {
                ValidText();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


		//------------------------------------------------
		/// <summary>
		/// Charge les couleurs
		/// </summary>
		public void ChangeColors()
		{
			try
			{

				// Les couleurs de background
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch (Exception ex)
			{
				 Log.CLog.Log.AddException(m_LogType, ex);
			}
		}


		//-----------------------------------------------
		/// <summary>
		/// Charge les langues
		/// </summary>
		public void ChangeLanguage()
		{
			try
			{
                 label1.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SETEFFECTMESSAGE");
                 btnOK.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
                 btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                 this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SETEFFECTCAPTION");
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void msktbDuration_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// Si caractère réservé
				if (e.KeyChar == (Char)Keys.Enter)
				{
                    // The text is normalised before it is copied, so Duration receives the padded
                    // or reset value and not the raw keystrokes.
                    ValidText();
					m_Duration = this.msktbDuration.Text;
                    
					this.DialogResult = System.Windows.Forms.DialogResult.OK;
					this.Close();
				}
				// Escape only clears the box to "00s00". It does not close the dialog.
				if (e.KeyChar == (Char)Keys.Escape)
				{
                    msktbDuration.Text = "00s00";
				}
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Does the same as Enter in the box: it normalises the text, copies it into m_Duration,
		/// and then closes with DialogResult OK.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
                ValidText();
				m_Duration = this.msktbDuration.Text;
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();

			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// The DialogResult of Cancel comes from btnCancel's designer setting. m_Duration
				// is not touched, so after Cancel Duration still holds whatever it held before.
				this.Close();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}

		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components stays null unless the designer adds container-owned parts, so it must
				// be checked before disposing.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(289, 94);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(57, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Effect duration :";
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Button;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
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
            this.btnOK.Location = new System.Drawing.Point(156, 64);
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
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Interne;
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Ok";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.InContour;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "Ok";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Null;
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
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Button;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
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
            this.btnCancel.Location = new System.Drawing.Point(222, 64);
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
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Interne;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.InContour;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Null;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // EffectDuration
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(294, 117);
            this.Name = "EffectDuration";
            this.Text = "Define the effect duration";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
