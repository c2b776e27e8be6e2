/*
 * Shows a modal summary of import messages. The constructor builds the controls and sets localized
 * texts, colours are applied when the form loads, and ShowResult fills the text box and opens the
 * dialog. The OK button carries the OK result and is the accept button, so pressing Enter closes
 * the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using RenlaNix;

using Log.CLog;

namespace MetadataII
{
	public class frmImportResult : LorviDor.IpdForm
	{
        private static readonly int m_LogType = 101;

		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtResult;
		private System.Windows.Forms.Button btnOK;

		public frmImportResult()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Runs after InitializeComponent, because it writes to btnOK, which must already
            // exist.
            ChangeLanguage();
		}
        private void frmImportResult_Load(object sender, System.EventArgs e)
        {
            RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
        }

        private void ChangeLanguage()
        {
            try
            {
                this.btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_IMPORT_SUMMARY");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void ShowResult(string[] _messages)
        {
            try
            {
                // Each message is appended with a CRLF, so two messages "a" and "b" give
                // "a\r\nb\r\n". Text is added to what is already there, so calling this twice on
                // one instance keeps the earlier lines. An empty array shows an empty box, and a
                // null array throws, which is logged, and no dialog is shown.
                foreach (string message in _messages)
                    this.txtResult.Text += message + "\r\n";
                // Blocks until the user closes the summary.
                this.ShowDialog();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
	

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanBeMinimized = true;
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
