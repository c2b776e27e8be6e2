namespace XFileManager
{
    partial class frmTransferMonitoring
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.pnlClipLimit = new System.Windows.Forms.Panel();
            this.pnlClipDuration = new System.Windows.Forms.Panel();
            this.tbTotalClipDuration = new LorviDor.IpdTextBox.IpdTextBox(this.components);
            this.tbRemainingClipDuration = new LorviDor.IpdTextBox.IpdTextBox(this.components);
            this.lblTotalClipDuration = new System.Windows.Forms.Label();
            this.lblRemainingClipDuration = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlProgressBar = new System.Windows.Forms.Panel();
            this.pgrClipCreated = new LorviDor.IpdProgressBar();
            this.pnlLabelClipCreated = new System.Windows.Forms.Panel();
            this.lblNbClip = new System.Windows.Forms.Label();
            this.lblClipCreated = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ipdComboBox1 = new LorviDor.ipdComboBox(this.components);
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.btnCurrent = new LorviDor.IpdButton();
            this.btnClearHistory = new LorviDor.IpdButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnJobCancel = new LorviDor.IpdButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnRefresh = new LorviDor.IpdButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnClearSelected = new LorviDor.IpdButton();
            this.panel2.SuspendLayout();
            this.pnlClipLimit.SuspendLayout();
            this.pnlClipDuration.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlProgressBar.SuspendLayout();
            this.pnlLabelClipCreated.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.Controls.Add(this.panel11);
            this.panel2.Controls.Add(this.pnlClipLimit);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(668, 365);
            this.panel2.TabIndex = 3;
            // 
            // panel11
            // 
            this.panel11.AutoSize = true;
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(0, 59);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(668, 276);
            this.panel11.TabIndex = 7;
            // 
            // pnlClipLimit
            // 
            this.pnlClipLimit.Controls.Add(this.pnlClipDuration);
            this.pnlClipLimit.Controls.Add(this.panel12);
            this.pnlClipLimit.Controls.Add(this.panel1);
            this.pnlClipLimit.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlClipLimit.Location = new System.Drawing.Point(0, 0);
            this.pnlClipLimit.Name = "pnlClipLimit";
            this.pnlClipLimit.Size = new System.Drawing.Size(668, 59);
            this.pnlClipLimit.TabIndex = 5;
            // 
            // pnlClipDuration
            // 
            this.pnlClipDuration.Controls.Add(this.tbTotalClipDuration);
            this.pnlClipDuration.Controls.Add(this.tbRemainingClipDuration);
            this.pnlClipDuration.Controls.Add(this.lblTotalClipDuration);
            this.pnlClipDuration.Controls.Add(this.lblRemainingClipDuration);
            this.pnlClipDuration.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlClipDuration.Location = new System.Drawing.Point(362, 0);
            this.pnlClipDuration.Name = "pnlClipDuration";
            this.pnlClipDuration.Size = new System.Drawing.Size(276, 59);
            this.pnlClipDuration.TabIndex = 5;
            // 
            // tbTotalClipDuration
            // 
            this.tbTotalClipDuration.AutoPaint = true;
            this.tbTotalClipDuration.Enabled = false;
            this.tbTotalClipDuration.Location = new System.Drawing.Point(140, 31);
            this.tbTotalClipDuration.Name = "tbTotalClipDuration";
            this.tbTotalClipDuration.NextControlToFocus = null;
            this.tbTotalClipDuration.PreviousControlToFocus = null;
            this.tbTotalClipDuration.SelectAllWhenFocused = false;
            this.tbTotalClipDuration.Size = new System.Drawing.Size(65, 20);
            this.tbTotalClipDuration.TabIndex = 1;
            this.tbTotalClipDuration.TabStop = false;
            this.tbTotalClipDuration.Text = "00h00m00s";
            // 
            // tbRemainingClipDuration
            // 
            this.tbRemainingClipDuration.AutoPaint = true;
            this.tbRemainingClipDuration.Enabled = false;
            this.tbRemainingClipDuration.Location = new System.Drawing.Point(6, 32);
            this.tbRemainingClipDuration.Name = "tbRemainingClipDuration";
            this.tbRemainingClipDuration.NextControlToFocus = null;
            this.tbRemainingClipDuration.PreviousControlToFocus = null;
            this.tbRemainingClipDuration.SelectAllWhenFocused = false;
            this.tbRemainingClipDuration.Size = new System.Drawing.Size(65, 20);
            this.tbRemainingClipDuration.TabIndex = 1;
            this.tbRemainingClipDuration.TabStop = false;
            this.tbRemainingClipDuration.Text = "00h00m00s";
            // 
            // lblTotalClipDuration
            // 
            this.lblTotalClipDuration.Location = new System.Drawing.Point(137, 7);
            this.lblTotalClipDuration.Name = "lblTotalClipDuration";
            this.lblTotalClipDuration.Size = new System.Drawing.Size(128, 23);
            this.lblTotalClipDuration.TabIndex = 0;
            this.lblTotalClipDuration.Text = "Total Clip duration";
            this.lblTotalClipDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRemainingClipDuration
            // 
            this.lblRemainingClipDuration.Location = new System.Drawing.Point(6, 6);
            this.lblRemainingClipDuration.Name = "lblRemainingClipDuration";
            this.lblRemainingClipDuration.Size = new System.Drawing.Size(128, 23);
            this.lblRemainingClipDuration.TabIndex = 0;
            this.lblRemainingClipDuration.Text = "Remaining Clip duration";
            this.lblRemainingClipDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel12
            // 
            this.panel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel12.Location = new System.Drawing.Point(320, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(42, 59);
            this.panel12.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlProgressBar);
            this.panel1.Controls.Add(this.pnlLabelClipCreated);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 59);
            this.panel1.TabIndex = 4;
            // 
            // pnlProgressBar
            // 
            this.pnlProgressBar.Controls.Add(this.pgrClipCreated);
            this.pnlProgressBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProgressBar.Location = new System.Drawing.Point(0, 32);
            this.pnlProgressBar.Name = "pnlProgressBar";
            this.pnlProgressBar.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.pnlProgressBar.Size = new System.Drawing.Size(320, 25);
            this.pnlProgressBar.TabIndex = 4;
            // 
            // pgrClipCreated
            // 
            this.pgrClipCreated.DisplayCurrentValue = false;
            this.pgrClipCreated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgrClipCreated.Location = new System.Drawing.Point(5, 0);
            this.pgrClipCreated.Name = "pgrClipCreated";
            this.pgrClipCreated.Size = new System.Drawing.Size(310, 20);
            this.pgrClipCreated.TabIndex = 9;
            // 
            // pnlLabelClipCreated
            // 
            this.pnlLabelClipCreated.Controls.Add(this.lblNbClip);
            this.pnlLabelClipCreated.Controls.Add(this.lblClipCreated);
            this.pnlLabelClipCreated.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLabelClipCreated.Location = new System.Drawing.Point(0, 0);
            this.pnlLabelClipCreated.Name = "pnlLabelClipCreated";
            this.pnlLabelClipCreated.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.pnlLabelClipCreated.Size = new System.Drawing.Size(320, 32);
            this.pnlLabelClipCreated.TabIndex = 5;
            // 
            // lblNbClip
            // 
            this.lblNbClip.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblNbClip.Location = new System.Drawing.Point(249, 5);
            this.lblNbClip.Name = "lblNbClip";
            this.lblNbClip.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblNbClip.Size = new System.Drawing.Size(66, 27);
            this.lblNbClip.TabIndex = 9;
            this.lblNbClip.Text = "Current/\r\nMax";
            this.lblNbClip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblClipCreated
            // 
            this.lblClipCreated.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblClipCreated.Location = new System.Drawing.Point(5, 5);
            this.lblClipCreated.Name = "lblClipCreated";
            this.lblClipCreated.Size = new System.Drawing.Size(238, 27);
            this.lblClipCreated.TabIndex = 2;
            this.lblClipCreated.Text = "Number of clips you have created on the server: ";
            this.lblClipCreated.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ipdComboBox1);
            this.panel3.Controls.Add(this.panel9);
            this.panel3.Controls.Add(this.btnCurrent);
            this.panel3.Controls.Add(this.btnClearHistory);
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.btnJobCancel);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.btnRefresh);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.btnClearSelected);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 335);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(5, 5, 10, 5);
            this.panel3.Size = new System.Drawing.Size(668, 30);
            this.panel3.TabIndex = 1;
            // 
            // ipdComboBox1
            // 
            this.ipdComboBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ipdComboBox1.FormattingEnabled = true;
            this.ipdComboBox1.Location = new System.Drawing.Point(143, 5);
            this.ipdComboBox1.Name = "ipdComboBox1";
            this.ipdComboBox1.NextControlToFocus = null;
            this.ipdComboBox1.PreviousControlToFocus = null;
            this.ipdComboBox1.Size = new System.Drawing.Size(161, 21);
            this.ipdComboBox1.TabIndex = 0;
            this.ipdComboBox1.TabStop = false;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.panel10);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel9.Location = new System.Drawing.Point(133, 5);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(10, 20);
            this.panel9.TabIndex = 9;
            // 
            // panel10
            // 
            this.panel10.Location = new System.Drawing.Point(715, 5);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(10, 20);
            this.panel10.TabIndex = 6;
            // 
            // btnCurrent
            // 
            this.btnCurrent.AutoCheck = true;
            this.btnCurrent.AutoPaintButton = true;
            this.btnCurrent.BackColor = System.Drawing.Color.Transparent;
            this.btnCurrent.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCurrent.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCurrent.Checked = false;
            this.btnCurrent.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnCurrent.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCurrent.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnCurrent.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCurrent.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCurrent.EnabledColorTo = System.Drawing.Color.White;
            this.btnCurrent.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCurrent.ForeColorButton = System.Drawing.Color.Black;
            this.btnCurrent.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnCurrent.IndexImageChecked = -1;
            this.btnCurrent.IndexImageDisable = -1;
            this.btnCurrent.IndexImageEnable = -1;
            this.btnCurrent.IndexImageMouseHover = -1;
            this.btnCurrent.LinkSurroundToAutoCheck = false;
            this.btnCurrent.Location = new System.Drawing.Point(5, 5);
            this.btnCurrent.MyImageList = null;
            this.btnCurrent.Name = "btnCurrent";
            this.btnCurrent.NextControlToFocus = null;
            this.btnCurrent.PreviousControlToFocus = null;
            this.btnCurrent.RadiusButton = 2F;
            this.btnCurrent.ResizeSurroundedButton = 4;
            this.btnCurrent.ShowFocus = true;
            this.btnCurrent.Size = new System.Drawing.Size(128, 20);
            this.btnCurrent.SpaceSeparator = false;
            this.btnCurrent.Surround = false;
            this.btnCurrent.SurroundAllow = false;
            this.btnCurrent.SurroundColor = System.Drawing.Color.Empty;
            this.btnCurrent.SurroundType = LorviDor.IpdButton.enumSurroundType.Include;
            this.btnCurrent.TabIndex = 8;
            this.btnCurrent.TabStop = false;
            this.btnCurrent.Text = "Current";
            this.btnCurrent.TextAjust = LorviDor.IpdButton.enumTextAjust.Left;
            this.btnCurrent.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.btnCurrent.TextButton = "Current";
            this.btnCurrent.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
            // 
            // btnClearHistory
            // 
            this.btnClearHistory.AutoCheck = false;
            this.btnClearHistory.AutoPaintButton = true;
            this.btnClearHistory.BackColor = System.Drawing.Color.Transparent;
            this.btnClearHistory.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClearHistory.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClearHistory.Checked = false;
            this.btnClearHistory.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnClearHistory.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearHistory.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnClearHistory.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClearHistory.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClearHistory.EnabledColorTo = System.Drawing.Color.White;
            this.btnClearHistory.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearHistory.ForeColorButton = System.Drawing.Color.Black;
            this.btnClearHistory.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnClearHistory.IndexImageChecked = -1;
            this.btnClearHistory.IndexImageDisable = -1;
            this.btnClearHistory.IndexImageEnable = -1;
            this.btnClearHistory.IndexImageMouseHover = -1;
            this.btnClearHistory.LinkSurroundToAutoCheck = false;
            this.btnClearHistory.Location = new System.Drawing.Point(308, 5);
            this.btnClearHistory.MyImageList = null;
            this.btnClearHistory.Name = "btnClearHistory";
            this.btnClearHistory.NextControlToFocus = null;
            this.btnClearHistory.PreviousControlToFocus = null;
            this.btnClearHistory.RadiusButton = 2F;
            this.btnClearHistory.ResizeSurroundedButton = 4;
            this.btnClearHistory.ShowFocus = true;
            this.btnClearHistory.Size = new System.Drawing.Size(80, 20);
            this.btnClearHistory.SpaceSeparator = false;
            this.btnClearHistory.Surround = false;
            this.btnClearHistory.SurroundAllow = false;
            this.btnClearHistory.SurroundColor = System.Drawing.Color.Empty;
            this.btnClearHistory.SurroundType = LorviDor.IpdButton.enumSurroundType.Include;
            this.btnClearHistory.TabIndex = 0;
            this.btnClearHistory.TabStop = false;
            this.btnClearHistory.Text = "Clear History";
            this.btnClearHistory.TextAjust = LorviDor.IpdButton.enumTextAjust.Left;
            this.btnClearHistory.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.btnClearHistory.TextButton = "Clear History";
            this.btnClearHistory.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
            this.btnClearHistory.Click += new System.EventHandler(this.btnClearHistory_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(388, 5);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(10, 20);
            this.panel7.TabIndex = 9;
            // 
            // panel8
            // 
            this.panel8.Location = new System.Drawing.Point(715, 5);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(10, 20);
            this.panel8.TabIndex = 6;
            // 
            // btnJobCancel
            // 
            this.btnJobCancel.AutoCheck = false;
            this.btnJobCancel.AutoPaintButton = true;
            this.btnJobCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnJobCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnJobCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnJobCancel.Checked = false;
            this.btnJobCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnJobCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnJobCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnJobCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnJobCancel.Enabled = false;
            this.btnJobCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnJobCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnJobCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnJobCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnJobCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnJobCancel.IndexImageChecked = -1;
            this.btnJobCancel.IndexImageDisable = -1;
            this.btnJobCancel.IndexImageEnable = -1;
            this.btnJobCancel.IndexImageMouseHover = -1;
            this.btnJobCancel.LinkSurroundToAutoCheck = false;
            this.btnJobCancel.Location = new System.Drawing.Point(398, 5);
            this.btnJobCancel.MyImageList = null;
            this.btnJobCancel.Name = "btnJobCancel";
            this.btnJobCancel.NextControlToFocus = null;
            this.btnJobCancel.PreviousControlToFocus = null;
            this.btnJobCancel.RadiusButton = 2F;
            this.btnJobCancel.ResizeSurroundedButton = 4;
            this.btnJobCancel.ShowFocus = true;
            this.btnJobCancel.Size = new System.Drawing.Size(80, 20);
            this.btnJobCancel.SpaceSeparator = false;
            this.btnJobCancel.Surround = false;
            this.btnJobCancel.SurroundAllow = false;
            this.btnJobCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnJobCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Include;
            this.btnJobCancel.TabIndex = 3;
            this.btnJobCancel.TabStop = false;
            this.btnJobCancel.Text = "Cancel Job";
            this.btnJobCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Left;
            this.btnJobCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.btnJobCancel.TextButton = "Cancel Job";
            this.btnJobCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
            this.btnJobCancel.Click += new System.EventHandler(this.btnJobCancel_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(478, 5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(10, 20);
            this.panel5.TabIndex = 5;
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(715, 5);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(10, 20);
            this.panel6.TabIndex = 6;
            // 
            // btnRefresh
            // 
            this.btnRefresh.AutoCheck = false;
            this.btnRefresh.AutoPaintButton = true;
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.ButtonColorFrom = System.Drawing.Color.White;
            this.btnRefresh.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnRefresh.Checked = false;
            this.btnRefresh.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnRefresh.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRefresh.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRefresh.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnRefresh.EnabledColorTo = System.Drawing.Color.White;
            this.btnRefresh.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.ForeColorButton = System.Drawing.Color.Black;
            this.btnRefresh.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnRefresh.IndexImageChecked = -1;
            this.btnRefresh.IndexImageDisable = -1;
            this.btnRefresh.IndexImageEnable = -1;
            this.btnRefresh.IndexImageMouseHover = -1;
            this.btnRefresh.LinkSurroundToAutoCheck = false;
            this.btnRefresh.Location = new System.Drawing.Point(488, 5);
            this.btnRefresh.MyImageList = null;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.NextControlToFocus = null;
            this.btnRefresh.PreviousControlToFocus = null;
            this.btnRefresh.RadiusButton = 2F;
            this.btnRefresh.ResizeSurroundedButton = 4;
            this.btnRefresh.ShowFocus = true;
            this.btnRefresh.Size = new System.Drawing.Size(80, 20);
            this.btnRefresh.SpaceSeparator = false;
            this.btnRefresh.Surround = false;
            this.btnRefresh.SurroundAllow = false;
            this.btnRefresh.SurroundColor = System.Drawing.Color.Empty;
            this.btnRefresh.SurroundType = LorviDor.IpdButton.enumSurroundType.Include;
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.TextAjust = LorviDor.IpdButton.enumTextAjust.Bottom;
            this.btnRefresh.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.btnRefresh.TextButton = "Refresh";
            this.btnRefresh.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(568, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(10, 20);
            this.panel4.TabIndex = 2;
            // 
            // btnClearSelected
            // 
            this.btnClearSelected.AutoCheck = false;
            this.btnClearSelected.AutoPaintButton = true;
            this.btnClearSelected.BackColor = System.Drawing.Color.Transparent;
            this.btnClearSelected.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClearSelected.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClearSelected.Checked = false;
            this.btnClearSelected.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnClearSelected.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearSelected.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnClearSelected.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClearSelected.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClearSelected.EnabledColorTo = System.Drawing.Color.White;
            this.btnClearSelected.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearSelected.ForeColorButton = System.Drawing.Color.Black;
            this.btnClearSelected.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
            this.btnClearSelected.IndexImageChecked = -1;
            this.btnClearSelected.IndexImageDisable = -1;
            this.btnClearSelected.IndexImageEnable = -1;
            this.btnClearSelected.IndexImageMouseHover = -1;
            this.btnClearSelected.LinkSurroundToAutoCheck = false;
            this.btnClearSelected.Location = new System.Drawing.Point(578, 5);
            this.btnClearSelected.MyImageList = null;
            this.btnClearSelected.Name = "btnClearSelected";
            this.btnClearSelected.NextControlToFocus = null;
            this.btnClearSelected.PreviousControlToFocus = null;
            this.btnClearSelected.RadiusButton = 2F;
            this.btnClearSelected.ResizeSurroundedButton = 4;
            this.btnClearSelected.ShowFocus = true;
            this.btnClearSelected.Size = new System.Drawing.Size(80, 20);
            this.btnClearSelected.SpaceSeparator = false;
            this.btnClearSelected.Surround = false;
            this.btnClearSelected.SurroundAllow = false;
            this.btnClearSelected.SurroundColor = System.Drawing.Color.Empty;
            this.btnClearSelected.SurroundType = LorviDor.IpdButton.enumSurroundType.Include;
            this.btnClearSelected.TabIndex = 7;
            this.btnClearSelected.TabStop = false;
            this.btnClearSelected.Text = "Clear Selected";
            this.btnClearSelected.TextAjust = LorviDor.IpdButton.enumTextAjust.Bottom;
            this.btnClearSelected.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
            this.btnClearSelected.TextButton = "Clear Selected";
            this.btnClearSelected.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
            this.btnClearSelected.Click += new System.EventHandler(this.btnClearSelected_Click);
            // 
            // frmTransferMonitoring
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panel2);
            this.MinimumSize = new System.Drawing.Size(668, 100);
            this.Name = "frmTransferMonitoring";
            this.Size = new System.Drawing.Size(668, 365);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlClipLimit.ResumeLayout(false);
            this.pnlClipDuration.ResumeLayout(false);
            this.pnlClipDuration.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlProgressBar.ResumeLayout(false);
            this.pnlLabelClipCreated.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private LorviDor.IpdButton btnClearHistory;
        private System.Windows.Forms.Panel panel4;
        private LorviDor.IpdButton btnJobCancel;
        private LorviDor.IpdButton btnRefresh;
        private System.Windows.Forms.Panel panel5;
        private LorviDor.IpdButton btnClearSelected;
        private LorviDor.IpdButton btnCurrent;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private LorviDor.ipdComboBox ipdComboBox1;
        private System.Windows.Forms.Panel pnlClipLimit;
        private System.Windows.Forms.Panel pnlClipDuration;
        private LorviDor.IpdTextBox.IpdTextBox tbTotalClipDuration;
        private LorviDor.IpdTextBox.IpdTextBox tbRemainingClipDuration;
        private System.Windows.Forms.Label lblTotalClipDuration;
        private System.Windows.Forms.Label lblRemainingClipDuration;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlProgressBar;
        private LorviDor.IpdProgressBar pgrClipCreated;
        private System.Windows.Forms.Panel pnlLabelClipCreated;
        private System.Windows.Forms.Label lblNbClip;
        private System.Windows.Forms.Label lblClipCreated;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
    }
}
