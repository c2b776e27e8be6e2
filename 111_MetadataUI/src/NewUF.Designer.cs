namespace MetadataUI
{
    partial class NewUF
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            Destroy();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.rbNotSpecific = new System.Windows.Forms.RadioButton();
            this.rbSpecific = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnAdd = new LorviDor.IpdButton();
            this.btnSave = new LorviDor.IpdButton();
            this.btnExit = new LorviDor.IpdButton();
            this.dgValues = new System.Windows.Forms.DataGridView();
            this.ComboValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDescription = new System.Windows.Forms.Label();
            this.toolTipradios = new System.Windows.Forms.ToolTip(this.components);
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgValues)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.txtDescription);
            this.pnlControls.Controls.Add(this.lblDescription);
            this.pnlControls.Controls.Add(this.dgValues);
            this.pnlControls.Controls.Add(this.btnExit);
            this.pnlControls.Controls.Add(this.btnSave);
            this.pnlControls.Controls.Add(this.btnAdd);
            this.pnlControls.Controls.Add(this.txtValue);
            this.pnlControls.Controls.Add(this.label3);
            this.pnlControls.Controls.Add(this.rbSpecific);
            this.pnlControls.Controls.Add(this.rbNotSpecific);
            this.pnlControls.Controls.Add(this.cbType);
            this.pnlControls.Controls.Add(this.lblType);
            this.pnlControls.Controls.Add(this.txtName);
            this.pnlControls.Controls.Add(this.lblName);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(523, 249);
            this.pnlControls.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 28);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(89, 25);
            this.txtName.MaxLength = 64;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(197, 20);
            this.txtName.TabIndex = 0;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.general_KeyDown);
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 157);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(31, 13);
            this.lblType.TabIndex = 2;
            this.lblType.Text = "Type";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(89, 154);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(197, 21);
            this.cbType.TabIndex = 2;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            this.cbType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.general_KeyDown);
            // 
            // rbNotSpecific
            // 
            this.rbNotSpecific.Location = new System.Drawing.Point(15, 179);
            this.rbNotSpecific.Name = "rbNotSpecific";
            this.rbNotSpecific.Size = new System.Drawing.Size(289, 31);
            this.rbNotSpecific.TabIndex = 8;
            this.rbNotSpecific.Text = "I want to use the common set of predifined values";
            this.rbNotSpecific.UseVisualStyleBackColor = true;
            this.rbNotSpecific.CheckedChanged += new System.EventHandler(this.rbNotSpecific_CheckedChanged);
            this.rbNotSpecific.KeyDown += new System.Windows.Forms.KeyEventHandler(this.general_KeyDown);
            // 
            // rbSpecific
            // 
            this.rbSpecific.Location = new System.Drawing.Point(15, 212);
            this.rbSpecific.Name = "rbSpecific";
            this.rbSpecific.Size = new System.Drawing.Size(289, 31);
            this.rbSpecific.TabIndex = 9;
            this.rbSpecific.Text = "I want to define specific predifined values for my profile";
            this.rbSpecific.UseVisualStyleBackColor = true;
            this.rbSpecific.CheckedChanged += new System.EventHandler(this.rbSpecific_CheckedChanged);
            this.rbSpecific.KeyDown += new System.Windows.Forms.KeyEventHandler(this.general_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(306, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Predifined values";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(309, 25);
            this.txtValue.MaxLength = 64;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(151, 20);
            this.txtValue.TabIndex = 10;
            this.txtValue.TabStop = false;
            this.txtValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtValue_KeyDown);
            this.txtValue.Leave += new System.EventHandler(this.txtValue_Leave);
            this.txtValue.Enter += new System.EventHandler(this.txtValue_Enter);
            // 
            // btnAdd
            // 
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
            this.btnAdd.Location = new System.Drawing.Point(466, 25);
            this.btnAdd.MyImageList = null;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NextControlToFocus = null;
            this.btnAdd.PreviousControlToFocus = null;
            this.btnAdd.RadiusButton = 2F;
            this.btnAdd.ResizeSurroundedButton = 4;
            this.btnAdd.ShowFocus = true;
            this.btnAdd.Size = new System.Drawing.Size(50, 20);
            this.btnAdd.SpaceSeparator = false;
            this.btnAdd.Surround = false;
            this.btnAdd.SurroundAllow = false;
            this.btnAdd.SurroundColor = System.Drawing.Color.Empty;
            this.btnAdd.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnAdd.TabIndex = 11;
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnAdd.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnAdd.TextButton = "Add";
            this.btnAdd.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.AutoCheck = false;
            this.btnSave.AutoPaintButton = true;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSave.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSave.Checked = false;
            this.btnSave.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnSave.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnSave.EnabledColorTo = System.Drawing.Color.White;
            this.btnSave.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColorButton = System.Drawing.Color.Black;
            this.btnSave.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnSave.IndexImageChecked = -1;
            this.btnSave.IndexImageDisable = -1;
            this.btnSave.IndexImageEnable = -1;
            this.btnSave.IndexImageMouseHover = -1;
            this.btnSave.LinkSurroundToAutoCheck = false;
            this.btnSave.Location = new System.Drawing.Point(382, 226);
            this.btnSave.MyImageList = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.NextControlToFocus = null;
            this.btnSave.PreviousControlToFocus = null;
            this.btnSave.RadiusButton = 2F;
            this.btnSave.ResizeSurroundedButton = 4;
            this.btnSave.ShowFocus = true;
            this.btnSave.Size = new System.Drawing.Size(62, 20);
            this.btnSave.SpaceSeparator = false;
            this.btnSave.Surround = false;
            this.btnSave.SurroundAllow = false;
            this.btnSave.SurroundColor = System.Drawing.Color.Empty;
            this.btnSave.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.btnSave.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnSave.TextButton = "Save";
            this.btnSave.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.general_KeyDown);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.AutoCheck = false;
            this.btnExit.AutoPaintButton = true;
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.ButtonColorFrom = System.Drawing.Color.White;
            this.btnExit.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnExit.Checked = false;
            this.btnExit.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnExit.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnExit.EnabledColorTo = System.Drawing.Color.White;
            this.btnExit.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ForeColorButton = System.Drawing.Color.Black;
            this.btnExit.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnExit.IndexImageChecked = -1;
            this.btnExit.IndexImageDisable = -1;
            this.btnExit.IndexImageEnable = -1;
            this.btnExit.IndexImageMouseHover = -1;
            this.btnExit.LinkSurroundToAutoCheck = false;
            this.btnExit.Location = new System.Drawing.Point(450, 226);
            this.btnExit.MyImageList = null;
            this.btnExit.Name = "btnExit";
            this.btnExit.NextControlToFocus = null;
            this.btnExit.PreviousControlToFocus = null;
            this.btnExit.RadiusButton = 2F;
            this.btnExit.ResizeSurroundedButton = 4;
            this.btnExit.ShowFocus = true;
            this.btnExit.Size = new System.Drawing.Size(66, 20);
            this.btnExit.SpaceSeparator = false;
            this.btnExit.Surround = false;
            this.btnExit.SurroundAllow = false;
            this.btnExit.SurroundColor = System.Drawing.Color.Empty;
            this.btnExit.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "Cancel";
            this.btnExit.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.btnExit.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnExit.TextButton = "Cancel";
            this.btnExit.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // dgValues
            // 
            this.dgValues.AllowDrop = true;
            this.dgValues.AllowUserToAddRows = false;
            this.dgValues.AllowUserToDeleteRows = false;
            this.dgValues.AllowUserToOrderColumns = true;
            this.dgValues.AllowUserToResizeColumns = false;
            this.dgValues.AllowUserToResizeRows = false;
            this.dgValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ComboValue});
            this.dgValues.Location = new System.Drawing.Point(310, 55);
            this.dgValues.Name = "dgValues";
            this.dgValues.RowHeadersVisible = false;
            this.dgValues.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgValues.Size = new System.Drawing.Size(206, 166);
            this.dgValues.TabIndex = 12;
            this.dgValues.TabStop = false;
            this.dgValues.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgValues_MouseMove);
            this.dgValues.DragOver += new System.Windows.Forms.DragEventHandler(this.dgValues_DragOver);
            this.dgValues.KeyDown += new System.Windows.Forms.KeyEventHandler(this.general_KeyDown);
            this.dgValues.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgValues_DragDrop);
            // 
            // ComboValue
            // 
            this.ComboValue.HeaderText = "Value";
            this.ComboValue.Name = "ComboValue";
            this.ComboValue.ReadOnly = true;
            this.ComboValue.Width = 160;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 58);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 18;
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(89, 55);
            this.txtDescription.MaxLength = 512;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(197, 92);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.KeyDown += new System.Windows.Forms.KeyEventHandler(this.general_KeyDown);
            // 
            // NewUF
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.CanHideTitleBar = true;
            this.ClientSize = new System.Drawing.Size(528, 272);
            this.Name = "NewUF";
            this.Text = "EditUF";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClosing);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgValues)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.RadioButton rbNotSpecific;
        private System.Windows.Forms.RadioButton rbSpecific;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtValue;
        private LorviDor.IpdButton btnAdd;
        private LorviDor.IpdButton btnSave;
        private LorviDor.IpdButton btnExit;
        private System.Windows.Forms.DataGridView dgValues;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.ToolTip toolTipradios;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComboValue;
    }
}
