namespace Remote_Installer
{
    partial class frmUpgradeDB
    {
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpgradeDB));
            this.label1 = new System.Windows.Forms.Label();
            this.bUpgrade = new LorviDor.IpdButton();
            this.bCancel = new LorviDor.IpdButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lVersion = new System.Windows.Forms.Label();
            this.lDatabase = new System.Windows.Forms.Label();
            this.lbDbVersion = new System.Windows.Forms.Label();
            this.lServer = new System.Windows.Forms.Label();
            this.lbDbName = new System.Windows.Forms.Label();
            this.lbDbServer = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lNewDbVersion = new System.Windows.Forms.Label();
            this.lbNeededDBVersion = new System.Windows.Forms.Label();
            this.lPackage = new System.Windows.Forms.Label();
            this.lbPackageVersion = new System.Windows.Forms.Label();
            this.pInformation = new System.Windows.Forms.Panel();
            this.pProgress = new System.Windows.Forms.Panel();
            this.lbFileProcessed = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.bClose = new LorviDor.IpdButton();
            this.tbReturnInfo = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pInformation.SuspendLayout();
            this.pProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label1.Location = new System.Drawing.Point(28, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(558, 34);
            this.label1.TabIndex = 7;
            this.label1.Text = "Upgrade Database";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bUpgrade
            // 
            this.bUpgrade.AutoCheck = false;
            this.bUpgrade.AutoPaintButton = true;
            this.bUpgrade.BackColor = System.Drawing.Color.Transparent;
            this.bUpgrade.ButtonColorFrom = System.Drawing.Color.White;
            this.bUpgrade.ButtonColorTo = System.Drawing.Color.Gray;
            this.bUpgrade.Checked = false;
            this.bUpgrade.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.bUpgrade.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bUpgrade.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.bUpgrade.EnabledColorFrom = System.Drawing.Color.Gray;
            this.bUpgrade.EnabledColorTo = System.Drawing.Color.White;
            this.bUpgrade.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bUpgrade.ForeColorButton = System.Drawing.Color.Black;
            this.bUpgrade.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.bUpgrade.IndexImageChecked = -1;
            this.bUpgrade.IndexImageDisable = -1;
            this.bUpgrade.IndexImageEnable = -1;
            this.bUpgrade.IndexImageMouseHover = -1;
            this.bUpgrade.LinkSurroundToAutoCheck = false;
            this.bUpgrade.Location = new System.Drawing.Point(163, 375);
            this.bUpgrade.MyImageList = null;
            this.bUpgrade.Name = "bUpgrade";
            this.bUpgrade.NextControlToFocus = null;
            this.bUpgrade.PreviousControlToFocus = null;
            this.bUpgrade.RadiusButton = 2F;
            this.bUpgrade.ResizeSurroundedButton = 4;
            this.bUpgrade.ShowFocus = true;
            this.bUpgrade.Size = new System.Drawing.Size(75, 23);
            this.bUpgrade.SpaceSeparator = false;
            this.bUpgrade.Surround = false;
            this.bUpgrade.SurroundAllow = false;
            this.bUpgrade.SurroundColor = System.Drawing.Color.Empty;
            this.bUpgrade.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.bUpgrade.TabIndex = 0;
            this.bUpgrade.TabStop = false;
            this.bUpgrade.Text = "Upgrade";
            this.bUpgrade.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.bUpgrade.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.bUpgrade.TextButton = "Upgrade";
            this.bUpgrade.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // bCancel
            // 
            this.bCancel.AutoCheck = false;
            this.bCancel.AutoPaintButton = true;
            this.bCancel.BackColor = System.Drawing.Color.Transparent;
            this.bCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.bCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.bCancel.Checked = false;
            this.bCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.bCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.bCancel.EnabledColorTo = System.Drawing.Color.White;
            this.bCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCancel.ForeColorButton = System.Drawing.Color.Black;
            this.bCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.bCancel.IndexImageChecked = -1;
            this.bCancel.IndexImageDisable = -1;
            this.bCancel.IndexImageEnable = -1;
            this.bCancel.IndexImageMouseHover = -1;
            this.bCancel.LinkSurroundToAutoCheck = false;
            this.bCancel.Location = new System.Drawing.Point(290, 375);
            this.bCancel.MyImageList = null;
            this.bCancel.Name = "bCancel";
            this.bCancel.NextControlToFocus = null;
            this.bCancel.PreviousControlToFocus = null;
            this.bCancel.RadiusButton = 2F;
            this.bCancel.ResizeSurroundedButton = 4;
            this.bCancel.ShowFocus = true;
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.SpaceSeparator = false;
            this.bCancel.Surround = false;
            this.bCancel.SurroundAllow = false;
            this.bCancel.SurroundColor = System.Drawing.Color.Empty;
            this.bCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.bCancel.TabIndex = 1;
            this.bCancel.TabStop = false;
            this.bCancel.Text = "Cancel";
            this.bCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.bCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.bCancel.TextButton = "Cancel";
            this.bCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.bCancel.Click += new System.EventHandler(this.bClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lVersion);
            this.groupBox1.Controls.Add(this.lDatabase);
            this.groupBox1.Controls.Add(this.lbDbVersion);
            this.groupBox1.Controls.Add(this.lServer);
            this.groupBox1.Controls.Add(this.lbDbName);
            this.groupBox1.Controls.Add(this.lbDbServer);
            this.groupBox1.Location = new System.Drawing.Point(87, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(354, 90);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Database Information";
            // 
            // lVersion
            // 
            this.lVersion.AutoSize = true;
            this.lVersion.Location = new System.Drawing.Point(119, 66);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(0, 13);
            this.lVersion.TabIndex = 0;
            // 
            // lDatabase
            // 
            this.lDatabase.AutoSize = true;
            this.lDatabase.Location = new System.Drawing.Point(119, 41);
            this.lDatabase.Name = "lDatabase";
            this.lDatabase.Size = new System.Drawing.Size(0, 13);
            this.lDatabase.TabIndex = 0;
            // 
            // lbDbVersion
            // 
            this.lbDbVersion.AutoSize = true;
            this.lbDbVersion.Location = new System.Drawing.Point(38, 66);
            this.lbDbVersion.Name = "lbDbVersion";
            this.lbDbVersion.Size = new System.Drawing.Size(48, 13);
            this.lbDbVersion.TabIndex = 0;
            this.lbDbVersion.Text = "Version :";
            // 
            // lServer
            // 
            this.lServer.AutoSize = true;
            this.lServer.Location = new System.Drawing.Point(119, 16);
            this.lServer.Name = "lServer";
            this.lServer.Size = new System.Drawing.Size(0, 13);
            this.lServer.TabIndex = 0;
            // 
            // lbDbName
            // 
            this.lbDbName.AutoSize = true;
            this.lbDbName.Location = new System.Drawing.Point(38, 41);
            this.lbDbName.Name = "lbDbName";
            this.lbDbName.Size = new System.Drawing.Size(59, 13);
            this.lbDbName.TabIndex = 0;
            this.lbDbName.Text = "Database :";
            // 
            // lbDbServer
            // 
            this.lbDbServer.AutoSize = true;
            this.lbDbServer.Location = new System.Drawing.Point(38, 16);
            this.lbDbServer.Name = "lbDbServer";
            this.lbDbServer.Size = new System.Drawing.Size(44, 13);
            this.lbDbServer.TabIndex = 0;
            this.lbDbServer.Text = "Server :";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lNewDbVersion);
            this.groupBox2.Controls.Add(this.lbNeededDBVersion);
            this.groupBox2.Controls.Add(this.lPackage);
            this.groupBox2.Controls.Add(this.lbPackageVersion);
            this.groupBox2.Location = new System.Drawing.Point(87, 192);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(354, 90);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Package Information";
            // 
            // lNewDbVersion
            // 
            this.lNewDbVersion.AutoSize = true;
            this.lNewDbVersion.Location = new System.Drawing.Point(184, 60);
            this.lNewDbVersion.Name = "lNewDbVersion";
            this.lNewDbVersion.Size = new System.Drawing.Size(0, 13);
            this.lNewDbVersion.TabIndex = 0;
            // 
            // lbNeededDBVersion
            // 
            this.lbNeededDBVersion.AutoSize = true;
            this.lbNeededDBVersion.Location = new System.Drawing.Point(38, 60);
            this.lbNeededDBVersion.Name = "lbNeededDBVersion";
            this.lbNeededDBVersion.Size = new System.Drawing.Size(137, 13);
            this.lbNeededDBVersion.TabIndex = 0;
            this.lbNeededDBVersion.Text = "Needed Database version :";
            // 
            // lPackage
            // 
            this.lPackage.AutoSize = true;
            this.lPackage.Location = new System.Drawing.Point(184, 32);
            this.lPackage.Name = "lPackage";
            this.lPackage.Size = new System.Drawing.Size(0, 13);
            this.lPackage.TabIndex = 0;
            // 
            // lbPackageVersion
            // 
            this.lbPackageVersion.AutoSize = true;
            this.lbPackageVersion.Location = new System.Drawing.Point(38, 32);
            this.lbPackageVersion.Name = "lbPackageVersion";
            this.lbPackageVersion.Size = new System.Drawing.Size(93, 13);
            this.lbPackageVersion.TabIndex = 0;
            this.lbPackageVersion.Text = "Package version :";
            // 
            // pInformation
            // 
            this.pInformation.BackColor = System.Drawing.SystemColors.Control;
            this.pInformation.Controls.Add(this.groupBox2);
            this.pInformation.Controls.Add(this.groupBox1);
            this.pInformation.Controls.Add(this.bCancel);
            this.pInformation.Controls.Add(this.bUpgrade);
            this.pInformation.Location = new System.Drawing.Point(83, 59);
            this.pInformation.Name = "pInformation";
            this.pInformation.Size = new System.Drawing.Size(528, 425);
            this.pInformation.TabIndex = 5;
            // 
            // pProgress
            // 
            this.pProgress.BackColor = System.Drawing.SystemColors.Control;
            this.pProgress.Controls.Add(this.lbFileProcessed);
            this.pProgress.Controls.Add(this.progressBar1);
            this.pProgress.Controls.Add(this.bClose);
            this.pProgress.Controls.Add(this.tbReturnInfo);
            this.pProgress.Location = new System.Drawing.Point(83, 59);
            this.pProgress.Name = "pProgress";
            this.pProgress.Size = new System.Drawing.Size(528, 428);
            this.pProgress.TabIndex = 4;
            this.pProgress.Visible = false;
            // 
            // lbFileProcessed
            // 
            this.lbFileProcessed.Location = new System.Drawing.Point(117, 169);
            this.lbFileProcessed.Name = "lbFileProcessed";
            this.lbFileProcessed.Size = new System.Drawing.Size(294, 23);
            this.lbFileProcessed.TabIndex = 3;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(117, 203);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(294, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // bClose
            // 
            this.bClose.AutoCheck = false;
            this.bClose.AutoPaintButton = true;
            this.bClose.BackColor = System.Drawing.Color.Transparent;
            this.bClose.ButtonColorFrom = System.Drawing.Color.White;
            this.bClose.ButtonColorTo = System.Drawing.Color.Gray;
            this.bClose.Checked = false;
            this.bClose.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.bClose.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.bClose.EnabledColorFrom = System.Drawing.Color.Gray;
            this.bClose.EnabledColorTo = System.Drawing.Color.White;
            this.bClose.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bClose.ForeColorButton = System.Drawing.Color.Black;
            this.bClose.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.bClose.IndexImageChecked = -1;
            this.bClose.IndexImageDisable = -1;
            this.bClose.IndexImageEnable = -1;
            this.bClose.IndexImageMouseHover = -1;
            this.bClose.LinkSurroundToAutoCheck = false;
            this.bClose.Location = new System.Drawing.Point(443, 388);
            this.bClose.MyImageList = null;
            this.bClose.Name = "bClose";
            this.bClose.NextControlToFocus = null;
            this.bClose.PreviousControlToFocus = null;
            this.bClose.RadiusButton = 2F;
            this.bClose.ResizeSurroundedButton = 4;
            this.bClose.ShowFocus = true;
            this.bClose.Size = new System.Drawing.Size(70, 20);
            this.bClose.SpaceSeparator = false;
            this.bClose.Surround = false;
            this.bClose.SurroundAllow = false;
            this.bClose.SurroundColor = System.Drawing.Color.Empty;
            this.bClose.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.bClose.TabIndex = 2;
            this.bClose.TabStop = false;
            this.bClose.Text = "Close";
            this.bClose.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.bClose.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.bClose.TextButton = "Close";
            this.bClose.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // tbReturnInfo
            // 
            this.tbReturnInfo.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbReturnInfo.Location = new System.Drawing.Point(33, 39);
            this.tbReturnInfo.Multiline = true;
            this.tbReturnInfo.Name = "tbReturnInfo";
            this.tbReturnInfo.ReadOnly = true;
            this.tbReturnInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbReturnInfo.Size = new System.Drawing.Size(470, 330);
            this.tbReturnInfo.TabIndex = 1;
            this.tbReturnInfo.WordWrap = false;
            // 
            // frmUpgradeDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(610, 483);
            this.Controls.Add(this.pProgress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pInformation);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUpgradeDB";
            this.Text = "Upgrade Database";
            this.Load += new System.EventHandler(this.frmUpgradeDB_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUpgradeDB_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pInformation.ResumeLayout(false);
            this.pProgress.ResumeLayout(false);
            this.pProgress.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private LorviDor.IpdButton bUpgrade;
        private LorviDor.IpdButton bCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lVersion;
        private System.Windows.Forms.Label lDatabase;
        private System.Windows.Forms.Label lbDbVersion;
        private System.Windows.Forms.Label lServer;
        private System.Windows.Forms.Label lbDbName;
        private System.Windows.Forms.Label lbDbServer;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lNewDbVersion;
        private System.Windows.Forms.Label lbNeededDBVersion;
        private System.Windows.Forms.Label lPackage;
        private System.Windows.Forms.Label lbPackageVersion;
        private System.Windows.Forms.Panel pInformation;
        private System.Windows.Forms.Panel pProgress;
        private System.Windows.Forms.Label lbFileProcessed;
        private System.Windows.Forms.ProgressBar progressBar1;
        private LorviDor.IpdButton bClose;
        private System.Windows.Forms.TextBox tbReturnInfo;
    }
}
