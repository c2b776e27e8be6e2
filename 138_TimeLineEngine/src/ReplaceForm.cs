/*
 * Edits the replace settings of a timeline in a dialog and keeps one shared set of default
 * settings. The defaults are built either from one swap matrix per video track or from a replace
 * macro, and the second way builds the plain defaults first and then overwrites them with the
 * macro's values. The dialog is filled from the settings it is given. On OK it parses the three
 * timecodes and builds a new settings object, which callers read through Settings after the dialog
 * returns OK.
 */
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
        /// <summary>
        /// Passed as the log category with every exception caught in this class.
        /// </summary>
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
                // Existing defaults are kept only when this is not a first run and their matrix
                // count equals the new swap count. For example, 4 stored matrices and 4 new swaps
                // return false with nothing changed, while 5 new swaps rebuild the defaults. A
                // null _swaps throws here, and the exception is logged with false returned.
                if (!_firstRun && s_DefaultSettings != null && s_DefaultSettings.Matrices != null
                    && s_DefaultSettings.Matrices.Length == _swaps.Length)
                    return false;

                TleReplaceSettings settings = new TleReplaceSettings();
                settings.Preroll = new TimeCode(_format);
                settings.PostRoll = new TimeCode(_format);
                settings.Guardband = new TimeCode(_format);
                // The caller's array is stored by reference, so the swaps written later in
                // InitDefaultSettingsFromMacro also change the array the caller passed in.
                settings.Matrices = _swaps;
                // One mute flag per video track, all false.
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

        /// <summary>Drops the default settings; the next InitDefaultSettings builds them again.</summary>
        public static void ResetParam()
        {
            s_DefaultSettings = null;
        }

        /// <summary>
        /// Builds the default settings from a replace macro: its rolls, delays, offsets, mutes and
        /// GPIs, and its swap matrices (the tracks' own swaps where the macro has none).
        /// </summary>
        public static void InitDefaultSettingsFromMacro(List<int> _tracks, byte _format, MacroCommandes.IpdReplace _replace, byte[][] _swaps)
        {
            try
            {
                // Passing true forces a rebuild, so every macro value below is applied on top of
                // fresh zeroed defaults and never on top of earlier settings.
                InitDefaultSettings(_tracks, _format, _swaps, true);
                if (_replace == null)
                    return;
                TleReplaceSettings settings = s_DefaultSettings;
                // Cloned so that later edits to the defaults do not change the macro's own
                // timecodes.
                if (_replace.PreRollDuration != null)
                    settings.Preroll = (TimeCode)_replace.PreRollDuration.Clone();
                if (_replace.PostRollDuration != null)
                    settings.PostRoll = (TimeCode)_replace.PostRollDuration.Clone();
                settings.AudioDelay = _replace.AudioDelay;
                settings.VideoDelay = _replace.VideoDelay;
                settings.OffsetIn = _replace.OffsetIn;
                settings.OffsetOut = _replace.OffsetOut;
                settings.IsMuteFollowTrackSelection = _replace.MuteFollow;
                // The mute groups are replaced by exactly four flags, whatever the number of video
                // tracks.
                settings.MuteGroups = new bool[] { _replace.MuteG1, _replace.MuteG2, _replace.MuteG3, _replace.MuteG4 };
                byte[][] macroSwaps = { _replace.SwapMatrix1, _replace.SwapMatrix2, _replace.SwapMatrix3, _replace.SwapMatrix4 };
                // Bounded by both lengths: with two track matrices only the first two macro swaps
                // are considered, and a null macro swap keeps the track's own swap.
                for (int i = 0; i < macroSwaps.Length && i < settings.Matrices.Length; i++)
                {
                    if (macroSwaps[i] != null)
                        settings.Matrices[i] = macroSwaps[i];
                }
                // GPI settings are created only for a positive count. Otherwise they stay as the
                // freshly built defaults left them.
                if (_replace.NumGPIIn > 0)
                {
                    settings.GpiIn = new TleReplaceGPI(_replace.NumGPIIn);
                    settings.GpiIn.GpiType = _replace.TypeGpiIn;
                    settings.GpiIn.PulseDuration = _replace.PulseDurationIn;
                }
                if (_replace.NumGPIOut > 0)
                {
                    settings.GpiOut = new TleReplaceGPI(_replace.NumGPIOut);
                    settings.GpiOut.GpiType = _replace.TypeGpiOut;
                    settings.GpiOut.PulseDuration = _replace.PulseDurationOut;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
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
            // The range must be set before the values are loaded at the end of the constructor,
            // because assigning a NumericUpDown a value outside its range throws. A stored offset
            // of 1500 would still throw there.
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
            // Cancel closes the dialog through this DialogResult alone, and m_Settings keeps the
            // object that was passed in.
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(220, 250, 80, 26);
            pnlControls.Controls.AddRange(new Control[] { cbMuteFollow, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            // With null settings the fields keep their control defaults, so the timecode boxes
            // start empty and fail to parse on OK until they are filled in.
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

        /// <summary>
        /// Places one row: the label sits 3 pixels lower than its field so the texts line up, and
        /// callers space the rows 28 pixels apart.
        /// </summary>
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
            // Parsing stops at the first failure because of the short-circuit, and the dialog
            // stays open so the user can correct the entry.
            if (!preroll.FromString(tbPreroll.Text.Trim()) || !postRoll.FromString(tbPostRoll.Text.Trim())
                || !guardband.FromString(tbGuardband.Text.Trim()))
            {
                MessageBox.Show(this, "Invalid time code");
                return;
            }
            // A new object is built instead of editing the one passed in. The GPIs, matrices and
            // mute groups, which this dialog does not edit, are carried over by reference.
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
            // The decimal value is cast to int. With the default of zero decimal places the
            // controls hold whole numbers.
            settings.OffsetIn = (int)nudOffsetIn.Value;
            settings.OffsetOut = (int)nudOffsetOut.Value;
            settings.VideoDelay = (int)nudVideoDelay.Value;
            settings.AudioDelay = (int)nudAudioDelay.Value;
            settings.IsMuteFollowTrackSelection = cbMuteFollow.Checked;
            m_Settings = settings;
            // Setting DialogResult is what ShowDialog returns to the caller, and Close then ends
            // the modal loop.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
