using LorviDor;
namespace IngestController
{
    public partial class FrmAddCategory : IpdForm
    {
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
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSave = new LorviDor.IpdButton();
            this.ipdCancel = new LorviDor.IpdButton();
            this.lblCateList = new System.Windows.Forms.Label();
            this.dgvCategory = new LorviDor.IpdDataGridView();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCategory)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.dgvCategory);
            this.pnlControls.Controls.Add(this.lblCateList);
            this.pnlControls.Controls.Add(this.ipdCancel);
            this.pnlControls.Controls.Add(this.btnSave);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(216, 235);
            // 
            // btnSave
            // 
            this.btnSave.AutoCheck = false;
            this.btnSave.AutoPaintButton = true;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSave.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSave.Checked = false;
            this.btnSave.CheckedState = LorviDor.IpdButton.enumCheckState.DontChange;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColorButton = System.Drawing.Color.Black;
            this.btnSave.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnSave.IndexImageChecked = -1;
            this.btnSave.IndexImageDisable = -1;
            this.btnSave.IndexImageEnable = -1;
            this.btnSave.IndexImageMouseHover = -1;
            this.btnSave.LinkSurroundToAutoCheck = false;
            this.btnSave.Location = new System.Drawing.Point(21, 202);
            this.btnSave.MyImageList = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.NextControlToFocus = null;
            this.btnSave.RadiusButton = 2F;
            this.btnSave.ResizeSurroundedButton = 4;
            this.btnSave.ShowFocus = true;
            this.btnSave.Size = new System.Drawing.Size(73, 20);
            this.btnSave.SpaceSeparator = false;
            this.btnSave.Surround = false;
            this.btnSave.SurroundAllow = false;
            this.btnSave.SurroundColor = System.Drawing.Color.Empty;
            this.btnSave.SurroundType = LorviDor.IpdButton.enumSurroundType.AllButtonRadius;
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnSave.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnSave.TextButton = "Save";
            this.btnSave.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ipdCancel
            // 
            this.ipdCancel.AutoCheck = false;
            this.ipdCancel.AutoPaintButton = true;
            this.ipdCancel.BackColor = System.Drawing.Color.Transparent;
            this.ipdCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdCancel.Checked = false;
            this.ipdCancel.CheckedState = LorviDor.IpdButton.enumCheckState.DontChange;
            this.ipdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ipdCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdCancel.ForeColorButton = System.Drawing.Color.Black;
            this.ipdCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.ipdCancel.IndexImageChecked = -1;
            this.ipdCancel.IndexImageDisable = -1;
            this.ipdCancel.IndexImageEnable = -1;
            this.ipdCancel.IndexImageMouseHover = -1;
            this.ipdCancel.LinkSurroundToAutoCheck = false;
            this.ipdCancel.Location = new System.Drawing.Point(120, 202);
            this.ipdCancel.MyImageList = null;
            this.ipdCancel.Name = "ipdCancel";
            this.ipdCancel.NextControlToFocus = null;
            this.ipdCancel.RadiusButton = 2F;
            this.ipdCancel.ResizeSurroundedButton = 4;
            this.ipdCancel.ShowFocus = true;
            this.ipdCancel.Size = new System.Drawing.Size(73, 20);
            this.ipdCancel.SpaceSeparator = false;
            this.ipdCancel.Surround = false;
            this.ipdCancel.SurroundAllow = false;
            this.ipdCancel.SurroundColor = System.Drawing.Color.Empty;
            this.ipdCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.AllButtonRadius;
            this.ipdCancel.TabIndex = 5;
            this.ipdCancel.Text = "Cancel";
            this.ipdCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.ipdCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.ipdCancel.TextButton = "Cancel";
            this.ipdCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
            this.ipdCancel.Click += new System.EventHandler(this.ipdCancel_Click);
            // 
            // lblCateList
            // 
            this.lblCateList.AutoSize = true;
            this.lblCateList.Location = new System.Drawing.Point(13, 13);
            this.lblCateList.Name = "lblCateList";
            this.lblCateList.Size = new System.Drawing.Size(99, 13);
            this.lblCateList.TabIndex = 6;
            this.lblCateList.Text = "Ingest Category list:";
            // 
            // dgvCategory
            // 
            this.dgvCategory.AllowUserToOrderColumns = true;
            this.dgvCategory.AutoGenerateColumns = false;
            this.dgvCategory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCategory.DisableScrollbar = false;
            this.dgvCategory.Location = new System.Drawing.Point(10, 38);
            this.dgvCategory.Name = "dgvCategory";
            this.dgvCategory.NextControlToFocus = null;
            this.dgvCategory.Size = new System.Drawing.Size(193, 150);
            this.dgvCategory.TabIndex = 7;
            // 
            // FrmAddCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(221, 258);
            this.Name = "FrmAddCategory";
            this.Text = "Define Ingest category";
            this.Load += new System.EventHandler(this.FrmAddCategory_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCategory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private LorviDor.IpdButton ipdCancel;
        private LorviDor.IpdButton btnSave;
        private System.Windows.Forms.Label lblCateList;
        private LorviDor.IpdDataGridView dgvCategory;
    }
}
