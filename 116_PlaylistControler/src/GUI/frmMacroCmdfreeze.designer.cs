namespace PlaylistControler.GUI
{
    partial class frmMacroCmdfreeze
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcDuration = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.label1 = new System.Windows.Forms.Label();
            this.cbFreezeType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbFreezeMode = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCancel = new LorviDor.IpdButton();
            this.btnOK = new LorviDor.IpdButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cbLinkTo = new System.Windows.Forms.ComboBox();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.cbLinkTo);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.cbFreezeType);
            this.pnlControls.Controls.Add(this.label5);
            this.pnlControls.Controls.Add(this.cbFreezeMode);
            this.pnlControls.Controls.Add(this.label4);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.tcDuration);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(283, 260);
            // 
            // tcDuration
            //
            this.tcDuration.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.OnlyTimeCodeIn;
            this.tcDuration.AcceptNullDateTime = false;
            this.tcDuration.ActiveShortCut = true;
            this.tcDuration.AllowEditDate = true;
            this.tcDuration.AllowEditTC = true;
            this.tcDuration.AllowEditType = true;
            this.tcDuration.AutoChangeDateNearMidnight = false;
            this.tcDuration.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DiplayInformation;
            this.tcDuration.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.OnlyTimeCodeIn;
            this.tcDuration.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_LTC;
            this.tcDuration.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_LTC;
            this.tcDuration.ForceSetValueEvenEditMode = false;
            this.tcDuration.GoToTCWhenLoosingFocus = true;
            this.tcDuration.IsADuration = false;
            this.tcDuration.IsDisplayNull = false;
            this.tcDuration.Location = new System.Drawing.Point(106, 69);
            this.tcDuration.Name = "tcDuration";
            this.tcDuration.NextControlToFocus = null;
            this.tcDuration.PreviousControlToFocus = null;
            this.tcDuration.SetSmallSize = true;
            this.tcDuration.ShouldTabAfterEnter = false;
            this.tcDuration.ShouldTabAfterTab = true;
            this.tcDuration.ShouldValidateValueOnExit = true;
            this.tcDuration.Size = new System.Drawing.Size(140, 22);
            this.tcDuration.TabIndex = 8;
            this.tcDuration.TabStop = false;
            this.tcDuration.UseStandartColorDependingTCType = true;
            this.tcDuration.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcDuration_GotoTC);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Duration";
            // 
            // cbFreezeType
            // 
            this.cbFreezeType.FormattingEnabled = true;
            this.cbFreezeType.Location = new System.Drawing.Point(106, 151);
            this.cbFreezeType.Name = "cbFreezeType";
            this.cbFreezeType.Size = new System.Drawing.Size(140, 21);
            this.cbFreezeType.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 154);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Freeze type";
            // 
            // cbFreezeMode
            // 
            this.cbFreezeMode.FormattingEnabled = true;
            this.cbFreezeMode.Location = new System.Drawing.Point(106, 111);
            this.cbFreezeMode.Name = "cbFreezeMode";
            this.cbFreezeMode.Size = new System.Drawing.Size(139, 21);
            this.cbFreezeMode.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 111);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Freeze mode";
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.ALLWAYNOT;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.IMAGEANDTEXT;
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
            this.btnCancel.Location = new System.Drawing.Point(186, 209);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = this.btnOK;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(60, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.IN;
            this.btnCancel.TabIndex = 17;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.RECTANGLE;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "CANCEL";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.NONE;
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.ALLWAYNOT;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.IMAGEANDTEXT;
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
            this.btnOK.Location = new System.Drawing.Point(106, 209);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = this.btnCancel;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(60, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.IN;
            this.btnOK.TabIndex = 16;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.RECTANGLE;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.NONE;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Link To";
            // 
            // cbLinkTo
            // 
            this.cbLinkTo.FormattingEnabled = true;
            this.cbLinkTo.Location = new System.Drawing.Point(106, 28);
            this.cbLinkTo.Name = "cbLinkTo";
            this.cbLinkTo.Size = new System.Drawing.Size(139, 21);
            this.cbLinkTo.TabIndex = 19;          
            // 
            // frmMacroCmdfreeze
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(288, 283);
            this.Name = "frmMacroCmdfreeze";
            this.Text = "frmMacroCmdfreeze";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private LorviDor.TimeCodeEdit.IpdTimeCode tcDuration;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbFreezeType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbFreezeMode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbLinkTo;
        private System.Windows.Forms.Label label2;
        private LorviDor.IpdButton btnCancel;
        private LorviDor.IpdButton btnOK;
    }
}
