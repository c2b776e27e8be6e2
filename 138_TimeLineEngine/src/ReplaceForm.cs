using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using LorviDor;
using TimeLineObjects;
using TleDataClasses;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    /// <summary>
    /// Replace settings of the timeline: preroll, postroll and guard band, in and out offsets,
    /// video and audio delays and whether the mutes follow the track selection. The shared
    /// default settings hold the audio swap matrix of each video track.
    /// </summary>
    public class ReplaceForm : IpdForm
    {
        private static int m_LogType = 22;
        private static TleReplaceSettings s_DefaultSettings;

        private TleReplaceSettings m_Settings;
        private byte m_Format;
        private TextBox tbPreroll = new TextBox();
        private TextBox tbPostRoll = new TextBox();
        private TextBox tbGuardband = new TextBox();
        private NumericUpDown nudOffsetIn = new NumericUpDown();
        private NumericUpDown nudOffsetOut = new NumericUpDown();
        private NumericUpDown nudVideoDelay = new NumericUpDown();
        private NumericUpDown nudAudioDelay = new NumericUpDown();
        private CheckBox cbMuteFollow = new CheckBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public static TleReplaceSettings DefaultSettings { get { return s_DefaultSettings; } }

        /// <summary>The settings as edited, set when the dialog is closed with OK.</summary>
        public TleReplaceSettings Settings { get { return m_Settings; } }

        /// <summary>
        /// Builds the default settings (zero rolls and offsets, one swap matrix per video track)
        /// on the first run, when there are none yet or when the track layout changed. Returns
        /// true when it built them.
        /// </summary>
        public static bool InitDefaultSettings(List<int> _videoTracks, byte _format, byte[][] _swaps, bool _firstRun)
        {
            try
            {
                if (!_firstRun && s_DefaultSettings != null && s_DefaultSettings.Matrices != null
                    && s_DefaultSettings.Matrices.Length == _swaps.Length)
                    return false;

                TleReplaceSettings settings = new TleReplaceSettings();
                settings.Preroll = new TimeCode(_format);
                settings.PostRoll = new TimeCode(_format);
                settings.Guardband = new TimeCode(_format);
                settings.Matrices = _swaps;
                settings.MuteGroups = new bool[_videoTracks.Count];
                s_DefaultSettings = settings;
                return true;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        public ReplaceForm(byte _format, List<int> _videoTracks, TleReplaceSettings _settings, InfoGPIOuts _gpiOuts, TimeLineConstants.AudioConfiguration _audioConfiguration)
        {
            m_Format = _format;
            m_Settings = _settings;
            Text = "Replace settings";
            ClientSize = new Size(320, 300);
            AddRow("Preroll", tbPreroll, 12);
            AddRow("Postroll", tbPostRoll, 40);
            AddRow("Guard band", tbGuardband, 68);
            AddRow("Offset in", nudOffsetIn, 96);
            AddRow("Offset out", nudOffsetOut, 124);
            AddRow("Video delay", nudVideoDelay, 152);
            AddRow("Audio delay", nudAudioDelay, 180);
            foreach (NumericUpDown nud in new NumericUpDown[] { nudOffsetIn, nudOffsetOut, nudVideoDelay, nudAudioDelay })
            {
                nud.Minimum = -1000;
                nud.Maximum = 1000;
            }
            cbMuteFollow.Text = "Mutes follow the track selection";
            cbMuteFollow.SetBounds(12, 208, 290, 22);
            btnOK.Text = "OK";
            btnOK.SetBounds(130, 250, 80, 26);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(220, 250, 80, 26);
            pnlControls.Controls.AddRange(new Control[] { cbMuteFollow, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            if (_settings != null)
            {
                tbPreroll.Text = Convert.ToString(_settings.Preroll);
                tbPostRoll.Text = Convert.ToString(_settings.PostRoll);
                tbGuardband.Text = Convert.ToString(_settings.Guardband);
                nudOffsetIn.Value = _settings.OffsetIn;
                nudOffsetOut.Value = _settings.OffsetOut;
                nudVideoDelay.Value = _settings.VideoDelay;
                nudAudioDelay.Value = _settings.AudioDelay;
                cbMuteFollow.Checked = _settings.IsMuteFollowTrackSelection;
            }
        }

        private void AddRow(string _label, Control _field, int _y)
        {
            Label label = new Label();
            label.Text = _label;
            label.SetBounds(12, _y + 3, 100, 20);
            _field.SetBounds(120, _y, 120, 22);
            pnlControls.Controls.Add(label);
            pnlControls.Controls.Add(_field);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            TimeCode preroll = new TimeCode(m_Format);
            TimeCode postRoll = new TimeCode(m_Format);
            TimeCode guardband = new TimeCode(m_Format);
            if (!preroll.FromString(tbPreroll.Text.Trim()) || !postRoll.FromString(tbPostRoll.Text.Trim())
                || !guardband.FromString(tbGuardband.Text.Trim()))
            {
                MessageBox.Show(this, "Invalid time code");
                return;
            }
            TleReplaceSettings settings = new TleReplaceSettings();
            if (m_Settings != null)
            {
                settings.GpiIn = m_Settings.GpiIn;
                settings.GpiOut = m_Settings.GpiOut;
                settings.Matrices = m_Settings.Matrices;
                settings.MuteGroups = m_Settings.MuteGroups;
            }
            settings.Preroll = preroll;
            settings.PostRoll = postRoll;
            settings.Guardband = guardband;
            settings.OffsetIn = (int)nudOffsetIn.Value;
            settings.OffsetOut = (int)nudOffsetOut.Value;
            settings.VideoDelay = (int)nudVideoDelay.Value;
            settings.AudioDelay = (int)nudAudioDelay.Value;
            settings.IsMuteFollowTrackSelection = cbMuteFollow.Checked;
            m_Settings = settings;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
