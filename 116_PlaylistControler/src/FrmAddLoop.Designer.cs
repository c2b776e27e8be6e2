namespace PlaylistControler
{
    partial class FrmAddLoop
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
            this.label1 = new System.Windows.Forms.Label();
            this.rbCounterLoop = new System.Windows.Forms.RadioButton();
            this.rbInfineLoop = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new LorviDor.IpdButton();
            this.btnOK = new LorviDor.IpdButton();
            this.tbRunLoop = new System.Windows.Forms.MaskedTextBox();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.tbRunLoop);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Controls.Add(this.rbInfineLoop);
            this.pnlControls.Controls.Add(this.rbCounterLoop);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(422, 186);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select the loop type";
            // 
            // rbCounterLoop
            // 
            this.rbCounterLoop.AutoSize = true;
            this.rbCounterLoop.Location = new System.Drawing.Point(39, 66);
            this.rbCounterLoop.Name = "rbCounterLoop";
            this.rbCounterLoop.Size = new System.Drawing.Size(85, 17);
            this.rbCounterLoop.TabIndex = 1;
            this.rbCounterLoop.TabStop = true;
            this.rbCounterLoop.Text = "Counter loop";
            this.rbCounterLoop.UseVisualStyleBackColor = true;
            this.rbCounterLoop.CheckedChanged += new System.EventHandler(this.rbCounterLoop_CheckedChanged);
            // 
            // rbInfineLoop
            // 
            this.rbInfineLoop.AutoSize = true;
            this.rbInfineLoop.Location = new System.Drawing.Point(39, 105);
            this.rbInfineLoop.Name = "rbInfineLoop";
            this.rbInfineLoop.Size = new System.Drawing.Size(79, 17);
            this.rbInfineLoop.TabIndex = 2;
            this.rbInfineLoop.TabStop = true;
            this.rbInfineLoop.Text = "Infinite loop";
            this.rbInfineLoop.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(175, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Number of occurences =";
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
            this.btnCancel.Location = new System.Drawing.Point(342, 151);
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
            this.btnCancel.TabIndex = 6;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.btnOK.Location = new System.Drawing.Point(276, 151);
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
            this.btnOK.TabIndex = 5;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "Ok";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "Ok";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tbRunLoop
            // 
            this.tbRunLoop.Location = new System.Drawing.Point(305, 65);
            this.tbRunLoop.Mask = "99999";
            this.tbRunLoop.Name = "tbRunLoop";
            this.tbRunLoop.Size = new System.Drawing.Size(44, 20);
            this.tbRunLoop.TabIndex = 7;
            this.tbRunLoop.ValidatingType = typeof(int);
            this.tbRunLoop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRunLoop_KeyPress);
            // 
            // FrmAddLoop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 209);
            this.Name = "FrmAddLoop";
            this.Text = "AddLoop";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton rbInfineLoop;
        private System.Windows.Forms.RadioButton rbCounterLoop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private LorviDor.IpdButton btnCancel;
        private LorviDor.IpdButton btnOK;
        private System.Windows.Forms.MaskedTextBox tbRunLoop;
    }
}
