namespace PlaylistControler
{
    partial class UCTag
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnGoto = new LorviDor.IpdButton();
            this.btnEdit = new LorviDor.IpdButton();
            this.btnRemove = new LorviDor.IpdButton();
            this.lbTC = new System.Windows.Forms.Label();
            this.lbCmd = new System.Windows.Forms.Label();
            this.lbTagInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnGoto
            // 
            this.btnGoto.AutoCheck = false;
            this.btnGoto.AutoPaintButton = true;
            this.btnGoto.BackColor = System.Drawing.Color.Transparent;
            this.btnGoto.ButtonColorFrom = System.Drawing.Color.LightGray;
            this.btnGoto.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnGoto.Checked = false;
            this.btnGoto.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnGoto.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGoto.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnGoto.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnGoto.EnabledColorTo = System.Drawing.Color.White;
            this.btnGoto.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGoto.ForeColorButton = System.Drawing.Color.Black;
            this.btnGoto.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnGoto.IndexImageChecked = -1;
            this.btnGoto.IndexImageDisable = -1;
            this.btnGoto.IndexImageEnable = -1;
            this.btnGoto.IndexImageMouseHover = -1;
            this.btnGoto.LinkSurroundToAutoCheck = false;
            this.btnGoto.Location = new System.Drawing.Point(17, 49);
            this.btnGoto.MyImageList = null;
            this.btnGoto.Name = "btnGoto";
            this.btnGoto.NextControlToFocus = null;
            this.btnGoto.PreviousControlToFocus = null;
            this.btnGoto.RadiusButton = 2F;
            this.btnGoto.ResizeSurroundedButton = 4;
            this.btnGoto.ShowFocus = true;
            this.btnGoto.Size = new System.Drawing.Size(75, 24);
            this.btnGoto.SpaceSeparator = false;
            this.btnGoto.Surround = false;
            this.btnGoto.SurroundAllow = false;
            this.btnGoto.SurroundColor = System.Drawing.Color.Empty;
            this.btnGoto.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnGoto.TabIndex = 6;
            this.btnGoto.TabStop = false;
            this.btnGoto.Text = "GOTO";
            this.btnGoto.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnGoto.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnGoto.TextButton = "GOTO";
            this.btnGoto.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnGoto.Click += new System.EventHandler(this.btnGoto_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AutoCheck = false;
            this.btnEdit.AutoPaintButton = true;
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.ButtonColorFrom = System.Drawing.Color.LightGray;
            this.btnEdit.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnEdit.Checked = false;
            this.btnEdit.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnEdit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEdit.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnEdit.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnEdit.EnabledColorTo = System.Drawing.Color.White;
            this.btnEdit.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.ForeColorButton = System.Drawing.Color.Black;
            this.btnEdit.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnEdit.IndexImageChecked = -1;
            this.btnEdit.IndexImageDisable = -1;
            this.btnEdit.IndexImageEnable = -1;
            this.btnEdit.IndexImageMouseHover = -1;
            this.btnEdit.LinkSurroundToAutoCheck = false;
            this.btnEdit.Location = new System.Drawing.Point(171, 49);
            this.btnEdit.MyImageList = null;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.NextControlToFocus = null;
            this.btnEdit.PreviousControlToFocus = null;
            this.btnEdit.RadiusButton = 2F;
            this.btnEdit.ResizeSurroundedButton = 4;
            this.btnEdit.ShowFocus = true;
            this.btnEdit.Size = new System.Drawing.Size(75, 24);
            this.btnEdit.SpaceSeparator = false;
            this.btnEdit.Surround = false;
            this.btnEdit.SurroundAllow = false;
            this.btnEdit.SurroundColor = System.Drawing.Color.Empty;
            this.btnEdit.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnEdit.TabIndex = 6;
            this.btnEdit.TabStop = false;
            this.btnEdit.Text = "EDIT";
            this.btnEdit.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnEdit.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnEdit.TextButton = "EDIT";
            this.btnEdit.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.AutoCheck = false;
            this.btnRemove.AutoPaintButton = true;
            this.btnRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnRemove.ButtonColorFrom = System.Drawing.Color.LightGray;
            this.btnRemove.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnRemove.Checked = false;
            this.btnRemove.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnRemove.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRemove.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnRemove.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnRemove.EnabledColorTo = System.Drawing.Color.White;
            this.btnRemove.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.ForeColorButton = System.Drawing.Color.Black;
            this.btnRemove.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnRemove.IndexImageChecked = -1;
            this.btnRemove.IndexImageDisable = -1;
            this.btnRemove.IndexImageEnable = -1;
            this.btnRemove.IndexImageMouseHover = -1;
            this.btnRemove.LinkSurroundToAutoCheck = false;
            this.btnRemove.Location = new System.Drawing.Point(252, 49);
            this.btnRemove.MyImageList = null;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.NextControlToFocus = null;
            this.btnRemove.PreviousControlToFocus = null;
            this.btnRemove.RadiusButton = 2F;
            this.btnRemove.ResizeSurroundedButton = 4;
            this.btnRemove.ShowFocus = true;
            this.btnRemove.Size = new System.Drawing.Size(75, 24);
            this.btnRemove.SpaceSeparator = false;
            this.btnRemove.Surround = false;
            this.btnRemove.SurroundAllow = false;
            this.btnRemove.SurroundColor = System.Drawing.Color.Empty;
            this.btnRemove.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnRemove.TabIndex = 6;
            this.btnRemove.TabStop = false;
            this.btnRemove.Text = "REMOVE";
            this.btnRemove.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnRemove.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnRemove.TextButton = "REMOVE";
            this.btnRemove.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lbTC
            // 
            this.lbTC.AutoSize = true;
            this.lbTC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTC.Location = new System.Drawing.Point(13, 10);
            this.lbTC.Name = "lbTC";
            this.lbTC.Size = new System.Drawing.Size(96, 20);
            this.lbTC.TabIndex = 7;
            this.lbTC.Text = "10:00:00:00";
            // 
            // lbCmd
            // 
            this.lbCmd.AutoSize = true;
            this.lbCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCmd.ForeColor = System.Drawing.Color.Orange;
            this.lbCmd.Location = new System.Drawing.Point(167, 10);
            this.lbCmd.Name = "lbCmd";
            this.lbCmd.Size = new System.Drawing.Size(37, 20);
            this.lbCmd.TabIndex = 7;
            this.lbCmd.Text = "GPI";
            // 
            // lbTagInfo
            // 
            this.lbTagInfo.AutoSize = true;
            this.lbTagInfo.Location = new System.Drawing.Point(373, 10);
            this.lbTagInfo.Name = "lbTagInfo";
            this.lbTagInfo.Size = new System.Drawing.Size(47, 13);
            this.lbTagInfo.TabIndex = 8;
            this.lbTagInfo.Text = "Tag Info";
            // 
            // UCTag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbTagInfo);
            this.Controls.Add(this.lbCmd);
            this.Controls.Add(this.lbTC);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnGoto);
            this.Name = "UCTag";
            this.Size = new System.Drawing.Size(635, 94);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private LorviDor.IpdButton btnGoto;
        private LorviDor.IpdButton btnEdit;
        private LorviDor.IpdButton btnRemove;
        private System.Windows.Forms.Label lbTC;
        private System.Windows.Forms.Label lbCmd;
        private System.Windows.Forms.Label lbTagInfo;
    }
}
