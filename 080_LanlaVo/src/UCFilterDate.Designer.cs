namespace LanlaVo
{
	partial class UCFilterDate
	{
		private System.ComponentModel.IContainer components;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.txtCondition = new LorviDor.QuatatraTextBox.QuatatraTextBox(this.components);
			this.btnClear = new LorviDor.QuatatraButton();
			this.btnCancel = new LorviDor.QuatatraButton();
			this.btnOK = new LorviDor.QuatatraButton();
			this.mtcChoice = new System.Windows.Forms.MonthCalendar();
			this.lsbValue = new LorviDor.QuatatraListBox.QuatatraListBox(this.components);
			this.lsbOperator = new LogicalOperatorListView();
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
			this.txtCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtCondition.Location = new System.Drawing.Point(60, 3);
			this.txtCondition.Name = "txtCondition";
			this.txtCondition.NextControlToFocus = null;
			this.txtCondition.PreviousControlToFocus = null;
			this.txtCondition.ReadOnly = true;
			this.txtCondition.Size = new System.Drawing.Size(338, 20);
			this.txtCondition.TabIndex = 0;
			this.txtCondition.TabStop = false;
			// 
			// btnClear
			// 
			this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClear.AutoCheck = false;
			this.btnClear.AutoPaintButton = true;
			this.btnClear.BackColor = System.Drawing.Color.Transparent;
			this.btnClear.ButtonColorFrom = System.Drawing.Color.White;
			this.btnClear.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnClear.Checked = false;
			this.btnClear.CheckedState = LorviDor.QuatatraButton.enumCheckState.Unchecked;
			this.btnClear.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnClear.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnClear.EnabledColorTo = System.Drawing.Color.White;
			this.btnClear.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClear.ForeColorButton = System.Drawing.Color.Black;
			this.btnClear.ImageAlign = LorviDor.QuatatraButton.enumImageAlign.MiddleCenter;
			this.btnClear.IndexImageChecked = -1;
			this.btnClear.IndexImageDisable = -1;
			this.btnClear.IndexImageEnable = -1;
			this.btnClear.IndexImageMouseHover = -1;
			this.btnClear.LinkSurroundToAutoCheck = false;
			this.btnClear.Location = new System.Drawing.Point(404, 3);
			this.btnClear.MyImageList = null;
			this.btnClear.Name = "btnClear";
			this.btnClear.NextControlToFocus = null;
			this.btnClear.PreviousControlToFocus = null;
			this.btnClear.RadiusButton = 2F;
			this.btnClear.ResizeSurroundedButton = 4;
			this.btnClear.ShowFocus = true;
			this.btnClear.Size = new System.Drawing.Size(42, 20);
			this.btnClear.SpaceSeparator = false;
			this.btnClear.Surround = false;
			this.btnClear.SurroundAllow = false;
			this.btnClear.SurroundColor = System.Drawing.Color.Empty;
			this.btnClear.SurroundType = LorviDor.QuatatraButton.enumSurroundType.Rectangle;
			this.btnClear.TabIndex = 0;
			this.btnClear.TabStop = false;
			this.btnClear.Text = "Clear";
			this.btnClear.TextAjust = LorviDor.QuatatraButton.enumTextAjust.Normal;
			this.btnClear.TextAlign = LorviDor.QuatatraButton.enumTextAlign.MiddleCenter;
			this.btnClear.TextButton = "Clear";
			this.btnClear.TextImageRelation = LorviDor.QuatatraButton.enumTextImageRelation.Overlay;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.QuatatraButton.enumCheckState.Unchecked;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.QuatatraButton.enumImageAlign.MiddleCenter;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(394, 197);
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
			this.btnCancel.SurroundType = LorviDor.QuatatraButton.enumSurroundType.Rectangle;
			this.btnCancel.TabIndex = 5;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAjust = LorviDor.QuatatraButton.enumTextAjust.Normal;
			this.btnCancel.TextAlign = LorviDor.QuatatraButton.enumTextAlign.MiddleCenter;
			this.btnCancel.TextButton = "Cancel";
			this.btnCancel.TextImageRelation = LorviDor.QuatatraButton.enumTextImageRelation.Overlay;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.AutoCheck = false;
			this.btnOK.AutoPaintButton = true;
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
			this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnOK.Checked = false;
			this.btnOK.CheckedState = LorviDor.QuatatraButton.enumCheckState.Unchecked;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnOK.EnabledColorTo = System.Drawing.Color.White;
			this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOK.ForeColorButton = System.Drawing.Color.Black;
			this.btnOK.ImageAlign = LorviDor.QuatatraButton.enumImageAlign.MiddleCenter;
			this.btnOK.IndexImageChecked = -1;
			this.btnOK.IndexImageDisable = -1;
			this.btnOK.IndexImageEnable = -1;
			this.btnOK.IndexImageMouseHover = -1;
			this.btnOK.LinkSurroundToAutoCheck = false;
			this.btnOK.Location = new System.Drawing.Point(336, 197);
			this.btnOK.MyImageList = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.NextControlToFocus = null;
			this.btnOK.PreviousControlToFocus = null;
			this.btnOK.RadiusButton = 2F;
			this.btnOK.ResizeSurroundedButton = 4;
			this.btnOK.ShowFocus = true;
			this.btnOK.Size = new System.Drawing.Size(52, 20);
			this.btnOK.SpaceSeparator = false;
			this.btnOK.Surround = false;
			this.btnOK.SurroundAllow = false;
			this.btnOK.SurroundColor = System.Drawing.Color.Empty;
			this.btnOK.SurroundType = LorviDor.QuatatraButton.enumSurroundType.Rectangle;
			this.btnOK.TabIndex = 6;
			this.btnOK.TabStop = false;
			this.btnOK.Text = "OK";
			this.btnOK.TextAjust = LorviDor.QuatatraButton.enumTextAjust.Normal;
			this.btnOK.TextAlign = LorviDor.QuatatraButton.enumTextAlign.MiddleCenter;
			this.btnOK.TextButton = "OK";
			this.btnOK.TextImageRelation = LorviDor.QuatatraButton.enumTextImageRelation.Overlay;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// mtcChoice
			// 
			this.mtcChoice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			this.mtcChoice.Location = new System.Drawing.Point(9, 30);
			this.mtcChoice.MaxSelectionCount = 1;
			this.mtcChoice.Name = "mtcChoice";
			this.mtcChoice.TabIndex = 7;
			this.mtcChoice.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.mtcChoice_DateSelected);
			// 
			// lsbValue
			// 
			this.lsbValue.FormattingEnabled = true;
			this.lsbValue.Location = new System.Drawing.Point(196, 30);
			this.lsbValue.Name = "lsbValue";
			this.lsbValue.NextControlToFocus = null;
			this.lsbValue.PreviousControlToFocus = null;
			this.lsbValue.Size = new System.Drawing.Size(167, 160);
			this.lsbValue.TabIndex = 0;
			this.lsbValue.TabStop = false;
			this.lsbValue.SelectedIndexChanged += new System.EventHandler(this.lsbValue_SelectedIndexChanged);
			// 
			// lsbOperator
			// 
			this.lsbOperator.FormattingEnabled = true;
			this.lsbOperator.Location = new System.Drawing.Point(369, 29);
			this.lsbOperator.Name = "lsbOperator";
			this.lsbOperator.Size = new System.Drawing.Size(77, 160);
			this.lsbOperator.TabIndex = 8;
			this.lsbOperator.TabStop = false;
			this.lsbOperator.LinkedElemChanged += new LogicalOperatorListView.LinkedElemChangedEventHandler(this.lsbOperator_LinkedElemChanged);
			// 
			// UCFilterDate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lsbOperator);
			this.Controls.Add(this.lsbValue);
			this.Controls.Add(this.mtcChoice);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.txtCondition);
			this.Controls.Add(this.label1);
			this.Name = "UCFilterDate";
			this.Size = new System.Drawing.Size(449, 220);
			this.Load += new System.EventHandler(this.UCFilterSendTo_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private LorviDor.QuatatraTextBox.QuatatraTextBox txtCondition;
		private LorviDor.QuatatraButton btnClear;
		private LorviDor.QuatatraButton btnCancel;
		private LorviDor.QuatatraButton btnOK;
		private System.Windows.Forms.MonthCalendar mtcChoice;
		private LorviDor.QuatatraListBox.QuatatraListBox lsbValue;
		private LogicalOperatorListView lsbOperator;
	}
}
