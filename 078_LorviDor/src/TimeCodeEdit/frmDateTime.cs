/*
 * A borderless, topmost popup calendar for picking a single day. The caller seeds it with
 * SetToday, shows it, and reads GetSelectedDateTime afterwards. That value changes only in
 * SetToday and when OK is clicked. If the form loses focus or activation without OK, it closes
 * itself. Every handler catches its own exceptions and logs them under m_LogType instead of
 * rethrowing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using JallaDex;
using CLog = Log.CLog;
using RenlaNix;

namespace LorviDor.TimeCodeEdit
{
    class frmDateTime : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;        
        private MonthCalendar monthCalendar1;
        IpdButton btnOk;
        IpdButton btnCancel;

        public frmDateTime()
        {

            // This must run first: ChangeColors and ChangeLanguage work on the controls it
            // creates, and btnOk and btnCancel are null before it.
            InitializeComponent();
            ChangeColors();
            ChangeLanguage();
        }

        /// <summary>
        /// Category passed to every CLog.AddException call in this form.
        /// </summary>
        int m_LogType = 81;
        /// <summary>
        /// Cancel leaves this untouched, so after a cancel the caller gets the value seeded by
        /// SetToday, or the construction time if SetToday was never called.
        /// </summary>
        DateTime m_SelectedDateTime = DateTime.Now;

        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public void ChangeLanguage()
        {
            try
            {
                btnOk.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
                btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
        }


        /// <summary>
        /// A value of exactly 1970-01-01 00:00 counts as "no date". It is replaced by the matrix's
        /// DateOfTheDay, or by DateTime.Today when matrix is null. A 1970-01-01 with any time part
        /// does not match and is kept.
        /// </summary>
        public void SetToday(DateTime _DT)
        {
            try
            {

                if (_DT == new DateTime(1970, 1, 1))
                {
                    _DT = StaticMatrixFunction.matrix != null ? StaticMatrixFunction.matrix.DateOfTheDay : DateTime.Today;
                }

                // The calendar's "today" marker follows the matrix date only when a matrix exists;
                // otherwise it keeps the control's default.
                if (StaticMatrixFunction.matrix != null)
                {
                    this.monthCalendar1.TodayDate = StaticMatrixFunction.matrix.DateOfTheDay;
                }
                this.monthCalendar1.SetDate(_DT);
                m_SelectedDateTime = _DT;
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        public DateTime GetSelectedDateTime()
        {
            return m_SelectedDateTime;
        }

        #region Event
        private void frmDateTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Deactivate also fires when OK closes the form, so the OK check keeps a confirmed
                // pick from being treated as a dismissal.
                if (this.DialogResult != DialogResult.OK)
                {
                    this.Close();
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType ,_ex);
            }
        }

        private void frmDateTime_Deactivate(object sender, EventArgs e)
        {
            try
            {
                if (this.DialogResult != DialogResult.OK)
                {
                    this.Close();
                }
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // MaxSelectionCount is 1, so SelectionStart is the single day the user picked.
                m_SelectedDateTime = this.monthCalendar1.SelectionStart;
                // DialogResult is set before the deferred Close, so the Leave and Deactivate
                // handlers see OK and skip their own Close.
                this.DialogResult = DialogResult.OK;
                // BeginInvoke posts Close to the message queue, so the form closes only after this
                // click handler has returned.
                this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(this.Close));
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(this.Close));
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        #endregion Event

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.btnOk = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.SuspendLayout();
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new System.Drawing.Point(1, 0);
            this.monthCalendar1.MaxSelectionCount = 1;
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.AutoCheck = false;
            this.btnOk.AutoPaintButton = true;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOk.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOk.Checked = false;
            this.btnOk.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColorButton = System.Drawing.Color.Black;
            this.btnOk.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOk.IndexImageChecked = -1;
            this.btnOk.IndexImageDisable = -1;
            this.btnOk.IndexImageEnable = -1;
            this.btnOk.IndexImageMouseHover = -1;
            this.btnOk.Location = new System.Drawing.Point(47, 159);
            this.btnOk.MyImageList = null;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(57, 20);
            this.btnOk.SpaceSeparator = false;
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.TextAjust = LorviDor.IpdButton.enumTextAjust.Center;
            this.btnOk.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOk.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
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
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.Location = new System.Drawing.Point(110, 159);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(57, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Center;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmDateTime
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(174, 186);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.monthCalendar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmDateTime";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmDateTime";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.frmDateTime_Deactivate);
            this.Leave += new System.EventHandler(this.frmDateTime_Leave);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
