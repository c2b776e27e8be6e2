namespace MetadataUI
{
    partial class DeleteOption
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbQuestion = new System.Windows.Forms.Label();
            this.btnDelete = new LorviDor.IpdButton();
            this.btnMark = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnMark);
            this.pnlControls.Controls.Add(this.btnDelete);
            this.pnlControls.Controls.Add(this.lbQuestion);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(421, 90);
            // 
            // lbQuestion
            // 
            this.lbQuestion.Location = new System.Drawing.Point(10, 8);
            this.lbQuestion.Name = "lbQuestion";
            this.lbQuestion.Size = new System.Drawing.Size(402, 35);
            this.lbQuestion.TabIndex = 0;
            this.lbQuestion.Text = "Do you want to delete the session permanently or just mark it as deleted ?";
            this.lbQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDelete
            // 
            this.btnDelete.AutoCheck = false;
            this.btnDelete.AutoPaintButton = true;
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.ButtonColorFrom = System.Drawing.Color.White;
            this.btnDelete.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnDelete.Checked = false;
            this.btnDelete.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDelete.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnDelete.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnDelete.EnabledColorTo = System.Drawing.Color.White;
            this.btnDelete.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColorButton = System.Drawing.Color.Black;
            this.btnDelete.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnDelete.IndexImageChecked = -1;
            this.btnDelete.IndexImageDisable = -1;
            this.btnDelete.IndexImageEnable = -1;
            this.btnDelete.IndexImageMouseHover = -1;
            this.btnDelete.LinkSurroundToAutoCheck = false;
            this.btnDelete.Location = new System.Drawing.Point(20, 57);
            this.btnDelete.MyImageList = null;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NextControlToFocus = null;
            this.btnDelete.PreviousControlToFocus = null;
            this.btnDelete.RadiusButton = 2F;
            this.btnDelete.ResizeSurroundedButton = 4;
            this.btnDelete.ShowFocus = true;
            this.btnDelete.Size = new System.Drawing.Size(145, 20);
            this.btnDelete.SpaceSeparator = false;
            this.btnDelete.Surround = false;
            this.btnDelete.SurroundAllow = false;
            this.btnDelete.SurroundColor = System.Drawing.Color.Empty;
            this.btnDelete.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnDelete.TabIndex = 1;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "Delete permanently";
            this.btnDelete.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnDelete.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnDelete.TextButton = "Delete permanently";
            this.btnDelete.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnMark
            // 
            this.btnMark.AutoCheck = false;
            this.btnMark.AutoPaintButton = true;
            this.btnMark.BackColor = System.Drawing.Color.Transparent;
            this.btnMark.ButtonColorFrom = System.Drawing.Color.White;
            this.btnMark.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnMark.Checked = false;
            this.btnMark.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnMark.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMark.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnMark.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnMark.EnabledColorTo = System.Drawing.Color.White;
            this.btnMark.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMark.ForeColorButton = System.Drawing.Color.Black;
            this.btnMark.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnMark.IndexImageChecked = -1;
            this.btnMark.IndexImageDisable = -1;
            this.btnMark.IndexImageEnable = -1;
            this.btnMark.IndexImageMouseHover = -1;
            this.btnMark.LinkSurroundToAutoCheck = false;
            this.btnMark.Location = new System.Drawing.Point(171, 57);
            this.btnMark.MyImageList = null;
            this.btnMark.Name = "btnMark";
            this.btnMark.NextControlToFocus = null;
            this.btnMark.PreviousControlToFocus = null;
            this.btnMark.RadiusButton = 2F;
            this.btnMark.ResizeSurroundedButton = 4;
            this.btnMark.ShowFocus = true;
            this.btnMark.Size = new System.Drawing.Size(145, 20);
            this.btnMark.SpaceSeparator = false;
            this.btnMark.Surround = false;
            this.btnMark.SurroundAllow = false;
            this.btnMark.SurroundColor = System.Drawing.Color.Empty;
            this.btnMark.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnMark.TabIndex = 2;
            this.btnMark.TabStop = false;
            this.btnMark.Text = "Mark as deleted";
            this.btnMark.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnMark.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnMark.TextButton = "Mark as deleted";
            this.btnMark.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnMark.Click += new System.EventHandler(this.btnMark_Click);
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
            this.btnCancel.Location = new System.Drawing.Point(322, 57);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(90, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DeleteOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanBeMinimized = true;
            this.ClientSize = new System.Drawing.Size(426, 113);
            this.Minimize = true;
            this.Name = "DeleteOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Attention";
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private LorviDor.IpdButton btnMark;
        private LorviDor.IpdButton btnDelete;
        private System.Windows.Forms.Label lbQuestion;
        private LorviDor.IpdButton btnCancel;
    }
}
