/*
 * Asks the user whether to delete only part of a block, the whole block, or nothing, and exposes
 * the choice through Response. Each button stores its DeleteType, sets DialogResult to OK and
 * closes the form. Callers must read Response, since DialogResult is OK even for Cancel.
 */
using System;
using System.Windows.Forms;
using LorviDor;
using System.Drawing.Drawing2D;

namespace IngestController
{
    public partial class FrmPartialDeleteNotification : IpdForm
    {
        /// <summary>
        /// Left uninitialized, so a dialog closed without pressing a button reports DeleteThis, the
        /// enum's first value.
        /// </summary>
        private DeleteType m_response;
        private int m_LogType = 17;

        public DeleteType Response
        {
            get { return m_response; }
        }

        public enum DeleteType
        {
            DeleteThis,
            DeleteAll,
            Cancel
        }

        public FrmPartialDeleteNotification()
        {
            InitializeComponent();
            ShowInTaskbar = false;
            TopMost = true;
            btnThis.Focus();
            ChangeColors();
        }

        public void ChangeColors()
        {
            // Colour setup failures are logged and swallowed so the dialog still opens.
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        private void btnThis_Click(object sender, EventArgs e)
        {
            m_response = DeleteType.DeleteThis;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            m_response = DeleteType.DeleteAll;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_response = DeleteType.Cancel;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void FrmDeleteNotification_Shown(object sender, EventArgs e)
        {
            // Repeated here because focus requested in the constructor, before the form is
            // visible, does not take effect.
            btnThis.Focus();
        }
    }
}
