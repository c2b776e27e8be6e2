namespace PlaylistControler
{
    partial class MakeOnlineFileRestore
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
            this.lbOnlineFile = new System.Windows.Forms.Label();
            this.btnNo = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.btnShortRestore = new LorviDor.IpdButton();
            this.btnFullRestore = new LorviDor.IpdButton();
            this.lbOfflineFile = new System.Windows.Forms.Label();
            this.btnOK = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.lbOfflineFile);
            this.pnlControls.Controls.Add(this.btnNo);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnFullRestore);
            this.pnlControls.Controls.Add(this.btnShortRestore);
            this.pnlControls.Controls.Add(this.lbOnlineFile);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(591, 111);
            this.pnlControls.TabIndex = 0;
            // 
            // lbOnlineFile
            // 
            this.lbOnlineFile.AutoSize = true;
            this.lbOnlineFile.Location = new System.Drawing.Point(27, 17);
            this.lbOnlineFile.Name = "lbOnlineFile";
            this.lbOnlineFile.Size = new System.Drawing.Size(536, 13);
            this.lbOnlineFile.TabIndex = 6;
            this.lbOnlineFile.Text = "At least one element in your playlist is not online on the XNet.  Would you like to restore this (these) element(s) ?  ";
            // 
            // btnNo
            // 
            this.btnNo.AutoCheck = false;
            this.btnNo.AutoPaintButton = true;
            this.btnNo.BackColor = System.Drawing.Color.Transparent;
            this.btnNo.ButtonColorFrom = System.Drawing.Color.White;
            this.btnNo.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnNo.Checked = false;
            this.btnNo.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnNo.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnNo.EnabledColorTo = System.Drawing.Color.White;
            this.btnNo.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNo.ForeColorButton = System.Drawing.Color.Black;
            this.btnNo.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnNo.IndexImageChecked = -1;
            this.btnNo.IndexImageDisable = -1;
            this.btnNo.IndexImageEnable = -1;
            this.btnNo.IndexImageMouseHover = -1;
            this.btnNo.LinkSurroundToAutoCheck = false;
            this.btnNo.Location = new System.Drawing.Point(347, 66);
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
            this.btnNo.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "No";
            this.btnNo.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.btnNo.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnNo.TextButton = "No";
            this.btnNo.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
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
            this.btnCancel.Location = new System.Drawing.Point(436, 66);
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
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnShortRestore
            // 
            this.btnShortRestore.AutoCheck = false;
            this.btnShortRestore.AutoPaintButton = true;
            this.btnShortRestore.BackColor = System.Drawing.Color.Transparent;
            this.btnShortRestore.ButtonColorFrom = System.Drawing.Color.White;
            this.btnShortRestore.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnShortRestore.Checked = false;
            this.btnShortRestore.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnShortRestore.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnShortRestore.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnShortRestore.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnShortRestore.EnabledColorTo = System.Drawing.Color.White;
            this.btnShortRestore.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShortRestore.ForeColorButton = System.Drawing.Color.Black;
            this.btnShortRestore.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnShortRestore.IndexImageChecked = -1;
            this.btnShortRestore.IndexImageDisable = -1;
            this.btnShortRestore.IndexImageEnable = -1;
            this.btnShortRestore.IndexImageMouseHover = -1;
            this.btnShortRestore.LinkSurroundToAutoCheck = false;
            this.btnShortRestore.Location = new System.Drawing.Point(89, 66);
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
            this.btnShortRestore.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnShortRestore.TabIndex = 0;
            this.btnShortRestore.Text = "Partial Restore";
            this.btnShortRestore.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.btnShortRestore.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnShortRestore.TextButton = "Partial Restore";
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
            this.btnFullRestore.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnFullRestore.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFullRestore.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnFullRestore.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnFullRestore.EnabledColorTo = System.Drawing.Color.White;
            this.btnFullRestore.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFullRestore.ForeColorButton = System.Drawing.Color.Black;
            this.btnFullRestore.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnFullRestore.IndexImageChecked = -1;
            this.btnFullRestore.IndexImageDisable = -1;
            this.btnFullRestore.IndexImageEnable = -1;
            this.btnFullRestore.IndexImageMouseHover = -1;
            this.btnFullRestore.LinkSurroundToAutoCheck = false;
            this.btnFullRestore.Location = new System.Drawing.Point(225, 66);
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
            this.btnFullRestore.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnFullRestore.TabIndex = 1;
            this.btnFullRestore.Text = "FullRestore";
            this.btnFullRestore.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.btnFullRestore.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnFullRestore.TextButton = "FullRestore";
            this.btnFullRestore.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnFullRestore.Click += new System.EventHandler(this.btnFullRestore_Click);
            // 
            // lbOfflineFile
            // 
            this.lbOfflineFile.AutoSize = true;
            this.lbOfflineFile.Location = new System.Drawing.Point(27, 24);
            this.lbOfflineFile.Name = "lbOfflineFile";
            this.lbOfflineFile.Size = new System.Drawing.Size(418, 26);
            this.lbOfflineFile.TabIndex = 5;
            this.lbOfflineFile.Text = "Your playlist includes elements not available on your XNet nor on your nearline storage. \r\n You should restore them before being able to play them";
            this.lbOfflineFile.Visible = false;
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
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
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
            this.btnOK.Location = new System.Drawing.Point(436, 66);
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
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.Ajust;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnOK.Visible = false;
            // 
            // MakeOnlineFileRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 134);
            this.Name = "MakeOnlineFileRestore";
            this.Text = "MakeOnlineFileRestore";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbOnlineFile;
        private System.Windows.Forms.Label lbOfflineFile;
        private LorviDor.IpdButton btnNo;
        private LorviDor.IpdButton btnCancel;
        private LorviDor.IpdButton btnFullRestore;
        private LorviDor.IpdButton btnShortRestore;
        private LorviDor.IpdButton btnOK;
    }
}
