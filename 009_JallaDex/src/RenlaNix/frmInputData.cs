/*
 * Lays out its controls in code from top to bottom. Each field adds a label and a text box 50
 * pixels further down, the OK and Cancel buttons follow, and the window height comes from where
 * the last field ends. Each text change re-runs the check that enables OK.
 */
using System;
using System.Windows.Forms;

namespace RenlaNix
{
    /// <summary>
    /// Small modal dialog asking for one or two texts (a name, then an optional description): each
    /// field has its label, starting text, mandatory flag and maximum length. OK stays disabled while a
    /// mandatory field is empty; the texts are read back from OutputA and OutputB.
    /// </summary>
    public class frmInputData : Form
    {
        private readonly TextBox m_TextA = new TextBox();
        /// <summary>
        /// This is null when the second label is null, and OutputB and RefreshOk test for that
        /// before reading the box.
        /// </summary>
        private readonly TextBox m_TextB;
        private readonly bool m_MandatoryA;
        private readonly bool m_MandatoryB;
        private readonly Button m_Ok = new Button { Text = "OK", DialogResult = DialogResult.OK };

        /// <summary>
        /// Passes a null second label, so no second box is created and only the first field can
        /// disable OK.
        /// </summary>
        public frmInputData(string _Title, string _LabelA, string _DefaultA, bool _MandatoryA, int _MaxLengthA)
            : this(_Title, _LabelA, _DefaultA, _MandatoryA, _MaxLengthA, null, null, false, 0)
        {
        }

        public frmInputData(string _Title, string _LabelA, string _DefaultA, bool _MandatoryA, int _MaxLengthA,
                            string _LabelB, string _DefaultB, bool _MandatoryB, int _MaxLengthB)
        {
            Text = _Title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            m_MandatoryA = _MandatoryA;
            m_MandatoryB = _MandatoryB;
            // y starts at 10 and each field adds 50. One field puts the buttons at 65 with a
            // client height of 100; two fields put them at 115 with a height of 150.
            int y = AddField(_LabelA, m_TextA, _DefaultA, _MaxLengthA, 10);
            if (_LabelB != null)
            {
                m_TextB = new TextBox();
                y = AddField(_LabelB, m_TextB, _DefaultB, _MaxLengthB, y);
            }
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 200, Top = y + 5 };
            m_Ok.Left = 115;
            m_Ok.Top = y + 5;
            Controls.Add(m_Ok);
            Controls.Add(cancel);
            AcceptButton = m_Ok;
            CancelButton = cancel;
            ClientSize = new System.Drawing.Size(290, y + 40);
            // The texts were set before the handlers were attached, so this call sets OK's first
            // state. A mandatory field with an empty default therefore starts with OK disabled.
            RefreshOk(null, EventArgs.Empty);
        }

        /// <summary>The single text of a one-field dialog.</summary>
        public string Output { get { return OutputA; } }

        public string OutputA { get { return m_TextA.Text; } }

        public string OutputB { get { return m_TextB == null ? string.Empty : m_TextB.Text; } }

        private int AddField(string _Label, TextBox _Box, string _Default, int _MaxLength, int _Top)
        {
            Controls.Add(new Label { Text = _Label, Left = 10, Top = _Top, Width = 270 });
            _Box.SetBounds(10, _Top + 20, 270, 20);
            // A length of 0 or less leaves the box's own limit in place.
            if (_MaxLength > 0)
                _Box.MaxLength = _MaxLength;
            _Box.Text = _Default ?? string.Empty;
            _Box.TextChanged += RefreshOk;
            Controls.Add(_Box);
            return _Top + 50;
        }

        private void RefreshOk(object sender, EventArgs e)
        {
            // Trim makes a field holding only spaces count as empty, yet OutputA and OutputB still
            // return the untrimmed text.
            m_Ok.Enabled = (!m_MandatoryA || m_TextA.Text.Trim().Length > 0)
                           && (m_TextB == null || !m_MandatoryB || m_TextB.Text.Trim().Length > 0);
        }
    }
}
