/*
 * Edits the player's audio routing and input gain live: the user picks one of eight channels for
 * the left ear and one for the right, moves a gain slider, and can save or recall these settings
 * as named templates stored through AVHTemplate. Each read or write of CPlayerControler's
 * synchronous properties runs on a worker thread held in m_ThreadCurrentAction, and each worker
 * hands its UI follow-up to StaticMatrixFunction.DoBeginInvoke. The constructor starts
 * DoInitThread, which reads the current values and then queues Init to build the channel rows;
 * SetChannel and SetGainThread later replace that worker. Left and right channel indices travel to
 * the player packed into one int, left in the high 16 bits and right in the low 16.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using LorviDor;

using ScreenManager;
using ComponentManager;
using UserManager;
using RenlaNix;
using static RenlaNix.CUtilities;
using static RenlaNix.TorvoLinSystemColors;
using CLog = Log.CLog;

using PlayerControler;

using TORVOLINMessageBox;

using IpdDataObject;

namespace VideoPanel
{
    public partial class frmOCXConfig : IpdForm
    {
        #region [ Variable of Class ]
            /// <summary>
            /// Log category passed with every exception and error this form records.
            /// </summary>
            private int m_LogType = 34;

            /// <summary>
            /// One row per selectable channel, where the array index is the channel number; null
            /// until Init has run.
            /// </summary>
            private TrackItem[] m_TrackItems;

            /// <summary>
            /// Channel indices currently shown as selected; DoSetConfigAudio reads them on its
            /// worker thread to build the packed value.
            /// </summary>
            private int m_LeftChannel;
            private int m_RightChannel;
            /// <summary>
            /// Gain last read back from the player, so it can differ from trkGain.Value while an
            /// update is pending; SetChannel compares the two.
            /// </summary>
            private int m_InputGain;
            /// <summary>
            /// Packed left/right value last read back from the player.
            /// </summary>
            private int m_AudioOutputChannel;
            private CPlayerControler m_playerControler;

            /// <summary>
            /// Worker currently making a synchronous player call; workers clear it on exit, and
            /// SetGainThread polls it so calls do not overlap.
            /// </summary>
            private Thread m_ThreadCurrentAction;
            /// <summary>
            /// Thread waiting to send a gain; while it is non-null, further slider moves only
            /// update m_LatestSetGainToSet instead of starting another waiter.
            /// </summary>
            private Thread m_ThreadSetGain;
            /// <summary>
            /// Most recent slider value; the waiting gain thread sends whatever this holds when it
            /// starts DoUpdateGain, so rapid moves collapse into one call.
            /// </summary>
            private int m_LatestSetGainToSet;

            /// <summary>
            /// Localised unit suffix appended to gain values in the labels; set in ChangeLanguage.
            /// </summary>
            private string m_dB = "";
        #endregion

        #region Constructors
        public frmOCXConfig(CPlayerControler _playerControler)
        {
            try
            {
                // Assigned before the worker starts, because DoInitThread reads it immediately.
                m_playerControler = _playerControler;
                
                // Controls must exist before Init is queued, since Init adds rows to grpAudioPairs
                // and sets trkGain.
                InitializeComponent();

                m_ThreadCurrentAction = new Thread(DoInitThread);
                // The player reads may block, so they run off the constructor and the form
                // finishes building meanwhile.
                m_ThreadCurrentAction.Start();
                
                ChangeLanguage();
                ScreenManager.ScreenManager.SetFormLocation(this);
                TorvoLinSystemColor.InitializeColor(this);
                
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }
        #endregion

        #region [ Methods of Class ]
        private void DoInitThread()
        {
            try
            {
                // Synchronous reads on the worker; the results are stored in fields that Init
                // consumes afterwards.
                m_AudioOutputChannel = m_playerControler.AudioOutputChannelSynchronous;
                m_InputGain = m_playerControler.AudioGainSynchronous;
                // Init creates and places controls, so it is handed to DoBeginInvoke rather than
                // called on this worker.
                StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(Init));
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            // Clears the field only if it still points to this thread, so a newer worker started
            // meanwhile by SetChannel is not lost.
            Interlocked.CompareExchange(ref m_ThreadCurrentAction, null, Thread.CurrentThread);
        }

        private void Init()
        {
            try
            {
                // Unpacks the player's value, e.g. 0x00020005 gives left 2 and right 5.
                m_LeftChannel = GetChannelLeft(m_AudioOutputChannel);
                m_RightChannel = GetChannelRight(m_AudioOutputChannel);
                // A gain outside the slider's -93..23 range makes TrackBar throw, which is logged
                // and leaves the rest of Init undone.
                trkGain.Value = m_InputGain;

                // Eight fixed rows; clicks and SetChannel index this array by row number, so
                // channel numbers must stay within 0..7.
                m_TrackItems = new TrackItem[8];
                int[] lstYDeltaChannel = new int[8];
                int heightDeltaChan = 24;
                int leftDeltaCtl = 10;
                int xRefCtl = 140;
                
                // Rows start one step below the hint label; with the designer layout (hint at Y
                // 24, height 38) the first row is at 86 and the eighth at 86 + 7*24 = 254.
                int yCoords = lblHint.Location.Y + lblHint.Height + heightDeltaChan;
                for (int i = 0; i < lstYDeltaChannel.Length; i++)
                {
                    m_TrackItems[i] = new TrackItem(); ;
                    m_TrackItems[i].Label = new Label();
                    m_TrackItems[i].Label.AutoSize = true;
                    m_TrackItems[i].Label.Text = JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_CHANNEL")
                                                + (i + 1).ToString();

                    lstYDeltaChannel[i] = yCoords;
                    yCoords += heightDeltaChan;
                }
                for (int i = 0; i < lstYDeltaChannel.Length; i++)
                {
                    grpAudioPairs.Controls.Add(m_TrackItems[i].Label);
                    grpAudioPairs.Controls.Add(m_TrackItems[i].Left);
                    grpAudioPairs.Controls.Add(m_TrackItems[i].Right);
                }

                for (int i = 0; i < lstYDeltaChannel.Length; i++)
                {
                    // The channel label sits at x 140; the Right marker ends 10 pixels left of it
                    // and the Left marker is placed one Right-marker width further left, so the
                    // two markers sit side by side.
                    m_TrackItems[i].Label.Location = new Point(xRefCtl, lstYDeltaChannel[i]);
                    m_TrackItems[i].Right.Location = new Point(xRefCtl - leftDeltaCtl - m_TrackItems[i].Right.Width, lstYDeltaChannel[i]);
                    m_TrackItems[i].Left.Location = new Point(m_TrackItems[i].Right.Location.X - m_TrackItems[i].Right.Width, lstYDeltaChannel[i]);

                    // Tag holds the row index that lblCh_MouseDown converts back into a channel
                    // number.
                    m_TrackItems[i].Label.Tag = i;
                    m_TrackItems[i].Label.MouseDown += new MouseEventHandler(lblCh_MouseDown);
                }

                // Shows the markers for the values read from the player and starts a worker that
                // writes them back.
                SetChannel(ChannelToSet.All, m_LeftChannel, m_RightChannel);

                // Loaded after the rows exist; FillList leaves nothing selected, so no template is
                // applied at start.
                FillList();
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        private void ChangeLanguage()
        {
            try
            {
                // Kept for the gain text built later in trkGain_ValueChanged and I_SetGain.
                m_dB = JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_DB");
                grpGain.Text = JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_INPUT_GAIN");
                // These texts repeat the slider's designer limits -93 and 23; keep them in step
                // with trkGain.Minimum and Maximum.
                lblMinGain.Text = "-93" + m_dB;
                lblCurGain.Text = "23" + m_dB;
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
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // m_TrackItems is null if Init never ran; the resulting exception is logged and
                // the disposal below still happens.
                for (int i = 0; i < m_TrackItems.Length; i++)
                {
                    m_TrackItems[i].Label.MouseDown -= new MouseEventHandler(lblCh_MouseDown);
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Right and Left are separate bits so SetChannel can test each independently; All = 3
        /// updates both.
        /// </summary>
        [FlagsAttribute]
        private enum ChannelToSet : int
        {
            Right = 0x1,
            Left = 0x2,
            All = Right | Left,
        }

        private void SetChannel(ChannelToSet _ChannelToSet, int _channelLeft, int _channelRight)
        {
            try
            {
                // Each side hides its marker on every row and then shows it on the chosen one, so
                // at most one row shows each marker.
                if ((_ChannelToSet & ChannelToSet.Left) == ChannelToSet.Left)
                {
                    foreach (TrackItem ti in m_TrackItems)
                    {
                        ti.Left.Visible = false;
                    }
                    // An index outside 0..7 throws here after all Left markers are hidden; the
                    // exception is logged and no worker starts.
                    m_TrackItems[_channelLeft].Left.Visible = true;
                    m_LeftChannel = _channelLeft;
                }
                if ((_ChannelToSet & ChannelToSet.Right) == ChannelToSet.Right)
                {
                    foreach (TrackItem ti in m_TrackItems)
                    {
                        ti.Right.Visible = false;
                    }
                    m_TrackItems[_channelRight].Right.Visible = true;
                    m_RightChannel = _channelRight;
                }
                // When a running worker is replaced, a gain update it may have been carrying is
                // lost, so the slider value is queued again if it differs from the player's last
                // reported gain.
                bool resendGain = false;
                if (m_ThreadCurrentAction != null)
                {
                    resendGain = (m_InputGain != trkGain.Value);
                    // Stops the running worker before the channel worker starts, so this path
                    // keeps one player call under way at a time.
                    CUtil.StopThread(m_ThreadCurrentAction);
                    m_ThreadCurrentAction = null;
                }
                // The worker reads m_LeftChannel and m_RightChannel when it runs, so those fields
                // must be set before it starts.
                m_ThreadCurrentAction = new Thread(DoSetConfigAudio);
                m_ThreadCurrentAction.Start();
                // Skipped when a gain waiter already exists, since that waiter sends the latest
                // slider value anyway.
                if (resendGain && m_ThreadSetGain == null)
                {
                    m_LatestSetGainToSet = trkGain.Value;
                    m_ThreadSetGain = new Thread(SetGainThread);
                    m_ThreadSetGain.Start();
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        private void DoSetConfigAudio()
        {
            try
            {
                // Packs, e.g., left 2 and right 5 into (2 << 16) + 5 = 131077.
                int ucAudioOut = SetAudioOutputChannel(m_LeftChannel, m_RightChannel);
                CLog.Log.AddLog(110, "SetAudioOutputChannel " + ucAudioOut);
                m_playerControler.AudioOutputChannelSynchronous = ucAudioOut;
                // Reads back what the player actually holds, which SetAudioCallBack compares with
                // the requested channels.
                m_AudioOutputChannel = m_playerControler.AudioOutputChannelSynchronous;
                StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(SetAudioCallBack));
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            // Same guarded clear as in DoInitThread.
            Interlocked.CompareExchange(ref m_ThreadCurrentAction, null, Thread.CurrentThread);
        }

        private void SetAudioCallBack()
        {
            try
            {
                int left = GetChannelLeft(m_AudioOutputChannel);
                int right = GetChannelRight(m_AudioOutputChannel);
                // If the player kept different channels, the markers move to them and SetChannel
                // starts another write of those values.
                if (right != m_RightChannel || left != m_LeftChannel)
                {
                    m_LeftChannel = left;
                    m_RightChannel = right;
                    SetChannel(ChannelToSet.All, m_LeftChannel, m_RightChannel);
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        private void lblCh_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the row labels carry a Tag, set in Init to the row index.
                if ((sender is Control) && ((Control)sender).Tag != null)
                {
                    UInt16 chan = Convert.ToUInt16(((Control)sender).Tag);
                    if (e.Button == MouseButtons.Left)
                    {
                        // Only the Left bit is set, so the 0 passed for the right channel is
                        // ignored; the right button works the same way, and other buttons do
                        // nothing.
                        SetChannel(ChannelToSet.Left, chan, 0);
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        SetChannel(ChannelToSet.Right, 0, chan);
                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        private int GetChannelLeft(int _audioOutPutChannel)
        {
            // The mask is a long, so the int is widened before the AND and cast back to Int32;
            // e.g. 131077 & 0xFFFF0000 = 131072, and 131072 >> 16 = 2.
            long UINT_32 = 0xFFFF0000;
            int result = 0;
            
            int index = 0;
            try
            {
                result = (Int32)(_audioOutPutChannel & UINT_32);
                index = result >> 16;
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            return index;
        }

        private int GetChannelRight(int _audioOutputChannel)
        {
            int result = 0;
            try
            {
                int UINT_16 = 0x0000FFFF;
                // Keeps the low 16 bits: 131077 & 0xFFFF = 5.
                result = _audioOutputChannel & (UINT_16);
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            return result;
        }

        private int SetAudioOutputChannel(int _channelLeft, int _channelRight)
        {
            Int32 result = 0;
            try
            {
                // Inverse of GetChannelLeft and GetChannelRight only while each index fits in 16
                // bits.
                result = _channelLeft << 16;
                result += _channelRight;
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            return result;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Whitespace-only names get a prompt instead; the name saved is the trimmed text.
                if (txtName.Text.Trim().Length > 0)
                {
                    // Duplicates are checked only against the templates currently listed; on a
                    // match the user is told and nothing is inserted.
                    foreach (AVHTemplate t in lstTemp.Items)
                    {
                        if (t.Name == txtName.Text.Trim())
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                                JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_EXISTS").Replace("%1", (string)t.Name),
                                JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_ERROR"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    
                    AVHTemplate item = new AVHTemplate();
                    
                    item.Name.Value = txtName.Text.Trim();
                    // Channels are stored as bytes, which hold the 0..7 row indices; gain is the
                    // player's last read-back value, not the slider, and they may differ while an
                    // update is pending.
                    item.Left.Value = (byte)m_LeftChannel;
                    item.Right.Value = (byte)m_RightChannel;
                    item.Gain.Value = m_InputGain;
                    // Ties the template to the current user from CUserManager.
                    item.UserID.Value = UserManager.CUserManager.UserManager.UserID;
                    
                    // On failure the error is shown and logged, but the name is still cleared and
                    // the list reloaded below.
                    if (!item.InsertInDB(false))
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                            JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_INSERT_FAILS"),
                            JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_ERROR"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                        CLog.Log.AddError(m_LogType, "Could not insert template: " + (string)item.Name + " (" +
                                    item.Left + "/" + item.Right + "/" + item.Gain + ")");
                    }

                    txtName.Text = "";

                    FillList();
                }
                else
                {
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                        JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_NAME_ASK"),
                        JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_ERROR"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstTemp.SelectedItem != null)
                {
                    AVHTemplate item = (AVHTemplate)lstTemp.SelectedItem;

                    if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                        JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_DELETE_ASK").Replace("%1", (string)item.Name),
                        JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_WARNING"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        Int32 i = 0;
                        // The out value is the count reported by DeleteFromDB; below 1 counts as
                        // nothing deleted, and the list is then left as it is.
                        item.DeleteFromDB(out i);

                        if (i < 1)
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                                JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_DELETE_FAILS").Replace("%1", (string)item.Name),
                                JallaDex.JallaDex.RsxMgr.GetString("OCX_CONFIG_TEMPLATE_ERROR"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                            CLog.Log.AddError(m_LogType, "Could not delete template: " + (string)item.Name + " (" +
                                item.Left + "/" + item.Right + "/" + item.Gain + ")");
                        }
                        else
                        {
                            FillList();
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        private void lstTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Selecting a template applies it to the player at once, not only to the form.
                btnDelete.Enabled = (lstTemp.SelectedItem != null);
                if (lstTemp.SelectedItem != null)
                {
                    AVHTemplate temp = (AVHTemplate)lstTemp.SelectedItem;
                    ApplyTemplate(temp);
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Uses the same trim test as btnAdd_Click, which checks again on click.
                btnAdd.Enabled = (txtName.Text.Trim().Length > 0);
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        private void trkGain_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The text updates immediately while the player call happens later on a worker.
                lblCurGain.Text = trkGain.Value + m_dB;
                m_LatestSetGainToSet = trkGain.Value;
                // Only one waiter at a time; later moves just overwrite m_LatestSetGainToSet for
                // it to pick up.
                if (m_ThreadSetGain == null)
                {
                    m_ThreadSetGain = new Thread(SetGainThread);
                    m_ThreadSetGain.Start();
                }
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        private void SetGainThread()
        {
            try
            {
                // Polls every 250 ms until no worker is running, so gain and channel calls to the
                // player do not overlap.
                while (m_ThreadCurrentAction != null
                    && (m_ThreadCurrentAction.ThreadState != ThreadState.Stopped)
                    && (m_ThreadCurrentAction.ThreadState != ThreadState.Aborted))
                {
                    Thread.Sleep(250);
                }
                // The gain worker takes the action slot, so SetChannel and later waiters see the
                // player as busy.
                m_ThreadCurrentAction = new Thread(DoUpdateGain);
                // Cleared before the value is read so the next slider move can start a new waiting thread.
                m_ThreadSetGain = null;
                // Reads the latest slider value only now, so values passed through while waiting
                // are never sent.
                m_ThreadCurrentAction.Start(m_LatestSetGainToSet);
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            // Also cleared here when the worker was not started, unless a newer waiting thread exists.
            Interlocked.CompareExchange(ref m_ThreadSetGain, null, Thread.CurrentThread);
        }

        private void DoUpdateGain(Object _IntGain)
        {
            try
            {
                // Writes and then reads back, because the player may settle on a gain other than
                // the one requested.
                m_playerControler.AudioGainSynchronous = (int)_IntGain;
                m_InputGain = m_playerControler.AudioGainSynchronous;
                // I_SetGain moves the slider to the accepted value; if that differs from the
                // slider, trkGain raises ValueChanged and another gain update is queued.
                StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(I_SetGain));
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            // Frees the action slot so a waiting gain or channel thread can proceed.
            m_ThreadCurrentAction = null;
        }

        private void I_SetGain()
        {
            try
            {
                // Shows the value the player accepted.
                trkGain.Value = m_InputGain;
                lblCurGain.Text = trkGain.Value + m_dB;
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public void ApplyTemplate(AVHTemplate _temp)
        {
            try
            {
                // Channels first: SetChannel starts a worker, and the slider change below then
                // queues a gain thread that waits for that worker to finish.
                SetChannel(ChannelToSet.All, (byte)_temp.Left, (byte)_temp.Right);
                // A gain outside -93..23 throws here after the channels have already been applied.
                trkGain.Value = (int)_temp.Gain;
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        private void FillList()
        {
            try
            {
                // LoadTemplates returns null on failure; the loop then throws after the list was
                // cleared, leaving it empty with the error logged.
                List<AVHTemplate> lst = LoadTemplates();
                
                lstTemp.Items.Clear();
                
                foreach (AVHTemplate temp in lst)
                {
                    lstTemp.Items.Add(temp);
                }

                // Leaves no template selected, so a reload never applies one.
                lstTemp.SelectedItem = null; 
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }

        public List<AVHTemplate> LoadTemplates()
        {
            try
            {
                AVHTemplate dao = new AVHTemplate();
                IpdDataObject.DataObjectBase doBase = (IpdDataObject.DataObjectBase)dao;
                // Loads rows as AVHTemplate objects, each added as one list entry.
                List<AVHTemplate> ls = doBase.SelectFromDB<AVHTemplate>(true);
                return ls;       
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
            // Null is the failure result, returned only after the exception is logged.
            return null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // No save step is needed; channel and gain changes were already sent to the player
                // as they were made.
                this.Close();
            }
            catch (Exception _ex)
            {
                CLog.Log.AddException(m_LogType, _ex);
            }
        }
        #endregion

        #region [ Sub-Classes ]
        /// <summary>
        /// One row of the channel picker: a clickable channel label plus Left and Right marker
        /// labels, of which SetChannel shows at most one of each across all rows.
        /// </summary>
        private class TrackItem
        {
            private Label m_label;
            private Label m_left;
            private Label m_right;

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

            /// <summary>
            /// Leaves the channel label for the caller to assign, as Init does; the markers are
            /// always created.
            /// </summary>
            public TrackItem()
            {
                m_label = null;
                Init();
            }

            public TrackItem(Label _label)
            {
                m_label = _label;
                Init();
            }

            private void Init()
            {
                // Markers get localised text and a border; AutoSize fits them to the text, and
                // Init uses the Right marker's width for placement.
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
        #endregion
    }
}
