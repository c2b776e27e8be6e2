namespace LanlaVo {
    partial class UCFilterTimeCode {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCondition = new LorviDor.IpdTextBox.IpdTextBox(this.components);
            this.tcChoice = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.btnClear = new LorviDor.IpdButton();
            this.btnAdd = new LorviDor.IpdButton();
            this.btnOK = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.ipdPanel1 = new LorviDor.IpdPanel();
            this.ipdPanel2 = new LorviDor.IpdPanel();
            this.ipdPanel3 = new LorviDor.IpdPanel();
            this.ipdPanel4 = new LorviDor.IpdPanel();
            this.pnlRange = new System.Windows.Forms.Panel();
            this.txtRange = new System.Windows.Forms.MaskedTextBox();
            this.lblRangeEnd = new System.Windows.Forms.Label();
            this.lblRangeStart = new System.Windows.Forms.Label();
            this.lsbOperator = new LogicalOperatorListView();
            this.ipdPanel2.SuspendLayout();
            this.ipdPanel3.SuspendLayout();
            this.ipdPanel4.SuspendLayout();
            this.pnlRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Condition";
            // 
            // txtCondition
            // 
            this.txtCondition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCondition.AutoPaint = true;
            this.txtCondition.Location = new System.Drawing.Point(60, 3);
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.NextControlToFocus = null;
            this.txtCondition.PreviousControlToFocus = null;
            this.txtCondition.ReadOnly = true;
            this.txtCondition.Size = new System.Drawing.Size(338, 20);
            this.txtCondition.TabIndex = 0;
            this.txtCondition.TabStop = false;
            // 
            // tcChoice
            // 
            this.tcChoice.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TC | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DAY;
            this.tcChoice.AcceptNullDateTime = false;
            this.tcChoice.AllowEditDate = true;
            this.tcChoice.AllowEditTC = true;
            this.tcChoice.AllowEditType = true;
            this.tcChoice.AutoChangeDateNearMidnight = false;
            this.tcChoice.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.AUTO;
            this.tcChoice.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TC;
            this.tcChoice.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.LTC;
            this.tcChoice.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.LTC;
            this.tcChoice.GoToTCWhenLoosingFocus = true;
            this.tcChoice.IsADuration = false;
            this.tcChoice.IsDisplayNull = true;
            this.tcChoice.Location = new System.Drawing.Point(40, 8);
            this.tcChoice.Name = "tcChoice";
            this.tcChoice.NextControlToFocus = null;
            this.tcChoice.PreviousControlToFocus = null;
            this.tcChoice.SetSmallSize = false;
            this.tcChoice.ShouldTabAfterEnter = false;
            this.tcChoice.ShouldTabAfterTab = false;
            this.tcChoice.ShouldValidateValueOnExit = false;
            this.tcChoice.Size = new System.Drawing.Size(195, 37);
            this.tcChoice.TabIndex = 0;
            this.tcChoice.TabStop = false;
            this.tcChoice.UseStandartColorDependingTCType = true;
            this.tcChoice.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcChoice_GotoTC);
            this.tcChoice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tcChoice_KeyPress);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClear.AutoCheck = false;
            this.btnClear.AutoPaintButton = true;
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClear.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClear.Checked = false;
            this.btnClear.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClear.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnClear.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClear.EnabledColorTo = System.Drawing.Color.White;
            this.btnClear.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColorButton = System.Drawing.Color.Black;
            this.btnClear.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnClear.IndexImageChecked = -1;
            this.btnClear.IndexImageDisable = -1;
            this.btnClear.IndexImageEnable = -1;
            this.btnClear.IndexImageMouseHover = -1;
            this.btnClear.LinkSurroundToAutoCheck = false;
            this.btnClear.Location = new System.Drawing.Point(404, 3);
            this.btnClear.MyImageList = null;
            this.btnClear.Name = "btnClear";
            this.btnClear.NextControlToFocus = this.tcChoice;
            this.btnClear.PreviousControlToFocus = null;
            this.btnClear.RadiusButton = 2F;
            this.btnClear.ResizeSurroundedButton = 4;
            this.btnClear.ShowFocus = true;
            this.btnClear.Size = new System.Drawing.Size(42, 20);
            this.btnClear.SpaceSeparator = false;
            this.btnClear.Surround = false;
            this.btnClear.SurroundAllow = false;
            this.btnClear.SurroundColor = System.Drawing.Color.Empty;
            this.btnClear.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnClear.TabIndex = 0;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "Clear";
            this.btnClear.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnClear.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnClear.TextButton = "Clear";
            this.btnClear.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnAdd.AutoCheck = false;
            this.btnAdd.AutoPaintButton = true;
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.ButtonColorFrom = System.Drawing.Color.White;
            this.btnAdd.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnAdd.Checked = false;
            this.btnAdd.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAdd.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnAdd.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnAdd.EnabledColorTo = System.Drawing.Color.White;
            this.btnAdd.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColorButton = System.Drawing.Color.Black;
            this.btnAdd.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnAdd.IndexImageChecked = -1;
            this.btnAdd.IndexImageDisable = -1;
            this.btnAdd.IndexImageEnable = -1;
            this.btnAdd.IndexImageMouseHover = -1;
            this.btnAdd.LinkSurroundToAutoCheck = false;
            this.btnAdd.Location = new System.Drawing.Point(20, 14);
            this.btnAdd.MyImageList = null;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NextControlToFocus = this.btnOK;
            this.btnAdd.PreviousControlToFocus = null;
            this.btnAdd.RadiusButton = 2F;
            this.btnAdd.ResizeSurroundedButton = 4;
            this.btnAdd.ShowFocus = true;
            this.btnAdd.Size = new System.Drawing.Size(52, 20);
            this.btnAdd.SpaceSeparator = false;
            this.btnAdd.Surround = false;
            this.btnAdd.SurroundAllow = false;
            this.btnAdd.SurroundColor = System.Drawing.Color.Empty;
            this.btnAdd.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnAdd.TabIndex = 7;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnAdd.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnAdd.TextButton = "Add";
            this.btnAdd.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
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
            this.btnOK.Location = new System.Drawing.Point(336, 193);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = this.btnCancel;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(52, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnOK.TabIndex = 6;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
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
            this.btnCancel.Location = new System.Drawing.Point(394, 193);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(52, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ipdPanel1
            // 
            this.ipdPanel1.AutoPaintButton = true;
            this.ipdPanel1.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel1.BackGroundColorFrom = System.Drawing.SystemColors.ControlDark;
            this.ipdPanel1.BackGroundColorTo = System.Drawing.SystemColors.ControlDark;
            this.ipdPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipdPanel1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel1.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel1.IndexImage = -1;
            this.ipdPanel1.Location = new System.Drawing.Point(6, 68);
            this.ipdPanel1.MyImageList = null;
            this.ipdPanel1.Name = "ipdPanel1";
            this.ipdPanel1.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel1.Radius = 0F;
            this.ipdPanel1.Size = new System.Drawing.Size(357, 121);
            this.ipdPanel1.TabIndex = 9;
            this.ipdPanel1.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel1.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // ipdPanel2
            // 
            this.ipdPanel2.AutoPaintButton = true;
            this.ipdPanel2.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel2.BackGroundColorFrom = System.Drawing.Color.White;
            this.ipdPanel2.BackGroundColorTo = System.Drawing.Color.Gray;
            this.ipdPanel2.Controls.Add(this.ipdPanel3);
            this.ipdPanel2.Controls.Add(this.ipdPanel4);
            this.ipdPanel2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel2.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel2.IndexImage = -1;
            this.ipdPanel2.Location = new System.Drawing.Point(6, 29);
            this.ipdPanel2.MyImageList = null;
            this.ipdPanel2.Name = "ipdPanel2";
            this.ipdPanel2.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel2.Radius = 0F;
            this.ipdPanel2.Size = new System.Drawing.Size(357, 53);
            this.ipdPanel2.TabIndex = 10;
            this.ipdPanel2.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel2.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // ipdPanel3
            // 
            this.ipdPanel3.AutoPaintButton = true;
            this.ipdPanel3.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel3.BackGroundColorFrom = System.Drawing.Color.White;
            this.ipdPanel3.BackGroundColorTo = System.Drawing.Color.Gray;
            this.ipdPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipdPanel3.Controls.Add(this.tcChoice);
            this.ipdPanel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ipdPanel3.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel3.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel3.IndexImage = -1;
            this.ipdPanel3.Location = new System.Drawing.Point(0, 0);
            this.ipdPanel3.MyImageList = null;
            this.ipdPanel3.Name = "ipdPanel3";
            this.ipdPanel3.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel3.Radius = 0F;
            this.ipdPanel3.Size = new System.Drawing.Size(274, 53);
            this.ipdPanel3.TabIndex = 0;
            this.ipdPanel3.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel3.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // ipdPanel4
            // 
            this.ipdPanel4.AutoPaintButton = true;
            this.ipdPanel4.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel4.BackGroundColorFrom = System.Drawing.SystemColors.Control;
            this.ipdPanel4.BackGroundColorTo = System.Drawing.SystemColors.Control;
            this.ipdPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipdPanel4.Controls.Add(this.btnAdd);
            this.ipdPanel4.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel4.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel4.IndexImage = -1;
            this.ipdPanel4.Location = new System.Drawing.Point(268, 0);
            this.ipdPanel4.MyImageList = null;
            this.ipdPanel4.Name = "ipdPanel4";
            this.ipdPanel4.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel4.Radius = 0F;
            this.ipdPanel4.Size = new System.Drawing.Size(89, 53);
            this.ipdPanel4.TabIndex = 1;
            this.ipdPanel4.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel4.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // pnlRange
            // 
            this.pnlRange.Controls.Add(this.txtRange);
            this.pnlRange.Controls.Add(this.lblRangeEnd);
            this.pnlRange.Controls.Add(this.lblRangeStart);
            this.pnlRange.Location = new System.Drawing.Point(6, 190);
            this.pnlRange.Name = "pnlRange";
            this.pnlRange.Size = new System.Drawing.Size(236, 27);
            this.pnlRange.TabIndex = 11;
            // 
            // txtRange
            // 
            this.txtRange.Location = new System.Drawing.Point(84, 3);
            this.txtRange.Mask = "999";
            this.txtRange.Name = "txtRange";
            this.txtRange.Size = new System.Drawing.Size(39, 20);
            this.txtRange.TabIndex = 8;
            // 
            // lblRangeEnd
            // 
            this.lblRangeEnd.AutoSize = true;
            this.lblRangeEnd.Location = new System.Drawing.Point(129, 6);
            this.lblRangeEnd.Name = "lblRangeEnd";
            this.lblRangeEnd.Size = new System.Drawing.Size(35, 13);
            this.lblRangeEnd.TabIndex = 2;
            this.lblRangeEnd.Text = "label3";
            // 
            // lblRangeStart
            // 
            this.lblRangeStart.AutoSize = true;
            this.lblRangeStart.Location = new System.Drawing.Point(4, 6);
            this.lblRangeStart.Name = "lblRangeStart";
            this.lblRangeStart.Size = new System.Drawing.Size(35, 13);
            this.lblRangeStart.TabIndex = 0;
            this.lblRangeStart.Text = "label2";
            // 
            // lsbOperator
            // 
            this.lsbOperator.DefaultOperator = null;
            this.lsbOperator.DisplayedOperators = null;
            this.lsbOperator.FormattingEnabled = true;
            this.lsbOperator.LastLinkedOperatorSelected = null;
            this.lsbOperator.LastNotLinkedOperatorSelected = null;
            this.lsbOperator.Location = new System.Drawing.Point(369, 29);
            this.lsbOperator.Name = "lsbOperator";
            this.lsbOperator.NotOperatorSelected = null;
            this.lsbOperator.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lsbOperator.Size = new System.Drawing.Size(77, 160);
            this.lsbOperator.TabIndex = 8;
            this.lsbOperator.TabStop = false;
            this.lsbOperator.SelectedIndexChanged += new System.EventHandler(this.lsbOperator_SelectedIndexChanged);
            // 
            // UCFilterTimeCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlRange);
            this.Controls.Add(this.ipdPanel2);
            this.Controls.Add(this.ipdPanel1);
            this.Controls.Add(this.lsbOperator);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.txtCondition);
            this.Controls.Add(this.label1);
            this.Name = "UCFilterTimeCode";
            this.Size = new System.Drawing.Size(449, 216);
            this.Load += new System.EventHandler(this.UCFilterSendTo_Load);
            this.ipdPanel2.ResumeLayout(false);
            this.ipdPanel3.ResumeLayout(false);
            this.ipdPanel4.ResumeLayout(false);
            this.pnlRange.ResumeLayout(false);
            this.pnlRange.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private LorviDor.IpdTextBox.IpdTextBox txtCondition;
        private LorviDor.IpdButton btnClear;
        private LorviDor.IpdButton btnCancel;
        private LorviDor.IpdButton btnOK;
        private LogicalOperatorListView lsbOperator;
        private LorviDor.IpdPanel ipdPanel1;
        private LorviDor.IpdPanel ipdPanel2;
        private LorviDor.IpdPanel ipdPanel4;
        private LorviDor.IpdButton btnAdd;
        private LorviDor.IpdPanel ipdPanel3;
        private LorviDor.TimeCodeEdit.IpdTimeCode tcChoice;
        private System.Windows.Forms.Panel pnlRange;
        private System.Windows.Forms.MaskedTextBox txtRange;
        private System.Windows.Forms.Label lblRangeEnd;
        private System.Windows.Forms.Label lblRangeStart;
    }
}
