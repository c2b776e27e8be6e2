namespace IngestController
{
    partial class FrmExport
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
            try
            {

                if (m_ingestList != null)
                {
                    for (int no = 0; no < m_ingestList.Count; no++)
                        m_ingestList[no].SourceController.Dispose();
                    m_ingestList.Clear();
                }
                m_ingestList = null;

                if (m_sourceControlerList != null)
                {
                    for (int no = 0; no < m_sourceControlerList.Count; no++)
                        m_sourceControlerList[no].Dispose();
                }

                m_sourceControlerList.Clear();
                m_sourceControlerList = null;
                m_sourceList = null;
            }
            catch (System.Exception err)
            {
                Log.CLog.Log.AddException(this.m_LogType, err);
            }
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.dateFrom = new LorviDor.IpdDateTimePicker();
            this.timeFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTo = new System.Windows.Forms.DateTimePicker();
            this.timeTo = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.button1 = new LorviDor.IpdButton();
            this.btnExport = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnExport);
            this.pnlControls.Controls.Add(this.button1);
            this.pnlControls.Controls.Add(this.txtFileName);
            this.pnlControls.Controls.Add(this.label3);
            this.pnlControls.Controls.Add(this.timeTo);
            this.pnlControls.Controls.Add(this.dateTo);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Controls.Add(this.timeFrom);
            this.pnlControls.Controls.Add(this.dateFrom);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(341, 154);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "From ";
            // 
            // dateFrom
            // 
            this.dateFrom.Location = new System.Drawing.Point(50, 20);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.NextControlToFocus = null;
            this.dateFrom.PreviousControlToFocus = null;
            this.dateFrom.Size = new System.Drawing.Size(200, 20);
            this.dateFrom.TabIndex = 1;
            this.dateFrom.TabStop = false;
            // 
            // timeFrom
            // 
            this.timeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeFrom.Location = new System.Drawing.Point(260, 20);
            this.timeFrom.Name = "timeFrom";
            this.timeFrom.ShowUpDown = true;
            this.timeFrom.Size = new System.Drawing.Size(74, 20);
            this.timeFrom.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "To";
            // 
            // dateTo
            // 
            this.dateTo.Location = new System.Drawing.Point(50, 50);
            this.dateTo.Name = "dateTo";
            this.dateTo.Size = new System.Drawing.Size(200, 20);
            this.dateTo.TabIndex = 4;
            // 
            // timeTo
            // 
            this.timeTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeTo.Location = new System.Drawing.Point(260, 50);
            this.timeTo.Name = "timeTo";
            this.timeTo.ShowUpDown = true;
            this.timeTo.Size = new System.Drawing.Size(74, 20);
            this.timeTo.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "In";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(50, 80);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(200, 20);
            this.txtFileName.TabIndex = 7;
            // 
            // button1
            // 
            this.button1.AutoCheck = false;
            this.button1.AutoPaintButton = true;
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.ButtonColorFrom = System.Drawing.Color.White;
            this.button1.ButtonColorTo = System.Drawing.Color.Gray;
            this.button1.Checked = false;
            this.button1.CheckedState = LorviDor.IpdButton.enumCheckState.UnChecked;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button1.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.button1.EnabledColorFrom = System.Drawing.Color.Gray;
            this.button1.EnabledColorTo = System.Drawing.Color.White;
            this.button1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColorButton = System.Drawing.Color.Black;
            this.button1.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.button1.IndexImageChecked = -1;
            this.button1.IndexImageDisable = -1;
            this.button1.IndexImageEnable = -1;
            this.button1.IndexImageMouseHover = -1;
            this.button1.LinkSurroundToAutoCheck = false;
            this.button1.Location = new System.Drawing.Point(260, 80);
            this.button1.MyImageList = null;
            this.button1.Name = "button1";
            this.button1.NextControlToFocus = null;
            this.button1.PreviousControlToFocus = null;
            this.button1.RadiusButton = 2F;
            this.button1.ResizeSurroundedButton = 4;
            this.button1.ShowFocus = true;
            this.button1.Size = new System.Drawing.Size(34, 23);
            this.button1.SpaceSeparator = false;
            this.button1.Surround = false;
            this.button1.SurroundAllow = false;
            this.button1.SurroundColor = System.Drawing.Color.Empty;
            this.button1.SurroundType = LorviDor.IpdButton.enumSurroundType.Side;
            this.button1.TabIndex = 8;
            this.button1.TabStop = false;
            this.button1.Text = "...";
            this.button1.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.button1.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleLeft;
            this.button1.TextButton = "...";
            this.button1.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnExport
            // 
            this.btnExport.AutoCheck = false;
            this.btnExport.AutoPaintButton = true;
            this.btnExport.BackColor = System.Drawing.Color.Transparent;
            this.btnExport.ButtonColorFrom = System.Drawing.Color.White;
            this.btnExport.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnExport.Checked = false;
            this.btnExport.CheckedState = LorviDor.IpdButton.enumCheckState.UnChecked;
            this.btnExport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExport.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnExport.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnExport.EnabledColorTo = System.Drawing.Color.White;
            this.btnExport.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.ForeColorButton = System.Drawing.Color.Black;
            this.btnExport.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnExport.IndexImageChecked = -1;
            this.btnExport.IndexImageDisable = -1;
            this.btnExport.IndexImageEnable = -1;
            this.btnExport.IndexImageMouseHover = -1;
            this.btnExport.LinkSurroundToAutoCheck = false;
            this.btnExport.Location = new System.Drawing.Point(136, 122);
            this.btnExport.MyImageList = null;
            this.btnExport.Name = "btnExport";
            this.btnExport.NextControlToFocus = null;
            this.btnExport.PreviousControlToFocus = null;
            this.btnExport.RadiusButton = 2F;
            this.btnExport.ResizeSurroundedButton = 4;
            this.btnExport.ShowFocus = true;
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.SpaceSeparator = false;
            this.btnExport.Surround = false;
            this.btnExport.SurroundAllow = false;
            this.btnExport.SurroundColor = System.Drawing.Color.Empty;
            this.btnExport.SurroundType = LorviDor.IpdButton.enumSurroundType.Side;
            this.btnExport.TabIndex = 9;
            this.btnExport.TabStop = false;
            this.btnExport.Text = "Export";
            this.btnExport.TextAjust = LorviDor.IpdButton.enumTextAjust.Auto;
            this.btnExport.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnExport.TextButton = "Export";
            this.btnExport.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // FrmExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 177);
            this.Name = "FrmExport";
            this.Text = "Export Ingest";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmExport_FormClosed);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker timeFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTo;
        private System.Windows.Forms.DateTimePicker timeTo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFileName;
        private LorviDor.IpdButton button1;
        private LorviDor.IpdButton btnExport;
        private LorviDor.IpdDateTimePicker dateFrom;
    }
}
