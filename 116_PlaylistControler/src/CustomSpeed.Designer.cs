using System.Drawing;
using System.Windows.Forms;
using LorviDor;

namespace PlaylistControler
{
    partial class CustomSpeed
    {
        private System.ComponentModel.IContainer components = null;
        private Label lbspeed;
        private Label label1;
        private IpdButton btnOK;
        private IpdButton btnCancel;
        private MaskedTextBox tbSpeed;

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
            this.lbspeed = new Label();
            this.label1 = new Label();
            this.btnOK = new IpdButton();
            this.btnCancel = new IpdButton();
            this.tbSpeed = new MaskedTextBox();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.tbSpeed);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.lbspeed);
            this.pnlControls.Location = new Point(2, 20);
            this.pnlControls.Size = new Size(289, 93);
            // 
            // lbspeed
            // 
            this.lbspeed.Location = new Point(33, 18);
            this.lbspeed.Name = "lbspeed";
            this.lbspeed.Size = new Size(163, 13);
            this.lbspeed.TabIndex = 5;
            this.lbspeed.Text = "Define element speed :";
            this.lbspeed.TextAlign = ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(249, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(15, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "%";
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.ButtonColorFrom = Color.White;
            this.btnOK.ButtonColorTo = Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = IpdButton.enumCheckState.Unchecked;
            this.btnOK.DialogResult = DialogResult.None;
            this.btnOK.DisplayMode = IpdButton.DisplayModes.Normal;
            this.btnOK.EnabledColorFrom = Color.Gray;
            this.btnOK.EnabledColorTo = Color.White;
            this.btnOK.FontButton = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = Color.Black;
            this.btnOK.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new Point(156, 64);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = null;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new Size(60, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = Color.Empty;
            this.btnOK.SurroundType = IpdButton.enumSurroundType.Rectangle;
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Ok";
            this.btnOK.TextAjust = IpdButton.enumTextAjust.AutoSize;
            this.btnOK.TextAlign = IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "Ok";
            this.btnOK.TextImageRelation = IpdButton.enumTextImageRelation.Overlay;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.ButtonColorFrom = Color.White;
            this.btnCancel.ButtonColorTo = Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = IpdButton.enumCheckState.Unchecked;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.DisplayMode = IpdButton.DisplayModes.Normal;
            this.btnCancel.EnabledColorFrom = Color.Gray;
            this.btnCancel.EnabledColorTo = Color.White;
            this.btnCancel.FontButton = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = Color.Black;
            this.btnCancel.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new Point(222, 64);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new Size(60, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = Color.Empty;
            this.btnCancel.SurroundType = IpdButton.enumSurroundType.Rectangle;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = IpdButton.enumTextAjust.AutoSize;
            this.btnCancel.TextAlign = IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = IpdButton.enumTextImageRelation.Overlay;
            // 
            // tbSpeed
            // 
            this.tbSpeed.Cursor = Cursors.IBeam;
            this.tbSpeed.HideSelection = false;
            this.tbSpeed.Location = new Point(202, 15);
            this.tbSpeed.Mask = "999";
            this.tbSpeed.Name = "tbSpeed";
            this.tbSpeed.Size = new Size(41, 20);
            this.tbSpeed.TabIndex = 0;
            this.tbSpeed.Enter += new System.EventHandler(this.tbSpeed_Enter);
            this.tbSpeed.KeyPress += new KeyPressEventHandler(this.tbSpeed_KeyPress);
            // 
            // CustomSpeed
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(294, 116);
            this.Name = "CustomSpeed";
            this.Text = "Set speed";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
