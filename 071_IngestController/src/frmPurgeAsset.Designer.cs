namespace IngestController
{
    partial class frmPurgeAsset
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.purgeHours = new System.Windows.Forms.NumericUpDown();
            this.purgeDays = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.purgeDate = new System.Windows.Forms.DateTimePicker();
            this.rbPurgeAssetOn = new System.Windows.Forms.RadioButton();
            this.rbPurgeAssetIn = new System.Windows.Forms.RadioButton();
            this.rbNoPurge = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ipdGridView1 = new IpdDataGridControl.IpdGridView();
            this.btnSave = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.purgeHour = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.purgeMinute = new System.Windows.Forms.NumericUpDown();
            this.purgeMin = new System.Windows.Forms.NumericUpDown();
            this.pnlControls.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.purgeHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.purgeDays)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.purgeHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.purgeMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.purgeMin)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnSave);
            this.pnlControls.Controls.Add(this.groupBox1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(689, 434);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.purgeMinute);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.purgeHour);
            this.groupBox1.Controls.Add(this.purgeHours);
            this.groupBox1.Controls.Add(this.purgeDays);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.purgeDate);
            this.groupBox1.Controls.Add(this.rbPurgeAssetOn);
            this.groupBox1.Controls.Add(this.rbPurgeAssetIn);
            this.groupBox1.Controls.Add(this.rbNoPurge);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox1.Location = new System.Drawing.Point(23, 26);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(656, 366);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Asset purge configuration";
            // 
            // purgeHours
            // 
            this.purgeHours.Location = new System.Drawing.Point(283, 251);
            this.purgeHours.Name = "purgeHours";
            this.purgeHours.Size = new System.Drawing.Size(39, 20);
            this.purgeHours.TabIndex = 11;
            // 
            // purgeDays
            // 
            this.purgeDays.Location = new System.Drawing.Point(183, 251);
            this.purgeDays.Name = "purgeDays";
            this.purgeDays.Size = new System.Drawing.Size(43, 20);
            this.purgeDays.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(333, 251);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 20);
            this.label3.TabIndex = 8;
            this.label3.Text = "hours";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label2.Location = new System.Drawing.Point(233, 251);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 20);
            this.label2.TabIndex = 7;
            this.label2.Text = "days";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(393, 281);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "at";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // purgeDate
            // 
            this.purgeDate.Location = new System.Drawing.Point(183, 281);
            this.purgeDate.Name = "purgeDate";
            this.purgeDate.Size = new System.Drawing.Size(200, 20);
            this.purgeDate.TabIndex = 4;
            // 
            // rbPurgeAssetOn
            // 
            this.rbPurgeAssetOn.Location = new System.Drawing.Point(33, 281);
            this.rbPurgeAssetOn.Name = "rbPurgeAssetOn";
            this.rbPurgeAssetOn.Size = new System.Drawing.Size(132, 20);
            this.rbPurgeAssetOn.TabIndex = 3;
            this.rbPurgeAssetOn.Text = "Purge asset on the";
            this.rbPurgeAssetOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbPurgeAssetOn.UseVisualStyleBackColor = true;
            // 
            // rbPurgeAssetIn
            // 
            this.rbPurgeAssetIn.Location = new System.Drawing.Point(33, 251);
            this.rbPurgeAssetIn.Name = "rbPurgeAssetIn";
            this.rbPurgeAssetIn.Size = new System.Drawing.Size(106, 20);
            this.rbPurgeAssetIn.TabIndex = 2;
            this.rbPurgeAssetIn.Text = "Purge asset in";
            this.rbPurgeAssetIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbPurgeAssetIn.UseVisualStyleBackColor = true;
            // 
            // rbNoPurge
            // 
            this.rbNoPurge.Checked = true;
            this.rbNoPurge.Location = new System.Drawing.Point(33, 221);
            this.rbNoPurge.Name = "rbNoPurge";
            this.rbNoPurge.Size = new System.Drawing.Size(134, 20);
            this.rbNoPurge.TabIndex = 1;
            this.rbNoPurge.TabStop = true;
            this.rbNoPurge.Text = "Do not purge Asset";
            this.rbNoPurge.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox2.Location = new System.Drawing.Point(19, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(624, 191);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Asset details";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel1.Controls.Add(this.ipdGridView1);
            this.panel1.Location = new System.Drawing.Point(6, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(612, 134);
            this.panel1.TabIndex = 1;
            // 
            // ipdGridView1
            // 
            this.ipdGridView1.AutoRefresh = true;
            this.ipdGridView1.CurrentPlugin = RenlaNix.CIPRemoteConstants.PluginGridType._DATA_LIST;
            this.ipdGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ipdGridView1.InsertMode = IpdDataGridControl.InsertMode.None;
            this.ipdGridView1.InstanceType = IpdDataGridControl.InstanceGridType.Other;
            this.ipdGridView1.IsActivated = false;
            this.ipdGridView1.LimitResult = -1;
            this.ipdGridView1.Location = new System.Drawing.Point(0, 0);
            this.ipdGridView1.Name = "ipdGridView1";
            this.ipdGridView1.PlayMode = IpdDataGridControl.PlayMode.None;
            this.ipdGridView1.Size = new System.Drawing.Size(612, 134);
            this.ipdGridView1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.AutoCheck = false;
            this.btnSave.AutoPaintButton = true;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSave.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSave.Checked = false;
            this.btnSave.CheckedState = LorviDor.IpdButton.enumCheckState.Normal;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColorButton = System.Drawing.Color.Black;
            this.btnSave.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnSave.IndexImageChecked = -1;
            this.btnSave.IndexImageDisable = -1;
            this.btnSave.IndexImageEnable = -1;
            this.btnSave.IndexImageMouseHover = -1;
            this.btnSave.LinkSurroundToAutoCheck = false;
            this.btnSave.Location = new System.Drawing.Point(521, 407);
            this.btnSave.MyImageList = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.NextControlToFocus = null;
            this.btnSave.RadiusButton = 2F;
            this.btnSave.ResizeSurroundedButton = 4;
            this.btnSave.ShowFocus = true;
            this.btnSave.Size = new System.Drawing.Size(72, 20);
            this.btnSave.SpaceSeparator = false;
            this.btnSave.Surround = false;
            this.btnSave.SurroundAllow = false;
            this.btnSave.SurroundColor = System.Drawing.Color.Empty;
            this.btnSave.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnSave.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnSave.TextButton = "Save";
            this.btnSave.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Normal;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(611, 407);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(68, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Normal;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // purgeHour
            // 
            this.purgeHour.Location = new System.Drawing.Point(413, 281);
            this.purgeHour.Name = "purgeHour";
            this.purgeHour.Size = new System.Drawing.Size(43, 20);
            this.purgeHour.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(452, 281);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 20);
            this.label4.TabIndex = 13;
            this.label4.Text = ":";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // purgeMinute
            // 
            this.purgeMinute.Location = new System.Drawing.Point(462, 281);
            this.purgeMinute.Name = "purgeMinute";
            this.purgeMinute.Size = new System.Drawing.Size(43, 20);
            this.purgeMinute.TabIndex = 14;
            // 
            // purgeMin
            // 
            this.purgeMin.Location = new System.Drawing.Point(460, 281);
            this.purgeMin.Name = "purgeMin";
            this.purgeMin.Size = new System.Drawing.Size(33, 20);
            this.purgeMin.TabIndex = 14;
            // 
            // frmPurgeAsset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(694, 457);
            this.Name = "frmPurgeAsset";
            this.Text = "Purge Asset";
            this.Load += new System.EventHandler(this.frmPurgeAsset_Load);
            this.pnlControls.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.purgeHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.purgeDays)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.purgeHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.purgeMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.purgeMin)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbPurgeAssetOn;
        private System.Windows.Forms.RadioButton rbPurgeAssetIn;
        private System.Windows.Forms.RadioButton rbNoPurge;
        private System.Windows.Forms.NumericUpDown purgeHours;
        private System.Windows.Forms.NumericUpDown purgeDays;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker purgeDate;
        private LorviDor.IpdButton btnSave;
        private LorviDor.IpdButton btnCancel;
        private System.Windows.Forms.Panel panel1;
        private IpdDataGridControl.IpdGridView ipdGridView1;
        private System.Windows.Forms.NumericUpDown purgeMinute;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown purgeHour;
        private System.Windows.Forms.NumericUpDown purgeMin;


    }
}
