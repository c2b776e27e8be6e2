using System;
using System.Drawing;
using System.Windows.Forms;
using CLog = Log.CLog;
using GPIType = RenlaNix.CIPRemoteConstants.GPIType;

namespace PlaylistControler
{
    /// <summary>
    /// The GPI output tag dialog: which GPI output (1 to 4), the kind of signal and its delay.
    /// The tag's Param holds them as the playlist reads them: char 0 the GPI number, char 1 the
    /// GPI type, chars 2 and 3 the delay in fields (low byte first).
    /// </summary>
    public class GpiOutParameters : LorviDor.IpdForm
    {
        /// <summary>The signal kinds offered, in the order of the list.</summary>
        public enum TriggerCombo
        {
            PULSE_HIGH = 0,
            PULSE_LOW = 1,
            LEVEL_HIGH = 2,
            LEVEL_LOW = 3
        }

        private static readonly GPIType[] s_Types = { GPIType.PULSE_HIGH, GPIType.PULSE_LOW, GPIType.LEVEL_HIGH, GPIType.LEVEL_LOW };

        private int m_LogType = (int)CLog.APPLICATIONS.PLAYLIST_GUI;
        private MacroCommandes.IpdTag m_IpdTag;
        private ComboBox cbGPI = new ComboBox();
        private ComboBox cbType = new ComboBox();
        private NumericUpDown nudDelay = new NumericUpDown();
        private LorviDor.IpdButton btnOK = new LorviDor.IpdButton();
        private LorviDor.IpdButton btnCancel = new LorviDor.IpdButton();

        /// <summary>_DelayEnabled is false for a growing clip, whose tag keeps its delay.</summary>
        public GpiOutParameters(byte _LSMVideo, MacroCommandes.IpdTag _IpdTag, bool _DelayEnabled) : base()
        {
            m_IpdTag = _IpdTag;
            Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GPI");
            ClientSize = new Size(260, 150);
            cbGPI.DropDownStyle = cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 1; i <= 4; i++)
                cbGPI.Items.Add(i.ToString());
            foreach (TriggerCombo trigger in Enum.GetValues(typeof(TriggerCombo)))
                cbType.Items.Add(trigger);
            nudDelay.Maximum = short.MaxValue;
            nudDelay.Enabled = _DelayEnabled;
            btnOK.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Click += btnOK_Click;
            btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
            btnCancel.DialogResult = DialogResult.Cancel;
            int y = 10;
            foreach (Control control in new Control[] { cbGPI, cbType, nudDelay })
            {
                control.SetBounds(10, y, 240, 21);
                y += 30;
            }
            btnOK.SetBounds(10, y, 110, 25);
            btnCancel.SetBounds(140, y, 110, 25);
            IpdControls.AddRange(new Control[] { cbGPI, cbType, nudDelay, btnOK, btnCancel });

            char[] param = (m_IpdTag.XTTag.Param.Value ?? string.Empty).PadRight(4, '\0').ToCharArray();
            cbGPI.SelectedIndex = Math.Max(0, Math.Min(3, param[0] - 1));
            cbType.SelectedIndex = Math.Max(0, Array.IndexOf(s_Types, (GPIType)(byte)param[1]));
            nudDelay.Value = (short)((byte)param[2] + ((byte)param[3] << 8));
            RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
        }

        /// <summary>The tag with the chosen GPI parameters (after OK).</summary>
        public MacroCommandes.IpdTag IpdTag
        {
            get { return m_IpdTag; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                char[] param = (m_IpdTag.XTTag.Param.Value ?? string.Empty).PadRight(4, '\0').ToCharArray();
                short delay = (short)nudDelay.Value;
                param[0] = (char)(cbGPI.SelectedIndex + 1);
                param[1] = (char)(byte)s_Types[cbType.SelectedIndex];
                param[2] = (char)(delay & 0xFF);
                param[3] = (char)((delay >> 8) & 0xFF);
                m_IpdTag.XTTag.Param.Value = new string(param);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
