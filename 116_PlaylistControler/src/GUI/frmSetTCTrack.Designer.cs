namespace PlaylistControler.GUI
{
    partial class frmSetTCTrack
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TcEditTrack = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.btnOK = new LorviDor.IpdButton();
            this.cbDontAsk = new System.Windows.Forms.CheckBox();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.cbDontAsk);
            this.pnlControls.Controls.Add(this.TcEditTrack);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(197, 110);
            // 
            // TcEditTrack
            // 
            this.TcEditTrack.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Frame;
            this.TcEditTrack.AcceptNullDateTime = false;
            this.TcEditTrack.ActiveShortCut = true;
            this.TcEditTrack.AllowEditDate = true;
            this.TcEditTrack.AllowEditTC = true;
            this.TcEditTrack.AllowEditType = true;
            this.TcEditTrack.AutoChangeDateNearMidnight = false;
            this.TcEditTrack.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TC;
            this.TcEditTrack.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Frame;
            this.TcEditTrack.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.MATERIAL;
            this.TcEditTrack.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.MATERIAL;
            this.TcEditTrack.GoToTCWhenLoosingFocus = true;
            this.TcEditTrack.IsADuration = false;
            this.TcEditTrack.IsDisplayNull = false;
            this.TcEditTrack.Location = new System.Drawing.Point(12, 12);
            this.TcEditTrack.Name = "TcEditTrack";
            this.TcEditTrack.NextControlToFocus = null;
            this.TcEditTrack.PreviousControlToFocus = null;
            this.TcEditTrack.SetSmallSize = false;
            this.TcEditTrack.ShouldTabAfterEnter = true;
            this.TcEditTrack.ShouldTabAfterTab = true;
            this.TcEditTrack.ShouldValidateValueOnExit = true;
            this.TcEditTrack.Size = new System.Drawing.Size(144, 30);
            this.TcEditTrack.TabIndex = 4;
            this.TcEditTrack.TabStop = false;
            this.TcEditTrack.UseStandartColorDependingTCType = true;
            this.TcEditTrack.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.TcEditTrack_GotoTC);
            this.TcEditTrack.LeaveTC += new LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.TcEditTrack_LeaveTC);
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.TextAndColorChanged;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.WithColor;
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
            this.btnOK.Location = new System.Drawing.Point(128, 81);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = null;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 4F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(60, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.BorderColor;
            this.btnOK.TabIndex = 3;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.LeftTop;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cbDontAsk
            // 
            this.cbDontAsk.Location = new System.Drawing.Point(12, 49);
            this.cbDontAsk.Name = "cbDontAsk";
            this.cbDontAsk.Size = new System.Drawing.Size(176, 24);
            this.cbDontAsk.TabIndex = 5;
            this.cbDontAsk.Text = "Don\'t ask me anymore";
            this.cbDontAsk.UseVisualStyleBackColor = true;
            // 
            // frmSetTCTrack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanBeMaximized = true;
            this.CanHideTitleBar = true;
            this.ClientSize = new System.Drawing.Size(202, 133);
            this.Name = "frmSetTCTrack";
            this.Text = "frmSetTCTrack";
            this.Load += new System.EventHandler(this.frmSetTCTrack_Load);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion
        private LorviDor.TimeCodeEdit.IpdTimeCode TcEditTrack;
        private LorviDor.IpdButton btnOK;
        private System.Windows.Forms.CheckBox cbDontAsk;
       
    }
}
