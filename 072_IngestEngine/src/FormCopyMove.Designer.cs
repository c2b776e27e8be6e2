namespace IngestEngine
{
    partial class FormCopyMove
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
            this.ipdButton1 = new LorviDor.IpdButton();
            this.ipdButton2 = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.ipdButton2);
            this.pnlControls.Controls.Add(this.ipdButton1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(421, 53);
            // 
            // ipdButton1
            // 
            this.ipdButton1.AutoCheck = false;
            this.ipdButton1.AutoPaintButton = true;
            this.ipdButton1.BackColor = System.Drawing.Color.Transparent;
            this.ipdButton1.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdButton1.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdButton1.Checked = false;
            this.ipdButton1.CheckedState = LorviDor.IpdButton.enumCheckState.Not;
            this.ipdButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ipdButton1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButton1.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButton1.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.ipdButton1.IndexImageChecked = -1;
            this.ipdButton1.IndexImageDisable = -1;
            this.ipdButton1.IndexImageEnable = -1;
            this.ipdButton1.IndexImageMouseHover = -1;
            this.ipdButton1.LinkSurroundToAutoCheck = false;
            this.ipdButton1.Location = new System.Drawing.Point(10, 14);
            this.ipdButton1.MyImageList = null;
            this.ipdButton1.Name = "ipdButton1";
            this.ipdButton1.RadiusButton = 2F;
            this.ipdButton1.ResizeSurroundedButton = 4;
            this.ipdButton1.ShowFocus = true;
            this.ipdButton1.Size = new System.Drawing.Size(160, 20);
            this.ipdButton1.SpaceSeparator = false;
            this.ipdButton1.Surround = false;
            this.ipdButton1.SurroundAllow = false;
            this.ipdButton1.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButton1.SurroundType = LorviDor.IpdButton.enumSurroundType.Line;
            this.ipdButton1.TabIndex = 0;
            this.ipdButton1.Text = "Create online copy";
            this.ipdButton1.TextAjust = LorviDor.IpdButton.enumTextAjust.Free;
            this.ipdButton1.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.ipdButton1.TextButton = "Create online copy";
            this.ipdButton1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.ipdButton1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ipdButton2_PreviewKeyDown);
            this.ipdButton1.Click += new System.EventHandler(this.ipdButton1_Click);
            // 
            // ipdButton2
            // 
            this.ipdButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ipdButton2.AutoCheck = false;
            this.ipdButton2.AutoPaintButton = true;
            this.ipdButton2.BackColor = System.Drawing.Color.Transparent;
            this.ipdButton2.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdButton2.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdButton2.Checked = false;
            this.ipdButton2.CheckedState = LorviDor.IpdButton.enumCheckState.Not;
            this.ipdButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ipdButton2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButton2.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButton2.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.ipdButton2.IndexImageChecked = -1;
            this.ipdButton2.IndexImageDisable = -1;
            this.ipdButton2.IndexImageEnable = -1;
            this.ipdButton2.IndexImageMouseHover = -1;
            this.ipdButton2.LinkSurroundToAutoCheck = false;
            this.ipdButton2.Location = new System.Drawing.Point(249, 14);
            this.ipdButton2.MyImageList = null;
            this.ipdButton2.Name = "ipdButton2";
            this.ipdButton2.RadiusButton = 2F;
            this.ipdButton2.ResizeSurroundedButton = 4;
            this.ipdButton2.ShowFocus = true;
            this.ipdButton2.Size = new System.Drawing.Size(160, 20);
            this.ipdButton2.SpaceSeparator = false;
            this.ipdButton2.Surround = false;
            this.ipdButton2.SurroundAllow = false;
            this.ipdButton2.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButton2.SurroundType = LorviDor.IpdButton.enumSurroundType.Line;
            this.ipdButton2.TabIndex = 0;
            this.ipdButton2.Text = "Make online";
            this.ipdButton2.TextAjust = LorviDor.IpdButton.enumTextAjust.Free;
            this.ipdButton2.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.ipdButton2.TextButton = "Make online";
            this.ipdButton2.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.ipdButton2.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ipdButton2_PreviewKeyDown);
            this.ipdButton2.Click += new System.EventHandler(this.ipdButton2_Click);
            // 
            // FormCopyMove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 76);
            this.Name = "FormCopyMove";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private LorviDor.IpdButton ipdButton2;
        private LorviDor.IpdButton ipdButton1;
    }
}
