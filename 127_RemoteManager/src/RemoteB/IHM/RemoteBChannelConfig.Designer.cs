namespace RemoteManager.RemoteB.IHM
{
    partial class RemoteBChannelConfig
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteBChannelConfig));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbFKey = new System.Windows.Forms.Label();
            this.ipdLabelRecorderName = new LorviDor.IpdLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStripRecorderName = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dgvChannel = new System.Windows.Forms.DataGridView();
            this.NameC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewImageColumn();
            this.Gan = new System.Windows.Forms.DataGridViewImageColumn();
            this.GanNum = new System.Windows.Forms.DataGridViewImageColumn();
            this.lbLinkedChannels = new System.Windows.Forms.Label();
            this.pboxType = new System.Windows.Forms.PictureBox();
            this.pBoxPos = new System.Windows.Forms.PictureBox();
            this.panelChannelZone = new System.Windows.Forms.Panel();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStripRecorderName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxPos)).BeginInit();
            this.panelChannelZone.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbFKey
            // 
            this.lbFKey.AutoSize = true;
            this.lbFKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFKey.ForeColor = System.Drawing.Color.Gold;
            this.lbFKey.Location = new System.Drawing.Point(50, 15);
            this.lbFKey.Name = "lbFKey";
            this.lbFKey.Size = new System.Drawing.Size(17, 16);
            this.lbFKey.TabIndex = 12;
            this.lbFKey.Text = "F";
            this.lbFKey.DoubleClick += new System.EventHandler(this.panelChannelZone_DoubleClick);
            // 
            // ipdLabelRecorderName
            // 
            this.ipdLabelRecorderName.AutoPaintButton = true;
            this.ipdLabelRecorderName.BackColor = System.Drawing.Color.Transparent;
            this.ipdLabelRecorderName.BackGroundColorFrom = System.Drawing.Color.SlateGray;
            this.ipdLabelRecorderName.BackGroundColorTo = System.Drawing.Color.Azure;
            this.ipdLabelRecorderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.ipdLabelRecorderName.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdLabelRecorderName.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleLeft;
            this.ipdLabelRecorderName.IndexImage = 0;
            this.ipdLabelRecorderName.LabelForeColor = System.Drawing.Color.White;
            this.ipdLabelRecorderName.Location = new System.Drawing.Point(1, 100);
            this.ipdLabelRecorderName.MyImageList = null;
            this.ipdLabelRecorderName.Name = "ipdLabelRecorderName";
            this.ipdLabelRecorderName.Radius = 10F;
            this.ipdLabelRecorderName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ipdLabelRecorderName.Size = new System.Drawing.Size(131, 23);
            this.ipdLabelRecorderName.TabIndex = 14;
            this.ipdLabelRecorderName.TextAlign = LorviDor.IpdLabel.enumTextAlign.MiddleCenter;
            this.ipdLabelRecorderName.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.ImageBeforeText;
            this.ipdLabelRecorderName.DoubleClick += new System.EventHandler(this.panelChannelZone_DoubleClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(43, 42);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(54, 53);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.DoubleClick += new System.EventHandler(this.panelChannelZone_DoubleClick);
            // 
            // contextMenuStripRecorderName
            // 
            this.contextMenuStripRecorderName.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItem});
            this.contextMenuStripRecorderName.Name = "contextMenuStripRecorderName";
            this.contextMenuStripRecorderName.Size = new System.Drawing.Size(153, 48);
            this.contextMenuStripRecorderName.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripRecorderName_Opening);
            // 
            // dgvChannel
            // 
            this.dgvChannel.AllowUserToAddRows = false;
            this.dgvChannel.AllowUserToDeleteRows = false;
            this.dgvChannel.AllowUserToResizeColumns = false;
            this.dgvChannel.AllowUserToResizeRows = false;
            this.dgvChannel.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvChannel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChannel.ColumnHeadersVisible = false;
            this.dgvChannel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameC,
            this.Type,
            this.Gan,
            this.GanNum});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvChannel.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvChannel.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvChannel.Location = new System.Drawing.Point(0, 156);
            this.dgvChannel.MultiSelect = false;
            this.dgvChannel.Name = "dgvChannel";
            this.dgvChannel.ReadOnly = true;
            this.dgvChannel.RowHeadersVisible = false;
            this.dgvChannel.Size = new System.Drawing.Size(171, 117);
            this.dgvChannel.TabIndex = 17;
            // 
            // NameC
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.NameC.DefaultCellStyle = dataGridViewCellStyle1;
            this.NameC.HeaderText = "Column1";
            this.NameC.Name = "NameC";
            this.NameC.ReadOnly = true;
            this.NameC.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.NameC.Width = 120;
            // 
            // Type
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.Type.DefaultCellStyle = dataGridViewCellStyle2;
            this.Type.HeaderText = "Column1";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Type.Width = 31;
            // 
            // Gan
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.NullValue = resources.GetObject("dataGridViewCellStyle3.NullValue");
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            this.Gan.DefaultCellStyle = dataGridViewCellStyle3;
            this.Gan.HeaderText = "Column1";
            this.Gan.Name = "Gan";
            this.Gan.ReadOnly = true;
            this.Gan.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Gan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Gan.Width = 21;
            // 
            // GanNum
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.NullValue = resources.GetObject("dataGridViewCellStyle4.NullValue");
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.GanNum.DefaultCellStyle = dataGridViewCellStyle4;
            this.GanNum.HeaderText = "Column1";
            this.GanNum.Name = "GanNum";
            this.GanNum.ReadOnly = true;
            this.GanNum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.GanNum.Width = 21;
            // 
            // lbLinkedChannels
            // 
            this.lbLinkedChannels.AutoSize = true;
            this.lbLinkedChannels.Location = new System.Drawing.Point(23, 140);
            this.lbLinkedChannels.Name = "lbLinkedChannels";
            this.lbLinkedChannels.Size = new System.Drawing.Size(91, 13);
            this.lbLinkedChannels.TabIndex = 16;
            this.lbLinkedChannels.Text = "Linked channels :";
            // 
            // pboxType
            // 
            this.pboxType.Location = new System.Drawing.Point(134, 100);
            this.pboxType.Name = "pboxType";
            this.pboxType.Size = new System.Drawing.Size(25, 23);
            this.pboxType.TabIndex = 18;
            this.pboxType.TabStop = false;
            this.pboxType.DoubleClick += new System.EventHandler(this.panelChannelZone_DoubleClick);
            // 
            // pBoxPos
            // 
            this.pBoxPos.Location = new System.Drawing.Point(156, 102);
            this.pBoxPos.Name = "pBoxPos";
            this.pBoxPos.Size = new System.Drawing.Size(19, 23);
            this.pBoxPos.TabIndex = 19;
            this.pBoxPos.TabStop = false;
            this.pBoxPos.DoubleClick += new System.EventHandler(this.panelChannelZone_DoubleClick);
            // 
            // panelChannelZone
            // 
            this.panelChannelZone.Controls.Add(this.ipdLabelRecorderName);
            this.panelChannelZone.Controls.Add(this.lbFKey);
            this.panelChannelZone.Controls.Add(this.pBoxPos);
            this.panelChannelZone.Controls.Add(this.pictureBox1);
            this.panelChannelZone.Controls.Add(this.pboxType);
            this.panelChannelZone.Location = new System.Drawing.Point(0, 3);
            this.panelChannelZone.Name = "panelChannelZone";
            this.panelChannelZone.Size = new System.Drawing.Size(175, 130);
            this.panelChannelZone.TabIndex = 20;
            this.panelChannelZone.DoubleClick += new System.EventHandler(this.panelChannelZone_DoubleClick);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.testToolStripMenuItem.Text = "test";
            // 
            // RemoteBChannelConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelChannelZone);
            this.Controls.Add(this.dgvChannel);
            this.Controls.Add(this.lbLinkedChannels);
            this.Name = "RemoteBChannelConfig";
            this.Size = new System.Drawing.Size(175, 277);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStripRecorderName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxPos)).EndInit();
            this.panelChannelZone.ResumeLayout(false);
            this.panelChannelZone.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbFKey;
        private System.Windows.Forms.PictureBox pictureBox1;
        private LorviDor.IpdLabel ipdLabelRecorderName;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRecorderName;
        private System.Windows.Forms.DataGridView dgvChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameC;
        private System.Windows.Forms.DataGridViewImageColumn Type;
        private System.Windows.Forms.DataGridViewImageColumn Gan;
        private System.Windows.Forms.DataGridViewImageColumn GanNum;
        private System.Windows.Forms.Label lbLinkedChannels;
        private System.Windows.Forms.PictureBox pboxType;
        private System.Windows.Forms.PictureBox pBoxPos;
        private System.Windows.Forms.Panel panelChannelZone;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
    }
}
