using System;
using System.Windows.Forms;
using LorviDor;
using System.Drawing.Drawing2D;

namespace IngestController
{
    /// <summary>
    /// Represents a pop-up form that lets the user decide which records to delete, 
    /// this occurence or all the occurences of the serie
    /// </summary>
    public partial class FrmDeleteNotification : IpdForm
    {
        private int m_LogType = 17;
        
        public FrmDeleteNotification()
        {
            InitializeComponent();
            ShowInTaskbar = false;
            TopMost = true;
            // Focus has no effect before the form is visible, so the Shown handler sets it again.
            btnThis.Focus();
            ChangeColors();
        }

        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception e)
            {
                // Colour failures are logged and swallowed so the dialog still opens.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
    

        /// <summary>
        /// Starts as Cancel, so a dialog closed without pressing a
        /// button reports Cancel.
        /// </summary>
        private FrmDeleteNotification.DeleteType m_response = FrmDeleteNotification.DeleteType.Cancel;
        public FrmDeleteNotification.DeleteType Response
        {
            get { return m_response; }
        }

        /// <summary>
        /// Represents the type of records we wich to delete
        /// </summary>
        public enum DeleteType
        {
            DeleteThis,
            DeleteAll,
            Cancel
        }

        private void btnThis_Click(object sender, EventArgs e)
        {
            m_response = FrmDeleteNotification.DeleteType.DeleteThis;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            m_response = FrmDeleteNotification.DeleteType.DeleteAll;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_response = FrmDeleteNotification.DeleteType.Cancel;
            // Cancel also returns OK, so callers must read Response, not DialogResult, to detect
            // it.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void FrmDeleteNotification_Shown(object sender, EventArgs e)
        {
            btnThis.Focus();
        }

    }


}
