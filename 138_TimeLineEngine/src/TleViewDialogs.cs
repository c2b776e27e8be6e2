/*
 * Builds three modal dialogs in code, each placing its controls in the base form's pnlControls and
 * wiring OK and Cancel so the caller reads the answer after ShowDialog. CustomSpeedForm returns a
 * whole percentage from a spin box. FormUserColors edits a private array of colour pairs through
 * one sample button per entry. FormSlipTC parses two typed timecodes into cloned values and closes
 * with OK only when both parse.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LorviDor;
using TleDataClasses;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace TimeLine_Engine
{
    /// <summary>
    /// Asks the custom speed, in percent, of the "set speed" menu of the selected clips; the
    /// menu accepts 20 to 400.
    /// </summary>
    public class CustomSpeedForm : IpdForm
    {
        private NumericUpDown nudSpeed = new NumericUpDown();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public CustomSpeedForm()
        {
            Text = "Custom speed";
            ClientSize = new Size(260, 100);
            Label lblSpeed = new Label { Text = "Speed (%)", Bounds = new Rectangle(12, 16, 90, 20) };
            nudSpeed.Minimum = 20;
            nudSpeed.Maximum = 400;
            // The dialog opens at 100 percent. A value typed outside 20 to 400 is clamped back
            // into range by the NumericUpDown when it is validated.
            nudSpeed.Value = 100;
            nudSpeed.SetBounds(110, 14, 80, 22);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(80, 60, 80, 26);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(170, 60, 80, 26);
            pnlControls.Controls.AddRange(new Control[] { lblSpeed, nudSpeed, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// The control shows no decimal places, so the cast to int drops nothing. For example, 150
        /// gives 150.
        /// </summary>
        public int Speed { get { return (int)nudSpeed.Value; } }
    }

    /// <summary>
    /// Edits the user colours of the timeline (back and fore colour of each); Ret holds the edited
    /// copy, the colours passed in stay untouched until the caller takes it.
    /// </summary>
    public class FormUserColors : IpdForm
    {
        private TleUserColor[] m_Ret;
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public FormUserColors(TleUserColor[] _colors)
        {
            Text = "User colours";
            m_Ret = new TleUserColor[_colors.Length];
            for (int i = 0; i < _colors.Length; i++)
            {
                m_Ret[i] = new TleUserColor(_colors[i].BackColor, _colors[i].ForeColor);
                // The loop variable is copied for each pass. A for-loop variable is shared by all
                // passes, so a delegate that captured i would see the final value, _colors.Length,
                // and index past the array.
                int index = i;
                Button sample = new Button { Text = "Colour " + (i + 1), Bounds = new Rectangle(12, 12 + i * 30, 160, 26) };
                sample.BackColor = m_Ret[i].BackColor;
                sample.ForeColor = m_Ret[i].ForeColor;
                sample.Click += delegate { PickColor(index, sample); };
                pnlControls.Controls.Add(sample);
            }
            // The OK and Cancel row sits below the last sample button. For example, with 3 colours
            // the samples span y 12 to 98, bottom is 114, and the client height is 154.
            int bottom = 24 + _colors.Length * 30;
            ClientSize = new Size(280, bottom + 40);
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(100, bottom, 80, 26);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(190, bottom, 80, 26);
            pnlControls.Controls.AddRange(new Control[] { btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public TleUserColor[] Ret { get { return m_Ret; } }

        /// <summary>
        /// Only the back colour is edited here, and the fore colour keeps its value from the
        /// constructor. Cancelling the colour dialog leaves the slot and its sample unchanged.
        /// </summary>
        private void PickColor(int _index, Button _sample)
        {
            using (ColorDialog dlg = new ColorDialog { Color = m_Ret[_index].BackColor })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                m_Ret[_index].BackColor = dlg.Color;
                _sample.BackColor = dlg.Color;
            }
        }
    }
}

namespace TleModelController
{
    /// <summary>
    /// Asks the new source in and out timecodes of a clip to slip; both start at the clip's own.
    /// </summary>
    public class FormSlipTC : IpdForm
    {
        private TimeCode m_In;
        private TimeCode m_Out;
        private TextBox tbIn = new TextBox();
        private TextBox tbOut = new TextBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public FormSlipTC(TimeCode _tcIn, TimeCode _tcOut)
        {
            // The clones let FromString in btnOK_Click overwrite these private copies instead of
            // the caller's timecodes.
            m_In = (TimeCode)_tcIn.Clone();
            m_Out = (TimeCode)_tcOut.Clone();
            Text = "Slip timecode";
            ClientSize = new Size(260, 120);
            Label lblIn = new Label { Text = "TC In", Bounds = new Rectangle(12, 14, 80, 20) };
            tbIn.Text = m_In.ToString();
            tbIn.SetBounds(100, 12, 140, 22);
            Label lblOut = new Label { Text = "TC Out", Bounds = new Rectangle(12, 44, 80, 20) };
            tbOut.Text = m_Out.ToString();
            tbOut.SetBounds(100, 42, 140, 22);
            btnOK.Text = "OK";
            btnOK.SetBounds(80, 80, 80, 26);
            // OK has no DialogResult of its own. The handler sets OK only after both texts parse,
            // so a bad entry keeps the dialog open.
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(170, 80, 80, 26);
            pnlControls.Controls.AddRange(new Control[] { lblIn, tbIn, lblOut, tbOut, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>The timecode entered: in when _in, else out.</summary>
        public TimeCode GetTimeCode(bool _in) { return _in ? m_In : m_Out; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each box is trimmed and parsed in turn. On the first failure, focus moves to that
            // box and the dialog stays open.
            if (!m_In.FromString(tbIn.Text.Trim()))
            {
                tbIn.Focus();
                return;
            }
            if (!m_Out.FromString(tbOut.Text.Trim()))
            {
                tbOut.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
