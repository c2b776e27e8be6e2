namespace PlaylistControler
{
    partial class frmChooseProfile
    {
        #region Evelope

        #region Function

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
            this.label1 = new System.Windows.Forms.Label();
            this.cbProfile = new System.Windows.Forms.ComboBox();
            this.bSelect = new LorviDor.IpdButton();
            this.bCancel = new LorviDor.IpdButton();
            this.bDelete = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.bDelete);
            this.pnlControls.Controls.Add(this.bCancel);
            this.pnlControls.Controls.Add(this.bSelect);
            this.pnlControls.Controls.Add(this.cbProfile);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(289, 93);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Choose csv profile";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbProfile
            // 
            this.cbProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProfile.Location = new System.Drawing.Point(15, 33);
            this.cbProfile.Name = "cbProfile";
            this.cbProfile.Size = new System.Drawing.Size(272, 21);
            this.cbProfile.TabIndex = 1;
            // 
            // bSelect
            // 
            this.bSelect.AutoCheck = false;
            this.bSelect.AutoPaintButton = true;
            this.bSelect.BackColor = System.Drawing.Color.Transparent;
            this.bSelect.ButtonColorFrom = System.Drawing.Color.White;
            this.bSelect.ButtonColorTo = System.Drawing.Color.Gray;
            this.bSelect.Checked = false;
            this.bSelect.CheckedState = LorviDor.IpdButton.enumCheckState.Uncheck;
            this.bSelect.DialogResult = System.Windows.Forms.DialogResult.None;
            this.bSelect.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bSelect.ForeColorButton = System.Drawing.Color.Black;
            this.bSelect.ImageAlign = LorviDor.IpdButton.enumImageAlign.middle_center;
            this.bSelect.IndexImageChecked = -1;
            this.bSelect.IndexImageDisable = -1;
            this.bSelect.IndexImageEnable = -1;
            this.bSelect.IndexImageMouseHover = -1;
            this.bSelect.LinkSurroundToAutoCheck = false;
            this.bSelect.Location = new System.Drawing.Point(90, 64);
            this.bSelect.MyImageList = null;
            this.bSelect.Name = "bSelect";
            this.bSelect.RadiusButton = 2F;
            this.bSelect.ResizeSurroundedButton = 4;
            this.bSelect.ShowFocus = true;
            this.bSelect.Size = new System.Drawing.Size(60, 20);
            this.bSelect.SpaceSeparator = false;
            this.bSelect.Surround = false;
            this.bSelect.SurroundAllow = false;
            this.bSelect.SurroundColor = System.Drawing.Color.Empty;
            this.bSelect.SurroundType = LorviDor.IpdButton.enumSurroundType.SurroundTextOnly;
            this.bSelect.TabIndex = 2;
            this.bSelect.Text = "Select";
            this.bSelect.TextAjust = LorviDor.IpdButton.enumTextAjust.TextSmall;
            this.bSelect.TextAlign = LorviDor.IpdButton.enumTextAlign.middle_center;
            this.bSelect.TextButton = "Select";
            this.bSelect.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.None;
            this.bSelect.Click += new System.EventHandler(this.bSelect_Click);
            // 
            // bCancel
            // 
            this.bCancel.AutoCheck = false;
            this.bCancel.AutoPaintButton = true;
            this.bCancel.BackColor = System.Drawing.Color.Transparent;
            this.bCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.bCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.bCancel.Checked = false;
            this.bCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Uncheck;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCancel.ForeColorButton = System.Drawing.Color.Black;
            this.bCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.middle_center;
            this.bCancel.IndexImageChecked = -1;
            this.bCancel.IndexImageDisable = -1;
            this.bCancel.IndexImageEnable = -1;
            this.bCancel.IndexImageMouseHover = -1;
            this.bCancel.LinkSurroundToAutoCheck = false;
            this.bCancel.Location = new System.Drawing.Point(156, 64);
            this.bCancel.MyImageList = null;
            this.bCancel.Name = "bCancel";
            this.bCancel.RadiusButton = 2F;
            this.bCancel.ResizeSurroundedButton = 4;
            this.bCancel.ShowFocus = true;
            this.bCancel.Size = new System.Drawing.Size(60, 20);
            this.bCancel.SpaceSeparator = false;
            this.bCancel.Surround = false;
            this.bCancel.SurroundAllow = false;
            this.bCancel.SurroundColor = System.Drawing.Color.Empty;
            this.bCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.SurroundTextOnly;
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Cancel";
            this.bCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.TextSmall;
            this.bCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.middle_center;
            this.bCancel.TextButton = "Cancel";
            this.bCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.None;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // bDelete
            // 
            this.bDelete.AutoCheck = false;
            this.bDelete.AutoPaintButton = true;
            this.bDelete.BackColor = System.Drawing.Color.Transparent;
            this.bDelete.ButtonColorFrom = System.Drawing.Color.White;
            this.bDelete.ButtonColorTo = System.Drawing.Color.Gray;
            this.bDelete.Checked = false;
            this.bDelete.CheckedState = LorviDor.IpdButton.enumCheckState.Uncheck;
            this.bDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.bDelete.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bDelete.ForeColorButton = System.Drawing.Color.Black;
            this.bDelete.ImageAlign = LorviDor.IpdButton.enumImageAlign.middle_center;
            this.bDelete.IndexImageChecked = -1;
            this.bDelete.IndexImageDisable = -1;
            this.bDelete.IndexImageEnable = -1;
            this.bDelete.IndexImageMouseHover = -1;
            this.bDelete.LinkSurroundToAutoCheck = false;
            this.bDelete.Location = new System.Drawing.Point(222, 64);
            this.bDelete.MyImageList = null;
            this.bDelete.Name = "bDelete";
            this.bDelete.RadiusButton = 2F;
            this.bDelete.ResizeSurroundedButton = 4;
            this.bDelete.ShowFocus = true;
            this.bDelete.Size = new System.Drawing.Size(60, 20);
            this.bDelete.SpaceSeparator = false;
            this.bDelete.Surround = false;
            this.bDelete.SurroundAllow = false;
            this.bDelete.SurroundColor = System.Drawing.Color.Empty;
            this.bDelete.SurroundType = LorviDor.IpdButton.enumSurroundType.SurroundTextOnly;
            this.bDelete.TabIndex = 4;
            this.bDelete.Text = "Delete";
            this.bDelete.TextAjust = LorviDor.IpdButton.enumTextAjust.TextSmall;
            this.bDelete.TextAlign = LorviDor.IpdButton.enumTextAlign.middle_center;
            this.bDelete.TextButton = "Delete";
            this.bDelete.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.None;
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // frmChooseProfile
            // 
            this.AcceptButton = this.bSelect;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(294, 116);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChooseProfile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Csv Profile";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmChooseProfile_Load);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #endregion
    }
}
