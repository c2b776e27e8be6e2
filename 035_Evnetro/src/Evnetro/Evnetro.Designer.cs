namespace Evnetro
{
	partial class Evnetro
	{
		/// <summary>
		/// Productions grid (10 columns, see Columns), the four production buttons, the
		/// description box, the row context menu and the two timers (counter every second,
		/// erase countdown every minute).
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.NumProd = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UniqueID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.XTChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Propriétés = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.Supprimer = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ViewEdits = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.AssociateAsRunLog = new System.Windows.Forms.ToolStripMenuItem();
			this.panelGrid = new System.Windows.Forms.Panel();
			this.panelSup = new System.Windows.Forms.Panel();
			this.btnDébutProd = new LorviDor.IpdButton();
			this.btnFinProd = new LorviDor.IpdButton();
			this.btnEnvoyer = new LorviDor.IpdButton();
			this.btnAnnuler = new LorviDor.IpdButton();
			this.lblTimer = new System.Windows.Forms.Label();
			this.lblPublication = new System.Windows.Forms.Label();
			this.lblStudioID = new System.Windows.Forms.Label();
			this.panelDescription = new System.Windows.Forms.Panel();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.btnSauver = new LorviDor.IpdButton();
			this.tmrCounter = new System.Windows.Forms.Timer(this.components);
			this.tmrErase = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.panelGrid.SuspendLayout();
			this.panelSup.SuspendLayout();
			this.panelDescription.SuspendLayout();
			this.SuspendLayout();
			// dataGridView1
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Column1, this.Column2, this.Column3, this.Column4, this.Column5,
				this.Column6, this.Column7, this.NumProd, this.UniqueID, this.XTChannel});
			this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_KeyPress);
			this.dataGridView1.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dataGridView1_RowStateChanged);
			this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
			this.dataGridView1.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);
			this.Column1.Name = "Column1";
			this.Column2.Name = "Column2";
			this.Column3.Name = "Column3";
			this.Column4.Name = "Column4";
			this.Column5.Name = "Column5";
			this.Column6.Name = "Column6";
			this.Column7.Name = "Column7";
			this.NumProd.Name = "NumProd";
			this.UniqueID.Name = "UniqueID";
			this.UniqueID.Visible = false;
			this.XTChannel.Name = "XTChannel";
			// contextMenuStrip1
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.Propriétés, this.toolStripSeparator1, this.Supprimer, this.toolStripSeparator2,
				this.ViewEdits, this.toolStripSeparator3, this.AssociateAsRunLog});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			this.contextMenuStrip1.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.contextMenuStrip1_Closing);
			this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
			this.Propriétés.Name = "Propriétés";
			this.Supprimer.Name = "Supprimer";
			this.ViewEdits.Name = "ViewEdits";
			this.ViewEdits.Click += new System.EventHandler(this.ViewEdits_Click);
			this.AssociateAsRunLog.Name = "AssociateAsRunLog";
			// panelGrid
			this.panelGrid.Controls.Add(this.dataGridView1);
			this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGrid.Name = "panelGrid";
			// panelSup: production buttons and counter
			this.btnDébutProd.Location = new System.Drawing.Point(4, 4);
			this.btnDébutProd.Name = "btnDébutProd";
			this.btnDébutProd.Size = new System.Drawing.Size(110, 32);
			this.btnDébutProd.Click += new System.EventHandler(this.btnDébutProd_Click);
			this.btnFinProd.Location = new System.Drawing.Point(118, 4);
			this.btnFinProd.Name = "btnFinProd";
			this.btnFinProd.Size = new System.Drawing.Size(110, 32);
			this.btnFinProd.Click += new System.EventHandler(this.btnFinProd_Click);
			this.btnEnvoyer.Location = new System.Drawing.Point(232, 4);
			this.btnEnvoyer.Name = "btnEnvoyer";
			this.btnEnvoyer.Size = new System.Drawing.Size(110, 32);
			this.btnEnvoyer.Click += new System.EventHandler(this.btnEnvoyer_Click);
			this.btnAnnuler.Location = new System.Drawing.Point(346, 4);
			this.btnAnnuler.Name = "btnAnnuler";
			this.btnAnnuler.Size = new System.Drawing.Size(110, 32);
			this.btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
			this.lblTimer.AutoSize = true;
			this.lblTimer.Location = new System.Drawing.Point(464, 12);
			this.lblTimer.Name = "lblTimer";
			this.lblTimer.Text = "00:00:00:00";
			this.lblPublication.AutoSize = true;
			this.lblPublication.Location = new System.Drawing.Point(560, 12);
			this.lblPublication.Name = "lblPublication";
			this.lblStudioID.AutoSize = true;
			this.lblStudioID.Location = new System.Drawing.Point(660, 12);
			this.lblStudioID.Name = "lblStudioID";
			this.lblStudioID.Visible = false;
			this.panelSup.Controls.Add(this.btnDébutProd);
			this.panelSup.Controls.Add(this.btnFinProd);
			this.panelSup.Controls.Add(this.btnEnvoyer);
			this.panelSup.Controls.Add(this.btnAnnuler);
			this.panelSup.Controls.Add(this.lblTimer);
			this.panelSup.Controls.Add(this.lblPublication);
			this.panelSup.Controls.Add(this.lblStudioID);
			this.panelSup.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSup.Name = "panelSup";
			this.panelSup.Size = new System.Drawing.Size(800, 40);
			// panelDescription: comment of the selected production
			this.lblDescription.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(800, 18);
			this.txtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Enter += new System.EventHandler(this.txtDescription_Enter);
			this.txtDescription.Leave += new System.EventHandler(this.txtDescription_Leave);
			this.btnSauver.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSauver.Name = "btnSauver";
			this.btnSauver.Size = new System.Drawing.Size(110, 32);
			this.btnSauver.Click += new System.EventHandler(this.btnSauver_Click);
			this.panelDescription.Controls.Add(this.txtDescription);
			this.panelDescription.Controls.Add(this.btnSauver);
			this.panelDescription.Controls.Add(this.lblDescription);
			this.panelDescription.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelDescription.Name = "panelDescription";
			this.panelDescription.Size = new System.Drawing.Size(800, 90);
			// timers
			this.tmrCounter.Enabled = true;
			this.tmrCounter.Interval = 1000;
			this.tmrCounter.Tick += new System.EventHandler(this.timer1_Tick);
			this.tmrErase.Enabled = true;
			this.tmrErase.Interval = 60000;
			this.tmrErase.Tick += new System.EventHandler(this.tmrErase_Tick);
			// Evnetro
			this.Controls.Add(this.panelGrid);
			this.Controls.Add(this.panelDescription);
			this.Controls.Add(this.panelSup);
			this.Name = "Evnetro";
			this.Size = new System.Drawing.Size(800, 500);
			this.Load += new System.EventHandler(this.Evnetro_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.panelGrid.ResumeLayout(false);
			this.panelSup.ResumeLayout(false);
			this.panelSup.PerformLayout();
			this.panelDescription.ResumeLayout(false);
			this.panelDescription.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
