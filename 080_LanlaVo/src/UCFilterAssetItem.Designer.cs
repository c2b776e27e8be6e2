namespace LanlaVo
{
    partial class UCFilterAssetItem
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCondition = new LorviDor.IpdTextBox.IpdTextBox(this.components);
            this.btnClear = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.btnOK = new LorviDor.IpdButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Type = new LorviDor.IpdImageAndTextColumn.TextAndImageColumn();
            this.With = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.WithNo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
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
            this.txtCondition.AutoPaint = true;
            this.txtCondition.Location = new System.Drawing.Point(60, 3);
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.NextControlToFocus = null;
            this.txtCondition.PreviousControlToFocus = null;
            this.txtCondition.ReadOnly = true;
            this.txtCondition.SelectAllWhenFocused = false;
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
            this.btnClear.CheckedState = LorviDor.IpdButton.enumCheckState.GroupClick;
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClear.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnClear.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClear.EnabledColorTo = System.Drawing.Color.White;
            this.btnClear.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColorButton = System.Drawing.Color.Black;
            this.btnClear.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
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
            this.btnClear.SurroundType = LorviDor.IpdButton.enumSurroundType.Inside;
            this.btnClear.TabIndex = 0;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "Clear";
            this.btnClear.TextAjust = LorviDor.IpdButton.enumTextAjust.ToRight;
            this.btnClear.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.btnClear.TextButton = "Clear";
            this.btnClear.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.NoRelation;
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
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.GroupClick;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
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
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Inside;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.ToRight;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.NoRelation;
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
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.GroupClick;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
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
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Inside;
            this.btnOK.TabIndex = 6;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.ToRight;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.NoRelation;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Location = new System.Drawing.Point(6, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(440, 166);
            this.panel1.TabIndex = 9;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Type,
			this.With,
			this.WithNo});
            this.dataGridView1.Location = new System.Drawing.Point(3, 3);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(434, 159);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // Type
            // 
            this.Type.HeaderText = "";
            this.Type.Image = null;
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // With
            // 
            this.With.HeaderText = "With";
            this.With.Name = "With";
            // 
            // WithNo
            // 
            this.WithNo.HeaderText = "WithOut";
            this.WithNo.Name = "WithNo";
            // 
            // UCFilterAssetItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.txtCondition);
            this.Controls.Add(this.label1);
            this.Name = "UCFilterAssetItem";
            this.Size = new System.Drawing.Size(449, 220);
            this.Load += new System.EventHandler(this.UCFilterAssetItem_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private LorviDor.IpdTextBox.IpdTextBox txtCondition;
        private LorviDor.IpdButton btnClear;
        private LorviDor.IpdButton btnCancel;
        private LorviDor.IpdButton btnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private LorviDor.IpdImageAndTextColumn.TextAndImageColumn Type;
        private System.Windows.Forms.DataGridViewCheckBoxColumn With;
        private System.Windows.Forms.DataGridViewCheckBoxColumn WithNo;
    }
}
