using System;
using System.Drawing;
using System.Windows.Forms;
using LorviDor;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace TimeLine_Engine
{
    /// <summary>
    /// Asks how long a growing clip (a train still recording, without TC out) is to be when it goes
    /// into the timeline: up to the train's current end, or a given duration.
    /// </summary>
    public class FormGrowingClip : IpdForm
    {
        private RadioButton rbTrainEnd = new RadioButton();
        private RadioButton rbDuration = new RadioButton();
        private TextBox tbDuration = new TextBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();
        private TimeCode m_SpecifiedDuration;

        public FormGrowingClip(byte _videoFormat)
        {
            m_SpecifiedDuration = new TimeCode(_videoFormat);
            Text = "Growing clip";
            ClientSize = new Size(300, 150);
            rbTrainEnd.Text = "Up to the end of the train";
            rbTrainEnd.SetBounds(12, 12, 270, 22);
            rbTrainEnd.Checked = true;
            rbDuration.Text = "Duration";
            rbDuration.SetBounds(12, 40, 90, 22);
            tbDuration.Text = "00:00:00:00";
            tbDuration.SetBounds(110, 40, 120, 22);
            btnOK.Text = "OK";
            btnOK.SetBounds(110, 80, 80, 26);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(200, 80, 80, 26);
            pnlControls.Controls.AddRange(new Control[] { rbTrainEnd, rbDuration, tbDuration, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>True when the user gave a duration, false for the train's end.</summary>
        public bool SpecificDuration { get { return rbDuration.Checked; } }

        public TimeCode SpecifiedDuration { get { return m_SpecifiedDuration; } }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rbDuration.Checked && !m_SpecifiedDuration.FromString(tbDuration.Text.Trim()))
            {
                tbDuration.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
