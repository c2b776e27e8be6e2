/*
 * Configures live audio routing and input gain for the AVH device, and manages named presets of
 * those settings. Init reads the last applied configuration from the shared static m_AudioConf and
 * builds eight channel rows, each with a label, a peak bar and left/right markers, optionally
 * split across two track group boxes. It then starts a timer that polls peak levels into the bars.
 * Clicking a row, moving the gain slider or selecting a saved template all lead through SetChannel
 * or trkGain_ValueChanged into SetAudio, which sends the channel pair and gain to the device.
 * Templates are read from and written to the database through AVHTemplate and listed in lstTemp.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure.InfraAvhWrapper;
using AVH = TORBETOR.IPDirector.Infrastructure.InfraAvhWrapper;
using JallaDex;
using RenlaNix;
using LorviDor;
using CLog = Log.CLog;
using TORVOLINMessageBox;
using IpdDataObject;

namespace VideoDisplay
{
    /// <summary>
    /// AVH Configuration Form.
    /// </summary>
    public partial class AvhConfig : IpdForm
    {
        /// <summary>
        /// Fixed map of eight channels into two groups of four: channel n belongs to group n / 4,
        /// so channel 5 is in group 1, whose first channel is 4. Every lookup catches an
        /// out-of-range index, logs it and returns false or -1.
        /// </summary>
        private class AudioGroups
        {
            #region Subclasses

            /// <summary>
            /// One channel's index together with the group it was assigned to.
            /// </summary>
            public class AudioGroupItem
            {
                private int m_channel;
                private int m_group;

                /// <summary>
                /// Channel (property).
                /// </summary>
                public int Channel
                {
                    get { return m_channel; }
                    set { m_channel = value; }
                }

                /// <summary>
                /// Group (property).
                /// </summary>
                public int Group
                {
                    get { return m_group; }
                    set { m_group = value; }
                }

                /// <summary>
                /// Constructor.
                /// </summary>
                /// <param name="_ch">Channel.</param>
                /// <param name="_g">Group.</param>
                public AudioGroupItem(int _ch, int _g)
                {
                    m_channel = _ch;
                    m_group = _g;
                }
            }

            #endregion

            private static readonly int MAXGROUPS = 2;
            private static readonly int CHANNELSPERGROUP = 4;
            /// <summary>
            /// m_groups[g] lists the items of group g in channel order, while m_channels indexes
            /// the same item objects by channel number, so both views describe one set of objects.
            /// </summary>
            private List<AudioGroupItem>[] m_groups;
            private AudioGroupItem[] m_channels;
            /// <summary>
            /// Log category number passed to CLog for every exception in this class.
            /// </summary>
            private int m_LogType = 34;

            /// <summary>
            /// Constructor.
            /// </summary>
            public AudioGroups()
            {
                m_groups = new List<AudioGroupItem>[MAXGROUPS];
                m_channels = new AudioGroupItem[MAXGROUPS * CHANNELSPERGROUP];
                for (int i = 0; i < MAXGROUPS; i++)
                {
                    m_groups[i] = new List<AudioGroupItem>();
                    for (int j = 0; j < CHANNELSPERGROUP; j++)
                    {
                        // The index j + i * 4 runs 0–3 for group 0 and 4–7 for group 1; the same
                        // object is stored in both arrays.
                        m_channels[j + i * CHANNELSPERGROUP] = new AudioGroupItem(j + i * CHANNELSPERGROUP, i);
                        m_groups[i].Add(m_channels[j + i * CHANNELSPERGROUP]);
                    }
                }
            }

            /// <summary>
            /// Check if channel are of the same group.
            /// </summary>
            /// <param name="_left">Left channel.</param>
            /// <param name="_right">Right channel.</param>
            public bool AreChannelsOfTheSameGroup(int _left, int _right) 
            {
                try
                {
                    // Any index outside 0–7 throws; the exception is logged and reported as false.
                    return (m_channels[_left].Group == m_channels[_right].Group);
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
                return false;
            }

            public int GetFirstChannelOfGroup(int _channel)
            {
                try
                {
                    int g = m_channels[_channel].Group;
                    // Group lists are filled in ascending order, so element 0 is the lowest
                    // channel: 0 for channels 0–3 and 4 for channels 4–7. A return of -1 means the
                    // channel was invalid.
                    return (m_groups[g][0].Channel);
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
                return -1;
            }

            public bool IsChannelInGroup(int _channel, int _group)
            {
                try
                {
                    return (m_channels[_channel].Group == _group);
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
                return false;
            }
        }

        /// <summary>
        /// One row of the channel list: a caption, a peak-level bar and two marker labels. The
        /// markers' visibility shows whether this channel currently feeds the left or the right
        /// output.
        /// </summary>
        private class TrackItem
        {
            private Label m_label;
            private Label m_left;
            private Label m_right;
            private ProgressBar m_progressBar;

            public Label Label
            {
                get { return m_label; }
                set { m_label = value; }
            }
            public Label Left
            {
                get { return m_left; }
            }
            public Label Right
            {
                get { return m_right; }
            }
            public ProgressBar ProgressBar
            {
                get { return m_progressBar; }
                set { m_progressBar = value; }
            }

            /// <summary>
            /// Constructor.
            /// </summary>
            public TrackItem()
            {
                m_label = null;
                m_progressBar = null;
                Init();
            }

            /// <summary>
            /// Constructor.
            /// Label and progress bar only.
            /// For other channels.
            /// </summary>
            public TrackItem(Label _label, ProgressBar _progressBar)
            {
                m_label = _label;
                m_progressBar = _progressBar;
                Init();
            }


            /// <summary>
            /// Both constructors call this, so Left and Right are never null. Their text comes from
            /// RsxMgr keys, and AutoSize gives Left a real width that Init uses to place Right
            /// beside it.
            /// </summary>
            private void Init()
            {
                m_left = new Label();
                m_left.Text = JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_LEFT");
                m_left.BorderStyle = BorderStyle.FixedSingle;
                m_left.AutoSize = true;
                m_right = new Label();
                m_right.Text = JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_RIGHT");
                m_right.BorderStyle = BorderStyle.FixedSingle;
                m_right.AutoSize = true;
            }
        }

        /// <summary>
        /// Static, so the last configuration the device accepted is kept across instances of this
        /// form. Init reads it back to restore the slider and markers, and only the two SetAudio
        /// methods change it.
        /// </summary>
        private static AVH.AvhWrapper.AUDIO_CONF m_AudioConf;
        /// <summary>
        /// Eight rows indexed by channel number 0–7; the same index is also stored in each row's
        /// Tag.
        /// </summary>
        private TrackItem[] m_TrackItems;
        private GroupBox[] m_groupBoxes;
        private AudioGroups m_audioGroups;

        /// <summary>
        /// The current selection; it is sent to the device by SetAudio on every change.
        /// </summary>
        private int m_LeftChannel;
        private int m_RightChannel;
        private int m_InputGain;


        static public AVH.AvhWrapper.AUDIO_CONF AudioConf
        {
            get { return (m_AudioConf); }
        }

        /// <summary>
        /// Static members below pass the literal 34 instead, because they cannot read this instance
        /// field.
        /// </summary>
        private int m_LogType = 34;
        /// <summary>
        /// Unit suffix appended to gain values. It stays empty until ChangeLanguage loads it, which
        /// is why ChangeLanguage writes lblCurGain again.
        /// </summary>
        private string m_dB = "";

        /// <summary>
        /// Constructor.
        /// </summary>
        public AvhConfig()
        {
            // Any exception while building the form is logged and the constructor still returns;
            // false and -1 give the flat layout with all eight rows directly in grpAudioPairs.
            try
            {
                InitializeComponent();
                Init(false, -1);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_withTracks">Are there more than 1 track ?</param>
        /// <param name="_countInTrack1">How many channels are in track 1 ?</param>
        public AvhConfig(bool _withTracks, int _countInTrack1)
        {
            try
            {
                InitializeComponent();
                Init(_withTracks, _countInTrack1);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }


        /// <summary>
        /// Builds the dynamic channel rows and restores state, in a fixed order. Channels are read
        /// before trkGain.Value is set, because setting it raises ValueChanged, which sends
        /// m_LeftChannel and m_RightChannel to the device. Rows are given a parent before their
        /// widths are computed from Parent.Width. ChangeLanguage runs last so that it replaces the
        /// default texts.
        /// </summary>
        private void Init(bool _withTracks, int _countInTrack1)
        {
            int left;
            int right;
            // top is the running y position of rows, topIncrement is the row pitch, and contenant
            // is the x where captions start, leaving room on the left for the two marker labels.
            int top = 0;
            int topIncrement = 24;
            int margin = 8;
            int contenant = 40;
            try
            {
                // Splits the stored SelectOut value into the left and right channel numbers.
                AvhWrapper.GetLeftRightFromSelectOut(m_AudioConf.SelectOut, out left, out right);
                m_LeftChannel = left;
                m_RightChannel = right;
                m_InputGain = m_AudioConf.AudioGain;
                // m_AudioConf.AudioGain must lie in the slider's -93 to 23 range; otherwise
                // TrackBar throws and the catch below ends Init at this point.
                trkGain.Value = m_InputGain;
                lblCurGain.Text = m_InputGain + m_dB;

                m_audioGroups = new AudioGroups();
                // The row count is fixed at eight, matching the eight peak values read in
                // timerPeaks_Tick.
                m_TrackItems = new TrackItem[8];
                int[] tops = new int[8];

                // The flat layout starts rows one increment below the hint. With the hint at y 24
                // and height 38, rows land at 86, 110, and so on up to 254.
                top = lblHint.Location.Y + lblHint.Height + topIncrement;

                GroupBox grp1 = null;
                GroupBox grp2 = null;

                for (int i = 0; i < tops.Length; i++)
                {
                    m_TrackItems[i] = new TrackItem();
                    m_TrackItems[i].Label = new Label();
                    m_TrackItems[i].Label.AutoSize = true;
                    m_TrackItems[i].Label.Text = JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_CHANNEL") + (i + 1);
                    m_TrackItems[i].ProgressBar = new ProgressBar();
                    m_TrackItems[i].ProgressBar.Minimum = 0;
                    m_TrackItems[i].ProgressBar.Maximum = 100;
                    tops[i] = top;
                    top += topIncrement;
                }

                // The track layout nests rows in one or two inner group boxes, and contenant grows
                // by the margin from 40 to 48, moving captions 8 pixels further right.
                if (_withTracks)
                {
                    contenant += margin;

                    grp1 = new GroupBox();
                    grp1.Text = JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_AUDIO_TRACK1");
                    grpAudioPairs.Controls.Add(grp1);
                    grp1.Location = new System.Drawing.Point(margin, lblHint.Location.Y + lblHint.Height + margin);
                    grp1.Width = grp1.Parent.Width - margin - margin;

                    // A second box exists only when track 1 holds fewer than all eight channels;
                    // channels from _countInTrack1 onward go into it.
                    if (_countInTrack1 < 8)
                    {
                        grp2 = new GroupBox();
                        grp2.Text = JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_AUDIO_TRACK2");
                        grpAudioPairs.Controls.Add(grp2);
                        grp2.Width = grp2.Parent.Width - margin - margin;
                    }

                    for (int i = 0; i < _countInTrack1; i++)
                    {
                        // Inside a box, y restarts for each box: the k-th row of a box is at 24 +
                        // 24k.
                        tops[i] = i * topIncrement + topIncrement;
                        grp1.Controls.Add(m_TrackItems[i].Label);
                        grp1.Controls.Add(m_TrackItems[i].ProgressBar);
                        grp1.Controls.Add(m_TrackItems[i].Left);
                        grp1.Controls.Add(m_TrackItems[i].Right);
                    }

                    if (_countInTrack1 < 8)
                    {
                        for (int i = _countInTrack1; i < tops.Length; i++)
                        {
                            tops[i] = (i - _countInTrack1) * topIncrement + topIncrement;
                            grp2.Controls.Add(m_TrackItems[i].Label);
                            grp2.Controls.Add(m_TrackItems[i].ProgressBar);
                            grp2.Controls.Add(m_TrackItems[i].Left);
                            grp2.Controls.Add(m_TrackItems[i].Right);
                        }
                    }

                    // Each box is as tall as its last row plus one increment. With _countInTrack1
                    // = 5, grp1 holds rows at 24–120 and is 144 high. grp2 holds channels 5–7 at
                    // 24–72, is 96 high, and is placed at y 70 + 144 + 8 = 222.
                    grp1.Height = tops[_countInTrack1 - 1] + topIncrement;
                    if (_countInTrack1 < 8)
                    {
                        grp2.Height = tops[tops.Length - 1] + topIncrement;
                        grp2.Location = new System.Drawing.Point(8, grp1.Location.Y + grp1.Height + margin);
                    }
                }
                else
                {
                    for (int i = 0; i < tops.Length; i++)
                    {
                        grpAudioPairs.Controls.Add(m_TrackItems[i].Label);
                        grpAudioPairs.Controls.Add(m_TrackItems[i].ProgressBar);
                        grpAudioPairs.Controls.Add(m_TrackItems[i].Left);
                        grpAudioPairs.Controls.Add(m_TrackItems[i].Right);
                    }
                }

                // Placement shared by both layouts. The caption goes at contenant, and the bar
                // sits to its right, stretching to its parent's right edge minus the margin. The
                // Left marker goes at x 8 with the Right marker just after it, and all four share
                // the row's y.
                for (int i = 0; i < tops.Length; i++)
                {
                    m_TrackItems[i].Label.Location = new System.Drawing.Point(contenant, tops[i]);
                    m_TrackItems[i].ProgressBar.Location = new System.Drawing.Point(contenant + m_TrackItems[i].Label.Width + margin, tops[i]);
                    m_TrackItems[i].ProgressBar.Width = m_TrackItems[i].ProgressBar.Parent.Width - m_TrackItems[i].ProgressBar.Location.X - margin;
                    m_TrackItems[i].ProgressBar.Height = 16;
                    m_TrackItems[i].Left.Location = new System.Drawing.Point(margin, tops[i]);
                    m_TrackItems[i].Right.Location = new System.Drawing.Point(margin + m_TrackItems[i].Left.Width, tops[i]);

                    // Tag carries the channel index that lblCh7_MouseDown reads back, so clicking
                    // either the caption or the bar selects that channel.
                    m_TrackItems[i].Label.Tag = i;
                    m_TrackItems[i].ProgressBar.Tag = i;
                    m_TrackItems[i].Label.MouseDown += new MouseEventHandler(lblCh7_MouseDown);
                    m_TrackItems[i].ProgressBar.MouseDown += new MouseEventHandler(lblCh7_MouseDown);
                }
                // Shows the markers for the restored pair; each of these calls also sends the
                // configuration to the device.
                SetChannel(true, m_LeftChannel);
                SetChannel(false, m_RightChannel);
                // Peak polling runs from here on; the timer belongs to components and is disposed
                // with the form.
                timerPeaks.Start();

                FillList();
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
                ChangeLanguage();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Change language.
        /// </summary>
        private void ChangeLanguage()
        {
            try
            {
                // Loaded first because the gain labels below append it.
                m_dB = JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_DB");

                grpGain.Text = JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_INPUT_GAIN");
                // These bounds are written as literals and match the slider's Minimum and Maximum
                // set in InitializeComponent.
                lblMinGain.Text = "-93" + m_dB;
                lblCurGain.Text = m_InputGain + m_dB;
                lblMaxGain.Text = "23" + m_dB;

                grpAudioPairs.Text = JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_AUDIO_CHANNELS");
                lblHint.Text = JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_HINT");
                btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");

                grpTemp.Text = JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE");
                btnDelete.Text = JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_REMOVE");
                btnAdd.Text = JallaDex.JallaDex.RsxMgr.GetString("ADD");
                lblName.Text = JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_NAME");

                this.Text = JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Handlers are detached with new delegates for the same method, which delegate equality
        /// matches to the ones added in Init. components holds timerPeaks, so disposing it stops
        /// peak polling.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                for (int i = 0; i < m_TrackItems.Length; i++)
                {
                    m_TrackItems[i].Label.MouseDown -= new MouseEventHandler(lblCh7_MouseDown);
                    m_TrackItems[i].ProgressBar.MouseDown -= new MouseEventHandler(lblCh7_MouseDown);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }


            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Settings are applied as soon as they change, so OK only closes the form.
                Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Every slider change, including the ones made from code in Init and ApplyTemplate,
        /// immediately reapplies the current channel pair with the new gain.
        /// </summary>
        private void trkGain_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                lblCurGain.Text = trkGain.Value + m_dB;
                m_InputGain = trkGain.Value;
                SetAudio(m_LeftChannel, m_RightChannel, m_InputGain);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shared MouseDown handler for every channel caption and bar. The left button picks the
        /// left output channel, the right button picks the right one, and other buttons do nothing.
        /// </summary>
        private void lblCh7_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if ((sender is Control) && (((Control)sender).Tag != null))
                {
                    // Tag holds the int row index 0–7 assigned in Init.
                    int ch = System.Convert.ToUInt16(((Control)sender).Tag);
                    if (e.Button == MouseButtons.Left)
                        SetChannel(true, ch);
                    else if (e.Button == MouseButtons.Right)
                        SetChannel(false, ch);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Polls device status and scales each of the eight raw peaks from 0–65535 to the bars'
        /// 0–100 range. For example, a peak of 32768 gives 32768 / 65535 * 100 ≈ 50.0, which
        /// truncates to 50. A nonzero status return leaves the bars unchanged.
        /// </summary>
        private void timerPeaks_Tick(object sender, EventArgs e)
        {
            try
            {
                AvhWrapper.AVH_STATE st;
                if (AvhWrapper.ExpGetAvhStatus(out st) == 0)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        m_TrackItems[i].ProgressBar.Value = (int)((float)st.AudioPeak[i] / (float)65535 * 100);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Saves the current left and right channels, gain and user ID as a named template. The
        /// trimmed name must not be blank and must not match the Name of any template already
        /// listed; otherwise an error box is shown and nothing is written.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtName.Text.Trim().Length > 0)
                {
                    foreach (AVHTemplate templateItem in lstTemp.Items)
                    {
                        if (templateItem.Name == txtName.Text.Trim())
                        {
                            // %1 in the message text is replaced by the conflicting name.
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_EXISTS").Replace("%1", (string)templateItem.Name),
                                JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_ERROR"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    {
                        AVHTemplate template = new AVHTemplate();
                        template.Name.Value = txtName.Text.Trim();
                        // Channels are stored as bytes; indices 0–7 fit.
                        template.Left.Value = (byte)m_LeftChannel;
                        template.Right.Value = (byte)m_RightChannel;
                        template.Gain.Value = m_InputGain;
                        template.UserID.Value = UserManager.CUserManager.UserManager.UserID;

                        // On insert failure the user is told and the attempt is logged, but the
                        // name box is still cleared and the list reloaded below.
                        if (template.InsertInDB(false) == false)
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_INSERT_FAILS"),
                                JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            CLog.Log.AddError(m_LogType, "Could not insert template: " + (string)template.Name + " (" + template.Left + "/" + template.Right + "/" + template.Gain + ")");
                        }

                        txtName.Text = "";
                        FillList();
                    }
                }
                else
                {
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_NAME_ASK"),
                        JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Deletes the selected template after a Yes/No confirmation; does nothing when no item is
        /// selected.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstTemp.SelectedItem != null)
                {
                    AVHTemplate t = (AVHTemplate)lstTemp.SelectedItem;
                    if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                        JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_DELETE_ASK").Replace("%1", (string)t.Name),
                        JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_WARNING"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        int ret = 0;
                        t.DeleteFromDB(out ret);

                        // A ret below 1 is treated as failure; the list is reloaded only after a
                        // successful delete.
                        if (ret < 1)
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                                JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_DELETE_FAILS").Replace("%1", (string)t.Name),
                                JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_ERROR"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            CLog.Log.AddError(m_LogType, "Could not delete template: " + (string)t.Name + " (" + t.Left + "/" + t.Right + "/" + t.Gain + ")");
                        }
                        else
                        {
                            FillList();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Selecting a template applies it to the device at once, and Remove is enabled only while
        /// an item is selected.
        /// </summary>
        private void lstTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                btnDelete.Enabled = (lstTemp.SelectedItem != null);

                if (lstTemp.SelectedItem != null)
                {
                    AVHTemplate t = (AVHTemplate)lstTemp.SelectedItem;
                    ApplyTemplate(t);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Add stays disabled for empty or whitespace-only names; btnAdd_Click checks the same
        /// condition again.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                btnAdd.Enabled = (txtName.Text.Trim().Length > 0);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Converts both channel indices to ushort, builds SelectOut from the pair and sends it
        /// with the gain. Convert.ToUInt16 throws OverflowException on a negative index; that
        /// exception is logged and nothing is sent. m_AudioConf changes only when ExpSetAudioConf
        /// returns 0, so it holds the last configuration the device accepted.
        /// </summary>
        private static void SetAudio(int _left, int _right, int _gain)
        {
            try
            {
                AVH.AvhWrapper.AUDIO_CONF a;
                ushort l = System.Convert.ToUInt16(_left);
                ushort r = System.Convert.ToUInt16(_right);
                a.AudioGain = _gain;
                a.SelectOut = AvhWrapper.GetSelectOut(l, r);
                if (AvhWrapper.ExpSetAudioConf(a) == 0)
                    m_AudioConf = a;
                else
                    CLog.Log.AddError(34, "Could not set audio config");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(34, e);
            }
        }

        /// <summary>
        /// Reloads lstTemp from the database and leaves nothing selected. If LoadTemplates returns
        /// null after an error, the foreach throws, the exception is logged and the list stays
        /// empty.
        /// </summary>
        private void FillList()
        {
            try
            {
                List<AVHTemplate> list = LoadTemplates();

                lstTemp.Items.Clear();

                foreach (AVHTemplate t in list)
                {
                    lstTemp.Items.Add(t);
                }
                lstTemp.SelectedItem = null;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Reads templates through a throwaway AVHTemplate instance. Returns null when the query
        /// throws, so callers must handle null.
        /// </summary>
        public List<AVHTemplate> LoadTemplates()
        {
            try
            {
                AVHTemplate t = new AVHTemplate();
                List<AVHTemplate> list = t.SelectFromDB<AVHTemplate>(true);
                return (list);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return (null);
        }

        /// <summary>
        /// Public entry for sending a complete configuration from outside the form. As with the
        /// private overload, m_AudioConf is updated only on a 0 return.
        /// </summary>
        public static void SetAudio(AVH.AvhWrapper.AUDIO_CONF _audioConf)
        {
            try
            {
                if (AvhWrapper.ExpSetAudioConf(_audioConf) == 0)
                    m_AudioConf = _audioConf;
                else
                    CLog.Log.AddError(34, "Could not set audio config");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(34, e);
            }
        }

        /// <summary>
        /// Moves both markers and the slider to the template's values. Each SetChannel call sends a
        /// configuration, and setting trkGain.Value sends one more only if the gain actually
        /// differs, since TrackBar raises ValueChanged only on a new value. A stored gain outside
        /// -93 to 23 makes TrackBar throw after the channels have already been applied.
        /// </summary>
        public void ApplyTemplate(AVHTemplate _temp)
        {
            try
            {
                SetChannel(true, (byte)_temp.Left);
                SetChannel(false, (byte)_temp.Right);
                trkGain.Value = (int)_temp.Gain;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Moves the left or right marker to _channel by hiding that marker on every row and
        /// showing it on one. It then updates the stored channel and reapplies the full pair and
        /// gain. An index outside 0–7 throws after the markers are hidden; the exception is logged,
        /// and the stored channel and device configuration stay as they were.
        /// </summary>
        public void SetChannel(bool _left, int _channel)
        {
            try
            {
                if (_left)
                {
                    foreach (TrackItem item in m_TrackItems)
                    {
                        item.Left.Visible = false;
                    }
                    m_TrackItems[_channel].Left.Visible = true;
                    m_LeftChannel = _channel;
                }
                else
                {
                    foreach (TrackItem item in m_TrackItems)
                    {
                        item.Right.Visible = false;
                    }
                    m_TrackItems[_channel].Right.Visible = true;
                    m_RightChannel = _channel;
                }
                SetAudio(m_LeftChannel, m_RightChannel, m_InputGain);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
    }
}
