namespace LanlaVo
{
    partial class UCFilterCombo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Panel pnlChoices;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (this.ParentForm != null)
                {
                    this.ParentForm.Deactivate -= new System.EventHandler(this.ParentForm_Deactivate);
                }
            }
            catch (System.Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCFilterCombo));
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnOk = new LorviDor.IpdButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new LorviDor.IpdButton();
            this.btnUnSelectAll = new LorviDor.IpdButton();
            this.btnSelectAll = new LorviDor.IpdButton();
            this.pnlChoices = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButton
            // 
            this.pnlButton.BackColor = System.Drawing.Color.White;
            this.pnlButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButton.Controls.Add(this.btnOk);
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Controls.Add(this.btnUnSelectAll);
            this.pnlButton.Controls.Add(this.btnSelectAll);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(0, 269);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(165, 36);
            this.pnlButton.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.AutoCheck = false;
            this.btnOk.AutoPaintButton = true;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOk.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOk.Checked = false;
            this.btnOk.CheckedState = LorviDor.IpdButton.enumCheckState.Absolute;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.DisplayMode = LorviDor.IpdButton.DisplayModes.IconText;
            this.btnOk.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOk.EnabledColorTo = System.Drawing.Color.White;
            this.btnOk.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColorButton = System.Drawing.Color.Black;
            this.btnOk.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
            this.btnOk.IndexImageChecked = 2;
            this.btnOk.IndexImageDisable = 2;
            this.btnOk.IndexImageEnable = 2;
            this.btnOk.IndexImageMouseHover = 2;
            this.btnOk.LinkSurroundToAutoCheck = false;
            this.btnOk.Location = new System.Drawing.Point(84, 5);
            this.btnOk.MyImageList = this.imageList1;
            this.btnOk.Name = "btnOk";
            this.btnOk.NextControlToFocus = null;
            this.btnOk.PreviousControlToFocus = null;
            this.btnOk.RadiusButton = 2F;
            this.btnOk.ResizeSurroundedButton = 4;
            this.btnOk.ShowFocus = true;
            this.btnOk.Size = new System.Drawing.Size(35, 20);
            this.btnOk.SpaceSeparator = false;
            this.btnOk.Surround = false;
            this.btnOk.SurroundAllow = false;
            this.btnOk.SurroundColor = System.Drawing.Color.Empty;
            this.btnOk.SurroundType = LorviDor.IpdButton.enumSurroundType.Internal;
            this.btnOk.TabIndex = 3;
            this.btnOk.TabStop = false;
            this.btnOk.TextAjust = LorviDor.IpdButton.enumTextAjust.CenterAligned;
            this.btnOk.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.btnOk.TextButton = "";
            this.btnOk.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "remove.png");
            this.imageList1.Images.SetKeyName(1, "field.png");
            this.imageList1.Images.SetKeyName(2, "button_ok.png");
            this.imageList1.Images.SetKeyName(3, "button_cancel.png");
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Absolute;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.IconText;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
            this.btnCancel.IndexImageChecked = 3;
            this.btnCancel.IndexImageDisable = 3;
            this.btnCancel.IndexImageEnable = 3;
            this.btnCancel.IndexImageMouseHover = 3;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(125, 5);
            this.btnCancel.MyImageList = this.imageList1;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(35, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Internal;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.TabStop = false;
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.CenterAligned;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.btnCancel.TextButton = "";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnUnSelectAll
            // 
            this.btnUnSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnUnSelectAll.AutoCheck = false;
            this.btnUnSelectAll.AutoPaintButton = true;
            this.btnUnSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.btnUnSelectAll.ButtonColorFrom = System.Drawing.Color.White;
            this.btnUnSelectAll.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnUnSelectAll.Checked = false;
            this.btnUnSelectAll.CheckedState = LorviDor.IpdButton.enumCheckState.Absolute;
            this.btnUnSelectAll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUnSelectAll.DisplayMode = LorviDor.IpdButton.DisplayModes.IconText;
            this.btnUnSelectAll.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnUnSelectAll.EnabledColorTo = System.Drawing.Color.White;
            this.btnUnSelectAll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnSelectAll.ForeColorButton = System.Drawing.Color.Black;
            this.btnUnSelectAll.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
            this.btnUnSelectAll.IndexImageChecked = -1;
            this.btnUnSelectAll.IndexImageDisable = -1;
            this.btnUnSelectAll.IndexImageEnable = -1;
            this.btnUnSelectAll.IndexImageMouseHover = -1;
            this.btnUnSelectAll.LinkSurroundToAutoCheck = false;
            this.btnUnSelectAll.Location = new System.Drawing.Point(43, 5);
            this.btnUnSelectAll.MyImageList = this.imageList1;
            this.btnUnSelectAll.Name = "btnUnSelectAll";
            this.btnUnSelectAll.NextControlToFocus = null;
            this.btnUnSelectAll.PreviousControlToFocus = null;
            this.btnUnSelectAll.RadiusButton = 2F;
            this.btnUnSelectAll.ResizeSurroundedButton = 4;
            this.btnUnSelectAll.ShowFocus = true;
            this.btnUnSelectAll.Size = new System.Drawing.Size(35, 20);
            this.btnUnSelectAll.SpaceSeparator = false;
            this.btnUnSelectAll.Surround = false;
            this.btnUnSelectAll.SurroundAllow = false;
            this.btnUnSelectAll.SurroundColor = System.Drawing.Color.Empty;
            this.btnUnSelectAll.SurroundType = LorviDor.IpdButton.enumSurroundType.Internal;
            this.btnUnSelectAll.TabIndex = 1;
            this.btnUnSelectAll.TabStop = false;
            this.btnUnSelectAll.Text = "None";
            this.btnUnSelectAll.TextAjust = LorviDor.IpdButton.enumTextAjust.CenterAligned;
            this.btnUnSelectAll.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.btnUnSelectAll.TextButton = "None";
            this.btnUnSelectAll.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
            this.btnUnSelectAll.Click += new System.EventHandler(this.btnUnSelectAll_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSelectAll.AutoCheck = false;
            this.btnSelectAll.AutoPaintButton = true;
            this.btnSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAll.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSelectAll.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSelectAll.Checked = false;
            this.btnSelectAll.CheckedState = LorviDor.IpdButton.enumCheckState.Absolute;
            this.btnSelectAll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectAll.DisplayMode = LorviDor.IpdButton.DisplayModes.IconText;
            this.btnSelectAll.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnSelectAll.EnabledColorTo = System.Drawing.Color.White;
            this.btnSelectAll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectAll.ForeColorButton = System.Drawing.Color.Black;
            this.btnSelectAll.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
            this.btnSelectAll.IndexImageChecked = -1;
            this.btnSelectAll.IndexImageDisable = -1;
            this.btnSelectAll.IndexImageEnable = -1;
            this.btnSelectAll.IndexImageMouseHover = -1;
            this.btnSelectAll.LinkSurroundToAutoCheck = false;
            this.btnSelectAll.Location = new System.Drawing.Point(2, 5);
            this.btnSelectAll.MyImageList = this.imageList1;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.NextControlToFocus = null;
            this.btnSelectAll.PreviousControlToFocus = null;
            this.btnSelectAll.RadiusButton = 2F;
            this.btnSelectAll.ResizeSurroundedButton = 4;
            this.btnSelectAll.ShowFocus = true;
            this.btnSelectAll.Size = new System.Drawing.Size(35, 20);
            this.btnSelectAll.SpaceSeparator = false;
            this.btnSelectAll.Surround = false;
            this.btnSelectAll.SurroundAllow = false;
            this.btnSelectAll.SurroundColor = System.Drawing.Color.Empty;
            this.btnSelectAll.SurroundType = LorviDor.IpdButton.enumSurroundType.Internal;
            this.btnSelectAll.TabIndex = 0;
            this.btnSelectAll.TabStop = false;
            this.btnSelectAll.Text = "All";
            this.btnSelectAll.TextAjust = LorviDor.IpdButton.enumTextAjust.CenterAligned;
            this.btnSelectAll.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.btnSelectAll.TextButton = "All";
            this.btnSelectAll.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // pnlChoices
            // 
            this.pnlChoices.AutoScroll = true;
            this.pnlChoices.BackColor = System.Drawing.Color.White;
            this.pnlChoices.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChoices.Location = new System.Drawing.Point(0, 0);
            this.pnlChoices.Name = "pnlChoices";
            this.pnlChoices.Size = new System.Drawing.Size(165, 269);
            this.pnlChoices.TabIndex = 1;
            // 
            // UCFilterCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlChoices);
            this.Controls.Add(this.pnlButton);
            this.Name = "UCFilterCombo";
            this.Size = new System.Drawing.Size(165, 305);
            this.Load += new System.EventHandler(this.UCFilterCombo_Load);
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private int BUTTON_HEIGHT = 24;
        private int BUTTON_OFFSET_HEIGHT = 4;
        private int BUTTON_OFFSET_WIDTH = 4;
        private int MAX_BUTTON = 10;
        private int SCROLL_WITDH = 20;
        private int BUTTON_RADIUS = 6;
        private LorviDor.IpdButton btnOk;
        private LorviDor.IpdButton btnCancel;
        private LorviDor.IpdButton btnUnSelectAll;
        private LorviDor.IpdButton btnSelectAll;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
