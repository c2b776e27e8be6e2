/*
 * Shows a modal dialog that lists import messages, one per line, in a multiline scrolling text
 * box, with an OK button that closes it. ShowResult appends every message and then opens the
 * dialog. The Load handler applies the shared color theme, and any failure in ShowResult is logged
 * under log type 18.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LorviDor;
using RenlaNix;

namespace IngestController
{
    public class frmImportResult : IpdForm
    {
        /// <summary>
        /// Log category passed with every exception this form reports.
        /// </summary>
        private static readonly int m_LogType = 18;

        #region Member
        private System.Windows.Forms.TextBox txtResult;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Constructor Method
        /// </summary>
        public frmImportResult()
        {
            InitializeComponent();
        }
        #endregion

        #region EventHandler
        private void frmImportResult_Load(Object sender, EventArgs e)
        {
            TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
        }
        #endregion

        #region Method
        
        public void ShowResult(string[] _messages)
        {
            try
            {
                foreach (string message in _messages)
                {
                    // Text accumulates and is never cleared, so ["a","b"] yields "a\r\nb\r\n", and
                    // a second call on the same instance appends after the first batch.
                    this.txtResult.Text = this.txtResult.Text + message + "\r\n";
                }
                // Blocks until the user closes the dialog; btnOK's DialogResult.OK closes it.
                this.ShowDialog();
            }
            catch (Exception ex)
            {
                // A null array or a dialog failure is logged and swallowed, so the caller gets no
                // error signal.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Component Designer generated code

        /// Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.txtResult);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(417, 381);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(164, 349);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(13, 13);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResult.Size = new System.Drawing.Size(395, 321);
            this.txtResult.TabIndex = 1;
            // 
            // frmImportResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 404);
            this.Minimize = true;
            this.Name = "frmImportResult";
            this.Text = "Import summary";
            this.Load += new System.EventHandler(this.frmImportResult_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
