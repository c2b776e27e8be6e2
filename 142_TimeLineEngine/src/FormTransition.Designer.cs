namespace TimeLine_Engine
{
    partial class FormTransition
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTransition));
            this.grpTracks = new System.Windows.Forms.GroupBox();
            this.btnA4 = new LorviDor.IpdButton();
            this.btnA3 = new LorviDor.IpdButton();
            this.btnA2 = new LorviDor.IpdButton();
            this.btnA1 = new LorviDor.IpdButton();
            this.btnV = new LorviDor.IpdButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numDur = new System.Windows.Forms.NumericUpDown();
            this.cboWipe = new System.Windows.Forms.ComboBox();
            this.rdbWipe = new System.Windows.Forms.RadioButton();
            this.rdbMix = new System.Windows.Forms.RadioButton();
            this.rdbCut = new System.Windows.Forms.RadioButton();
            this.btnAfter = new LorviDor.IpdButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnCentered = new LorviDor.IpdButton();
            this.btnBefore = new LorviDor.IpdButton();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.chkOvw = new System.Windows.Forms.CheckBox();
            this.chkApply = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pulseDurationEnd = new LorviDor.TimeCodeEdit.ShortTCMaskedTextBox();
            this.pulseDurationStart = new LorviDor.TimeCodeEdit.ShortTCMaskedTextBox();
            this.GPIAdvance = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cbGPIEndType = new System.Windows.Forms.ComboBox();
            this.cbGPIStartType = new System.Windows.Forms.ComboBox();
            this.cboEndGPI = new System.Windows.Forms.ComboBox();
            this.cboStartGPI = new System.Windows.Forms.ComboBox();
            this.chkEndGPI = new System.Windows.Forms.CheckBox();
            this.chkStartGPI = new System.Windows.Forms.CheckBox();
            this.chkLinkGPI = new System.Windows.Forms.CheckBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.btnViewMode2 = new LorviDor.IpdButton();
            this.btnViewMode1 = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.btnApply = new LorviDor.IpdButton();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlControls.SuspendLayout();
            this.grpTracks.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDur)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GPIAdvance)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.pnlRight);
            this.pnlControls.Controls.Add(this.pnlLeft);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(882, 357);
            // 
            // grpTracks
            // 
            this.grpTracks.Controls.Add(this.btnA4);
            this.grpTracks.Controls.Add(this.btnA3);
            this.grpTracks.Controls.Add(this.btnA2);
            this.grpTracks.Controls.Add(this.btnA1);
            this.grpTracks.Controls.Add(this.btnV);
            this.grpTracks.Location = new System.Drawing.Point(12, 12);
            this.grpTracks.Name = "grpTracks";
            this.grpTracks.Size = new System.Drawing.Size(94, 226);
            this.grpTracks.TabIndex = 0;
            this.grpTracks.TabStop = false;
            this.grpTracks.Text = "Tracks";
            // 
            // btnA4
            // 
            this.btnA4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnA4.AutoCheck = false;
            this.btnA4.AutoPaintButton = true;
            this.btnA4.BackColor = System.Drawing.Color.Transparent;
            this.btnA4.ButtonColorFrom = System.Drawing.Color.White;
            this.btnA4.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnA4.Checked = false;
            this.btnA4.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnA4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnA4.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnA4.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnA4.EnabledColorTo = System.Drawing.Color.White;
            this.btnA4.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnA4.ForeColorButton = System.Drawing.Color.Black;
            this.btnA4.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnA4.IndexImageChecked = -1;
            this.btnA4.IndexImageDisable = -1;
            this.btnA4.IndexImageEnable = -1;
            this.btnA4.IndexImageMouseHover = -1;
            this.btnA4.LinkSurroundToAutoCheck = false;
            this.btnA4.Location = new System.Drawing.Point(30, 179);
            this.btnA4.Margin = new System.Windows.Forms.Padding(6);
            this.btnA4.MyImageList = null;
            this.btnA4.Name = "btnA4";
            this.btnA4.NextControlToFocus = null;
            this.btnA4.PreviousControlToFocus = null;
            this.btnA4.RadiusButton = 2F;
            this.btnA4.ResizeSurroundedButton = 4;
            this.btnA4.ShowFocus = true;
            this.btnA4.Size = new System.Drawing.Size(35, 28);
            this.btnA4.SpaceSeparator = false;
            this.btnA4.Surround = false;
            this.btnA4.SurroundAllow = false;
            this.btnA4.SurroundColor = System.Drawing.Color.Empty;
            this.btnA4.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnA4.TabIndex = 2;
            this.btnA4.TabStop = false;
            this.btnA4.Tag = "4";
            this.btnA4.Text = "A4";
            this.btnA4.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnA4.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnA4.TextButton = "A4";
            this.btnA4.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnA4.Click += new System.EventHandler(this.btnTrack_Click);
            // 
            // btnA3
            // 
            this.btnA3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnA3.AutoCheck = false;
            this.btnA3.AutoPaintButton = true;
            this.btnA3.BackColor = System.Drawing.Color.Transparent;
            this.btnA3.ButtonColorFrom = System.Drawing.Color.White;
            this.btnA3.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnA3.Checked = false;
            this.btnA3.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnA3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnA3.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnA3.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnA3.EnabledColorTo = System.Drawing.Color.White;
            this.btnA3.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnA3.ForeColorButton = System.Drawing.Color.Black;
            this.btnA3.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnA3.IndexImageChecked = -1;
            this.btnA3.IndexImageDisable = -1;
            this.btnA3.IndexImageEnable = -1;
            this.btnA3.IndexImageMouseHover = -1;
            this.btnA3.LinkSurroundToAutoCheck = false;
            this.btnA3.Location = new System.Drawing.Point(30, 139);
            this.btnA3.Margin = new System.Windows.Forms.Padding(6);
            this.btnA3.MyImageList = null;
            this.btnA3.Name = "btnA3";
            this.btnA3.NextControlToFocus = null;
            this.btnA3.PreviousControlToFocus = null;
            this.btnA3.RadiusButton = 2F;
            this.btnA3.ResizeSurroundedButton = 4;
            this.btnA3.ShowFocus = true;
            this.btnA3.Size = new System.Drawing.Size(35, 28);
            this.btnA3.SpaceSeparator = false;
            this.btnA3.Surround = false;
            this.btnA3.SurroundAllow = false;
            this.btnA3.SurroundColor = System.Drawing.Color.Empty;
            this.btnA3.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnA3.TabIndex = 2;
            this.btnA3.TabStop = false;
            this.btnA3.Tag = "3";
            this.btnA3.Text = "A3";
            this.btnA3.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnA3.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnA3.TextButton = "A3";
            this.btnA3.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnA3.Click += new System.EventHandler(this.btnTrack_Click);
            // 
            // btnA2
            // 
            this.btnA2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnA2.AutoCheck = false;
            this.btnA2.AutoPaintButton = true;
            this.btnA2.BackColor = System.Drawing.Color.Transparent;
            this.btnA2.ButtonColorFrom = System.Drawing.Color.White;
            this.btnA2.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnA2.Checked = false;
            this.btnA2.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnA2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnA2.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnA2.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnA2.EnabledColorTo = System.Drawing.Color.White;
            this.btnA2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnA2.ForeColorButton = System.Drawing.Color.Black;
            this.btnA2.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnA2.IndexImageChecked = -1;
            this.btnA2.IndexImageDisable = -1;
            this.btnA2.IndexImageEnable = -1;
            this.btnA2.IndexImageMouseHover = -1;
            this.btnA2.LinkSurroundToAutoCheck = false;
            this.btnA2.Location = new System.Drawing.Point(30, 99);
            this.btnA2.Margin = new System.Windows.Forms.Padding(6);
            this.btnA2.MyImageList = null;
            this.btnA2.Name = "btnA2";
            this.btnA2.NextControlToFocus = null;
            this.btnA2.PreviousControlToFocus = null;
            this.btnA2.RadiusButton = 2F;
            this.btnA2.ResizeSurroundedButton = 4;
            this.btnA2.ShowFocus = true;
            this.btnA2.Size = new System.Drawing.Size(35, 28);
            this.btnA2.SpaceSeparator = false;
            this.btnA2.Surround = false;
            this.btnA2.SurroundAllow = false;
            this.btnA2.SurroundColor = System.Drawing.Color.Empty;
            this.btnA2.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnA2.TabIndex = 2;
            this.btnA2.TabStop = false;
            this.btnA2.Tag = "2";
            this.btnA2.Text = "A2";
            this.btnA2.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnA2.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnA2.TextButton = "A2";
            this.btnA2.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnA2.Click += new System.EventHandler(this.btnTrack_Click);
            // 
            // btnA1
            // 
            this.btnA1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnA1.AutoCheck = false;
            this.btnA1.AutoPaintButton = true;
            this.btnA1.BackColor = System.Drawing.Color.Transparent;
            this.btnA1.ButtonColorFrom = System.Drawing.Color.White;
            this.btnA1.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnA1.Checked = false;
            this.btnA1.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnA1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnA1.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnA1.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnA1.EnabledColorTo = System.Drawing.Color.White;
            this.btnA1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnA1.ForeColorButton = System.Drawing.Color.Black;
            this.btnA1.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnA1.IndexImageChecked = -1;
            this.btnA1.IndexImageDisable = -1;
            this.btnA1.IndexImageEnable = -1;
            this.btnA1.IndexImageMouseHover = -1;
            this.btnA1.LinkSurroundToAutoCheck = false;
            this.btnA1.Location = new System.Drawing.Point(30, 59);
            this.btnA1.Margin = new System.Windows.Forms.Padding(6);
            this.btnA1.MyImageList = null;
            this.btnA1.Name = "btnA1";
            this.btnA1.NextControlToFocus = null;
            this.btnA1.PreviousControlToFocus = null;
            this.btnA1.RadiusButton = 2F;
            this.btnA1.ResizeSurroundedButton = 4;
            this.btnA1.ShowFocus = true;
            this.btnA1.Size = new System.Drawing.Size(35, 28);
            this.btnA1.SpaceSeparator = false;
            this.btnA1.Surround = false;
            this.btnA1.SurroundAllow = false;
            this.btnA1.SurroundColor = System.Drawing.Color.Empty;
            this.btnA1.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnA1.TabIndex = 2;
            this.btnA1.TabStop = false;
            this.btnA1.Tag = "1";
            this.btnA1.Text = "A1";
            this.btnA1.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnA1.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnA1.TextButton = "A1";
            this.btnA1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnA1.Click += new System.EventHandler(this.btnTrack_Click);
            // 
            // btnV
            // 
            this.btnV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnV.AutoCheck = false;
            this.btnV.AutoPaintButton = true;
            this.btnV.BackColor = System.Drawing.Color.Transparent;
            this.btnV.ButtonColorFrom = System.Drawing.Color.White;
            this.btnV.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnV.Checked = false;
            this.btnV.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnV.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnV.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnV.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnV.EnabledColorTo = System.Drawing.Color.White;
            this.btnV.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnV.ForeColorButton = System.Drawing.Color.Black;
            this.btnV.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnV.IndexImageChecked = -1;
            this.btnV.IndexImageDisable = -1;
            this.btnV.IndexImageEnable = -1;
            this.btnV.IndexImageMouseHover = -1;
            this.btnV.LinkSurroundToAutoCheck = false;
            this.btnV.Location = new System.Drawing.Point(30, 19);
            this.btnV.Margin = new System.Windows.Forms.Padding(6);
            this.btnV.MyImageList = null;
            this.btnV.Name = "btnV";
            this.btnV.NextControlToFocus = null;
            this.btnV.PreviousControlToFocus = null;
            this.btnV.RadiusButton = 2F;
            this.btnV.ResizeSurroundedButton = 4;
            this.btnV.ShowFocus = true;
            this.btnV.Size = new System.Drawing.Size(35, 28);
            this.btnV.SpaceSeparator = false;
            this.btnV.Surround = false;
            this.btnV.SurroundAllow = false;
            this.btnV.SurroundColor = System.Drawing.Color.Empty;
            this.btnV.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnV.TabIndex = 2;
            this.btnV.TabStop = false;
            this.btnV.Tag = "0";
            this.btnV.Text = "V";
            this.btnV.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnV.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnV.TextButton = "V";
            this.btnV.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnV.Click += new System.EventHandler(this.btnTrack_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numDur);
            this.groupBox2.Controls.Add(this.cboWipe);
            this.groupBox2.Controls.Add(this.rdbWipe);
            this.groupBox2.Controls.Add(this.rdbMix);
            this.groupBox2.Controls.Add(this.rdbCut);
            this.groupBox2.Controls.Add(this.btnAfter);
            this.groupBox2.Controls.Add(this.btnCentered);
            this.groupBox2.Controls.Add(this.btnBefore);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(112, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(338, 226);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Transition Effect";
            // 
            // numDur
            // 
            this.numDur.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numDur.Location = new System.Drawing.Point(99, 133);
            this.numDur.Name = "numDur";
            this.numDur.Size = new System.Drawing.Size(84, 20);
            this.numDur.TabIndex = 3;
            this.numDur.ValueChanged += new System.EventHandler(this.numDur_ValueChanged);
            // 
            // cboWipe
            // 
            this.cboWipe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWipe.FormattingEnabled = true;
            this.cboWipe.Items.AddRange(new object[] {
            "Wipe L -> R",
            "Wipe R -> L",
            "Wipe U -> D",
            "Wipe D -> U"});
            this.cboWipe.Location = new System.Drawing.Point(190, 75);
            this.cboWipe.Name = "cboWipe";
            this.cboWipe.Size = new System.Drawing.Size(98, 21);
            this.cboWipe.TabIndex = 2;
            // 
            // rdbWipe
            // 
            this.rdbWipe.AutoSize = true;
            this.rdbWipe.Location = new System.Drawing.Point(99, 76);
            this.rdbWipe.Name = "rdbWipe";
            this.rdbWipe.Size = new System.Drawing.Size(50, 17);
            this.rdbWipe.TabIndex = 1;
            this.rdbWipe.TabStop = true;
            this.rdbWipe.Text = "Wipe";
            this.rdbWipe.UseVisualStyleBackColor = true;
            this.rdbWipe.CheckedChanged += new System.EventHandler(this.rdbCut_CheckedChanged);
            // 
            // rdbMix
            // 
            this.rdbMix.AutoSize = true;
            this.rdbMix.Location = new System.Drawing.Point(99, 53);
            this.rdbMix.Name = "rdbMix";
            this.rdbMix.Size = new System.Drawing.Size(41, 17);
            this.rdbMix.TabIndex = 1;
            this.rdbMix.TabStop = true;
            this.rdbMix.Text = "Mix";
            this.rdbMix.UseVisualStyleBackColor = true;
            this.rdbMix.CheckedChanged += new System.EventHandler(this.rdbCut_CheckedChanged);
            // 
            // rdbCut
            // 
            this.rdbCut.AutoSize = true;
            this.rdbCut.Location = new System.Drawing.Point(99, 30);
            this.rdbCut.Name = "rdbCut";
            this.rdbCut.Size = new System.Drawing.Size(41, 17);
            this.rdbCut.TabIndex = 1;
            this.rdbCut.TabStop = true;
            this.rdbCut.Text = "Cut";
            this.rdbCut.UseVisualStyleBackColor = true;
            this.rdbCut.CheckedChanged += new System.EventHandler(this.rdbCut_CheckedChanged);
            // 
            // btnAfter
            // 
            this.btnAfter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAfter.AutoCheck = false;
            this.btnAfter.AutoPaintButton = true;
            this.btnAfter.BackColor = System.Drawing.Color.Transparent;
            this.btnAfter.ButtonColorFrom = System.Drawing.Color.White;
            this.btnAfter.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnAfter.Checked = false;
            this.btnAfter.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnAfter.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAfter.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnAfter.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnAfter.EnabledColorTo = System.Drawing.Color.White;
            this.btnAfter.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAfter.ForeColorButton = System.Drawing.Color.Black;
            this.btnAfter.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnAfter.IndexImageChecked = 1;
            this.btnAfter.IndexImageDisable = 1;
            this.btnAfter.IndexImageEnable = 1;
            this.btnAfter.IndexImageMouseHover = 1;
            this.btnAfter.LinkSurroundToAutoCheck = true;
            this.btnAfter.Location = new System.Drawing.Point(215, 179);
            this.btnAfter.Margin = new System.Windows.Forms.Padding(6);
            this.btnAfter.MyImageList = this.imageList1;
            this.btnAfter.Name = "btnAfter";
            this.btnAfter.NextControlToFocus = null;
            this.btnAfter.PreviousControlToFocus = null;
            this.btnAfter.RadiusButton = 2F;
            this.btnAfter.ResizeSurroundedButton = 2;
            this.btnAfter.ShowFocus = true;
            this.btnAfter.Size = new System.Drawing.Size(55, 38);
            this.btnAfter.SpaceSeparator = false;
            this.btnAfter.Surround = false;
            this.btnAfter.SurroundAllow = true;
            this.btnAfter.SurroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnAfter.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnAfter.TabIndex = 2;
            this.btnAfter.TabStop = false;
            this.btnAfter.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnAfter.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnAfter.TextButton = "";
            this.btnAfter.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnAfter.Click += new System.EventHandler(this.btnAfter_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "on.png");
            this.imageList1.Images.SetKeyName(1, "after.png");
            this.imageList1.Images.SetKeyName(2, "before.png");
            // 
            // btnCentered
            // 
            this.btnCentered.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCentered.AutoCheck = false;
            this.btnCentered.AutoPaintButton = true;
            this.btnCentered.BackColor = System.Drawing.Color.Transparent;
            this.btnCentered.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCentered.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCentered.Checked = false;
            this.btnCentered.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnCentered.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCentered.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnCentered.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCentered.EnabledColorTo = System.Drawing.Color.White;
            this.btnCentered.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCentered.ForeColorButton = System.Drawing.Color.Black;
            this.btnCentered.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCentered.IndexImageChecked = 0;
            this.btnCentered.IndexImageDisable = 0;
            this.btnCentered.IndexImageEnable = 0;
            this.btnCentered.IndexImageMouseHover = 0;
            this.btnCentered.LinkSurroundToAutoCheck = true;
            this.btnCentered.Location = new System.Drawing.Point(148, 179);
            this.btnCentered.Margin = new System.Windows.Forms.Padding(6);
            this.btnCentered.MyImageList = this.imageList1;
            this.btnCentered.Name = "btnCentered";
            this.btnCentered.NextControlToFocus = null;
            this.btnCentered.PreviousControlToFocus = null;
            this.btnCentered.RadiusButton = 2F;
            this.btnCentered.ResizeSurroundedButton = 2;
            this.btnCentered.ShowFocus = true;
            this.btnCentered.Size = new System.Drawing.Size(55, 38);
            this.btnCentered.SpaceSeparator = false;
            this.btnCentered.Surround = false;
            this.btnCentered.SurroundAllow = true;
            this.btnCentered.SurroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnCentered.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnCentered.TabIndex = 2;
            this.btnCentered.TabStop = false;
            this.btnCentered.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnCentered.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCentered.TextButton = "";
            this.btnCentered.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCentered.Click += new System.EventHandler(this.btnCentered_Click);
            // 
            // btnBefore
            // 
            this.btnBefore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBefore.AutoCheck = false;
            this.btnBefore.AutoPaintButton = true;
            this.btnBefore.BackColor = System.Drawing.Color.Transparent;
            this.btnBefore.ButtonColorFrom = System.Drawing.Color.White;
            this.btnBefore.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnBefore.Checked = false;
            this.btnBefore.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnBefore.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBefore.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnBefore.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnBefore.EnabledColorTo = System.Drawing.Color.White;
            this.btnBefore.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBefore.ForeColorButton = System.Drawing.Color.Black;
            this.btnBefore.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnBefore.IndexImageChecked = 2;
            this.btnBefore.IndexImageDisable = 2;
            this.btnBefore.IndexImageEnable = 2;
            this.btnBefore.IndexImageMouseHover = 2;
            this.btnBefore.LinkSurroundToAutoCheck = true;
            this.btnBefore.Location = new System.Drawing.Point(81, 179);
            this.btnBefore.Margin = new System.Windows.Forms.Padding(6);
            this.btnBefore.MyImageList = this.imageList1;
            this.btnBefore.Name = "btnBefore";
            this.btnBefore.NextControlToFocus = null;
            this.btnBefore.PreviousControlToFocus = null;
            this.btnBefore.RadiusButton = 2F;
            this.btnBefore.ResizeSurroundedButton = 2;
            this.btnBefore.ShowFocus = true;
            this.btnBefore.Size = new System.Drawing.Size(55, 38);
            this.btnBefore.SpaceSeparator = false;
            this.btnBefore.Surround = false;
            this.btnBefore.SurroundAllow = true;
            this.btnBefore.SurroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnBefore.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnBefore.TabIndex = 2;
            this.btnBefore.TabStop = false;
            this.btnBefore.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnBefore.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnBefore.TextButton = "";
            this.btnBefore.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnBefore.Click += new System.EventHandler(this.btnBefore_Click);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(234, 139);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "(even value)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(139, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Centered on cut";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(215, 166);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "After cut";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(81, 166);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Before cut";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 194);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Position:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(187, 139);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Frames";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 139);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Duration:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Type:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.chkOvw);
            this.groupBox3.Controls.Add(this.chkApply);
            this.groupBox3.Location = new System.Drawing.Point(12, 244);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(438, 71);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(125, 43);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(170, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "Overwrite existing transition effects";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(104, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(254, 13);
            this.label11.TabIndex = 3;
            this.label11.Text = "Apply to all transitions between mark in and mark out";
            // 
            // chkOvw
            // 
            this.chkOvw.AutoSize = true;
            this.chkOvw.Enabled = false;
            this.chkOvw.Location = new System.Drawing.Point(104, 42);
            this.chkOvw.Name = "chkOvw";
            this.chkOvw.Size = new System.Drawing.Size(15, 14);
            this.chkOvw.TabIndex = 2;
            this.chkOvw.UseVisualStyleBackColor = true;
            this.chkOvw.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkApply
            // 
            this.chkApply.AutoSize = true;
            this.chkApply.Enabled = false;
            this.chkApply.Location = new System.Drawing.Point(83, 19);
            this.chkApply.Name = "chkApply";
            this.chkApply.Size = new System.Drawing.Size(15, 14);
            this.chkApply.TabIndex = 1;
            this.chkApply.UseVisualStyleBackColor = true;
            this.chkApply.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pulseDurationEnd);
            this.groupBox4.Controls.Add(this.pulseDurationStart);
            this.groupBox4.Controls.Add(this.GPIAdvance);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.cbGPIEndType);
            this.groupBox4.Controls.Add(this.cbGPIStartType);
            this.groupBox4.Controls.Add(this.cboEndGPI);
            this.groupBox4.Controls.Add(this.cboStartGPI);
            this.groupBox4.Controls.Add(this.chkEndGPI);
            this.groupBox4.Controls.Add(this.chkStartGPI);
            this.groupBox4.Controls.Add(this.chkLinkGPI);
            this.groupBox4.Location = new System.Drawing.Point(7, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(384, 167);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Video Transition GPI";
            // 
            // pulseDurationEnd
            // 
            this.pulseDurationEnd.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.pulseDurationEnd.Location = new System.Drawing.Point(333, 80);
            this.pulseDurationEnd.Mask = "00s00";
            this.pulseDurationEnd.Name = "pulseDurationEnd";
            this.pulseDurationEnd.SelectAllOnEnter = false;
            this.pulseDurationEnd.Size = new System.Drawing.Size(45, 20);
            this.pulseDurationEnd.TabIndex = 10;
            this.pulseDurationEnd.ValMax = int.MaxValue;
            this.pulseDurationEnd.VideoFormat = ((byte)(1));
            // 
            // pulseDurationStart
            // 
            this.pulseDurationStart.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.pulseDurationStart.Location = new System.Drawing.Point(333, 55);
            this.pulseDurationStart.Mask = "00s00";
            this.pulseDurationStart.Name = "pulseDurationStart";
            this.pulseDurationStart.SelectAllOnEnter = false;
            this.pulseDurationStart.Size = new System.Drawing.Size(45, 20);
            this.pulseDurationStart.TabIndex = 9;
            this.pulseDurationStart.ValMax = int.MaxValue;
            this.pulseDurationStart.VideoFormat = ((byte)(1));
            // 
            // GPIAdvance
            // 
            this.GPIAdvance.Location = new System.Drawing.Point(104, 130);
            this.GPIAdvance.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.GPIAdvance.Name = "GPIAdvance";
            this.GPIAdvance.Size = new System.Drawing.Size(44, 20);
            this.GPIAdvance.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(154, 132);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(31, 13);
            this.label10.TabIndex = 7;
            this.label10.Text = "fields";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 133);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "GPI advance of :";
            // 
            // cbGPIEndType
            // 
            this.cbGPIEndType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPIEndType.FormattingEnabled = true;
            this.cbGPIEndType.Location = new System.Drawing.Point(209, 80);
            this.cbGPIEndType.Name = "cbGPIEndType";
            this.cbGPIEndType.Size = new System.Drawing.Size(121, 21);
            this.cbGPIEndType.TabIndex = 4;
            this.cbGPIEndType.SelectedIndexChanged += new System.EventHandler(this.cbGPIEndType_SelectedIndexChanged);
            // 
            // cbGPIStartType
            // 
            this.cbGPIStartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPIStartType.FormattingEnabled = true;
            this.cbGPIStartType.Location = new System.Drawing.Point(209, 55);
            this.cbGPIStartType.Name = "cbGPIStartType";
            this.cbGPIStartType.Size = new System.Drawing.Size(121, 21);
            this.cbGPIStartType.TabIndex = 3;
            this.cbGPIStartType.SelectedIndexChanged += new System.EventHandler(this.cbGPIStartType_SelectedIndexChanged);
            // 
            // cboEndGPI
            // 
            this.cboEndGPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEndGPI.FormattingEnabled = true;
            this.cboEndGPI.Location = new System.Drawing.Point(145, 82);
            this.cboEndGPI.Name = "cboEndGPI";
            this.cboEndGPI.Size = new System.Drawing.Size(58, 21);
            this.cboEndGPI.TabIndex = 2;
            // 
            // cboStartGPI
            // 
            this.cboStartGPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStartGPI.FormattingEnabled = true;
            this.cboStartGPI.Location = new System.Drawing.Point(145, 55);
            this.cboStartGPI.Name = "cboStartGPI";
            this.cboStartGPI.Size = new System.Drawing.Size(58, 21);
            this.cboStartGPI.TabIndex = 2;
            // 
            // chkEndGPI
            // 
            this.chkEndGPI.AutoSize = true;
            this.chkEndGPI.Location = new System.Drawing.Point(25, 86);
            this.chkEndGPI.Name = "chkEndGPI";
            this.chkEndGPI.Size = new System.Drawing.Size(111, 17);
            this.chkEndGPI.TabIndex = 1;
            this.chkEndGPI.Text = "End transition GPI";
            this.chkEndGPI.UseVisualStyleBackColor = true;
            this.chkEndGPI.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkStartGPI
            // 
            this.chkStartGPI.AutoSize = true;
            this.chkStartGPI.Location = new System.Drawing.Point(25, 59);
            this.chkStartGPI.Name = "chkStartGPI";
            this.chkStartGPI.Size = new System.Drawing.Size(114, 17);
            this.chkStartGPI.TabIndex = 1;
            this.chkStartGPI.Text = "Start transition GPI";
            this.chkStartGPI.UseVisualStyleBackColor = true;
            this.chkStartGPI.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chkLinkGPI
            // 
            this.chkLinkGPI.AutoSize = true;
            this.chkLinkGPI.Location = new System.Drawing.Point(10, 31);
            this.chkLinkGPI.Name = "chkLinkGPI";
            this.chkLinkGPI.Size = new System.Drawing.Size(194, 17);
            this.chkLinkGPI.TabIndex = 1;
            this.chkLinkGPI.Text = "Link GPI(s) to video transition effect";
            this.chkLinkGPI.UseVisualStyleBackColor = true;
            this.chkLinkGPI.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.btnViewMode2);
            this.pnlLeft.Controls.Add(this.btnViewMode1);
            this.pnlLeft.Controls.Add(this.btnCancel);
            this.pnlLeft.Controls.Add(this.btnApply);
            this.pnlLeft.Controls.Add(this.grpTracks);
            this.pnlLeft.Controls.Add(this.groupBox3);
            this.pnlLeft.Controls.Add(this.groupBox2);
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(486, 359);
            this.pnlLeft.TabIndex = 1;
            // 
            // btnViewMode2
            // 
            this.btnViewMode2.AutoCheck = false;
            this.btnViewMode2.AutoPaintButton = true;
            this.btnViewMode2.BackColor = System.Drawing.Color.Transparent;
            this.btnViewMode2.ButtonColorFrom = System.Drawing.Color.DimGray;
            this.btnViewMode2.ButtonColorTo = System.Drawing.Color.RoyalBlue;
            this.btnViewMode2.Checked = false;
            this.btnViewMode2.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnViewMode2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnViewMode2.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnViewMode2.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnViewMode2.EnabledColorTo = System.Drawing.Color.White;
            this.btnViewMode2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewMode2.ForeColorButton = System.Drawing.Color.Black;
            this.btnViewMode2.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnViewMode2.IndexImageChecked = -1;
            this.btnViewMode2.IndexImageDisable = -1;
            this.btnViewMode2.IndexImageEnable = -1;
            this.btnViewMode2.IndexImageMouseHover = -1;
            this.btnViewMode2.LinkSurroundToAutoCheck = false;
            this.btnViewMode2.Location = new System.Drawing.Point(468, 12);
            this.btnViewMode2.MyImageList = null;
            this.btnViewMode2.Name = "btnViewMode2";
            this.btnViewMode2.NextControlToFocus = null;
            this.btnViewMode2.PreviousControlToFocus = null;
            this.btnViewMode2.RadiusButton = 0F;
            this.btnViewMode2.ResizeSurroundedButton = 4;
            this.btnViewMode2.ShowFocus = false;
            this.btnViewMode2.Size = new System.Drawing.Size(10, 25);
            this.btnViewMode2.SpaceSeparator = false;
            this.btnViewMode2.Surround = false;
            this.btnViewMode2.SurroundAllow = false;
            this.btnViewMode2.SurroundColor = System.Drawing.Color.Empty;
            this.btnViewMode2.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnViewMode2.TabIndex = 79;
            this.btnViewMode2.TabStop = false;
            this.btnViewMode2.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnViewMode2.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnViewMode2.TextButton = "";
            this.btnViewMode2.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnViewMode2.Click += new System.EventHandler(this.btnViewMode2_Click);
            // 
            // btnViewMode1
            // 
            this.btnViewMode1.AutoCheck = false;
            this.btnViewMode1.AutoPaintButton = true;
            this.btnViewMode1.BackColor = System.Drawing.Color.DarkGray;
            this.btnViewMode1.ButtonColorFrom = System.Drawing.Color.DimGray;
            this.btnViewMode1.ButtonColorTo = System.Drawing.Color.RoyalBlue;
            this.btnViewMode1.Checked = false;
            this.btnViewMode1.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnViewMode1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnViewMode1.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnViewMode1.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnViewMode1.EnabledColorTo = System.Drawing.Color.White;
            this.btnViewMode1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewMode1.ForeColorButton = System.Drawing.Color.White;
            this.btnViewMode1.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnViewMode1.IndexImageChecked = -1;
            this.btnViewMode1.IndexImageDisable = -1;
            this.btnViewMode1.IndexImageEnable = -1;
            this.btnViewMode1.IndexImageMouseHover = -1;
            this.btnViewMode1.LinkSurroundToAutoCheck = false;
            this.btnViewMode1.Location = new System.Drawing.Point(456, 12);
            this.btnViewMode1.MyImageList = null;
            this.btnViewMode1.Name = "btnViewMode1";
            this.btnViewMode1.NextControlToFocus = null;
            this.btnViewMode1.PreviousControlToFocus = null;
            this.btnViewMode1.RadiusButton = 0F;
            this.btnViewMode1.ResizeSurroundedButton = 4;
            this.btnViewMode1.ShowFocus = false;
            this.btnViewMode1.Size = new System.Drawing.Size(10, 25);
            this.btnViewMode1.SpaceSeparator = false;
            this.btnViewMode1.Surround = false;
            this.btnViewMode1.SurroundAllow = false;
            this.btnViewMode1.SurroundColor = System.Drawing.Color.Empty;
            this.btnViewMode1.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnViewMode1.TabIndex = 78;
            this.btnViewMode1.TabStop = false;
            this.btnViewMode1.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnViewMode1.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnViewMode1.TextButton = "";
            this.btnViewMode1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(246, 321);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(72, 28);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnApply
            // 
            this.btnApply.AutoCheck = false;
            this.btnApply.AutoPaintButton = true;
            this.btnApply.BackColor = System.Drawing.Color.Transparent;
            this.btnApply.ButtonColorFrom = System.Drawing.Color.White;
            this.btnApply.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnApply.Checked = false;
            this.btnApply.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnApply.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnApply.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnApply.EnabledColorTo = System.Drawing.Color.White;
            this.btnApply.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.ForeColorButton = System.Drawing.Color.Black;
            this.btnApply.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnApply.IndexImageChecked = -1;
            this.btnApply.IndexImageDisable = -1;
            this.btnApply.IndexImageEnable = -1;
            this.btnApply.IndexImageMouseHover = -1;
            this.btnApply.LinkSurroundToAutoCheck = false;
            this.btnApply.Location = new System.Drawing.Point(168, 321);
            this.btnApply.MyImageList = null;
            this.btnApply.Name = "btnApply";
            this.btnApply.NextControlToFocus = null;
            this.btnApply.PreviousControlToFocus = null;
            this.btnApply.RadiusButton = 2F;
            this.btnApply.ResizeSurroundedButton = 4;
            this.btnApply.ShowFocus = true;
            this.btnApply.Size = new System.Drawing.Size(72, 28);
            this.btnApply.SpaceSeparator = false;
            this.btnApply.Surround = false;
            this.btnApply.SurroundAllow = false;
            this.btnApply.SurroundColor = System.Drawing.Color.Empty;
            this.btnApply.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnApply.TabIndex = 2;
            this.btnApply.TabStop = false;
            this.btnApply.Text = "Apply";
            this.btnApply.TextAjust = LorviDor.IpdButton.enumTextAjust.Fit;
            this.btnApply.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnApply.TextButton = "Apply";
            this.btnApply.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.groupBox4);
            this.pnlRight.Location = new System.Drawing.Point(484, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(404, 359);
            this.pnlRight.TabIndex = 2;
            // 
            // FormTransition
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanBeMaximized = true;
            this.CancelButton = this.btnCancel;
            this.CanHideTitleBar = true;
            this.ClientSize = new System.Drawing.Size(887, 380);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.Name = "FormTransition";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Transition Effect";
            this.Load += new System.EventHandler(this.FormTransition_Load);
            this.Move += new System.EventHandler(this.FormTransition_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTransition_FormClosing);
            this.pnlControls.ResumeLayout(false);
            this.grpTracks.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDur)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GPIAdvance)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpTracks;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlRight;
        private LorviDor.IpdButton btnCancel;
        private LorviDor.IpdButton btnApply;
        private System.Windows.Forms.CheckBox chkOvw;
        private System.Windows.Forms.CheckBox chkApply;
        private LorviDor.IpdButton btnA4;
        private LorviDor.IpdButton btnA3;
        private LorviDor.IpdButton btnA2;
        private LorviDor.IpdButton btnA1;
        private LorviDor.IpdButton btnV;
        private System.Windows.Forms.ComboBox cboWipe;
        private System.Windows.Forms.RadioButton rdbWipe;
        private System.Windows.Forms.RadioButton rdbMix;
        private System.Windows.Forms.RadioButton rdbCut;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private LorviDor.IpdButton btnAfter;
        private LorviDor.IpdButton btnCentered;
        private LorviDor.IpdButton btnBefore;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboEndGPI;
        private System.Windows.Forms.ComboBox cboStartGPI;
        private System.Windows.Forms.CheckBox chkEndGPI;
        private System.Windows.Forms.CheckBox chkStartGPI;
        private System.Windows.Forms.CheckBox chkLinkGPI;
        private LorviDor.IpdButton btnViewMode2;
        private LorviDor.IpdButton btnViewMode1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numDur;
        private System.Windows.Forms.ComboBox cbGPIEndType;
        private System.Windows.Forms.ComboBox cbGPIStartType;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown GPIAdvance;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private LorviDor.TimeCodeEdit.ShortTCMaskedTextBox pulseDurationEnd;
        private LorviDor.TimeCodeEdit.ShortTCMaskedTextBox pulseDurationStart;
    }
}
