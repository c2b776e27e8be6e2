using System;

namespace PlaylistControler
{
    public partial class RestoreClip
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

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnShortRestore = new LorviDor.IpdButton();
            this.btnFullRestore = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.btnNo = new LorviDor.IpdButton();
            this.cbApplyAll = new System.Windows.Forms.CheckBox();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.cbApplyAll);
            this.pnlControls.Controls.Add(this.btnNo);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnFullRestore);
            this.pnlControls.Controls.Add(this.btnShortRestore);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(494, 133);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(285, 26);
            this.label1.TabIndex = 100;
            this.label1.Text = "This element has no corresponding hi-res clip on the XNet. \r\nWould you liket to r" +
                "estore it?";
            // 
            // btnShortRestore
            // 
            this.btnShortRestore.AutoCheck = false;
            this.btnShortRestore.AutoPaintButton = true;
            this.btnShortRestore.BackColor = System.Drawing.Color.Transparent;
            this.btnShortRestore.ButtonColorFrom = System.Drawing.Color.White;
            this.btnShortRestore.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnShortRestore.Checked = false;
            this.btnShortRestore.CheckedState = LorviDor.IpdButton.enumCheckState.StayUp;
            this.btnShortRestore.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnShortRestore.DisplayMode = LorviDor.IpdButton.DisplayModes.EnableAsDefault;
            this.btnShortRestore.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnShortRestore.EnabledColorTo = System.Drawing.Color.White;
            this.btnShortRestore.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShortRestore.ForeColorButton = System.Drawing.Color.Black;
            this.btnShortRestore.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
            this.btnShortRestore.IndexImageChecked = -1;
            this.btnShortRestore.IndexImageDisable = -1;
            this.btnShortRestore.IndexImageEnable = -1;
            this.btnShortRestore.IndexImageMouseHover = -1;
            this.btnShortRestore.LinkSurroundToAutoCheck = false;
            this.btnShortRestore.Location = new System.Drawing.Point(45, 89);
            this.btnShortRestore.MyImageList = null;
            this.btnShortRestore.Name = "btnShortRestore";
            this.btnShortRestore.NextControlToFocus = null;
            this.btnShortRestore.PreviousControlToFocus = null;
            this.btnShortRestore.RadiusButton = 2F;
            this.btnShortRestore.ResizeSurroundedButton = 4;
            this.btnShortRestore.ShowFocus = true;
            this.btnShortRestore.Size = new System.Drawing.Size(101, 20);
            this.btnShortRestore.SpaceSeparator = false;
            this.btnShortRestore.Surround = false;
            this.btnShortRestore.SurroundAllow = false;
            this.btnShortRestore.SurroundColor = System.Drawing.Color.Empty;
            this.btnShortRestore.SurroundType = LorviDor.IpdButton.enumSurroundType.Default;
            this.btnShortRestore.TabIndex = 0;
            this.btnShortRestore.Text = "Short Restore";
            this.btnShortRestore.TextAjust = LorviDor.IpdButton.enumTextAjust.Default;
            this.btnShortRestore.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.btnShortRestore.TextButton = "Short Restore";
            this.btnShortRestore.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnShortRestore.Click += new System.EventHandler(this.btnShortRestore_Click);
            // 
            // btnFullRestore
            // 
            this.btnFullRestore.AutoCheck = false;
            this.btnFullRestore.AutoPaintButton = true;
            this.btnFullRestore.BackColor = System.Drawing.Color.Transparent;
            this.btnFullRestore.ButtonColorFrom = System.Drawing.Color.White;
            this.btnFullRestore.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnFullRestore.Checked = false;
            this.btnFullRestore.CheckedState = LorviDor.IpdButton.enumCheckState.StayUp;
            this.btnFullRestore.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFullRestore.DisplayMode = LorviDor.IpdButton.DisplayModes.EnableAsDefault;
            this.btnFullRestore.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnFullRestore.EnabledColorTo = System.Drawing.Color.White;
            this.btnFullRestore.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFullRestore.ForeColorButton = System.Drawing.Color.Black;
            this.btnFullRestore.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
            this.btnFullRestore.IndexImageChecked = -1;
            this.btnFullRestore.IndexImageDisable = -1;
            this.btnFullRestore.IndexImageEnable = -1;
            this.btnFullRestore.IndexImageMouseHover = -1;
            this.btnFullRestore.LinkSurroundToAutoCheck = false;
            this.btnFullRestore.Location = new System.Drawing.Point(181, 89);
            this.btnFullRestore.MyImageList = null;
            this.btnFullRestore.Name = "btnFullRestore";
            this.btnFullRestore.NextControlToFocus = null;
            this.btnFullRestore.PreviousControlToFocus = null;
            this.btnFullRestore.RadiusButton = 2F;
            this.btnFullRestore.ResizeSurroundedButton = 4;
            this.btnFullRestore.ShowFocus = true;
            this.btnFullRestore.Size = new System.Drawing.Size(84, 20);
            this.btnFullRestore.SpaceSeparator = false;
            this.btnFullRestore.Surround = false;
            this.btnFullRestore.SurroundAllow = false;
            this.btnFullRestore.SurroundColor = System.Drawing.Color.Empty;
            this.btnFullRestore.SurroundType = LorviDor.IpdButton.enumSurroundType.Default;
            this.btnFullRestore.TabIndex = 1;
            this.btnFullRestore.Text = "FullRestore";
            this.btnFullRestore.TextAjust = LorviDor.IpdButton.enumTextAjust.Default;
            this.btnFullRestore.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.btnFullRestore.TextButton = "FullRestore";
            this.btnFullRestore.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnFullRestore.Click += new System.EventHandler(this.btnFullRestore_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.StayUp;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.EnableAsDefault;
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
            this.btnCancel.Location = new System.Drawing.Point(392, 89);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(60, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Default;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Default;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnNo
            // 
            this.btnNo.AutoCheck = false;
            this.btnNo.AutoPaintButton = true;
            this.btnNo.BackColor = System.Drawing.Color.Transparent;
            this.btnNo.ButtonColorFrom = System.Drawing.Color.White;
            this.btnNo.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnNo.Checked = false;
            this.btnNo.CheckedState = LorviDor.IpdButton.enumCheckState.StayUp;
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.DisplayMode = LorviDor.IpdButton.DisplayModes.EnableAsDefault;
            this.btnNo.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnNo.EnabledColorTo = System.Drawing.Color.White;
            this.btnNo.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNo.ForeColorButton = System.Drawing.Color.Black;
            this.btnNo.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
            this.btnNo.IndexImageChecked = -1;
            this.btnNo.IndexImageDisable = -1;
            this.btnNo.IndexImageEnable = -1;
            this.btnNo.IndexImageMouseHover = -1;
            this.btnNo.LinkSurroundToAutoCheck = false;
            this.btnNo.Location = new System.Drawing.Point(303, 89);
            this.btnNo.MyImageList = null;
            this.btnNo.Name = "btnNo";
            this.btnNo.NextControlToFocus = null;
            this.btnNo.PreviousControlToFocus = null;
            this.btnNo.RadiusButton = 2F;
            this.btnNo.ResizeSurroundedButton = 4;
            this.btnNo.ShowFocus = true;
            this.btnNo.Size = new System.Drawing.Size(60, 20);
            this.btnNo.SpaceSeparator = false;
            this.btnNo.Surround = false;
            this.btnNo.SurroundAllow = false;
            this.btnNo.SurroundColor = System.Drawing.Color.Empty;
            this.btnNo.SurroundType = LorviDor.IpdButton.enumSurroundType.Default;
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "No";
            this.btnNo.TextAjust = LorviDor.IpdButton.enumTextAjust.Default;
            this.btnNo.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.btnNo.TextButton = "No";
            this.btnNo.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            //
            // cbApplyAll
            // 
            this.cbApplyAll.AutoSize = true;
            this.cbApplyAll.Location = new System.Drawing.Point(52, 57);
            this.cbApplyAll.Name = "cbApplyAll";
            this.cbApplyAll.Size = new System.Drawing.Size(76, 17);
            this.cbApplyAll.TabIndex = 4;
            this.cbApplyAll.Text = "apply to all";
            this.cbApplyAll.UseVisualStyleBackColor = true;
            // 
            // RestoreClip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 156);
            this.Name = "RestoreClip";
            this.Text = "RestoreClip";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private LorviDor.IpdButton btnNo;
        private LorviDor.IpdButton btnCancel;
        private LorviDor.IpdButton btnFullRestore;
        private LorviDor.IpdButton btnShortRestore;
        private System.Windows.Forms.CheckBox cbApplyAll;
    }
}
