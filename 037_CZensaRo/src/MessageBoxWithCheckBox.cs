/*
 * Builds a fixed-size Yes/No dialog in code and shows it modally with a caption and message set
 * for each call; after it closes, DoNotDisplayAgain reports whether the box was ticked.
 */
using System.Windows.Forms;

namespace TORVOLINMessageBox
{
    /// <summary>
    /// Yes/No question with a "do not display again" box; the caller reads DoNotDisplayAgain after
    /// ShowDialog to store the choice in its settings.
    /// </summary>
    public class MessageBoxWithCheckBox : Form
    {
        private readonly Label m_Message = new Label { Left = 10, Top = 10, Width = 330, Height = 60 };
        private readonly CheckBox m_DoNotDisplayAgain = new CheckBox { Text = "Do not display again", Left = 10, Top = 75, Width = 330 };

        public MessageBoxWithCheckBox()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Button yes = new Button { Text = "Yes", DialogResult = DialogResult.Yes, Left = 180, Top = 105 };
            Button no = new Button { Text = "No", DialogResult = DialogResult.No, Left = 265, Top = 105 };
            Controls.AddRange(new Control[] { m_Message, m_DoNotDisplayAgain, yes, no });
            // Enter picks Yes and Escape picks No.
            AcceptButton = yes;
            CancelButton = no;
            ClientSize = new System.Drawing.Size(350, 140);
        }

        /// <summary>
        /// Read after ShowDialog returns; the checkbox keeps its state if the same instance is
        /// shown again.
        /// </summary>
        public bool DoNotDisplayAgain { get { return m_DoNotDisplayAgain.Checked; } }

        public DialogResult ShowDialog(IWin32Window _Owner, string _Caption, string _Message)
        {
            Text = _Caption;
            m_Message.Text = _Message;
            // The text is set before showing, so one instance can serve different questions, and
            // CenterParent places it over _Owner.
            return ShowDialog(_Owner);
        }
    }
}
