namespace MetadataII
{
    partial class NewName
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox tbName;
        private LorviDor.IpdButton btnOK;
        private LorviDor.IpdButton btnCancel;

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
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.lbName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.btnOK = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.tbName);
            this.pnlControls.Controls.Add(this.lbName);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(389, 77);
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(12, 9);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(67, 13);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "Profile Name";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(85, 6);
            this.tbName.MaxLength = 64;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(297, 20);
            this.tbName.TabIndex = 1;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(12, 46);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.Enabled = false;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(99, 21);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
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
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(283, 46);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(99, 21);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Enabled = true;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // NewName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 100);
            this.Minimize = false;
            this.Name = "NewName";
            this.Text = "Enter new Profile name";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
