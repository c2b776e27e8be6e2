namespace PlaylistControler
{
    partial class UCEditTag
    {
        /// <summary> 
        /// Control implementations
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean the resources
        /// </summary>
        /// <param name="disposing">True if resources must be clean</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Init the control
        /// </summary>
        private void InitializeComponent()
        { 
            this.components = new System.ComponentModel.Container();
            this.panelTag1 = new System.Windows.Forms.Panel();
            this.maskedTbTC = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.chk = new System.Windows.Forms.CheckBox();
            this.cbTag = new System.Windows.Forms.ComboBox();
            this.lbGPI = new System.Windows.Forms.Label();
            this.lbTimecode = new System.Windows.Forms.Label();
            this.GrabTC = new LorviDor.IpdButton();
            this.tbDesc = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelTag1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTag1
            // 
            this.panelTag1.Controls.Add(this.maskedTbTC);
            this.panelTag1.Controls.Add(this.chk);
            this.panelTag1.Controls.Add(this.cbTag);
            this.panelTag1.Controls.Add(this.lbGPI);
            this.panelTag1.Controls.Add(this.lbTimecode);
            this.panelTag1.Controls.Add(this.GrabTC);
            this.panelTag1.Controls.Add(this.tbDesc);
            this.panelTag1.Controls.Add(this.label2);
            this.panelTag1.Location = new System.Drawing.Point(3, 3);
            this.panelTag1.Name = "panelTag1";
            this.panelTag1.Size = new System.Drawing.Size(692, 69);
            this.panelTag1.TabIndex = 89;
            this.panelTag1.Leave += new System.EventHandler(this.GrabTC_Leave);
            // 
            // maskedTbTC
            // 
            this.maskedTbTC.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCodeOnly;
            this.maskedTbTC.AcceptNullDateTime = false;
            this.maskedTbTC.AllowEditDate = true;
            this.maskedTbTC.AllowEditTC = true;
            this.maskedTbTC.AllowEditType = true;
            this.maskedTbTC.AutoChangeDateNearMidnight = false;
            this.maskedTbTC.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.ClassicTC;
            this.maskedTbTC.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TimeCodeOnly;
            this.maskedTbTC.DisplayTCType = default(RenlaNix.CIPRemoteConstants.TC_PRIMARY);
            this.maskedTbTC.ForceDisplayTCType = default(RenlaNix.CIPRemoteConstants.TC_PRIMARY);
            this.maskedTbTC.GoToTCWhenLoosingFocus = true;
            this.maskedTbTC.IsADuration = false;
            this.maskedTbTC.IsDisplayNull = false;
            this.maskedTbTC.Location = new System.Drawing.Point(29, 24);
            this.maskedTbTC.Name = "maskedTbTC";
            this.maskedTbTC.NextControlToFocus = null;
            this.maskedTbTC.PreviousControlToFocus = null;
            this.maskedTbTC.SetSmallSize = true;
            this.maskedTbTC.ShouldTabAfterEnter = true;
            this.maskedTbTC.ShouldTabAfterTab = true;
            this.maskedTbTC.ShouldValidateValueOnExit = true;
            this.maskedTbTC.Size = new System.Drawing.Size(110, 26);
            this.maskedTbTC.TabIndex = 0;
            this.maskedTbTC.TabStop = false;
            this.maskedTbTC.UseStandartColorDependingTCType = true;
            this.maskedTbTC.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.maskedTbTC_GotoTC);
            this.maskedTbTC.Enter += new System.EventHandler(this.maskedTbTC_Enter);
            // 
            // chk
            // 
            this.chk.AutoSize = true;
            this.chk.Location = new System.Drawing.Point(5, 32);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(15, 14);
            this.chk.TabIndex = 49;
            this.chk.UseVisualStyleBackColor = true;
            // 
            // cbTag
            // 
            this.cbTag.FormattingEnabled = true;
            this.cbTag.Location = new System.Drawing.Point(159, 29);
            this.cbTag.Name = "cbTag";
            this.cbTag.Size = new System.Drawing.Size(106, 21);
            this.cbTag.TabIndex = 1;
            this.cbTag.Text = "Select type";
            this.cbTag.SelectedIndexChanged += new System.EventHandler(this.cbTag_SelectedIndexChanged);
            this.cbTag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbTag_KeyDown);
            // 
            // lbGPI
            // 
            this.lbGPI.AutoSize = true;
            this.lbGPI.Location = new System.Drawing.Point(183, 6);
            this.lbGPI.Name = "lbGPI";
            this.lbGPI.Size = new System.Drawing.Size(49, 13);
            this.lbGPI.TabIndex = 59;
            this.lbGPI.Text = "Tag type";
            // 
            // lbTimecode
            // 
            this.lbTimecode.AutoSize = true;
            this.lbTimecode.Location = new System.Drawing.Point(47, 6);
            this.lbTimecode.Name = "lbTimecode";
            this.lbTimecode.Size = new System.Drawing.Size(55, 13);
            this.lbTimecode.TabIndex = 60;
            this.lbTimecode.Text = "TimeCode";
            // 
            // GrabTC
            // 
            this.GrabTC.AutoCheck = false;
            this.GrabTC.AutoPaintButton = true;
            this.GrabTC.BackColor = System.Drawing.Color.Transparent;
            this.GrabTC.ButtonColorFrom = System.Drawing.Color.White;
            this.GrabTC.ButtonColorTo = System.Drawing.Color.Gray;
            this.GrabTC.Checked = false;
            this.GrabTC.CheckedState = LorviDor.IpdButton.enumCheckState.RemiseACheckedState;
            this.GrabTC.DialogResult = System.Windows.Forms.DialogResult.None;
            this.GrabTC.DisplayMode = LorviDor.IpdButton.DisplayModes.TextButton;
            this.GrabTC.EnabledColorFrom = System.Drawing.Color.Gray;
            this.GrabTC.EnabledColorTo = System.Drawing.Color.White;
            this.GrabTC.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrabTC.ForeColorButton = System.Drawing.Color.Black;
            this.GrabTC.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageAlignMiddleCenter;
            this.GrabTC.IndexImageChecked = -1;
            this.GrabTC.IndexImageDisable = -1;
            this.GrabTC.IndexImageEnable = -1;
            this.GrabTC.IndexImageMouseHover = -1;
            this.GrabTC.LinkSurroundToAutoCheck = false;
            this.GrabTC.Location = new System.Drawing.Point(593, 25);
            this.GrabTC.MyImageList = null;
            this.GrabTC.Name = "GrabTC";
            this.GrabTC.NextControlToFocus = null;
            this.GrabTC.PreviousControlToFocus = null;
            this.GrabTC.RadiusButton = 10F;
            this.GrabTC.ResizeSurroundedButton = 4;
            this.GrabTC.ShowFocus = true;
            this.GrabTC.Size = new System.Drawing.Size(91, 21);
            this.GrabTC.SpaceSeparator = false;
            this.GrabTC.Surround = false;
            this.GrabTC.SurroundAllow = false;
            this.GrabTC.SurroundColor = System.Drawing.Color.Empty;
            this.GrabTC.SurroundType = LorviDor.IpdButton.enumSurroundType.SurroundedByARectangle;
            this.GrabTC.TabIndex = 2;
            this.GrabTC.TabStop = false;
            this.GrabTC.Text = "GRAB T/C";
            this.GrabTC.TextAjust = LorviDor.IpdButton.enumTextAjust.TextAndImageAjustOK;
            this.GrabTC.TextAlign = LorviDor.IpdButton.enumTextAlign.TextAlignMiddleCenter;
            this.GrabTC.TextButton = "GRAB T/C";
            this.GrabTC.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextImageRelationNothing;
            this.GrabTC.Click += new System.EventHandler(this.GrabPGMbtn_Click);
            this.GrabTC.Leave += new System.EventHandler(this.GrabTC_Leave);
            // 
            // tbDesc
            // 
            this.tbDesc.BackColor = System.Drawing.SystemColors.MenuBar;
            this.tbDesc.Location = new System.Drawing.Point(284, 23);
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.ReadOnly = true;
            this.tbDesc.Size = new System.Drawing.Size(289, 33);
            this.tbDesc.TabIndex = 66;
            this.tbDesc.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(332, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 71;
            this.label2.Text = "Description";
            // 
            // UCEditTag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelTag1);
            this.Name = "UCEditTag";
            this.Size = new System.Drawing.Size(698, 74);
            this.panelTag1.ResumeLayout(false);
            this.panelTag1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTag1;
        private LorviDor.TimeCodeEdit.IpdTimeCode maskedTbTC;
        private System.Windows.Forms.CheckBox chk;
        private System.Windows.Forms.ComboBox cbTag;
        private System.Windows.Forms.Label lbGPI;
        private System.Windows.Forms.Label lbTimecode;
        private LorviDor.IpdButton GrabTC;
        private System.Windows.Forms.RichTextBox tbDesc;
        private System.Windows.Forms.Label label2;
    }
}
