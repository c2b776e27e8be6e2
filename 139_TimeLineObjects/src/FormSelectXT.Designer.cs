namespace TimeLineObjects
{
    partial class FormSelectXT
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new LorviDor.IpdButton();
            this.ipdButton1 = new LorviDor.IpdButton();
            this.cbWithClips = new System.Windows.Forms.CheckBox();
            this.rbCopyShort = new System.Windows.Forms.RadioButton();
            this.rbCopyLong = new System.Windows.Forms.RadioButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.rbCopyLong);
            this.pnlControls.Controls.Add(this.rbCopyShort);
            this.pnlControls.Controls.Add(this.cbWithClips);
            this.pnlControls.Controls.Add(this.ipdButton1);
            this.pnlControls.Controls.Add(this.button1);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.listBox1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(286, 396);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(16, 48);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(256, 225);
            this.listBox1.TabIndex = 1;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(256, 32);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select the XT on which you would like to copy the timeline";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.AutoCheck = false;
            this.button1.AutoPaintButton = true;
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.ButtonColorFrom = System.Drawing.Color.White;
            this.button1.ButtonColorTo = System.Drawing.Color.Gray;
            this.button1.Checked = false;
            this.button1.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.button1.EnabledColorFrom = System.Drawing.Color.Gray;
            this.button1.EnabledColorTo = System.Drawing.Color.White;
            this.button1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColorButton = System.Drawing.Color.Black;
            this.button1.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.button1.IndexImageChecked = -1;
            this.button1.IndexImageDisable = -1;
            this.button1.IndexImageEnable = -1;
            this.button1.IndexImageMouseHover = -1;
            this.button1.LinkSurroundToAutoCheck = false;
            this.button1.Location = new System.Drawing.Point(151, 367);
            this.button1.MyImageList = null;
            this.button1.Name = "button1";
            this.button1.NextControlToFocus = null;
            this.button1.PreviousControlToFocus = null;
            this.button1.RadiusButton = 2F;
            this.button1.ResizeSurroundedButton = 4;
            this.button1.ShowFocus = true;
            this.button1.Size = new System.Drawing.Size(60, 20);
            this.button1.SpaceSeparator = false;
            this.button1.Surround = false;
            this.button1.SurroundAllow = false;
            this.button1.SurroundColor = System.Drawing.Color.Empty;
            this.button1.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.button1.TabIndex = 3;
            this.button1.TabStop = false;
            this.button1.Text = "OK";
            this.button1.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.button1.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.button1.TextButton = "OK";
            this.button1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ipdButton1
            // 
            this.ipdButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ipdButton1.AutoCheck = false;
            this.ipdButton1.AutoPaintButton = true;
            this.ipdButton1.BackColor = System.Drawing.Color.Transparent;
            this.ipdButton1.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdButton1.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdButton1.Checked = false;
            this.ipdButton1.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.ipdButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ipdButton1.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.ipdButton1.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButton1.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButton1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButton1.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButton1.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.ipdButton1.IndexImageChecked = -1;
            this.ipdButton1.IndexImageDisable = -1;
            this.ipdButton1.IndexImageEnable = -1;
            this.ipdButton1.IndexImageMouseHover = -1;
            this.ipdButton1.LinkSurroundToAutoCheck = false;
            this.ipdButton1.Location = new System.Drawing.Point(217, 367);
            this.ipdButton1.MyImageList = null;
            this.ipdButton1.Name = "ipdButton1";
            this.ipdButton1.NextControlToFocus = null;
            this.ipdButton1.PreviousControlToFocus = null;
            this.ipdButton1.RadiusButton = 2F;
            this.ipdButton1.ResizeSurroundedButton = 4;
            this.ipdButton1.ShowFocus = true;
            this.ipdButton1.Size = new System.Drawing.Size(60, 20);
            this.ipdButton1.SpaceSeparator = false;
            this.ipdButton1.Surround = false;
            this.ipdButton1.SurroundAllow = false;
            this.ipdButton1.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButton1.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.ipdButton1.TabIndex = 3;
            this.ipdButton1.TabStop = false;
            this.ipdButton1.Text = "Cancel";
            this.ipdButton1.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.ipdButton1.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.ipdButton1.TextButton = "Cancel";
            this.ipdButton1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.ipdButton1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cbWithClips
            // 
            this.cbWithClips.AutoSize = true;
            this.cbWithClips.Location = new System.Drawing.Point(19, 292);
            this.cbWithClips.Name = "cbWithClips";
            this.cbWithClips.Size = new System.Drawing.Size(98, 17);
            this.cbWithClips.TabIndex = 4;
            this.cbWithClips.Text = " copy with clips";
            this.cbWithClips.UseVisualStyleBackColor = true;
            this.cbWithClips.CheckedChanged += new System.EventHandler(this.cbWithClips_CheckedChanged);
            // 
            // rbCopyShort
            // 
            this.rbCopyShort.AutoSize = true;
            this.rbCopyShort.Location = new System.Drawing.Point(32, 315);
            this.rbCopyShort.Name = "rbCopyShort";
            this.rbCopyShort.Size = new System.Drawing.Size(74, 17);
            this.rbCopyShort.TabIndex = 5;
            this.rbCopyShort.TabStop = true;
            this.rbCopyShort.Text = "copy short";
            this.rbCopyShort.UseVisualStyleBackColor = true;
            // 
            // rbCopyLong
            // 
            this.rbCopyLong.AutoSize = true;
            this.rbCopyLong.Location = new System.Drawing.Point(32, 338);
            this.rbCopyLong.Name = "rbCopyLong";
            this.rbCopyLong.Size = new System.Drawing.Size(71, 17);
            this.rbCopyLong.TabIndex = 6;
            this.rbCopyLong.TabStop = true;
            this.rbCopyLong.Text = "copy long";
            this.rbCopyLong.UseVisualStyleBackColor = true;
            // 
            // FormSelectXT
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanBeMaximized = true;
            this.CancelButton = this.ipdButton1;
            this.CanHideTitleBar = true;
            this.ClientSize = new System.Drawing.Size(291, 419);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Make an on-line timeline ";
            this.ShowIcon = false;
            this.Text = "Make a timeline online";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectXT_FormClosing);
            this.Load += new System.EventHandler(this.FormSelectXT_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label1;
        private LorviDor.IpdButton button1;
        private LorviDor.IpdButton ipdButton1;
        private System.Windows.Forms.CheckBox cbWithClips;
        private System.Windows.Forms.RadioButton rbCopyShort;
        private System.Windows.Forms.RadioButton rbCopyLong;
    }
}
