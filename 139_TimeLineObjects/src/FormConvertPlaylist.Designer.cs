namespace TimeLineObjects
{
    partial class FormConvertPlaylist
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.btOK = new LorviDor.IpdButton();
            this.btCancel = new LorviDor.IpdButton();
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new LorviDor.IpdTextBox.IpdTextBox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.tbLsmID = new LorviDor.IpdMaskedColumn.MaskedTextBoxEditingControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbConfig4 = new System.Windows.Forms.RadioButton();
            this.rbConfig3 = new System.Windows.Forms.RadioButton();
            this.rbConfig2 = new System.Windows.Forms.RadioButton();
            this.rbConfig1 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.tcTimeline = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.tbVarID = new System.Windows.Forms.TextBox();
            this.lblVarID = new System.Windows.Forms.Label();
            this.gbSendTo = new System.Windows.Forms.GroupBox();
            this.gbAction = new System.Windows.Forms.GroupBox();
            this.cbDeleteOriginal = new System.Windows.Forms.CheckBox();
            this.lbSelXT = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.pnlControls.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.lbSelXT);
            this.pnlControls.Controls.Add(this.listBox1);
            this.pnlControls.Controls.Add(this.gbAction);
            this.pnlControls.Controls.Add(this.gbSendTo);
            this.pnlControls.Controls.Add(this.tbVarID);
            this.pnlControls.Controls.Add(this.lblVarID);
            this.pnlControls.Controls.Add(this.label4);
            this.pnlControls.Controls.Add(this.groupBox2);
            this.pnlControls.Controls.Add(this.tbLsmID);
            this.pnlControls.Controls.Add(this.label3);
            this.pnlControls.Controls.Add(this.tbName);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Controls.Add(this.btCancel);
            this.pnlControls.Controls.Add(this.btOK);
            this.pnlControls.Controls.Add(this.tcTimeline);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(286, 716);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.AutoCheck = false;
            this.btOK.AutoPaintButton = true;
            this.btOK.BackColor = System.Drawing.Color.Transparent;
            this.btOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btOK.Checked = false;
            this.btOK.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btOK.EnabledColorTo = System.Drawing.Color.White;
            this.btOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btOK.ForeColorButton = System.Drawing.Color.Black;
            this.btOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btOK.IndexImageChecked = -1;
            this.btOK.IndexImageDisable = -1;
            this.btOK.IndexImageEnable = -1;
            this.btOK.IndexImageMouseHover = -1;
            this.btOK.LinkSurroundToAutoCheck = false;
            this.btOK.Location = new System.Drawing.Point(151, 687);
            this.btOK.MyImageList = null;
            this.btOK.Name = "btOK";
            this.btOK.NextControlToFocus = null;
            this.btOK.PreviousControlToFocus = null;
            this.btOK.RadiusButton = 2F;
            this.btOK.ResizeSurroundedButton = 4;
            this.btOK.ShowFocus = true;
            this.btOK.Size = new System.Drawing.Size(60, 20);
            this.btOK.SpaceSeparator = false;
            this.btOK.Surround = false;
            this.btOK.SurroundAllow = false;
            this.btOK.SurroundColor = System.Drawing.Color.Empty;
            this.btOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
            this.btOK.TabIndex = 9;
            this.btOK.TabStop = false;
            this.btOK.Text = "OK";
            this.btOK.TextAjust = LorviDor.IpdButton.enumTextAjust.Shrink;
            this.btOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btOK.TextButton = "OK";
            this.btOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.AutoCheck = false;
            this.btCancel.AutoPaintButton = true;
            this.btCancel.BackColor = System.Drawing.Color.Transparent;
            this.btCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btCancel.Checked = false;
            this.btCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btCancel.IndexImageChecked = -1;
            this.btCancel.IndexImageDisable = -1;
            this.btCancel.IndexImageEnable = -1;
            this.btCancel.IndexImageMouseHover = -1;
            this.btCancel.LinkSurroundToAutoCheck = false;
            this.btCancel.Location = new System.Drawing.Point(217, 687);
            this.btCancel.MyImageList = null;
            this.btCancel.Name = "btCancel";
            this.btCancel.NextControlToFocus = null;
            this.btCancel.PreviousControlToFocus = null;
            this.btCancel.RadiusButton = 2F;
            this.btCancel.ResizeSurroundedButton = 4;
            this.btCancel.ShowFocus = true;
            this.btCancel.Size = new System.Drawing.Size(60, 20);
            this.btCancel.SpaceSeparator = false;
            this.btCancel.Surround = false;
            this.btCancel.SurroundAllow = false;
            this.btCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
            this.btCancel.TabIndex = 10;
            this.btCancel.TabStop = false;
            this.btCancel.Text = "Cancel";
            this.btCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Shrink;
            this.btCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btCancel.TextButton = "Cancel";
            this.btCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Timeline name :";
            // 
            // tbName
            // 
            this.tbName.AutoPaint = true;
            this.tbName.Location = new System.Drawing.Point(97, 9);
            this.tbName.MaxLength = 64;
            this.tbName.Name = "tbName";
            this.tbName.NextControlToFocus = null;
            this.tbName.PreviousControlToFocus = null;
            this.tbName.SelectAllWhenFocused = false;
            this.tbName.Size = new System.Drawing.Size(180, 20);
            this.tbName.TabIndex = 0;
            this.tbName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbName_KeyUp);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "Destination LSM/ID :";
            // 
            // tbLsmID
            // 
            this.tbLsmID.Culture = new System.Globalization.CultureInfo("");
            this.tbLsmID.EditingControlDataGridView = null;
            this.tbLsmID.EditingControlFormattedValue = "";
            this.tbLsmID.EditingControlRowIndex = 0;
            this.tbLsmID.EditingControlValueChanged = true;
            this.tbLsmID.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tbLsmID.Location = new System.Drawing.Point(123, 61);
            this.tbLsmID.Mask = "00/00";
            this.tbLsmID.maskType = LorviDor.IpdMaskedColumn.MaskedTextBoxColumn.MaskType.LSMID;
            this.tbLsmID.Name = "tbLsmID";
            this.tbLsmID.Size = new System.Drawing.Size(154, 20);
            this.tbLsmID.TabIndex = 1;
            this.tbLsmID.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.tbLsmID.VideoFormat = ((byte)(0));
            this.tbLsmID.Leave += new System.EventHandler(this.tbLsmID_Leave);
            this.tbLsmID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbLsmID_KeyUp);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbConfig4);
            this.groupBox2.Controls.Add(this.rbConfig3);
            this.groupBox2.Controls.Add(this.rbConfig2);
            this.groupBox2.Controls.Add(this.rbConfig1);
            this.groupBox2.Location = new System.Drawing.Point(8, 120);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(269, 119);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Configuration";
            // 
            // rbConfig4
            // 
            this.rbConfig4.AutoSize = true;
            this.rbConfig4.Location = new System.Drawing.Point(6, 88);
            this.rbConfig4.Name = "rbConfig4";
            this.rbConfig4.Size = new System.Drawing.Size(93, 17);
            this.rbConfig4.TabIndex = 8;
            this.rbConfig4.TabStop = true;
            this.rbConfig4.Text = "Configuration4";
            this.rbConfig4.UseVisualStyleBackColor = true;
            // 
            // rbConfig3
            // 
            this.rbConfig3.AutoSize = true;
            this.rbConfig3.Location = new System.Drawing.Point(6, 65);
            this.rbConfig3.Name = "rbConfig3";
            this.rbConfig3.Size = new System.Drawing.Size(93, 17);
            this.rbConfig3.TabIndex = 7;
            this.rbConfig3.TabStop = true;
            this.rbConfig3.Text = "Configuration3";
            this.rbConfig3.UseVisualStyleBackColor = true;
            // 
            // rbConfig2
            // 
            this.rbConfig2.AutoSize = true;
            this.rbConfig2.Location = new System.Drawing.Point(6, 42);
            this.rbConfig2.Name = "rbConfig2";
            this.rbConfig2.Size = new System.Drawing.Size(93, 17);
            this.rbConfig2.TabIndex = 6;
            this.rbConfig2.TabStop = true;
            this.rbConfig2.Text = "Configuration2";
            this.rbConfig2.UseVisualStyleBackColor = true;
            // 
            // rbConfig1
            // 
            this.rbConfig1.AutoSize = true;
            this.rbConfig1.Location = new System.Drawing.Point(6, 19);
            this.rbConfig1.Name = "rbConfig1";
            this.rbConfig1.Size = new System.Drawing.Size(93, 17);
            this.rbConfig1.TabIndex = 5;
            this.rbConfig1.TabStop = true;
            this.rbConfig1.Text = "Configuration1";
            this.rbConfig1.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "T/C Track :";
            // 
            // tcTimeline
            // 
            this.tcTimeline.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TC;
            this.tcTimeline.AcceptNullDateTime = true;
            this.tcTimeline.ActiveShortCut = true;
            this.tcTimeline.AllowEditDate = true;
            this.tcTimeline.AllowEditTC = true;
            this.tcTimeline.AllowEditType = true;
            this.tcTimeline.AutoChangeDateNearMidnight = false;
            this.tcTimeline.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DateTC;
            this.tcTimeline.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TC;
            this.tcTimeline.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.LTC;
            this.tcTimeline.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.LTC;
            this.tcTimeline.ForceSetValueEvenEditMode = false;
            this.tcTimeline.GoToTCWhenLoosingFocus = true;
            this.tcTimeline.IsADuration = false;
            this.tcTimeline.IsDisplayNull = false;
            this.tcTimeline.Location = new System.Drawing.Point(97, 87);
            this.tcTimeline.Name = "tcTimeline";
            this.tcTimeline.NextControlToFocus = null;
            this.tcTimeline.PreviousControlToFocus = null;
            this.tcTimeline.SetSmallSize = true;
            this.tcTimeline.ShouldTabAfterEnter = true;
            this.tcTimeline.ShouldTabAfterTab = true;
            this.tcTimeline.ShouldValidateValueOnExit = true;
            this.tcTimeline.Size = new System.Drawing.Size(144, 20);
            this.tcTimeline.TabIndex = 4;
            this.tcTimeline.TabStop = false;
            this.tcTimeline.UseStandartColorDependingTCType = true;
            // 
            // tbVarID
            // 
            this.tbVarID.Location = new System.Drawing.Point(97, 35);
            this.tbVarID.MaxLength = 32;
            this.tbVarID.Name = "tbVarID";
            this.tbVarID.Size = new System.Drawing.Size(180, 20);
            this.tbVarID.TabIndex = 21;
            // 
            // lblVarID
            // 
            this.lblVarID.AutoSize = true;
            this.lblVarID.Location = new System.Drawing.Point(10, 39);
            this.lblVarID.Name = "lblVarID";
            this.lblVarID.Size = new System.Drawing.Size(81, 13);
            this.lblVarID.TabIndex = 22;
            this.lblVarID.Text = "Timeline varID :";
            // 
            // gbSendTo
            // 
            this.gbSendTo.ForeColor = System.Drawing.Color.Black;
            this.gbSendTo.Location = new System.Drawing.Point(8, 429);
            this.gbSendTo.Name = "gbSendTo";
            this.gbSendTo.Size = new System.Drawing.Size(269, 178);
            this.gbSendTo.TabIndex = 77;
            this.gbSendTo.TabStop = false;
            this.gbSendTo.Text = "Send To";
            // 
            // gbAction
            // 
            this.gbAction.Controls.Add(this.cbDeleteOriginal);
            this.gbAction.Location = new System.Drawing.Point(8, 613);
            this.gbAction.Name = "gbAction";
            this.gbAction.Size = new System.Drawing.Size(269, 47);
            this.gbAction.TabIndex = 78;
            this.gbAction.TabStop = false;
            // 
            // cbDeleteOriginal
            // 
            this.cbDeleteOriginal.AutoSize = true;
            this.cbDeleteOriginal.Location = new System.Drawing.Point(2, 19);
            this.cbDeleteOriginal.Name = "cbDeleteOriginal";
            this.cbDeleteOriginal.Size = new System.Drawing.Size(128, 17);
            this.cbDeleteOriginal.TabIndex = 81;
            this.cbDeleteOriginal.Text = "Delete original Playlist";
            this.cbDeleteOriginal.UseVisualStyleBackColor = true;
            // 
            // lbSelXT
            // 
            this.lbSelXT.Location = new System.Drawing.Point(10, 255);
            this.lbSelXT.Name = "lbSelXT";
            this.lbSelXT.Size = new System.Drawing.Size(267, 13);
            this.lbSelXT.TabIndex = 80;
            this.lbSelXT.Text = "Please select the destination XT.";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(10, 271);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(267, 147);
            this.listBox1.TabIndex = 79;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // FormConvertPlaylist
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanBeMaximized = true;
            this.CancelButton = this.btCancel;
            this.CanHideTitleBar = true;
            this.ClientSize = new System.Drawing.Size(291, 739);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConvertPlaylist";
            this.ShowIcon = false;
            this.Text = "Make a timeline online";
            this.Load += new System.EventHandler(this.FormSelectXT_Load);
            this.Activated += new System.EventHandler(this.FormConvertPlaylist_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectXT_FormClosing);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbAction.ResumeLayout(false);
            this.gbAction.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private LorviDor.IpdButton btOK;
        private LorviDor.IpdButton btCancel;
        private System.Windows.Forms.Label label3;
        private LorviDor.IpdTextBox.IpdTextBox tbName;
        private System.Windows.Forms.Label label2;
        private LorviDor.IpdMaskedColumn.MaskedTextBoxEditingControl tbLsmID;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbConfig4;
        private System.Windows.Forms.RadioButton rbConfig3;
        private System.Windows.Forms.RadioButton rbConfig2;
        private System.Windows.Forms.RadioButton rbConfig1;
        private System.Windows.Forms.Label label4;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcTimeline;
        private System.Windows.Forms.TextBox tbVarID;
        private System.Windows.Forms.Label lblVarID;
        private System.Windows.Forms.GroupBox gbSendTo;
        private System.Windows.Forms.GroupBox gbAction;
        private System.Windows.Forms.Label lbSelXT;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.CheckBox cbDeleteOriginal;
    }
}
