namespace IngestController
{
    partial class FrmPartialDeleteNotification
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
            this.btnThis = new LorviDor.IpdButton();
            this.btnAll = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnAll);
            this.pnlControls.Controls.Add(this.btnThis);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(399, 109);
            // 
            // btnThis
            // 
            this.btnThis.AutoCheck = false;
            this.btnThis.AutoPaintButton = true;
            this.btnThis.BackColor = System.Drawing.Color.Transparent;
            this.btnThis.ButtonColorFrom = System.Drawing.Color.White;
            this.btnThis.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnThis.Checked = false;
            this.btnThis.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnThis.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnThis.DisplayMode = LorviDor.IpdButton.DisplayModes.TextOnly;
            this.btnThis.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnThis.EnabledColorTo = System.Drawing.Color.White;
            this.btnThis.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnThis.ForeColorButton = System.Drawing.Color.Black;
            this.btnThis.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnThis.IndexImageChecked = -1;
            this.btnThis.IndexImageDisable = -1;
            this.btnThis.IndexImageEnable = -1;
            this.btnThis.IndexImageMouseHover = -1;
            this.btnThis.LinkSurroundToAutoCheck = false;
            this.btnThis.Location = new System.Drawing.Point(17, 69);
            this.btnThis.MyImageList = null;
            this.btnThis.Name = "btnThis";
            this.btnThis.NextControlToFocus = this.btnAll;
            this.btnThis.PreviousControlToFocus = this.btnCancel;
            this.btnThis.RadiusButton = 2F;
            this.btnThis.ResizeSurroundedButton = 4;
            this.btnThis.ShowFocus = true;
            this.btnThis.Size = new System.Drawing.Size(141, 23);
            this.btnThis.SpaceSeparator = false;
            this.btnThis.Surround = false;
            this.btnThis.SurroundAllow = false;
            this.btnThis.SurroundColor = System.Drawing.Color.Empty;
            this.btnThis.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnThis.TabIndex = 1;
            this.btnThis.TabStop = false;
            this.btnThis.Text = "Delete this block part only";
            this.btnThis.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.btnThis.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnThis.TextButton = "Delete this block part only";
            this.btnThis.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnThis.Click += new System.EventHandler(this.btnThis_Click);
            // 
            // btnAll
            // 
            this.btnAll.AutoCheck = false;
            this.btnAll.AutoPaintButton = true;
            this.btnAll.BackColor = System.Drawing.Color.Transparent;
            this.btnAll.ButtonColorFrom = System.Drawing.Color.White;
            this.btnAll.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnAll.Checked = false;
            this.btnAll.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnAll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAll.DisplayMode = LorviDor.IpdButton.DisplayModes.TextOnly;
            this.btnAll.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnAll.EnabledColorTo = System.Drawing.Color.White;
            this.btnAll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAll.ForeColorButton = System.Drawing.Color.Black;
            this.btnAll.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnAll.IndexImageChecked = -1;
            this.btnAll.IndexImageDisable = -1;
            this.btnAll.IndexImageEnable = -1;
            this.btnAll.IndexImageMouseHover = -1;
            this.btnAll.LinkSurroundToAutoCheck = false;
            this.btnAll.Location = new System.Drawing.Point(165, 69);
            this.btnAll.MyImageList = null;
            this.btnAll.Name = "btnAll";
            this.btnAll.NextControlToFocus = this.btnCancel;
            this.btnAll.PreviousControlToFocus = this.btnThis;
            this.btnAll.RadiusButton = 2F;
            this.btnAll.ResizeSurroundedButton = 4;
            this.btnAll.ShowFocus = true;
            this.btnAll.Size = new System.Drawing.Size(134, 23);
            this.btnAll.SpaceSeparator = false;
            this.btnAll.Surround = false;
            this.btnAll.SurroundAllow = false;
            this.btnAll.SurroundColor = System.Drawing.Color.Empty;
            this.btnAll.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundedRectangle;
            this.btnAll.TabIndex = 2;
            this.btnAll.TabStop = false;
            this.btnAll.Text = "Delete the whole block";
            this.btnAll.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.btnAll.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnAll.TextButton = "Delete the whole block";
            this.btnAll.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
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
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.TextOnly;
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
            this.btnCancel.Location = new System.Drawing.Point(306, 69);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = this.btnThis;
            this.btnCancel.PreviousControlToFocus = this.btnAll;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundedRectangle;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(81, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(251, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Are you sure you want to partially delete this block ?";
            // 
            // FrmPartialDeleteNotification
            // 
            this.CanBeMaximized = true;
            this.CanHideTitleBar = true;
            this.ClientSize = new System.Drawing.Size(404, 132);
            this.Name = "FrmPartialDeleteNotification";
            this.Text = "Partially delete an ingest block";
            this.Shown += new System.EventHandler(this.FrmDeleteNotification_Shown);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private LorviDor.IpdButton btnThis;
        private LorviDor.IpdButton btnAll;
        private LorviDor.IpdButton btnCancel;
        private System.Windows.Forms.Label label1;
    }
}
