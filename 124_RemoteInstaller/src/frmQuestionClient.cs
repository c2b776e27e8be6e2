/*
 * Shows a small always-on-top Yes/No question; because each button carries a DialogResult,
 * clicking one closes the modal form with that result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Remote_Installer
{
    /// <summary>Asks the user of this machine whether the server may stop its applications.</summary>
    public class frmQuestionClient : Form
    {
        public frmQuestionClient()
        {
            Text = "Remote Installer";
            Size = new Size(360, 130);
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Label lblQuestion = new Label { Text = "The server asks to stop applications of this machine. Do you agree?", Dock = DockStyle.Fill };
            Button bYes = new Button { Text = "Yes", DialogResult = DialogResult.Yes, Dock = DockStyle.Left };
            Button bNo = new Button { Text = "No", DialogResult = DialogResult.No, Dock = DockStyle.Right };
            Panel pButtons = new Panel { Height = 30, Dock = DockStyle.Bottom };
            pButtons.Controls.Add(bYes);
            pButtons.Controls.Add(bNo);
            Controls.Add(lblQuestion);
            // Adding the label before the panel lets the bottom panel be laid out first, so the
            // filling label takes only the space left.
            Controls.Add(pButtons);
            // Enter answers Yes and Esc answers No.
            AcceptButton = bYes;
            CancelButton = bNo;
        }
    }
}
