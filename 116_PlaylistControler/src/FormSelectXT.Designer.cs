using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Log.CLog;


namespace PlaylistControler
{
    partial class FormSelectXT
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new LorviDor.IpdButton();
            this.ipdButton1 = new LorviDor.IpdButton();
            this.chkImportClip = new System.Windows.Forms.CheckBox();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.chkImportClip);
            this.pnlControls.Controls.Add(this.ipdButton1);
            this.pnlControls.Controls.Add(this.button1);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.listBox1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(286, 367);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(16, 48);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(256, 225);
            this.listBox1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(256, 32);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select the XT on which you would like to make the playlist online";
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
            this.button1.CheckedState = LorviDor.IpdButton.enumCheckState.ScrewCheck;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.DisplayMode = LorviDor.IpdButton.DisplayModes.Content;
            this.button1.EnabledColorFrom = System.Drawing.Color.Gray;
            this.button1.EnabledColorTo = System.Drawing.Color.White;
            this.button1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColorButton = System.Drawing.Color.Black;
            this.button1.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.button1.IndexImageChecked = -1;
            this.button1.IndexImageDisable = -1;
            this.button1.IndexImageEnable = -1;
            this.button1.IndexImageMouseHover = -1;
            this.button1.LinkSurroundToAutoCheck = false;
            this.button1.Location = new System.Drawing.Point(146, 318);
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
            this.button1.SurroundType = LorviDor.IpdButton.enumSurroundType.Circle;
            this.button1.TabIndex = 3;
            this.button1.TabStop = false;
            this.button1.Text = "OK";
            this.button1.TextAjust = LorviDor.IpdButton.enumTextAjust.HorizontalVertical;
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
            this.ipdButton1.CheckedState = LorviDor.IpdButton.enumCheckState.ScrewCheck;
            this.ipdButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ipdButton1.DisplayMode = LorviDor.IpdButton.DisplayModes.Content;
            this.ipdButton1.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButton1.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButton1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButton1.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButton1.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.ipdButton1.IndexImageChecked = -1;
            this.ipdButton1.IndexImageDisable = -1;
            this.ipdButton1.IndexImageEnable = -1;
            this.ipdButton1.IndexImageMouseHover = -1;
            this.ipdButton1.LinkSurroundToAutoCheck = false;
            this.ipdButton1.Location = new System.Drawing.Point(212, 318);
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
            this.ipdButton1.SurroundType = LorviDor.IpdButton.enumSurroundType.Circle;
            this.ipdButton1.TabIndex = 3;
            this.ipdButton1.TabStop = false;
            this.ipdButton1.Text = "Cancel";
            this.ipdButton1.TextAjust = LorviDor.IpdButton.enumTextAjust.HorizontalVertical;
            this.ipdButton1.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.ipdButton1.TextButton = "Cancel";
            this.ipdButton1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.ipdButton1.Click += new System.EventHandler(this.button1_Click);
            // 
            // chkImportClip
            // 
            this.chkImportClip.AutoSize = true;
            this.chkImportClip.Location = new System.Drawing.Point(19, 292);
            this.chkImportClip.Name = "chkImportClip";
            this.chkImportClip.Size = new System.Drawing.Size(80, 17);
            this.chkImportClip.TabIndex = 4;
            this.chkImportClip.Text = "checkBox1";
            this.chkImportClip.UseVisualStyleBackColor = true;
            // 
            // FormSelectXT
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanBeMaximized = true;
            this.CancelButton = this.ipdButton1;
            this.CanHideTitleBar = true;
            this.ClientSize = new System.Drawing.Size(291, 390);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectXT";
            this.ShowIcon = false;
            this.Text = "Make a playlist online";
            this.Load += new System.EventHandler(this.FormSelectXT_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectXT_FormClosing);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ListBox listBox1;
        private Label label1;
        
        private LorviDor.IpdButton button1;
        private LorviDor.IpdButton ipdButton1;
        private CheckBox chkImportClip;
    }
}
