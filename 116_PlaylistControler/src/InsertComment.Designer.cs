namespace PlaylistControler
{
    partial class InsertComment
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.labComment = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.btnBckColor = new LorviDor.IpdButton();
            this.btnOK = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.btnForeGround = new LorviDor.IpdButton();
            this.tbpreview = new System.Windows.Forms.TextBox();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.tbpreview);
            this.pnlControls.Controls.Add(this.btnForeGround);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.btnBckColor);
            this.pnlControls.Controls.Add(this.tbComment);
            this.pnlControls.Controls.Add(this.labComment);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(438, 168);
            // 
            // labComment
            // 
            this.labComment.AutoSize = true;
            this.labComment.Location = new System.Drawing.Point(13, 24);
            this.labComment.Name = "labComment";
            this.labComment.Size = new System.Drawing.Size(60, 13);
            this.labComment.TabIndex = 5;
            this.labComment.Text = "Comment : ";
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(96, 21);
            this.tbComment.MaxLength = 128;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(318, 20);
            this.tbComment.TabIndex = 0;
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            // 
            // btnBckColor
            // 
            this.btnBckColor.AutoCheck = false;
            this.btnBckColor.AutoPaintButton = true;
            this.btnBckColor.BackColor = System.Drawing.Color.Transparent;
            this.btnBckColor.ButtonColorFrom = System.Drawing.Color.White;
            this.btnBckColor.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnBckColor.Checked = false;
            this.btnBckColor.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnBckColor.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBckColor.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnBckColor.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnBckColor.EnabledColorTo = System.Drawing.Color.White;
            this.btnBckColor.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBckColor.ForeColorButton = System.Drawing.Color.Black;
            this.btnBckColor.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnBckColor.IndexImageChecked = -1;
            this.btnBckColor.IndexImageDisable = -1;
            this.btnBckColor.IndexImageEnable = -1;
            this.btnBckColor.IndexImageMouseHover = -1;
            this.btnBckColor.LinkSurroundToAutoCheck = false;
            this.btnBckColor.Location = new System.Drawing.Point(96, 56);
            this.btnBckColor.MyImageList = null;
            this.btnBckColor.Name = "btnBckColor";
            this.btnBckColor.NextControlToFocus = null;
            this.btnBckColor.PreviousControlToFocus = null;
            this.btnBckColor.RadiusButton = 10F;
            this.btnBckColor.ResizeSurroundedButton = 4;
            this.btnBckColor.ShowFocus = true;
            this.btnBckColor.Size = new System.Drawing.Size(154, 23);
            this.btnBckColor.SpaceSeparator = false;
            this.btnBckColor.Surround = false;
            this.btnBckColor.SurroundAllow = false;
            this.btnBckColor.SurroundColor = System.Drawing.Color.Empty;
            this.btnBckColor.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnBckColor.TabIndex = 3;
            this.btnBckColor.Text = "Select background color";
            this.btnBckColor.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnBckColor.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnBckColor.TextButton = "Select background color";
            this.btnBckColor.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnBckColor.Click += new System.EventHandler(this.btnColor_Click);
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
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(301, 139);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = null;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(60, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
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
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            this.btnCancel.Location = new System.Drawing.Point(367, 139);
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
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnForeGround
            // 
            this.btnForeGround.AutoCheck = false;
            this.btnForeGround.AutoPaintButton = true;
            this.btnForeGround.BackColor = System.Drawing.Color.Transparent;
            this.btnForeGround.ButtonColorFrom = System.Drawing.Color.White;
            this.btnForeGround.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnForeGround.Checked = false;
            this.btnForeGround.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnForeGround.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnForeGround.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnForeGround.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnForeGround.EnabledColorTo = System.Drawing.Color.White;
            this.btnForeGround.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnForeGround.ForeColorButton = System.Drawing.Color.Black;
            this.btnForeGround.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnForeGround.IndexImageChecked = -1;
            this.btnForeGround.IndexImageDisable = -1;
            this.btnForeGround.IndexImageEnable = -1;
            this.btnForeGround.IndexImageMouseHover = -1;
            this.btnForeGround.LinkSurroundToAutoCheck = false;
            this.btnForeGround.Location = new System.Drawing.Point(96, 85);
            this.btnForeGround.MyImageList = null;
            this.btnForeGround.Name = "btnForeGround";
            this.btnForeGround.NextControlToFocus = null;
            this.btnForeGround.PreviousControlToFocus = null;
            this.btnForeGround.RadiusButton = 10F;
            this.btnForeGround.ResizeSurroundedButton = 4;
            this.btnForeGround.ShowFocus = true;
            this.btnForeGround.Size = new System.Drawing.Size(154, 23);
            this.btnForeGround.SpaceSeparator = false;
            this.btnForeGround.Surround = false;
            this.btnForeGround.SurroundAllow = false;
            this.btnForeGround.SurroundColor = System.Drawing.Color.Empty;
            this.btnForeGround.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnForeGround.TabIndex = 4;
            this.btnForeGround.Text = "Select foreground color";
            this.btnForeGround.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnForeGround.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnForeGround.TextButton = "Select foreground color";
            this.btnForeGround.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnForeGround.Click += new System.EventHandler(this.btnForeGround_Click);
            // 
            // tbpreview
            // 
            this.tbpreview.Location = new System.Drawing.Point(301, 73);
            this.tbpreview.Name = "tbpreview";
            this.tbpreview.ReadOnly = true;
            this.tbpreview.Size = new System.Drawing.Size(113, 20);
            this.tbpreview.TabIndex = 6;
            this.tbpreview.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // InsertComment
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(443, 191);
            this.Name = "InsertComment";
            this.Text = "Insert a comment line";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labComment;
        private System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private LorviDor.IpdButton btnBckColor;
        private LorviDor.IpdButton btnOK;
        private LorviDor.IpdButton btnCancel;
        private LorviDor.IpdButton btnForeGround;
        private System.Windows.Forms.TextBox tbpreview;
    }
}
