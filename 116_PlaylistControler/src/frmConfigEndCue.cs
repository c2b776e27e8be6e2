using System;
using System.Drawing;
using System.Windows.Forms;
using CLog = Log.CLog;

namespace PlaylistControler
{
    /// <summary>
    /// End cue configuration of a player channel: the GPI output fired at the end cue (number 0 to
    /// 3 and type 1 to 4: pulse high, pulse low, level high, level low), the pulse duration and the
    /// preroll duration, both as "SSsFF" strings. The caller fills the values, shows the dialog
    /// and reads them back after OK.
    /// </summary>
    public class frmConfigEndCue : LorviDor.IpdForm
    {
        private int m_LogType = 38;
        private readonly uint m_MachineID;
        private readonly byte m_VideoFormat;
        private readonly ComboBox cbGpiNum = new ComboBox();
        private readonly ComboBox cbGpiType = new ComboBox();
        private readonly TextBox tbDuration = new TextBox();
        private readonly TextBox tbPulseDuration = new TextBox();

        public frmConfigEndCue(uint _MachineID, byte _VideoFormat)
        {
            m_MachineID = _MachineID;
            m_VideoFormat = _VideoFormat;
            try
            {
                Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_END_CUE_CONFIGURE");
                FormBorderStyle = FormBorderStyle.FixedDialog;
                ClientSize = new Size(300, 170);
                for (int i = 1; i <= 4; i++)
                    cbGpiNum.Items.Add(i.ToString());
                foreach (string type in new string[] { "PLAYLIST_GPI_PULSE_RISING_EDGE", "PLAYLIST_GPI_PULSE_FALLING_EDGE", "PLAYLIST_GPI_LEVEL_HIGH", "PLAYLIST_GPI_LEVEL_LOW" })
                    cbGpiType.Items.Add(JallaDex.JallaDex.RsxMgr.GetString(type));
                cbGpiNum.DropDownStyle = cbGpiType.DropDownStyle = ComboBoxStyle.DropDownList;
                AddRow(0, "PLAYLIST_GPI", cbGpiNum);
                AddRow(1, "PLAYLIST_GPI_TYPE", cbGpiType);
                AddRow(2, "PLAYLIST_GPI_DURATION", tbPulseDuration);
                AddRow(3, "PLAYLIST_END_CUE_PREROLL", tbDuration);
                Button btnOK = new Button { Text = JallaDex.JallaDex.RsxMgr.GetString("OK"), DialogResult = DialogResult.OK, Location = new Point(120, 135) };
                Button btnCancel = new Button { Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK"), DialogResult = DialogResult.Cancel, Location = new Point(205, 135) };
                Controls.Add(btnOK);
                Controls.Add(btnCancel);
                AcceptButton = btnOK;
                CancelButton = btnCancel;
                GpiNum = 0;
                GpiType = 1;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void AddRow(int _row, string _label, Control _control)
        {
            Controls.Add(new Label { Text = JallaDex.JallaDex.RsxMgr.GetString(_label), Location = new Point(10, 12 + _row * 30), AutoSize = true });
            _control.Location = new Point(150, 10 + _row * 30);
            _control.Width = 130;
            Controls.Add(_control);
        }

        /// <summary>The machine and video format of the channel the configuration is for.</summary>
        public uint MachineID { get { return m_MachineID; } }
        public byte VideoFormat { get { return m_VideoFormat; } }

        /// <summary>GPI output number, from 0.</summary>
        public byte GpiNum
        {
            get { return (byte)Math.Max(0, cbGpiNum.SelectedIndex); }
            set { cbGpiNum.SelectedIndex = Math.Min((int)value, cbGpiNum.Items.Count - 1); }
        }

        /// <summary>GPI type, from 1.</summary>
        public byte GpiType
        {
            get { return (byte)(Math.Max(0, cbGpiType.SelectedIndex) + 1); }
            set { cbGpiType.SelectedIndex = Math.Max(0, Math.Min(value - 1, cbGpiType.Items.Count - 1)); }
        }

        public string Duration { get { return tbDuration.Text; } set { tbDuration.Text = value; } }
        public string PulseDuration { get { return tbPulseDuration.Text; } set { tbPulseDuration.Text = value; } }
    }
}
