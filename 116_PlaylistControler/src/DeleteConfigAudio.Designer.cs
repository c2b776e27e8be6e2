using System.Drawing;
using System.Windows.Forms;
using LorviDor;

namespace PlaylistControler
{
    partial class DeleteConfigAudio
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private IpdButton btnYes;
        private IpdButton btnNo;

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
            this.label1 = new Label();
            this.btnYes = new IpdButton();
            this.btnNo = new IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnNo);
            this.pnlControls.Controls.Add(this.btnYes);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Location = new Point(2, 20);
            this.pnlControls.Size = new Size(336, 93);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(13, 13);
            this.label1.MaximumSize = new Size(350, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(326, 32);
            this.label1.TabIndex = 2;
            this.label1.Text = "Are you sure you would like to permanently delete the configuration";
            // 
            // btnYes
            // 
            this.btnYes.AutoCheck = false;
            this.btnYes.AutoPaintButton = true;
            this.btnYes.BackColor = Color.Transparent;
            this.btnYes.ButtonColorFrom = Color.White;
            this.btnYes.ButtonColorTo = Color.Gray;
            this.btnYes.Checked = false;
            this.btnYes.CheckedState = IpdButton.enumCheckState.Unchecked;
            this.btnYes.DialogResult = DialogResult.OK;
            this.btnYes.DisplayMode = IpdButton.DisplayModes.Normal;
            this.btnYes.EnabledColorFrom = Color.Gray;
            this.btnYes.EnabledColorTo = Color.White;
            this.btnYes.FontButton = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnYes.ForeColorButton = Color.Black;
            this.btnYes.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            this.btnYes.IndexImageChecked = -1;
            this.btnYes.IndexImageDisable = -1;
            this.btnYes.IndexImageEnable = -1;
            this.btnYes.IndexImageMouseHover = -1;
            this.btnYes.LinkSurroundToAutoCheck = false;
            this.btnYes.Location = new Point(203, 64);
            this.btnYes.MyImageList = null;
            this.btnYes.Name = "btnYes";
            this.btnYes.NextControlToFocus = null;
            this.btnYes.PreviousControlToFocus = null;
            this.btnYes.RadiusButton = 2F;
            this.btnYes.ResizeSurroundedButton = 4;
            this.btnYes.ShowFocus = true;
            this.btnYes.Size = new Size(60, 20);
            this.btnYes.SpaceSeparator = false;
            this.btnYes.Surround = false;
            this.btnYes.SurroundAllow = false;
            this.btnYes.SurroundColor = Color.Empty;
            this.btnYes.SurroundType = IpdButton.enumSurroundType.Rectangle;
            this.btnYes.TabIndex = 0;
            this.btnYes.Text = "Yes";
            this.btnYes.TextAjust = IpdButton.enumTextAjust.AutoSize;
            this.btnYes.TextAlign = IpdButton.enumTextAlign.MiddleCenter;
            this.btnYes.TextButton = "Yes";
            this.btnYes.TextImageRelation = IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnNo
            // 
            this.btnNo.AutoCheck = false;
            this.btnNo.AutoPaintButton = true;
            this.btnNo.BackColor = Color.Transparent;
            this.btnNo.ButtonColorFrom = Color.White;
            this.btnNo.ButtonColorTo = Color.Gray;
            this.btnNo.Checked = false;
            this.btnNo.CheckedState = IpdButton.enumCheckState.Unchecked;
            this.btnNo.DialogResult = DialogResult.Cancel;
            this.btnNo.DisplayMode = IpdButton.DisplayModes.Normal;
            this.btnNo.EnabledColorFrom = Color.Gray;
            this.btnNo.EnabledColorTo = Color.White;
            this.btnNo.FontButton = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNo.ForeColorButton = Color.Black;
            this.btnNo.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            this.btnNo.IndexImageChecked = -1;
            this.btnNo.IndexImageDisable = -1;
            this.btnNo.IndexImageEnable = -1;
            this.btnNo.IndexImageMouseHover = -1;
            this.btnNo.LinkSurroundToAutoCheck = false;
            this.btnNo.Location = new Point(269, 64);
            this.btnNo.MyImageList = null;
            this.btnNo.Name = "btnNo";
            this.btnNo.NextControlToFocus = null;
            this.btnNo.PreviousControlToFocus = null;
            this.btnNo.RadiusButton = 2F;
            this.btnNo.ResizeSurroundedButton = 4;
            this.btnNo.ShowFocus = true;
            this.btnNo.Size = new Size(60, 20);
            this.btnNo.SpaceSeparator = false;
            this.btnNo.Surround = false;
            this.btnNo.SurroundAllow = false;
            this.btnNo.SurroundColor = Color.Empty;
            this.btnNo.SurroundType = IpdButton.enumSurroundType.Rectangle;
            this.btnNo.TabIndex = 1;
            this.btnNo.Text = "No";
            this.btnNo.TextAjust = IpdButton.enumTextAjust.AutoSize;
            this.btnNo.TextAlign = IpdButton.enumTextAlign.MiddleCenter;
            this.btnNo.TextButton = "No";
            this.btnNo.TextImageRelation = IpdButton.enumTextImageRelation.Overlay;
            // 
            // DeleteConfigAudio
            // 
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnNo;
            this.ClientSize = new Size(341, 116);
            this.Name = "DeleteConfigAudio";
            this.Text = "Delete this audio swap configuration";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
