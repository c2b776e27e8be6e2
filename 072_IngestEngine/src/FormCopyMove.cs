/*
 * Shows a two-button dialog with caller-supplied captions and optional enabled states. The first
 * button returns DialogResult.Yes, the second No, and a key previewed on either button cancels.
 * Each handler logs its own exceptions.
 */
using System;
using System.Windows.Forms;

namespace IngestEngine
{
    public partial class FormCopyMove : LorviDor.IpdForm
    {
        /// <summary>
        /// Log category passed with every exception this form logs.
        /// </summary>
        int m_LogType = 17;
        public FormCopyMove(string _labelButton1, string _labelButton2)
        {
            // Must run before the caption assignments below, which replace the designer's default
            // captions.
            InitializeComponent();
            RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            ipdButton1.Text = _labelButton1;
            ipdButton2.Text = _labelButton2;

        }

        public FormCopyMove(string _labelButton1, string _labelButton2, bool _button1Enabled, bool _button2Enabled)
        {
            InitializeComponent();
            RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            ipdButton1.Text = _labelButton1;
            ipdButton2.Text = _labelButton2;
            // A disabled button takes no clicks, so the caller can rule out that result.
            ipdButton1.Enabled = _button1Enabled;
            ipdButton2.Enabled = _button2Enabled;
        }

        /// <summary>
        /// The designer wires this to the PreviewKeyDown of both buttons, so any key pressed while
        /// either has focus cancels the dialog.
        /// </summary>
        private void ipdButton2_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void ipdButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // On a modal form, setting DialogResult closes it, so no Close call is needed.
                DialogResult = System.Windows.Forms.DialogResult.Yes;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void ipdButton2_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = System.Windows.Forms.DialogResult.No;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

    }
}
