namespace IpdClientDB
{
    partial class SaveFilters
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
                Destroy();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBtnFilters = new System.Windows.Forms.Panel();
            this.btnApplyFilters = new LorviDor.IpdButton();
            this.btnSearchFilters = new LorviDor.IpdButton();
            this.listSearchFilter = new System.Windows.Forms.ListBox();
            this.pnlBtnFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBtnFilters
            // 
            this.pnlBtnFilters.Controls.Add(this.btnApplyFilters);
            this.pnlBtnFilters.Controls.Add(this.btnSearchFilters);
            this.pnlBtnFilters.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBtnFilters.Location = new System.Drawing.Point(0, 0);
            this.pnlBtnFilters.Name = "pnlBtnFilters";
            this.pnlBtnFilters.Size = new System.Drawing.Size(150, 35);
            this.pnlBtnFilters.TabIndex = 1;
            // 
            // btnApplyFilters
            // 
            this.btnApplyFilters.AutoCheck = false;
            this.btnApplyFilters.AutoPaintButton = true;
            this.btnApplyFilters.BackColor = System.Drawing.Color.Transparent;
            this.btnApplyFilters.ButtonColorFrom = System.Drawing.Color.White;
            this.btnApplyFilters.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnApplyFilters.Checked = false;
            this.btnApplyFilters.CheckedState = LorviDor.IpdButton.enumCheckState.NOCHEK;
            this.btnApplyFilters.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnApplyFilters.DisplayMode = LorviDor.IpdButton.DisplayModes.ROUNDED;
            this.btnApplyFilters.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnApplyFilters.EnabledColorTo = System.Drawing.Color.White;
            this.btnApplyFilters.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApplyFilters.ForeColorButton = System.Drawing.Color.Black;
            this.btnApplyFilters.ImageAlign = LorviDor.IpdButton.enumImageAlign.ALIGN_FULL;
            this.btnApplyFilters.IndexImageChecked = -1;
            this.btnApplyFilters.IndexImageDisable = -1;
            this.btnApplyFilters.IndexImageEnable = -1;
            this.btnApplyFilters.IndexImageMouseHover = -1;
            this.btnApplyFilters.LinkSurroundToAutoCheck = false;
            this.btnApplyFilters.Location = new System.Drawing.Point(36, 6);
            this.btnApplyFilters.MyImageList = null;
            this.btnApplyFilters.Name = "btnApplyFilters";
            this.btnApplyFilters.NextControlToFocus = null;
            this.btnApplyFilters.PreviousControlToFocus = null;
            this.btnApplyFilters.RadiusButton = 2F;
            this.btnApplyFilters.ResizeSurroundedButton = 4;
            this.btnApplyFilters.ShowFocus = true;
            this.btnApplyFilters.Size = new System.Drawing.Size(66, 23);
            this.btnApplyFilters.SpaceSeparator = false;
            this.btnApplyFilters.Surround = false;
            this.btnApplyFilters.SurroundAllow = false;
            this.btnApplyFilters.SurroundColor = System.Drawing.Color.Empty;
            this.btnApplyFilters.SurroundType = LorviDor.IpdButton.enumSurroundType.SURROUND_INSIDE;
            this.btnApplyFilters.TabIndex = 2;
            this.btnApplyFilters.TabStop = false;
            this.btnApplyFilters.TextAjust = LorviDor.IpdButton.enumTextAjust.RESIZE_FONT;
            this.btnApplyFilters.TextAlign = LorviDor.IpdButton.enumTextAlign.ALIGN_CENTER;
            this.btnApplyFilters.TextButton = "";
            this.btnApplyFilters.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TEXT_ONLY;
            this.btnApplyFilters.Click += new System.EventHandler(this.btnApplyFilters_Click);
            // 
            // btnSearchFilters
            // 
            this.btnSearchFilters.AutoCheck = false;
            this.btnSearchFilters.AutoPaintButton = true;
            this.btnSearchFilters.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchFilters.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSearchFilters.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSearchFilters.Checked = false;
            this.btnSearchFilters.CheckedState = LorviDor.IpdButton.enumCheckState.NOCHEK;
            this.btnSearchFilters.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearchFilters.DisplayMode = LorviDor.IpdButton.DisplayModes.ROUNDED;
            this.btnSearchFilters.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnSearchFilters.EnabledColorTo = System.Drawing.Color.White;
            this.btnSearchFilters.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchFilters.ForeColorButton = System.Drawing.Color.Black;
            this.btnSearchFilters.ImageAlign = LorviDor.IpdButton.enumImageAlign.ALIGN_FULL;
            this.btnSearchFilters.IndexImageChecked = -1;
            this.btnSearchFilters.IndexImageDisable = -1;
            this.btnSearchFilters.IndexImageEnable = -1;
            this.btnSearchFilters.IndexImageMouseHover = -1;
            this.btnSearchFilters.LinkSurroundToAutoCheck = false;
            this.btnSearchFilters.Location = new System.Drawing.Point(3, 6);
            this.btnSearchFilters.MyImageList = null;
            this.btnSearchFilters.Name = "btnSearchFilters";
            this.btnSearchFilters.NextControlToFocus = null;
            this.btnSearchFilters.PreviousControlToFocus = null;
            this.btnSearchFilters.RadiusButton = 2F;
            this.btnSearchFilters.ResizeSurroundedButton = 4;
            this.btnSearchFilters.ShowFocus = true;
            this.btnSearchFilters.Size = new System.Drawing.Size(27, 23);
            this.btnSearchFilters.SpaceSeparator = false;
            this.btnSearchFilters.Surround = false;
            this.btnSearchFilters.SurroundAllow = false;
            this.btnSearchFilters.SurroundColor = System.Drawing.Color.Empty;
            this.btnSearchFilters.SurroundType = LorviDor.IpdButton.enumSurroundType.SURROUND_INSIDE;
            this.btnSearchFilters.TabIndex = 1;
            this.btnSearchFilters.TabStop = false;
            this.btnSearchFilters.TextAjust = LorviDor.IpdButton.enumTextAjust.RESIZE_FONT;
            this.btnSearchFilters.TextAlign = LorviDor.IpdButton.enumTextAlign.ALIGN_RIGHT;
            this.btnSearchFilters.TextButton = "";
            this.btnSearchFilters.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TEXT_ONLY;
            this.btnSearchFilters.Click += new System.EventHandler(this.btnSearchFilters_Click);
            // 
            // listSearchFilter
            // 
            this.listSearchFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listSearchFilter.FormattingEnabled = true;
            this.listSearchFilter.Location = new System.Drawing.Point(0, 35);
            this.listSearchFilter.Name = "listSearchFilter";
            this.listSearchFilter.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listSearchFilter.Size = new System.Drawing.Size(150, 160);
            this.listSearchFilter.TabIndex = 2;
            // 
            // SaveFilters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listSearchFilter);
            this.Controls.Add(this.pnlBtnFilters);
            this.Name = "SaveFilters";
            this.Size = new System.Drawing.Size(150, 196);
            this.Load += new System.EventHandler(this.SaveFilters_Load);
            this.pnlBtnFilters.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlBtnFilters;
        private LorviDor.IpdButton btnApplyFilters;
        private LorviDor.IpdButton btnSearchFilters;
        private System.Windows.Forms.ListBox listSearchFilter;
    }
}
