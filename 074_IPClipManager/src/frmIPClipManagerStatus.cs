/*
 * Shows the live state of a CIPClipManager passed to the constructor: instance count, timer
 * status, HiLo mode flag, AVSP and database connection status, and the manager's pending clip
 * operations. A one-second timer calls the Update click handler whenever Auto Update is checked,
 * so manual and automatic refreshes follow the same path. Each refresh clears lstOperationClipLsm
 * and rebuilds it from OperationClipLsmList. The context-menu cancel reads a cell back from a row
 * that refresh built, so the two must agree on cell order. Cancel requests are passed to the
 * manager, and exceptions in these handlers are swallowed without feedback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;

namespace IPClipManager {
    [Serializable]
    public class frmIPClipManagerStatus : LorviDor.IpdForm {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox NbInstance;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSocketID;
        private System.Windows.Forms.TextBox txtMachineID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtConnectionAVSP;
        private System.Windows.Forms.TextBox txtConnectionDatabase;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Enabled in InitializeComponent with a 1000 ms interval, so it starts ticking as soon as
        /// the form exists; chbAutoUpdate decides whether a tick does anything.
        /// </summary>
        private System.Windows.Forms.Timer tmrRun;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView lstOperationClipLsm;
        private System.Windows.Forms.ColumnHeader columnHeader;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        /// <summary>
        /// Checked by default, so refreshes start automatically; unchecking it stops the per-second
        /// rebuild, and only the Update button refreshes.
        /// </summary>
        private System.Windows.Forms.CheckBox chbAutoUpdate;
        private LorviDor.IpdButton cmdClose;
        private LorviDor.IpdButton btnIPClipManagerStatus;
        private System.Windows.Forms.TextBox StatusTimer;
        private System.Windows.Forms.Label label6;
        private LorviDor.IpdButton btnCancelAllOperation;
        /// <summary>
        /// Attached only to lstOperationClipLsm, so a selected operation can be cancelled from that
        /// list alone.
        /// </summary>
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem mnuDeleteSelectedOperation;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Its first column, columnHeader7, has zero width, like the hidden leading column of the
        /// clip list.
        /// </summary>
        private System.Windows.Forms.ListView lstOperationHiLo;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtHiLoMode;
        /// <summary>
        /// The zero-width first column of lstOperationClipLsm; the refresh loop fills it with an
        /// empty cell.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader99;

        /// <summary>
        /// Set once in the constructor and read on every refresh; if it is null, each refresh
        /// throws at its first use and the catch leaves every field unchanged.
        /// </summary>
        CIPClipManager m_IPClipManager;
        /// <summary>
        /// InitializeComponent enables the timer before m_IPClipManager is assigned, but Tick
        /// arrives through the UI thread's message loop, so no refresh can run before this
        /// constructor returns.
        /// </summary>
        public frmIPClipManagerStatus( CIPClipManager _IPClipManager): base() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_IPClipManager = _IPClipManager;
            try {
                // A failure while applying colours is ignored, so the form still opens with its
                // default colours.
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch {}
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // components owns tmrRun, so disposing it here also stops the timer.
            if( disposing ) {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHiLoMode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.StatusTimer = new System.Windows.Forms.TextBox();
            this.NbInstance = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSocketID = new System.Windows.Forms.TextBox();
            this.txtMachineID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtConnectionAVSP = new System.Windows.Forms.TextBox();
            this.txtConnectionDatabase = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lstOperationClipLsm = new System.Windows.Forms.ListView();
            this.columnHeader99 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.tmrRun = new System.Windows.Forms.Timer(this.components);
            this.chbAutoUpdate = new System.Windows.Forms.CheckBox();
            this.btnIPClipManagerStatus = new LorviDor.IpdButton();
            this.cmdClose = new LorviDor.IpdButton();
            this.btnCancelAllOperation = new LorviDor.IpdButton();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.mnuDeleteSelectedOperation = new System.Windows.Forms.MenuItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lstOperationHiLo = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.pnlControls.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.groupBox1);
            this.pnlControls.Controls.Add(this.groupBox2);
            this.pnlControls.Controls.Add(this.groupBox3);
            this.pnlControls.Controls.Add(this.chbAutoUpdate);
            this.pnlControls.Controls.Add(this.btnCancelAllOperation);
            this.pnlControls.Controls.Add(this.btnIPClipManagerStatus);
            this.pnlControls.Controls.Add(this.cmdClose);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(1075, 545);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtHiLoMode);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.StatusTimer);
            this.groupBox1.Controls.Add(this.NbInstance);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtServer);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtSocketID);
            this.groupBox1.Controls.Add(this.txtMachineID);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtConnectionAVSP);
            this.groupBox1.Controls.Add(this.txtConnectionDatabase);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(10, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(243, 435);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Clip Manager Status";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(7, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(121, 23);
            this.label7.TabIndex = 23;
            this.label7.Text = "HiLo Mode";
            // 
            // txtHiLoMode
            // 
            this.txtHiLoMode.Location = new System.Drawing.Point(168, 71);
            this.txtHiLoMode.Name = "txtHiLoMode";
            this.txtHiLoMode.ReadOnly = true;
            this.txtHiLoMode.Size = new System.Drawing.Size(62, 20);
            this.txtHiLoMode.TabIndex = 22;
            this.txtHiLoMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(7, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 23);
            this.label6.TabIndex = 21;
            this.label6.Text = "Timer Status";
            // 
            // StatusTimer
            // 
            this.StatusTimer.Location = new System.Drawing.Point(168, 45);
            this.StatusTimer.Name = "StatusTimer";
            this.StatusTimer.ReadOnly = true;
            this.StatusTimer.Size = new System.Drawing.Size(62, 20);
            this.StatusTimer.TabIndex = 20;
            this.StatusTimer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // NbInstance
            // 
            this.NbInstance.Location = new System.Drawing.Point(169, 19);
            this.NbInstance.Name = "NbInstance";
            this.NbInstance.ReadOnly = true;
            this.NbInstance.Size = new System.Drawing.Size(62, 20);
            this.NbInstance.TabIndex = 19;
            this.NbInstance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(114, 23);
            this.label8.TabIndex = 17;
            this.label8.Text = "Nb Instance";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(88, 228);
            this.txtServer.Name = "txtServer";
            this.txtServer.ReadOnly = true;
            this.txtServer.Size = new System.Drawing.Size(144, 20);
            this.txtServer.TabIndex = 9;
            this.txtServer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            
            this.txtServer.DoubleClick += new System.EventHandler(this.txtServer_DoubleClick);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(9, 228);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 24);
            this.label5.TabIndex = 8;
            this.label5.Text = "Machine :";
            // 
            // txtSocketID
            // 
            this.txtSocketID.Location = new System.Drawing.Point(168, 156);
            this.txtSocketID.Name = "txtSocketID";
            this.txtSocketID.ReadOnly = true;
            this.txtSocketID.Size = new System.Drawing.Size(64, 20);
            this.txtSocketID.TabIndex = 7;
            this.txtSocketID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMachineID
            // 
            this.txtMachineID.Location = new System.Drawing.Point(168, 132);
            this.txtMachineID.Name = "txtMachineID";
            this.txtMachineID.ReadOnly = true;
            this.txtMachineID.Size = new System.Drawing.Size(64, 20);
            this.txtMachineID.TabIndex = 6;
            this.txtMachineID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(24, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 24);
            this.label4.TabIndex = 5;
            this.label4.Text = "Socket statique :";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(136, 24);
            this.label3.TabIndex = 4;
            this.label3.Text = "Machine ID :";
            // 
            // txtConnectionAVSP
            // 
            this.txtConnectionAVSP.Location = new System.Drawing.Point(168, 108);
            this.txtConnectionAVSP.Name = "txtConnectionAVSP";
            this.txtConnectionAVSP.ReadOnly = true;
            this.txtConnectionAVSP.Size = new System.Drawing.Size(64, 20);
            this.txtConnectionAVSP.TabIndex = 3;
            this.txtConnectionAVSP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtConnectionDatabase
            // 
            this.txtConnectionDatabase.Location = new System.Drawing.Point(168, 196);
            this.txtConnectionDatabase.Name = "txtConnectionDatabase";
            this.txtConnectionDatabase.ReadOnly = true;
            this.txtConnectionDatabase.Size = new System.Drawing.Size(64, 20);
            this.txtConnectionDatabase.TabIndex = 2;
            this.txtConnectionDatabase.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 24);
            this.label2.TabIndex = 1;
            this.label2.Text = "Communication Status :";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 196);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "Database Connection Status :";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lstOperationClipLsm);
            this.groupBox2.Location = new System.Drawing.Point(274, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(790, 241);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Current Operations";
            // 
            // lstOperationClipLsm
            // 
            this.lstOperationClipLsm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader99,
            this.columnHeader,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lstOperationClipLsm.FullRowSelect = true;
            this.lstOperationClipLsm.Location = new System.Drawing.Point(17, 22);
            this.lstOperationClipLsm.MultiSelect = false;
            this.lstOperationClipLsm.Name = "lstOperationClipLsm";
            this.lstOperationClipLsm.Size = new System.Drawing.Size(757, 203);
            this.lstOperationClipLsm.TabIndex = 12;
            this.lstOperationClipLsm.ContextMenu = this.contextMenu1;
            this.lstOperationClipLsm.UseCompatibleStateImageBehavior = false;
            this.lstOperationClipLsm.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader99
            // 
            this.columnHeader99.Text = "";
            this.columnHeader99.Width = 0;
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "Type Op";
            this.columnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader.Width = 150;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "SN Lsm";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "ID Provide";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "ID Lsm";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "ID Louth";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Tck Send SynchroDB";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 120;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "ID Op Client IP";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 153;
            // 
            // tmrRun
            // 
            this.tmrRun.Enabled = true;
            this.tmrRun.Interval = 1000;
            this.tmrRun.Tick += new System.EventHandler(this.tmrRun_Tick);
            // 
            // chbAutoUpdate
            // 
            this.chbAutoUpdate.Checked = true;
            this.chbAutoUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAutoUpdate.Location = new System.Drawing.Point(903, 517);
            this.chbAutoUpdate.Name = "chbAutoUpdate";
            this.chbAutoUpdate.Size = new System.Drawing.Size(95, 18);
            this.chbAutoUpdate.TabIndex = 12;
            this.chbAutoUpdate.Text = "Auto Update";
            // 
            // btnIPClipManagerStatus
            // 
            this.btnIPClipManagerStatus.AutoCheck = false;
            this.btnIPClipManagerStatus.AutoPaintButton = true;
            this.btnIPClipManagerStatus.BackColor = System.Drawing.Color.Transparent;
            this.btnIPClipManagerStatus.ButtonColorFrom = System.Drawing.Color.White;
            this.btnIPClipManagerStatus.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnIPClipManagerStatus.Checked = false;
            this.btnIPClipManagerStatus.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedOFF;
            this.btnIPClipManagerStatus.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIPClipManagerStatus.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIPClipManagerStatus.ForeColorButton = System.Drawing.Color.Black;
            this.btnIPClipManagerStatus.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnIPClipManagerStatus.IndexImageChecked = -1;
            this.btnIPClipManagerStatus.IndexImageDisable = -1;
            this.btnIPClipManagerStatus.IndexImageEnable = -1;
            this.btnIPClipManagerStatus.IndexImageMouseHover = -1;
            this.btnIPClipManagerStatus.LinkSurroundToAutoCheck = false;
            this.btnIPClipManagerStatus.Location = new System.Drawing.Point(10, 485);
            this.btnIPClipManagerStatus.MyImageList = null;
            this.btnIPClipManagerStatus.Name = "btnIPClipManagerStatus";
            this.btnIPClipManagerStatus.RadiusButton = 2;
            this.btnIPClipManagerStatus.ResizeSurroundedButton = 4;
            this.btnIPClipManagerStatus.ShowFocus = true;
            this.btnIPClipManagerStatus.Size = new System.Drawing.Size(243, 23);
            this.btnIPClipManagerStatus.SpaceSeparator = false;
            this.btnIPClipManagerStatus.Surround = false;
            this.btnIPClipManagerStatus.SurroundAllow = false;
            this.btnIPClipManagerStatus.SurroundColor = System.Drawing.Color.Empty;
            this.btnIPClipManagerStatus.SurroundType = LorviDor.IpdButton.enumSurroundType.CornerFour;
            this.btnIPClipManagerStatus.TabIndex = 14;
            this.btnIPClipManagerStatus.Text = "Update";
            this.btnIPClipManagerStatus.TextAjust = LorviDor.IpdButton.enumTextAjust.Accurate;
            this.btnIPClipManagerStatus.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnIPClipManagerStatus.TextButton = "Update";
            this.btnIPClipManagerStatus.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnIPClipManagerStatus.Click += new System.EventHandler(this.btnIPClipManagerStatus_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.AutoCheck = false;
            this.cmdClose.AutoPaintButton = true;
            this.cmdClose.BackColor = System.Drawing.Color.Transparent;
            this.cmdClose.ButtonColorFrom = System.Drawing.Color.White;
            this.cmdClose.ButtonColorTo = System.Drawing.Color.Gray;
            this.cmdClose.Checked = false;
            this.cmdClose.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedOFF;
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdClose.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClose.ForeColorButton = System.Drawing.Color.Black;
            this.cmdClose.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.cmdClose.IndexImageChecked = -1;
            this.cmdClose.IndexImageDisable = -1;
            this.cmdClose.IndexImageEnable = -1;
            this.cmdClose.IndexImageMouseHover = -1;
            this.cmdClose.LinkSurroundToAutoCheck = false;
            this.cmdClose.Location = new System.Drawing.Point(1006, 517);
            this.cmdClose.MyImageList = null;
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.RadiusButton = 2;
            this.cmdClose.ResizeSurroundedButton = 4;
            this.cmdClose.ShowFocus = true;
            this.cmdClose.Size = new System.Drawing.Size(60, 20);
            this.cmdClose.SpaceSeparator = false;
            this.cmdClose.Surround = false;
            this.cmdClose.SurroundAllow = false;
            this.cmdClose.SurroundColor = System.Drawing.Color.Empty;
            this.cmdClose.SurroundType = LorviDor.IpdButton.enumSurroundType.CornerFour;
            this.cmdClose.TabIndex = 15;
            this.cmdClose.Text = "Close";
            this.cmdClose.TextAjust = LorviDor.IpdButton.enumTextAjust.Accurate;
            this.cmdClose.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.cmdClose.TextButton = "Close";
            this.cmdClose.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // btnCancelAllOperation
            // 
            this.btnCancelAllOperation.AutoCheck = false;
            this.btnCancelAllOperation.AutoPaintButton = true;
            this.btnCancelAllOperation.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelAllOperation.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancelAllOperation.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancelAllOperation.Checked = false;
            this.btnCancelAllOperation.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedOFF;
            this.btnCancelAllOperation.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancelAllOperation.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelAllOperation.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancelAllOperation.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancelAllOperation.IndexImageChecked = -1;
            this.btnCancelAllOperation.IndexImageDisable = -1;
            this.btnCancelAllOperation.IndexImageEnable = -1;
            this.btnCancelAllOperation.IndexImageMouseHover = -1;
            this.btnCancelAllOperation.LinkSurroundToAutoCheck = false;
            this.btnCancelAllOperation.Location = new System.Drawing.Point(10, 456);
            this.btnCancelAllOperation.MyImageList = null;
            this.btnCancelAllOperation.Name = "btnCancelAllOperation";
            this.btnCancelAllOperation.RadiusButton = 2;
            this.btnCancelAllOperation.ResizeSurroundedButton = 4;
            this.btnCancelAllOperation.ShowFocus = true;
            this.btnCancelAllOperation.Size = new System.Drawing.Size(243, 23);
            this.btnCancelAllOperation.SpaceSeparator = false;
            this.btnCancelAllOperation.Surround = false;
            this.btnCancelAllOperation.SurroundAllow = false;
            this.btnCancelAllOperation.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancelAllOperation.SurroundType = LorviDor.IpdButton.enumSurroundType.CornerFour;
            this.btnCancelAllOperation.TabIndex = 16;
            this.btnCancelAllOperation.Text = "Cancel All Operations";
            this.btnCancelAllOperation.TextAjust = LorviDor.IpdButton.enumTextAjust.Accurate;
            this.btnCancelAllOperation.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancelAllOperation.TextButton = "Cancel All Operations";
            this.btnCancelAllOperation.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCancelAllOperation.Click += new System.EventHandler(this.btnCancelAllOperation_Click);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuDeleteSelectedOperation});
            // 
            // mnuDeleteSelectedOperation
            // 
            this.mnuDeleteSelectedOperation.Index = 0;
            this.mnuDeleteSelectedOperation.Text = "Cancel Selected Operation";
            this.mnuDeleteSelectedOperation.Click += new System.EventHandler(this.mnuDeleteSelectedOperation_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lstOperationHiLo);
            this.groupBox3.Location = new System.Drawing.Point(274, 267);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(790, 241);
            this.groupBox3.TabIndex = 17;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Current Hi Lo Operations";
            // 
            // lstOperationHiLo
            // 
            this.lstOperationHiLo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24,
            this.columnHeader25,
            this.columnHeader26});
            this.lstOperationHiLo.FullRowSelect = true;
            this.lstOperationHiLo.Location = new System.Drawing.Point(17, 22);
            this.lstOperationHiLo.MultiSelect = false;
            this.lstOperationHiLo.Name = "lstOperationHiLo";
            this.lstOperationHiLo.Size = new System.Drawing.Size(757, 203);
            this.lstOperationHiLo.TabIndex = 12;
            this.lstOperationHiLo.UseCompatibleStateImageBehavior = false;
            this.lstOperationHiLo.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "";
            this.columnHeader7.Width = 0;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Id";
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader15.Width = 63;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Op";
            this.columnHeader16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader16.Width = 63;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Status";
            this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader17.Width = 63;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Ticket";
            this.columnHeader18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader18.Width = 63;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "TimeOut";
            this.columnHeader19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader19.Width = 63;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Type";
            this.columnHeader20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader20.Width = 63;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "Id";
            this.columnHeader21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader21.Width = 63;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "Op";
            this.columnHeader22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader22.Width = 63;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "Status";
            this.columnHeader23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader23.Width = 63;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Ticket";
            this.columnHeader24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader24.Width = 63;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "TimeOut";
            this.columnHeader25.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader25.Width = 63;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "Type";
            this.columnHeader26.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader26.Width = 63;
            // 
            // frmIPClipManagerStatus
            // 
            this.AcceptButton = this.cmdClose;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1080, 568);
            this.MaximizeBox = false;
            this.Name = "frmIPClipManagerStatus";
            this.Text = "IPClipManager Status";
            this.TopMost = true;
            this.pnlControls.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Refreshes every field straight from the manager. The catch covers the whole body, so an
        /// exception part-way leaves earlier fields updated and later ones stale, and the list may
        /// be only partly rebuilt.
        /// </summary>
        private void btnIPClipManagerStatus_Click(object sender, System.EventArgs e)
        {
            try {
                NbInstance.Text = m_IPClipManager.NbInstance.ToString();
                StatusTimer.Text = m_IPClipManager.StatusTimer.ToString();
                if(m_IPClipManager.hiLoModeActivated == true)
                {
                    txtHiLoMode.Text = "YES";
                }
                else
                {
                    txtHiLoMode.Text = "NO";
                }
                // When AVSP is not connected, the machine and socket IDs show "-1" rather than
                // values from pAVSP.
                if(m_IPClipManager.Connection.IsConnectedToAVSP == true) {
                    txtMachineID.Text = m_IPClipManager.Connection.pAVSP.MyMachineID.ToString();
                    txtSocketID.Text = m_IPClipManager.Connection.pAVSP.MyCurrentSocketStatic.ToString();
                    txtConnectionAVSP.Text = "OK";
                    txtConnectionAVSP.BackColor = System.Drawing.Color.GreenYellow;
                }
                else {
                    txtMachineID.Text = "-1";
                    txtSocketID.Text = "-1";
                    txtConnectionAVSP.Text = "Not OK";
                    txtConnectionAVSP.BackColor = System.Drawing.Color.Red;
                }
                // The server name is shown only while connected to the database; otherwise the box
                // is cleared.
                if(m_IPClipManager.Connection.IsConnectedToDatabase == true) {
                    txtServer.Text = m_IPClipManager.Connection.pIpRemoteDb.WorkServerName;
                    txtConnectionDatabase.Text = "OK";
                    txtConnectionDatabase.BackColor = System.Drawing.Color.GreenYellow;
                }
                else {
                    txtServer.Text = "";
                    txtConnectionDatabase.Text = "Not OK";
                    txtConnectionDatabase.BackColor = System.Drawing.Color.Red;
                }

                int  i = 0;
                // The lock is on the list view control, not on OperationClipLsmList, and Count is
                // read again on every pass of the loop.
                lock(lstOperationClipLsm)
                {
                    lstOperationClipLsm.Items.Clear();
                    i = 0;
                    // Each element is cast to COperationClipLsm; an element of another type
                    // throws, and the list keeps only the rows added before it.
                    for( i = 0; i < m_IPClipManager.OperationClipLsmList.Count ; i ++ )
                    {
                        ListViewItem Item = new ListViewItem(i.ToString());
                        // The text given to the constructor becomes sub-item 0, and this clears
                        // it; an empty cell then fills the hidden column at index 0.
                        Item.SubItems.Clear();
                        Item.SubItems.Add("");

                        // mise ajour du type d'operation
                        switch( (short)((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).TypeOp )
                        {
                            case (short)COperationClipLsm.TypeOperationLsm.Make:
                                
                                if( ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).MakeForCopy == false )
                                    Item.SubItems.Add("Make clip " + ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).IDLsmOp);
                                else
                                    Item.SubItems.Add("Copy clip " + ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).IDLsmOp);
                            break;
                            case (short)COperationClipLsm.TypeOperationLsm.Update:
                                if( ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).UpdateForMove == true )
                                    Item.SubItems.Add("Move clip " + ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).IDLsmOp);
                                else
                                {
                                    if( ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).UpdateAfterCopy == true)
                                        Item.SubItems.Add("Copy clip " + ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).IDLsmOp);
                                    else if( ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).UpdateAfterMake == true)
                                        Item.SubItems.Add("Make clip " + ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).IDLsmOp);
                                    else
                                        Item.SubItems.Add("Update clip " + ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).IDLsmOp);
                                }
                            break;
                            case (short)COperationClipLsm.TypeOperationLsm.Move:
                                Item.SubItems.Add("Move clip " + ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).IDLsmOp);
                            break;
                            case (short)COperationClipLsm.TypeOperationLsm.Cancel:
                                Item.SubItems.Add("Cancel operation clip " + ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).IDLsmOp);
                            break;
                            case (short)COperationClipLsm.TypeOperationLsm.Delete:
                                Item.SubItems.Add("Delete clip " + ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).IDLsmOp);
                            break;
                            case (short)COperationClipLsm.TypeOperationLsm.DeleteAllClip:
                                // For DeleteAllClip the text shows only the Lsm serial number, not
                                // the whole IDLsmOp.
                                Item.SubItems.Add("Delete all clip for Lsm " + ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).IDLsmOp.LsmSerialNum.Value.ToString());
                            break;
                            // An unrecognised type still adds one cell, so the later cells keep
                            // their positions.
                            default:
                                Item.SubItems.Add("Unknown Cmd");
                            break;
                        }
                        Item.SubItems.Add(((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).IDLsmOp.LsmSerialNum.Value.ToString());
                        string strProvide = "";
                        // IDProvideByClientIP is tested as bit flags: both bits give "Lsm +
                        // Louth", one bit gives its own name, and neither gives an empty cell.
                        if( ( ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).IDProvideByClientIP & (int)COperationClipLsm.IDProvideByClientIPStatus.IDProvideByClientIP_Lsm ) != 0)
                        {
                            if( ( ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).IDProvideByClientIP & (int)COperationClipLsm.IDProvideByClientIPStatus.IDProvideByClientIP_Louth ) != 0)
                                strProvide = "Lsm + Louth";
                            else
                                strProvide = "Lsm";            
                        }
                        else if( ( ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).IDProvideByClientIP & (int)COperationClipLsm.IDProvideByClientIPStatus.IDProvideByClientIP_Louth ) != 0)
                            strProvide = "Louth";            
                        Item.SubItems.Add(strProvide);
                        // LsmID and Camera are joined with no separator, so 12 and 3 both show as
                        // "123".
                        Item.SubItems.Add( ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).IDLsmOp.LsmID.Value.ToString() + ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).IDLsmOp.Camera.Value.ToString());
                        Item.SubItems.Add( ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).IDLouthOp);
                        Item.SubItems.Add( ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).ticketSendOpSynchroDB.ToString());
                        // Cell 7, shown under "ID Op Client IP", holds NumOpDB; the
                        // cancel-selected handler reads it back.
                        Item.SubItems.Add( ((COperationClipLsm)m_IPClipManager.OperationClipLsmList[i]).NumOpDB.ToString());
                        lstOperationClipLsm.Items.Add(Item);
                    }
                }
            i = 0;
            }
            catch{}
        }

        /// <summary>
        /// Fires every 1000 ms and refreshes only while Auto Update is checked; the null EventArgs
        /// goes unused by the handler.
        /// </summary>
        private void tmrRun_Tick(object sender, System.EventArgs e)
        {
            if(chbAutoUpdate.Checked == true)
            {
                btnIPClipManagerStatus_Click(this,null);
            }
        }

        private void cmdClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnAVSPMonitor_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Passes the request to the manager and swallows any exception; the list changes only on
        /// the next refresh.
        /// </summary>
        private void btnCancelAllOperation_Click(object sender, System.EventArgs e)
        {
            try
            {
                m_IPClipManager.DeleteAllClipOperation();
            }
            catch(Exception)
            {
            }   
        }

        /// <summary>
        /// Cancels the single selected operation. MultiSelect is off, so the count is 0 or 1, and
        /// an empty selection reports an error code through ErrorManager.
        /// </summary>
        private void mnuDeleteSelectedOperation_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ListView.SelectedListViewItemCollection iClip = null ;
            try 
            {
                iClip = lstOperationClipLsm.SelectedItems ;
                if( iClip.Count == 1 )
                {
                    // The cell at index 7 holds NumOpDB. The constructor text is cleared and an
                    // empty cell fills the hidden column at index 0, then operation type 1, serial 2,
                    // provider 3, ID Lsm 4, ID Louth 5, ticket 6, NumOpDB 7. Adding, removing or
                    // reordering cells in the refresh loop shifts this index and cancels the wrong
                    // operation.
                    IpNumOpDB strNum = new IpNumOpDB(iClip[0].SubItems[7].Text) ;
                    // The list is not rebuilt here; a cancelled row stays visible until the next
                    // refresh.
                    m_IPClipManager.DeleteClipOperation( strNum ) ;
                }
                else
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(this,"IPCLIPMANAGER_ERROR_STATUSSELECTOPERATION");
                }
            }
            catch(Exception)
            {
            }             
        }

        /// <summary>
        /// Double-clicking the server box shows a message with the current time through frmError
        /// and changes nothing on this form.
        /// </summary>
        private void txtServer_DoubleClick(object sender, System.EventArgs e)
        {
            frmError.Instance.ShowMessage( RenlaNix.StaticMatrixFunction.FormMatrix, "DEBUG MESSAGE: " + DateTime.Now.ToLongTimeString() ) ;             
            
        }
    }
}
