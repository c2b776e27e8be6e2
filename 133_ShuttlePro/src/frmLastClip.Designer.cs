namespace ShuttlePro
{
    public partial class frmLastClip: System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        public frmLastClip(PlayerControler.CClipSummary[] _ClipList,Settings.CSettingList.ModeId _modeID)
        {
            try
            {
                InitializeComponent();
                m_ClipList = _ClipList;
                m_modeId = _modeID;
                UpdateClipList();
                SourceCol.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                SourceCol.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                SourceCol.DefaultCellStyle.ForeColor = System.Drawing.Color.DarkSlateGray;
                SourceCol.Width = 92;
                LsmIDCol.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                LsmIDCol.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                LsmIDCol.DefaultCellStyle.ForeColor = System.Drawing.Color.DarkSlateGray;
                LsmIDCol.Width = 70;
                NameCol.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                NameCol.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                NameCol.DefaultCellStyle.ForeColor = System.Drawing.Color.DarkSlateGray;
                NameCol.Width = 162;
            }
            catch (System.Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Libération des ressources utilisées.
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
            this.components = new System.ComponentModel.Container();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.SourceCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LsmIDCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datagridViewClipList = new LorviDor.IpdDataGridView(this.components);
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datagridViewClipList)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.statusStrip1.Location = new System.Drawing.Point(0, 410);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(424, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.toolStripStatusLabel1.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(94, 17);
            this.toolStripStatusLabel1.Text = "Menu = Escape   ";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.toolStripStatusLabel2.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusLabel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(134, 17);
            this.toolStripStatusLabel2.Spring = true;
            this.toolStripStatusLabel2.Text = "Enter = append to dft PL ";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.toolStripStatusLabel3.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusLabel3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(150, 17);
            this.toolStripStatusLabel3.Spring = true;
            this.toolStripStatusLabel3.Text = "Shift+Enter = insert in dft PL";
            // 
            // SourceCol
            // 
            this.SourceCol.HeaderText = "Source";
            this.SourceCol.Name = "SourceCol";
            this.SourceCol.ReadOnly = true;
            // 
            // LsmIDCol
            // 
            this.LsmIDCol.HeaderText = "LsmID";
            this.LsmIDCol.Name = "LsmIDCol";
            this.LsmIDCol.ReadOnly = true;
            // 
            // NameCol
            // 
            this.NameCol.HeaderText = "Name";
            this.NameCol.Name = "NameCol";
            this.NameCol.ReadOnly = true;
            // 
            // datagridViewClipList
            // 
            this.datagridViewClipList.AllowUserToAddRows = false;
            this.datagridViewClipList.AllowUserToDeleteRows = false;
            this.datagridViewClipList.AllowUserToResizeRows = false;
            this.datagridViewClipList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.datagridViewClipList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.datagridViewClipList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.datagridViewClipList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridViewClipList.ColumnHeadersVisible = false;
            this.datagridViewClipList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameCol,
            this.LsmIDCol,
            this.SourceCol});
            this.datagridViewClipList.DisableScrollbar = false;
            this.datagridViewClipList.Dock = System.Windows.Forms.DockStyle.Top;
            this.datagridViewClipList.Location = new System.Drawing.Point(0, 0);
            this.datagridViewClipList.MultiSelect = false;
            this.datagridViewClipList.Name = "datagridViewClipList";
            this.datagridViewClipList.NextControlToFocus = null;
            this.datagridViewClipList.PreviousControlToFocus = null;
            this.datagridViewClipList.RowHeadersVisible = false;
            this.datagridViewClipList.RowTemplate.ReadOnly = true;
            this.datagridViewClipList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.datagridViewClipList.Size = new System.Drawing.Size(384, 407);
            this.datagridViewClipList.TabIndex = 1;
            // 
            // frmLastClip
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(384, 432);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.datagridViewClipList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLastClip";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmTrainSelect";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datagridViewClipList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private PlayerControler.CClipSummary[] m_ClipList;

        private System.Windows.Forms.DataGridViewTextBoxColumn SourceCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn LsmIDCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameCol;

        private LorviDor.IpdDataGridView datagridViewClipList;

        private Settings.CSettingList.ModeId m_modeId;

        private int m_LogType = 49;

    }
}
