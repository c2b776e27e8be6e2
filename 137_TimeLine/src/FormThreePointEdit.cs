/*
 * Shows a modal three-choice prompt with a message, an optional system icon and a "don't show
 * again" check box. The constructor loads localized captions, and Show fills in the text, title
 * and icon before running the form with ShowDialog. One click handler closes the form for all
 * three buttons. The designer gives IN, OUT and Cancel the dialog results Yes, No and Cancel.
 * After Show returns, the caller reads IsNotShowAgain to learn whether the box was ticked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LorviDor;
using Settings;
using JallaDex;

namespace TimeLine
{
	public class FormThreePointEdit : IpdForm
	{
		/// <summary>
		/// Category passed to the logger when Show catches an exception; the constructor sets it to
		/// 89.
		/// </summary>
		private int m_LogType;
        
		private System.ComponentModel.IContainer components;
		private LorviDor.IpdButton ipdButton1;
		private LorviDor.IpdButton ipdButton2;
		private LorviDor.IpdButton ipdButton3;
		private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxIsNotShowAgain;

		public FormThreePointEdit()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
			this.m_LogType = 89;

			RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

            // Each button gets both Text and TextButton, as the designer does, so the localized
            // string replaces the designer's "IN", "OUT" and "Cancel" in both places.
            this.ipdButton1.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_3PTEDIT_IN");
            this.ipdButton1.TextButton = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_3PTEDIT_IN");
            this.ipdButton2.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_3PTEDIT_OUT");
            this.ipdButton2.TextButton = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_3PTEDIT_OUT");
            this.ipdButton3.Text = JallaDex.JallaDex.RessourceManager.GetString("CANCEL");
            this.ipdButton3.TextButton = JallaDex.JallaDex.RessourceManager.GetString("CANCEL");
            this.checkBoxIsNotShowAgain.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_3PTEDIT_DONTSHOWAGAIN");

            // This angle-bracketed title only lasts until Show, which overwrites Text with its
            // _title argument.
            this.Text = "<" + JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_3PTEDIT_TEXT") + ">";

            bool isDoNotShowThisDialogBox = false;
                       
            UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.c_i32_SettingApplicationMonitoring_DoNotDisplay_3PointEditDialogBox, ref isDoNotShowThisDialogBox);
        
        }

        /// <summary>
        /// Reads the check box live, so the value reflects the user's choice only once Show has
        /// returned.
        /// </summary>
        public bool IsNotShowAgain
        {
            get { return this.checkBoxIsNotShowAgain.Checked; }
        }

        /// <summary>
        /// Returns the result ShowDialog reports for the clicked button, or Cancel if anything
        /// throws, so callers can treat a failure like a cancellation.
        /// </summary>
        public DialogResult Show(IWin32Window _owner, string _text, string _title, MessageBoxIcon _icon)
        {
            DialogResult res;
            try
            {
                this.label1.Text = _text;
                this.Text = _title;

                switch (_icon)
                {
                    case MessageBoxIcon.Error:
                        // ToBitmap makes a fresh bitmap from the system icon on each call.
                        this.pictureBox1.Image = SystemIcons.Error.ToBitmap();
                        break;
                    case MessageBoxIcon.Warning:
                        this.pictureBox1.Image = SystemIcons.Warning.ToBitmap();
                        break;
                    case MessageBoxIcon.Question:
                        this.pictureBox1.Image = SystemIcons.Question.ToBitmap();
                        break;
                    case MessageBoxIcon.Information:
                        // Information maps to the Information system icon; any value not listed
                        // leaves no icon.
                        this.pictureBox1.Image = SystemIcons.Information.ToBitmap();
                        break;
                    default:
                        this.pictureBox1.Image = null;
                        break;
                }
                // Centers on the screen, not on _owner, even though _owner is passed to
                // ShowDialog.
                this.StartPosition = FormStartPosition.CenterScreen;
                
                res = ShowDialog(_owner); 
            }
            catch (Exception _e)
            {
                // The exception goes no further than the log; Cancel is returned instead.
                Log.CLog.Log.AddException(m_LogType, _e);
                return DialogResult.Cancel;
            }
            return res;
        }

		/// <summary>
		/// Wired to all three buttons in InitializeComponent; closing the form ends the ShowDialog
		/// call in Show.
		/// </summary>
		private void ipdButton1_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Forms
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne pas modifier
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.ipdButton1 = new LorviDor.IpdButton();
            this.ipdButton2 = new LorviDor.IpdButton();
            this.ipdButton3 = new LorviDor.IpdButton();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxIsNotShowAgain = new System.Windows.Forms.CheckBox();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.checkBoxIsNotShowAgain);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.pictureBox1);
            this.pnlControls.Controls.Add(this.ipdButton3);
            this.pnlControls.Controls.Add(this.ipdButton2);
            this.pnlControls.Controls.Add(this.ipdButton1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(298, 128);
            // 
            // ipdButton1
            // 
            this.ipdButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ipdButton1.AutoCheck = false;
            this.ipdButton1.AutoPaintButton = true;
            this.ipdButton1.BackColor = System.Drawing.Color.Transparent;
            this.ipdButton1.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdButton1.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdButton1.Checked = false;
            this.ipdButton1.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysChecked;
            this.ipdButton1.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.ipdButton1.DisplayMode = LorviDor.IpdButton.DisplayModes.Gradient;
            this.ipdButton1.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButton1.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButton1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButton1.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButton1.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.ipdButton1.IndexImageChecked = -1;
            this.ipdButton1.IndexImageDisable = -1;
            this.ipdButton1.IndexImageEnable = -1;
            this.ipdButton1.IndexImageMouseHover = -1;
            this.ipdButton1.LinkSurroundToAutoCheck = false;
            this.ipdButton1.Location = new System.Drawing.Point(24, 95);
            this.ipdButton1.MyImageList = null;
            this.ipdButton1.Name = "ipdButton1";
            this.ipdButton1.NextControlToFocus = null;
            this.ipdButton1.PreviousControlToFocus = null;
            this.ipdButton1.RadiusButton = 2F;
            this.ipdButton1.ResizeSurroundedButton = 4;
            this.ipdButton1.ShowFocus = true;
            this.ipdButton1.Size = new System.Drawing.Size(75, 24);
            this.ipdButton1.SpaceSeparator = false;
            this.ipdButton1.Surround = false;
            this.ipdButton1.SurroundAllow = false;
            this.ipdButton1.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButton1.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.ipdButton1.TabIndex = 0;
            this.ipdButton1.TabStop = false;
            this.ipdButton1.Text = "IN";
            this.ipdButton1.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.ipdButton1.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.ipdButton1.TextButton = "IN";
            this.ipdButton1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.ipdButton1.Click += new System.EventHandler(this.ipdButton1_Click);
            // 
            // ipdButton2
            // 
            this.ipdButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ipdButton2.AutoCheck = false;
            this.ipdButton2.AutoPaintButton = true;
            this.ipdButton2.BackColor = System.Drawing.Color.Transparent;
            this.ipdButton2.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdButton2.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdButton2.Checked = false;
            this.ipdButton2.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysChecked;
            this.ipdButton2.DialogResult = System.Windows.Forms.DialogResult.No;
            this.ipdButton2.DisplayMode = LorviDor.IpdButton.DisplayModes.Gradient;
            this.ipdButton2.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButton2.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButton2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButton2.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButton2.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.ipdButton2.IndexImageChecked = -1;
            this.ipdButton2.IndexImageDisable = -1;
            this.ipdButton2.IndexImageEnable = -1;
            this.ipdButton2.IndexImageMouseHover = -1;
            this.ipdButton2.LinkSurroundToAutoCheck = false;
            this.ipdButton2.Location = new System.Drawing.Point(112, 95);
            this.ipdButton2.MyImageList = null;
            this.ipdButton2.Name = "ipdButton2";
            this.ipdButton2.NextControlToFocus = null;
            this.ipdButton2.PreviousControlToFocus = null;
            this.ipdButton2.RadiusButton = 2F;
            this.ipdButton2.ResizeSurroundedButton = 4;
            this.ipdButton2.ShowFocus = true;
            this.ipdButton2.Size = new System.Drawing.Size(75, 24);
            this.ipdButton2.SpaceSeparator = false;
            this.ipdButton2.Surround = false;
            this.ipdButton2.SurroundAllow = false;
            this.ipdButton2.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButton2.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.ipdButton2.TabIndex = 0;
            this.ipdButton2.TabStop = false;
            this.ipdButton2.Text = "OUT";
            this.ipdButton2.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.ipdButton2.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.ipdButton2.TextButton = "OUT";
            this.ipdButton2.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.ipdButton2.Click += new System.EventHandler(this.ipdButton1_Click);
            // 
            // ipdButton3
            // 
            this.ipdButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ipdButton3.AutoCheck = false;
            this.ipdButton3.AutoPaintButton = true;
            this.ipdButton3.BackColor = System.Drawing.Color.Transparent;
            this.ipdButton3.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdButton3.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdButton3.Checked = false;
            this.ipdButton3.CheckedState = LorviDor.IpdButton.enumCheckState.AlwaysChecked;
            this.ipdButton3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ipdButton3.DisplayMode = LorviDor.IpdButton.DisplayModes.Gradient;
            this.ipdButton3.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButton3.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButton3.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButton3.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButton3.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.ipdButton3.IndexImageChecked = -1;
            this.ipdButton3.IndexImageDisable = -1;
            this.ipdButton3.IndexImageEnable = -1;
            this.ipdButton3.IndexImageMouseHover = -1;
            this.ipdButton3.LinkSurroundToAutoCheck = false;
            this.ipdButton3.Location = new System.Drawing.Point(200, 95);
            this.ipdButton3.MyImageList = null;
            this.ipdButton3.Name = "ipdButton3";
            this.ipdButton3.NextControlToFocus = null;
            this.ipdButton3.PreviousControlToFocus = null;
            this.ipdButton3.RadiusButton = 2F;
            this.ipdButton3.ResizeSurroundedButton = 4;
            this.ipdButton3.ShowFocus = true;
            this.ipdButton3.Size = new System.Drawing.Size(75, 24);
            this.ipdButton3.SpaceSeparator = false;
            this.ipdButton3.Surround = false;
            this.ipdButton3.SurroundAllow = false;
            this.ipdButton3.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButton3.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.ipdButton3.TabIndex = 0;
            this.ipdButton3.TabStop = false;
            this.ipdButton3.Text = "Cancel";
            this.ipdButton3.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.ipdButton3.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.ipdButton3.TextButton = "Cancel";
            this.ipdButton3.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.ipdButton3.Click += new System.EventHandler(this.ipdButton1_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(10, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(48, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(232, 32);
            this.label1.TabIndex = 2;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxIsNotShowAgain
            // 
            this.checkBoxIsNotShowAgain.AutoSize = true;
            this.checkBoxIsNotShowAgain.Location = new System.Drawing.Point(10, 63);
            this.checkBoxIsNotShowAgain.Name = "checkBoxIsNotShowAgain";
            this.checkBoxIsNotShowAgain.Size = new System.Drawing.Size(185, 17);
            this.checkBoxIsNotShowAgain.TabIndex = 3;
            this.checkBoxIsNotShowAgain.Text = "Do not show this dialog box again";
            this.checkBoxIsNotShowAgain.UseVisualStyleBackColor = true;
            // 
            // FormThreePointEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 151);
            this.ControlBox = false;
            this.Name = "FormThreePointEdit";
            this.Text = "<text>";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
