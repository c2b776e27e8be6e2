/*
 * Shows the error list held by CErrorManager.ErrorManager in a read-only grid, one row per error
 * with date, code, Multicam code, message, level and source trace. When the form is first shown it
 * fills the grid and subscribes to the manager's ErrorListUpdated event. Each update hands
 * RefreshDataGrid to RenlaNix.StaticMatrixFunction.DoBeginInvoke instead of running it directly.
 * Closing the form removes the subscription. Every handler catches its exceptions and logs them
 * instead of letting them escape.
 */
namespace ErrorManager
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormErrorView : LorviDor.IpdForm
    {
        private IContainer components;
        private LorviDor.IpdButton btnClean;
        private LorviDor.IpdButton btnClose;
        private DataGridView dgvErrorMsg;
        private DataGridViewTextBoxColumn ColErrDate;
        private DataGridViewTextBoxColumn ColErrorCode;
        private DataGridViewTextBoxColumn ColErrMulticamCode;
        private DataGridViewTextBoxColumn ColErrMsg;
        private DataGridViewTextBoxColumn ColErrLevel;
        private DataGridViewTextBoxColumn ColErrStack;
        /// <summary>
        /// Category number passed with every exception this form logs.
        /// </summary>
        private int m_LogType = 85;

        public FormErrorView()
        {
            InitializeComponent();
            // Set after InitializeComponent, so these values are the ones in effect.
            base.MinimizeBox = true;
            base.MaximizeBox = true;
        }

        private void FormErrorView_Shown(object sender, EventArgs e)
        {
            try
            {
                RefreshDataGrid();
                // Subscribed here and removed in FormClosing. Removing a new delegate instance
                // still works because C# delegates compare equal by target and method.
                CErrorManager.ErrorManager.ErrorListUpdated += new CErrorManager.ErrorListUpdatedHandler(ErrorManager_ErrorListUpdated);
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void ErrorManager_ErrorListUpdated()
        {
            try
            {
                // The event may be raised by code outside this form, so the refresh is passed to
                // DoBeginInvoke rather than called here.
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(RefreshDataGrid), new object[0]);
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void FormErrorView_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                CErrorManager.ErrorManager.ErrorListUpdated -= new CErrorManager.ErrorListUpdatedHandler(ErrorManager_ErrorListUpdated);
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void RefreshDataGrid()
        {
            try
            {
                // The grid is rebuilt from scratch on every refresh, so an empty manager list
                // leaves it empty.
                dgvErrorMsg.Rows.Clear();
                CErrorMsg[] errors = new CErrorMsg[CErrorManager.ErrorManager.m_ErrorMsg.Count];
                // The loop walks this array copy, not the manager's list.
                CErrorManager.ErrorManager.m_ErrorMsg.CopyTo(errors);
                foreach (CErrorMsg error in errors)
                {
                    // Six cells, filled in the same order as the six columns added in
                    // InitializeComponent.
                    DataGridViewRow row = new DataGridViewRow();
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells[0].Value = error.Date.ToString();
                    // Codes are shown as uppercase hex, so code 255 appears as "0xFF"; an error added by its key
                    // shows the code of its catalogue entry.
                    row.Cells[1].Value = "0x" + (error.ErrorCode != null ? error.ErrorCode.CodeNumber : error.Error.KeyCode).ToString("X");
                    // int.MinValue means no Multicam code was set; such rows show "0x0".
                    if (error.MulticamErrorCode != int.MinValue)
                    {
                        row.Cells[2].Value = "0x" + error.MulticamErrorCode.ToString("X");
                    }
                    else
                    {
                        row.Cells[2].Value = "0x" + 0.ToString("X");
                    }
                    row.Cells[3].Value = error.ErrorMessage.ToString();
                    row.Cells[4].Value = error.Level.ToString();
                    row.Cells[5].Value = error.SourceTrace.ToString();
                    dgvErrorMsg.Rows.Add(row);
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                base.Close();
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is not refreshed here; it changes only if the manager raises
                // ErrorListUpdated.
                CErrorManager.ErrorManager.CleanErrorList();
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlControls comes from the IpdForm base class and holds all three controls. The grid is
        /// anchored on all sides so it stretches with the form, while both buttons stay at the
        /// bottom right. The Shown and FormClosing handlers are wired at the end of this method.
        /// </summary>
        private void InitializeComponent()
        {
            btnClose = new LorviDor.IpdButton();
            btnClean = new LorviDor.IpdButton();
            dgvErrorMsg = new DataGridView();
            ColErrDate = new DataGridViewTextBoxColumn();
            ColErrorCode = new DataGridViewTextBoxColumn();
            ColErrMulticamCode = new DataGridViewTextBoxColumn();
            ColErrMsg = new DataGridViewTextBoxColumn();
            ColErrLevel = new DataGridViewTextBoxColumn();
            ColErrStack = new DataGridViewTextBoxColumn();
            pnlControls.SuspendLayout();
            ((ISupportInitialize)dgvErrorMsg).BeginInit();
            base.SuspendLayout();
            // 
            // pnlControls
            // 
            pnlControls.Controls.Add(dgvErrorMsg);
            pnlControls.Controls.Add(btnClean);
            pnlControls.Controls.Add(btnClose);
            pnlControls.Location = new Point(2, 20);
            pnlControls.Size = new Size(1028, 635);
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.AutoCheck = false;
            btnClose.AutoPaintButton = true;
            btnClose.BackColor = Color.Transparent;
            btnClose.ButtonColorFrom = Color.White;
            btnClose.ButtonColorTo = Color.Gray;
            btnClose.Checked = false;
            btnClose.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            btnClose.DialogResult = DialogResult.None;
            btnClose.FontButton = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnClose.ForeColorButton = Color.Black;
            btnClose.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            btnClose.IndexImageChecked = -1;
            btnClose.IndexImageDisable = -1;
            btnClose.IndexImageEnable = -1;
            btnClose.IndexImageMouseHover = -1;
            btnClose.LinkSurroundToAutoCheck = false;
            btnClose.Location = new Point(944, 603);
            btnClose.MyImageList = null;
            btnClose.Name = "btnClose";
            btnClose.RadiusButton = 4f;
            btnClose.ResizeSurroundedButton = 4;
            btnClose.ShowFocus = true;
            btnClose.Size = new Size(75, 23);
            btnClose.SpaceSeparator = false;
            btnClose.Surround = false;
            btnClose.SurroundAllow = false;
            btnClose.SurroundColor = Color.Empty;
            btnClose.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            btnClose.TabIndex = 0;
            btnClose.Text = "Close";
            btnClose.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            btnClose.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            btnClose.TextButton = "Close";
            btnClose.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // btnClean
            // 
            btnClean.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClean.AutoCheck = false;
            btnClean.AutoPaintButton = true;
            btnClean.BackColor = Color.Transparent;
            btnClean.ButtonColorFrom = Color.White;
            btnClean.ButtonColorTo = Color.Gray;
            btnClean.Checked = false;
            btnClean.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            btnClean.DialogResult = DialogResult.None;
            btnClean.FontButton = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnClean.ForeColorButton = Color.Black;
            btnClean.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            btnClean.IndexImageChecked = -1;
            btnClean.IndexImageDisable = -1;
            btnClean.IndexImageEnable = -1;
            btnClean.IndexImageMouseHover = -1;
            btnClean.LinkSurroundToAutoCheck = false;
            btnClean.Location = new Point(863, 603);
            btnClean.MyImageList = null;
            btnClean.Name = "btnClean";
            btnClean.RadiusButton = 4f;
            btnClean.ResizeSurroundedButton = 4;
            btnClean.ShowFocus = true;
            btnClean.Size = new Size(75, 23);
            btnClean.SpaceSeparator = false;
            btnClean.Surround = false;
            btnClean.SurroundAllow = false;
            btnClean.SurroundColor = Color.Empty;
            btnClean.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            btnClean.TabIndex = 1;
            btnClean.Text = "Clean";
            btnClean.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            btnClean.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            btnClean.TextButton = "Clean";
            btnClean.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            btnClean.Click += new EventHandler(btnClean_Click);
            // 
            // dgvErrorMsg
            // 
            dgvErrorMsg.AllowUserToAddRows = false;
            dgvErrorMsg.AllowUserToDeleteRows = false;
            dgvErrorMsg.AllowUserToOrderColumns = true;
            dgvErrorMsg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvErrorMsg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvErrorMsg.Columns.AddRange(new DataGridViewColumn[] {
                ColErrDate,
                ColErrorCode,
                ColErrMulticamCode,
                ColErrMsg,
                ColErrLevel,
                ColErrStack});
            dgvErrorMsg.Location = new Point(11, 4);
            dgvErrorMsg.Name = "dgvErrorMsg";
            dgvErrorMsg.ReadOnly = true;
            dgvErrorMsg.Size = new Size(1008, 593);
            dgvErrorMsg.TabIndex = 2;
            // 
            // ColErrDate
            // 
            ColErrDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            ColErrDate.HeaderText = "Date";
            ColErrDate.Name = "ColErrDate";
            ColErrDate.ReadOnly = true;
            ColErrDate.Width = 55;
            // 
            // ColErrorCode
            // 
            ColErrorCode.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            ColErrorCode.HeaderText = "Code";
            ColErrorCode.Name = "ColErrorCode";
            ColErrorCode.ReadOnly = true;
            ColErrorCode.Width = 57;
            // 
            // ColErrMulticamCode
            // 
            ColErrMulticamCode.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            ColErrMulticamCode.HeaderText = "Multicam Code";
            ColErrMulticamCode.Name = "ColErrMulticamCode";
            ColErrMulticamCode.ReadOnly = true;
            ColErrMulticamCode.Width = 102;
            // 
            // ColErrMsg
            // 
            ColErrMsg.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            ColErrMsg.HeaderText = "Message";
            ColErrMsg.Name = "ColErrMsg";
            ColErrMsg.ReadOnly = true;
            ColErrMsg.Width = 75;
            // 
            // ColErrLevel
            // 
            ColErrLevel.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            ColErrLevel.HeaderText = "Level";
            ColErrLevel.Name = "ColErrLevel";
            ColErrLevel.ReadOnly = true;
            ColErrLevel.Width = 58;
            // 
            // ColErrStack
            // 
            ColErrStack.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            ColErrStack.HeaderText = "Stack";
            ColErrStack.Name = "ColErrStack";
            ColErrStack.ReadOnly = true;
            ColErrStack.Width = 60;
            // 
            // FormErrorView
            // 
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1033, 658);
            base.Name = "FormErrorView";
            this.Text = "FormErrorView";
            this.Shown += new EventHandler(FormErrorView_Shown);
            this.FormClosing += new FormClosingEventHandler(FormErrorView_FormClosing);
            pnlControls.ResumeLayout(false);
            ((ISupportInitialize)dgvErrorMsg).EndInit();
            base.ResumeLayout(false);
        }
    }
}
