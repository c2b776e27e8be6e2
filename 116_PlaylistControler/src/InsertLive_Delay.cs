/*
 * A dialog that lets the user define a live or delayed segment from a recorder feed: an IN point
 * given as a timecode or a delay, and an OUT point given as a timecode, a duration or left
 * unknown. The result is exposed as field numbers, delay and duration through public properties.
 * The constructor loads any existing train values from a playlist element, InitFields fills the
 * feed combo, and each feed selection resolves machine and channel ids, swaps the polled recorder
 * channel and works out the video format. Each timecode editor's GotoTC handler converts the entry
 * to a recorder field, checks it against the recorder's current field and remaining capacity,
 * rounds it to an even field and keeps the other side consistent. Messages that must appear
 * outside the current handler go through a short thread that posts back via
 * StaticMatrixFunction.DoBeginInvoke, and btnOK_Click validates the choices and resets unused
 * values to their empty sentinels.
 */
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TimeCodeGlobalInfo = IpdDataObject.TimeCodeGlobalInfo;
using General = TorvoLinReturnCode.General;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IpdConnection;
using LorviDor;
using CLog = Log.CLog;
using IpdDataObject;
using CIpRemoteCom;
using System.Threading;
using TorvoLinReturnCode;
using RenlaNix;
using ErrorManager;
using StatusPollingII;
using PlayerControler;
using JallaDex;
using MetadataII;
using PlaylistControler;

namespace PlaylistControler
{
    /// <summary>
    /// Derives from IpdForm, whose pnlControls panel hosts the controls; rbdelay and rbTCin sit in
    /// the IN group box and rbUnknown, rbTCOUT and rbDuration in the OUT group box, so checking a
    /// radio unchecks only the other radios of its own box.
    /// </summary>
    public class InsertLive_Delay : IpdForm
    {

        /// <summary>
        /// Log category passed to every CLog.Log.AddException call and to the IpdConnection built
        /// in the constructor.
        /// </summary>
        int m_LogType = 38;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Parameterless delegate used to post the I_th* methods through
        /// StaticMatrixFunction.DoBeginInvoke.
        /// </summary>
        private delegate void DelegateVoidVoid ();

        /// <summary>
        /// Last value returned by GetRemainingTime, refreshed by each GotoTC handler just before
        /// its capacity check; int.MaxValue means no limit and -1 means the capacity could not be
        /// read.
        /// </summary>
        private int m_RemainingTime = 0;
        /// <summary>
        /// Recorder field of the IN point; uint.MaxValue is the "not set" sentinel tested
        /// throughout, and every value stored by the handlers is even.
        /// </summary>
        private uint m_FieldIN = uint.MaxValue;
        /// <summary>
        /// Recorder field of the OUT point, with the same uint.MaxValue sentinel and even-field
        /// rule as the IN.
        /// </summary>
        private uint m_FieldOUT = uint.MaxValue;
        /// <summary>
        /// Duration of the OUT side; rounded down to an even IRQ count when typed, and reset to
        /// empty by btnOK_Click unless Duration is checked.
        /// </summary>
        private TimeCode m_Duration;
        public TimeCode Duration
        {
            get { return m_Duration; }
            set { m_Duration = value; }
        }


        /// <summary>
        /// Video format byte given to every TimeCode and editor; replaced in
        /// cbChannels_SelectedIndexChanged when the chosen feed reports another format.
        /// </summary>
        private byte m_LSM_Video = 0;
        private bool m_IsLinkedToPGM = false;
        /// <summary>
        /// Set once an error message has been shown, so repeated GotoTC events add it only once;
        /// cleared by the Enter handlers of the delay, TC IN and TC OUT editors.
        /// </summary>
        private bool messageDisplayed = false;

        /// <summary>
        /// Connection owned by this form; its pAVSP feeds the status polling client and the
        /// running-application list, and it is disposed in OnClosing.
        /// </summary>
        private IpdConnection.IpdConnection m_ipdconnection;

        /// <summary>
        /// Preview channel and recorder; when both are known, the player-side ids come from the
        /// preview channel rather than from the selected feed.
        /// </summary>
        private ChannelInfos selectedchannelofpreview;
        private ChannelInfos selectedrecorderofpreview;

        /// <summary>
        /// Feed currently selected in cbChannels; null until a selection is made, and while it is
        /// null every handler that needs a feed reports PLAYLIST_ERROR_LIVEDELAYNOFEEDSELECTED
        /// instead.
        /// </summary>
        private ChannelInfos selectedchannel;
        private ChannelInfos selectedrecorder;
        public ChannelInfos Selectedchannel
        {
            get { return selectedchannel; }
            set { selectedchannel = value; }
        }


        /// <summary>
        /// Delay defining the IN point; Delay and DelayValue below both read and write this same
        /// field.
        /// </summary>
        private TimeCode m_delay;
        public TimeCode DelayValue
        {
            get { return m_delay; }
            set { m_delay = value; }
        }

        public TimeCode Delay
        {
            get { return m_delay; }
            set { m_delay = value; }
        }

        /// <summary>
        /// Read by the caller after OK; uint.MaxValue when TC IN was not chosen.
        /// </summary>
        public uint FieldIN
        {
            get { return m_FieldIN; }
            set { m_FieldIN = value; }
        }


        /// <summary>
        /// Read by the caller after OK; uint.MaxValue when TC OUT was not chosen.
        /// </summary>
        public uint FieldOUT
        {
            get { return m_FieldOUT; }
            set { m_FieldOUT = value; }
        }

        /// <summary>
        /// False until InitFields ends, so the SelectedIndexChanged fired by InitFields itself
        /// keeps the loaded values, while later reselections clear them.
        /// </summary>
        private bool m_initfieldfinished = false;

        /// <summary>
        /// Machine ids and zero-based channel indexes (ChannelNum - 1) for recorder and player; the
        /// status polling and LinkToPGM calls use index + 1.
        /// </summary>
        private uint m_RecorderMachineID;
        private uint m_PlayerMachineID;
        private int m_PlayerChannelIndex;
        private int m_RecorderChannelIndex;
        /// <summary>
        /// Player controller linked to the program output on each feed selection, then unlinked and
        /// destroyed in OnClosing.
        /// </summary>
        private CPlayerControler m_playerControler;

        /// <summary>
        /// Status polling client on the connection's pAVSP; each feed selection unregisters the
        /// previous recorder channel before registering the new one.
        /// </summary>
        private StatusPollingClient m_StatusPolling;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gbin;
        private System.Windows.Forms.GroupBox gbOut;
        private System.Windows.Forms.ComboBox cbChannels;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbdelay;
        private IpdButton GrabINButton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbTCin;
        private System.Windows.Forms.RadioButton rbDuration;
        private System.Windows.Forms.RadioButton rbTCOUT;
        private System.Windows.Forms.RadioButton rbUnknown;
        private System.Windows.Forms.Label label5;
        private IpdButton btnGrabOutButton;
        private LorviDor.TimeCodeEdit.IpdTimeCode maskedTbTCIN;
        private LorviDor.TimeCodeEdit.IpdTimeCode maskedTbDelay;
        private LorviDor.TimeCodeEdit.IpdTimeCode maskedTbDuration;
        private LorviDor.TimeCodeEdit.IpdTimeCode maskedTbTCOUT;
        private IpdButton btnOK;
        private IpdButton btnCancel;

        /// <summary>
        /// Copies the element's train values into the fields, fills in its missing TC IN/OUT from
        /// the field numbers, then builds the player controller and calls InitFields. The order
        /// matters: selectedrecorder must be set before InitFields matches feeds against it, and
        /// m_playerControler must exist because InitFields can set cbChannels.SelectedIndex, which
        /// runs cbChannels_SelectedIndexChanged and calls LinkToPGM on it. The element passed in is
        /// written to when TC values are filled in.
        /// </summary>
        public InsertLive_Delay(IpdDataObject.PlaylistCtrlPlaylistElem _ElemPl, byte _LSM_Video, ChannelInfos _SelectedChannel, ChannelInfos _SelectedRecorder, ChannelInfos _RecorderofPreview)
        {
            InitializeComponent();
            // Captions are loaded after InitializeComponent has created the controls they are set
            // on.
            ChangeLanguage();

            RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

            // The connection is created first because the status polling client is built on its
            // pAVSP.
            m_ipdconnection = new IpdConnection.IpdConnection(m_LogType);
            m_StatusPolling = new StatusPollingClient(m_ipdconnection.pAVSP, false);

            // The grab buttons stay hidden; the feed selection still enables or disables them, and
            // their click handlers remain wired.
            GrabINButton.Visible = false;
            btnGrabOutButton.Visible = false;
            //====INIT TYPE DURATION=========
            m_LSM_Video = _LSM_Video;

            // Both are created in the element's video format before any train values are loaded
            // into them.
            m_Duration = new TimeCode(m_LSM_Video);
            m_delay = new TimeCode(m_LSM_Video);
            // Only train elements supply IN/OUT fields, a delay and a duration; otherwise the
            // fields stay at uint.MaxValue.
            if (_ElemPl.isTrain)
            {
                m_FieldIN = _ElemPl.VideoBorneIn.Value;
                m_FieldOUT = _ElemPl.VideoBorneOut.Value;
                m_delay.SetIRQ(_ElemPl.TrainDelay.Value);
                // A duration is loaded only when the element's OUT type is DUREE.
                if (_ElemPl.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.DUREE)
                {
                    m_Duration.SetIRQ(_ElemPl.TrainDelayDuration.Value);
                }
                // The TC IN is computed from the field only when the element has no TC IN and no
                // delay, so a delayed element keeps its delay as the IN definition.
                if (_ElemPl.TrainVideoTCIN.Value == TimeCode.Empty)
                {
                    if ((_ElemPl.TrainDelay.IsNull == true) || (_ElemPl.TrainDelay.Value == 0))
                    {
                        TimeCode tc;
                        TimeCode tcnoms;
                        // Converts the IN field on the element's camera and recorder serial into
                        // two timecodes, which are cloned into TrainVideoTCIN and
                        // TrainVideoTCINUSR.
                        CPlaylistControler.ConvertFieldToTC(_ElemPl.AssetItemCamera.Value, _ElemPl.LsmSerialNum.Value, m_FieldIN, out tc, out tcnoms);
                        _ElemPl.TrainVideoTCIN.Value = (TimeCode)tc.Clone();
                        _ElemPl.TrainVideoTCINUSR.Value = (TimeCode)tcnoms.Clone();
                    }
                }
                // Same for the OUT, but only for a positive OUT field and when the element has no
                // duration.
                if (_ElemPl.TrainVideoTCOUT.Value == TimeCode.Empty && m_FieldOUT > 0)
                {
                    if ((_ElemPl.TrainDelayDuration.IsNull == true) || (_ElemPl.TrainDelayDuration.Value == 0))
                    {
                        TimeCode tc;
                        TimeCode tcnoms;
                        CPlaylistControler.ConvertFieldToTC(_ElemPl.AssetItemCamera.Value, _ElemPl.LsmSerialNum.Value, m_FieldOUT, out tc, out tcnoms);
                        _ElemPl.TrainVideoTCOUT.Value = (TimeCode)tc.Clone();
                        _ElemPl.TrainVideoTCOUTUSR.Value = (TimeCode)tcnoms.Clone();
                    }
                }
            }

          m_playerControler = new CPlayerControler();

          selectedrecorderofpreview = _RecorderofPreview;
          selectedrecorder = _SelectedRecorder;
          // InitFields receives the element's TC values, including any just filled in above.
          InitFields(_SelectedChannel, _ElemPl.TrainVideoTCIN.Value, _ElemPl.TrainVideoTCOUT.Value);

          // Marks the delay and duration editors as durations after InitFields has set their
          // values.
          maskedTbDuration.IsADuration = true;
          maskedTbDelay.IsADuration = true;
        }





        /// <summary>
        /// Loads every caption from the JallaDex resource manager; if one lookup throws, the
        /// exception is logged and the captions after it keep their previous text.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                gbin.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_IN");
                gbOut.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_OUT");
                GrabINButton.TextButton = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GRAB");
                btnGrabOutButton.TextButton = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_GRAB");
                rbTCin.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_TCIN");
                rbTCOUT.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_TCOUT");
                rbdelay.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DELAY");
                rbDuration.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DURATION");//DURATION
                label2.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FROMFEED");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INSERTLIVEDELAY");
                label3.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INPOINTCALCULATED");
                label5.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_OUTPOINTCALCULATED");
                rbUnknown.Text = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
                this.btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                this.btnOK.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
       
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets each editor to the current video format and loaded value and checks the matching
        /// radios: TC IN only when there is no delay but a TC IN, TC OUT when a TC OUT exists,
        /// Duration when there is a duration but no TC OUT, Delay when a delay exists, Unknown when
        /// there is neither TC OUT nor duration. It then fills cbChannels with the recorders from
        /// the database and selects the one that matches selectedrecorder, or disables every input
        /// when none matches.
        /// </summary>
        private void InitFields(ChannelInfos _SelectedChannel, TimeCode _TCIN, TimeCode _TCOUT)
        {
            try
            {
                maskedTbTCIN.Value.PrimaryTc.Value.SetVideoFormat(m_LSM_Video);
                // With a delay present the TC IN editor is left untouched, because the delay
                // defines the IN.
                if (this.m_delay.IsNull == true)
                {
                    maskedTbTCIN.SetValue(_TCIN);
                    if (_TCIN.IsNull == false)
                    {
                        this.rbTCin.Checked = true;
                    }
                }
                maskedTbTCOUT.Value.PrimaryTc.Value.SetVideoFormat(m_LSM_Video);
                if (_TCOUT.IsNull == false)
                {
                    this.rbTCOUT.Checked = true;
                }
                maskedTbTCOUT.SetValue(_TCOUT);

                maskedTbDuration.Value.PrimaryTc.Value.SetVideoFormat(m_LSM_Video);
                if (m_Duration.IsNull == false && _TCOUT.IsNull == true)
                {
                    this.rbDuration.Checked = true;
                }
                maskedTbDuration.SetValue(m_Duration);

                maskedTbDelay.Value.PrimaryTc.Value.SetVideoFormat(m_LSM_Video);
                if (this.m_delay.IsNull == false)
                {
                    this.rbdelay.Checked = true;
                }
                maskedTbDelay.SetValue(m_delay);
                if (_TCOUT.IsNull == true && m_Duration.IsNull == true)
                {
                    this.rbUnknown.Checked = true;
                }

                // Each recorder gets RecorderNum = ChannelNum - 1 before any override, so
                // GetRemainingTime indexes the capacity list with the recorder's own channel even
                // when ChannelNum is replaced below.
                ArrayList recorderlist = CPlaylistControler.getRecorderListFromDB();
                int _selectedindex = -1;
                for (int i = 0; i < recorderlist.Count; i++)
                {
                    ChannelInfos cinfos = (ChannelInfos)recorderlist[i];
                    cinfos.RecorderNum = cinfos.ChannelNum - 1;
                    if (selectedrecorder != null)
                    {
                        // A recorder matches when its serial equals the selected recorder's
                        // PlayerLiveTrainLsmSN and their cameras are equal; if several match, the
                        // last one wins.
                        if (cinfos.LsmSerialNumber == selectedrecorder.PlayerLiveTrainLsmSN && cinfos.PlayerLiveTrainCamera == selectedrecorder.PlayerLiveTrainCamera)
                        {
                            _selectedindex = i;
                            if (_SelectedChannel != null)
                            {
                                // The matched entry takes the selected channel's ChannelNum, and
                                // the selected channel is kept as the preview channel so that
                                // SelectedIndexChanged can take the player ids from it.
                                cinfos.ChannelNum = _SelectedChannel.ChannelNum;
                                selectedchannelofpreview = _SelectedChannel;
                            }
                        }
                    }
                    cbChannels.Items.Add(cinfos);
                }

                // Setting SelectedIndex fires cbChannels_SelectedIndexChanged right away, while
                // m_initfieldfinished is still false.
                if (_selectedindex != -1)
                {
                    this.cbChannels.SelectedIndex = _selectedindex;
                }
                else
                {
                    // With no match the combo shows a prompt and every input stays disabled until
                    // the user picks a feed, which enables them again.
                    this.cbChannels.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INSERTLIVE_DELAY_SELECT_A_FEED");
                    this.GrabINButton.Enabled = false;
                    this.btnGrabOutButton.Enabled = false;

                    this.maskedTbTCIN.Enabled = false;
                    this.maskedTbDelay.Enabled = false;
                    this.maskedTbDuration.Enabled = false;
                    this.maskedTbTCOUT.Enabled = false;
                    this.rbdelay.Enabled = false;
                    this.rbDuration.Enabled = false;
                    this.rbTCin.Enabled = false;
                    this.rbTCOUT.Enabled = false;
                    this.rbUnknown.Enabled = false;
                }

                // From here on, feed changes clear all values; CheckBtnOkState disables OK while
                // rbTCin is disabled.
                m_initfieldfinished = true;
                CheckBtnOkState();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Takes the player's current field and timecode as the IN point. When TC OUT is chosen and
        /// the OUT field is at or before the grabbed field, the OUT is cleared first. Both branches
        /// then round the field up to even (1001 becomes 1002), store it, show the timecode, check
        /// TC IN, which unchecks Delay, and empty the delay editor.
        /// </summary>
        private void GrabINButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (selectedchannel == null)
                {
                    // The error is raised only when the combo is not already focused, and focus
                    // then moves to it; the radio is unchecked either way.
                    if (cbChannels.Focused == false)
                    {
                        CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LIVEDELAYNOFEEDSELECTED");
                        cbChannels.Focus();
                    }
                    rbTCin.Checked = false;
                }
                else
                {
                    uint _video_field = uint.MaxValue;
                    TimeCode _video_tc = new TimeCode();
                    // Player machine and channel come from the last feed selection.
                    _video_field = CPlaylistControler.GrabPlayerCurrentFields(m_PlayerMachineID, m_PlayerChannelIndex);
                    _video_tc = (TimeCode)CPlaylistControler.GrabPlayerCurrentTC(m_PlayerMachineID, m_PlayerChannelIndex).Clone();

                    if (rbTCOUT.Checked == true)
                    {
                        if (m_FieldOUT <= _video_field)
                        {
                            m_FieldOUT = uint.MaxValue;
                            maskedTbTCOUT.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                            this.rbTCOUT.Checked = false;
                        }
                        if (_video_field % 2 != 0)
                        {
                            _video_field++;
                        }

                        m_FieldIN = _video_field;
                        maskedTbTCIN.SetValue(_video_tc);
                        rbTCin.Checked = true;

                        maskedTbDelay.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                    }
                    else
                    {
                        if (_video_field % 2 != 0)
                        {
                            _video_field++;
                        }

                        m_FieldIN = _video_field;
                        maskedTbTCIN.SetValue(_video_tc);
                        rbTCin.Checked = true;

                        maskedTbDelay.SetValue((TimeCode)TimeCode.Empty.Clone());
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Takes the player's current field and timecode as the OUT point and checks it against the
        /// chosen IN side. With TC IN, an OUT at or before the IN clears the IN; otherwise the
        /// duration editor shows the span from TC IN to the grabbed TC. With Delay, the OUT is
        /// refused when it lies before the recorder's current field minus the delay: a recorder at
        /// 5000 with a delay whose ToIRQ is 1000 refuses any OUT below 4000. Accepted fields are
        /// rounded up to even.
        /// </summary>
        private void GrabOutButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (selectedchannel == null)
                {
                    if (cbChannels.Focused == false)
                    {
                        CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LIVEDELAYNOFEEDSELECTED");
                        cbChannels.Focus();
                    }
                    rbTCOUT.Checked = false;
                }
                else
                {
                    uint _video_player_field = uint.MaxValue;
                    TimeCode _video_player_tc = new TimeCode();

                    _video_player_field = CPlaylistControler.GrabPlayerCurrentFields(m_PlayerMachineID, m_PlayerChannelIndex);
                    _video_player_tc = (TimeCode)CPlaylistControler.GrabPlayerCurrentTC(m_PlayerMachineID, m_PlayerChannelIndex).Clone();


                    uint _video_recorder_field = uint.MaxValue;
                    _video_recorder_field = CPlaylistControler.GrabRecorderCurrentField(m_RecorderMachineID, m_RecorderChannelIndex);
                    if (rbTCin.Checked == true)
                    {
                        if (_video_player_field <= this.m_FieldIN)
                        {
                            this.m_FieldIN = uint.MaxValue;
                            maskedTbTCIN.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                            this.rbTCin.Checked = false;
                        }
                        else
                        {
                            this.maskedTbDuration.SetValue(TimeCode.GetDuration(_video_player_tc, this.maskedTbTCIN.Value.PrimaryTc.Value));
                        }
                        if (_video_player_field % 2 != 0)
                        {
                            _video_player_field++;
                        }
                        m_FieldOUT = _video_player_field;
                        maskedTbTCOUT.SetValue(_video_player_tc);
                        rbTCOUT.Checked = true;
                    }
                    else if (rbdelay.Checked == true)
                    {
                        if (_video_player_field < (_video_recorder_field - m_delay.ToIRQ()))
                        {
                            CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LIVEDELAYINVALIDTCOUT");
                            this.rbTCOUT.Checked = false;
                        }
                        else
                        {
                            if (_video_player_field % 2 != 0)
                            {
                                _video_player_field++;
                            }
                            m_FieldOUT = _video_player_field;
                            maskedTbTCOUT.SetValue(_video_player_tc);
                            rbTCOUT.Checked = true;
                        }
                    }
                    else
                    {
                        if (_video_player_field % 2 != 0)
                        {
                            _video_player_field++;
                        }
                        m_FieldOUT = _video_player_field;
                        maskedTbTCOUT.SetValue(_video_player_tc);
                        rbTCOUT.Checked = true;
                    }

                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Switches the dialog to the chosen feed. It swaps the polled recorder channel, resolves
        /// recorder and player ids, links the player to the program output, works out the feed's
        /// video format and enables the inputs. A format change resets all four editors to empty in
        /// the new format. The grab buttons are enabled only when the feed is the preview recorder,
        /// with the same camera and serial.
        /// </summary>
        private void cbChannels_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The old channel is unregistered before selectedchannel changes, using the ids
                // still held from the previous selection.
                m_StatusPolling.UnregisterRecChannel((ushort)(this.m_RecorderChannelIndex + 1), m_RecorderMachineID);
                selectedchannel = (ChannelInfos)this.cbChannels.SelectedItem;
                // With a preview recorder and channel, recorder and player differ: the recorder
                // ids come from the feed and the player ids from the preview channel; otherwise
                // both come from the feed.
                if (selectedrecorderofpreview != null && selectedchannelofpreview != null)
                {

                    this.m_RecorderMachineID = (uint)selectedchannel.RoutageMachineNum;
                    this.m_PlayerMachineID = (uint)selectedchannelofpreview.RoutageMachineNum;
                    this.m_PlayerChannelIndex = selectedchannelofpreview.ChannelNum - 1;
                    this.m_RecorderChannelIndex = selectedchannel.ChannelNum - 1;
                }
                else
                {
                    this.m_RecorderMachineID = (uint)selectedchannel.RoutageMachineNum;
                    this.m_PlayerMachineID = (uint)selectedchannel.RoutageMachineNum;
                    this.m_PlayerChannelIndex = selectedchannel.ChannelNum - 1;
                    this.m_RecorderChannelIndex = selectedchannel.ChannelNum - 1;
                }
                m_StatusPolling.RegisterRecChannel((ushort)(this.m_RecorderChannelIndex + 1), this.m_RecorderMachineID);

                // The recorder channel number, 1-based, is passed as the byte argument.
                this.m_playerControler.LinkToPGM(m_PlayerMachineID, (byte)(this.m_RecorderChannelIndex + 1));

                // This default is kept when neither source below yields a format.
                byte _LSM_Video = 1;
                bool _IsRecorderIsAnLSMPlaying = false;
                // Scans the connection's running-application list under its lock; an application
                // whose serial equals the feed's PlayerLiveTrainLsmSN decides which source gives
                // the format.
                lock (this.m_ipdconnection.pAVSP.InfoApplicationList)
                {
                    for (int i = 0; i < this.m_ipdconnection.pAVSP.InfoApplicationList.Count; i++)
                    {
                        if (((CInfoApplication)this.m_ipdconnection.pAVSP.InfoApplicationList[i]).SerialNum == ((ChannelInfos)cbChannels.SelectedItem).PlayerLiveTrainLsmSN.ToString())
                        {
                            _IsRecorderIsAnLSMPlaying = true;
                            break;
                        }
                    }
                }

                // For such a feed the format comes from the calculated TC of the player channel,
                // read only when that channel has recorder info; otherwise it comes from the SDTI
                // date when that is set.
                if (_IsRecorderIsAnLSMPlaying == true)
                {
                    InfoRecorders _InfoRecorders = StatusPollingClient.GetInfoRecorders(m_PlayerMachineID);
                    if (_InfoRecorders != null && _InfoRecorders.InfoRecorderList[m_PlayerChannelIndex].Value != null)
                    {
                        InfoRecorderCalculcated[] _infoRecorders = StatusPollingClient.GetInfoRecordersCalculated(m_PlayerMachineID);
                        if (_infoRecorders != null)
                        {
                            _LSM_Video = (byte)_infoRecorders[m_PlayerChannelIndex].TC_Calculated.PrimaryTc.Value.VideoFormat;
                        }
                    }
                }
                else
                {
                    TimeCode _SdtiDate = StatusPollingClient.GetSDTIDate();
                    if (_SdtiDate.IsNull == false)
                    {
                        _LSM_Video = (byte)_SdtiDate.VideoFormat;
                    }
                }
                // The editors are reformatted and emptied because their values were in the old
                // format.
                if (m_LSM_Video != _LSM_Video)
                {
                    m_LSM_Video = _LSM_Video;
                    maskedTbTCIN.Value.PrimaryTc.Value.SetVideoFormat(m_LSM_Video);
                    maskedTbTCOUT.Value.PrimaryTc.Value.SetVideoFormat(m_LSM_Video);
                    maskedTbDuration.Value.PrimaryTc.Value.SetVideoFormat(m_LSM_Video);
                    maskedTbDelay.Value.PrimaryTc.Value.SetVideoFormat(m_LSM_Video);
                    maskedTbTCIN.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                    maskedTbTCOUT.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                    maskedTbDuration.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                    maskedTbDelay.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                }

                if (selectedrecorderofpreview != null && selectedchannel.PlayerLiveTrainCamera == selectedrecorderofpreview.PlayerLiveTrainCamera && selectedchannel.LsmSerialNumber == selectedrecorderofpreview.LsmSerialNumber)
                {
                    if (GrabINButton.Enabled == false)
                    {
                        GrabINButton.Enabled = true;
                        btnGrabOutButton.Enabled = true;
                    }
                    // First selection with neither point set: both fields are seeded with the
                    // player's current field, rounded up to even, and TC IN shows its timecode
                    // unless a delay defines the IN.
                    if (m_FieldIN == uint.MaxValue && m_FieldOUT == uint.MaxValue)
                    {
                        uint _video_field = uint.MaxValue;
                        TimeCode _video_tc = new TimeCode();
                        _video_field = CPlaylistControler.GrabPlayerCurrentFields(m_PlayerMachineID, m_PlayerChannelIndex);
                        if (_video_field % 2 != 0)
                        {
                            _video_field++;
                        }
                        _video_tc = (TimeCode)CPlaylistControler.GrabPlayerCurrentTC(m_PlayerMachineID, m_PlayerChannelIndex).Clone();
                        m_FieldIN = _video_field;
                        m_FieldOUT = _video_field;
                        GrabINButton.Enabled = true;
                        if (this.m_delay.IsNull==true)
                        {
                            this.maskedTbTCIN.SetValue(_video_tc);
                            this.rbTCin.Checked = true;
                        }
                    }
                }
                else
                {
                    GrabINButton.Enabled = false;
                    btnGrabOutButton.Enabled = false;
                }

                
                // On selections after InitFields, all values are cleared and Unknown is checked,
                // including any just seeded above, so the new feed starts from a blank definition.
                if (m_initfieldfinished == true)
                {
                    maskedTbDelay.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                    maskedTbTCIN.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                    maskedTbTCOUT.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                    maskedTbDuration.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                    m_FieldIN = uint.MaxValue;
                    m_FieldOUT = uint.MaxValue;
                    m_delay = (TimeCode)TimeCode.Empty.Clone();
                    m_Duration = (TimeCode)TimeCode.Empty.Clone();
                    this.rbUnknown.Checked = true;
                }

                // Inputs that InitFields disabled when no feed matched are enabled now that a feed
                // is selected.
                this.maskedTbTCIN.Enabled = true;
                this.maskedTbDelay.Enabled = true;
                this.maskedTbDuration.Enabled = true;
                this.maskedTbTCOUT.Enabled = true;
                this.rbdelay.Enabled = true;
                this.rbDuration.Enabled = true;
                this.rbTCin.Enabled = true;
                this.rbTCOUT.Enabled = true;
                this.rbUnknown.Enabled = true;

                CheckBtnOkState();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }



        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LinkToPGM(uint _MachineID, byte _PlayerChannelIndex)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = General.Default.NOT_OK;
            return ret;

        }

        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LinkToPGMAndNetworkTrain(uint _MachineID, byte _PlayerChannelIndex, uint _RecorderMachineID, byte _RecorderChannelIndex)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = General.Default.NOT_OK;
            return ret;
        }
        /// <summary>
        /// Maps an index from 1 to 6 to a single-bit value, 1 &lt;&lt; (index - 1): 1→1, 2→2, 3→4,
        /// 4→8, 5→16, 6→32. Any other index, including 0, gives 0.
        /// </summary>
        public byte GetNumBasedOnNumIndex(byte _NumIndex)
        {
            byte _Num = 0;
            try
            {
                switch (_NumIndex)
                {
                    case 1:
                        _Num = 1;
                        break;
                    case 2:
                        _Num = 2;
                        break;
                    case 3:
                        _Num = 4;
                        break;
                    case 4:
                        _Num = 8;
                        break;
                    case 5:
                        _Num = 16;
                        break;
                    case 6:
                        _Num = 32;
                        break;
                    default:
                        _Num = 0;
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return _Num;
        }
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UnLink()
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = General.Default.NOT_OK;
            return ret;
        }
        /// <summary>
        /// Gives the span that the IN/OUT handlers allow behind the recorder's current field. It
        /// returns int.MaxValue when the feed's serial is not among the running applications, and
        /// the estimated train capacity of the selected channel's RecorderNum when recorder info
        /// exists. It returns -1 when the player channel has no recorder info, when the calculated
        /// info is missing, or when anything throws.
        /// </summary>
        public int GetRemainingTime()
        {
            try
            {
                bool _IsRecorderIsAnLSMPlaying = false;
                lock (this.m_ipdconnection.pAVSP.InfoApplicationList)
                {
                    for (int i = 0; i < this.m_ipdconnection.pAVSP.InfoApplicationList.Count; i++)
                    {
                        if (((CInfoApplication)this.m_ipdconnection.pAVSP.InfoApplicationList[i]).SerialNum == ((ChannelInfos)this.cbChannels.SelectedItem).PlayerLiveTrainLsmSN.ToString())
                        {
                            _IsRecorderIsAnLSMPlaying = true;
                            break;
                        }
                    }
                }


                if (_IsRecorderIsAnLSMPlaying == true)
                {
                    InfoRecorders _InfoRecorders = StatusPollingClient.GetInfoRecorders(m_PlayerMachineID);
                    if (_InfoRecorders != null && _InfoRecorders.InfoRecorderList[m_PlayerChannelIndex].Value != null)
                    {
                        InfoRecorderCalculcated[] _infoRecorders = StatusPollingClient.GetInfoRecordersCalculated(m_PlayerMachineID);
                        if (_infoRecorders != null)
                        {
                            int _capacity = 0;
                            MulticamCapacity _multicamcapacity = StatusPollingClient.GetMulticamCapacity(m_PlayerMachineID);
                            // Capacity is looked up by RecorderNum, the ChannelNum - 1 stored by
                            // InitFields.
                            _capacity = _multicamcapacity.TrainCapacityList[this.selectedchannel.RecorderNum].Value.CapacitéThéoriqueEstimée.Value;
                            return _capacity;
                        }
                        return -1;
                    }
                    return -1;

                }
                // A feed that is not running as an application gets no capacity limit.
                return int.MaxValue;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return -1;
            }
        }
        /// <summary>
        /// Validates a typed delay. Values below the minimum built with SetDateTime(0, 0, 2, 0,
        /// false) are ignored. A delay above GetRemainingTime is refused and the previous m_delay
        /// is restored. Because a uint compared with an int is compared as long, -1 refuses every
        /// delay and int.MaxValue refuses none. With TC OUT chosen, the delay is also refused when
        /// the OUT field lies before the recorder's current field minus the delay. An accepted
        /// delay checks Delay and empties TC IN, and also empties the duration unless Duration is
        /// checked.
        /// </summary>
        private void tbDelay_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                if (selectedchannel == null)
                {
                    if (cbChannels.Focused == false)
                    {
                        // An empty entry without a feed is ignored silently; only a real value
                        // raises the no-feed error.
                        if (e.TimeCodeGlobalInfo.PrimaryTc.Value != TimeCode.Empty)
                        {
                            CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LIVEDELAYNOFEEDSELECTED");
                            cbChannels.Focus();
                        }
                    }
                    rbdelay.Checked = false;
                }
                else
                {
                    TimeCode _delay = e.TimeCodeGlobalInfo.PrimaryTc.Value;

                    uint _recorder_field = CPlaylistControler.GrabRecorderCurrentField(m_RecorderMachineID, m_RecorderChannelIndex);
                    TimeCode _video_tc_min = new TimeCode(m_LSM_Video);
                    _video_tc_min.SetDateTime(0, 0, 2, 0, false);
                    // Below the minimum the handler returns before CheckBtnOkState, leaving the
                    // field and the radios unchanged.
                    if (e.TimeCodeGlobalInfo.PrimaryTc.Value.ToIRQ() < _video_tc_min.ToIRQ())
                    {
                        return;
                    }

                    m_RemainingTime = this.GetRemainingTime();
                    if ((uint)_delay.ToIRQ() <= m_RemainingTime)
                    {
                        if (rbTCOUT.Checked == true)
                        {
                            if (maskedTbTCOUT.Value == null || m_FieldOUT < (_recorder_field - _delay.ToIRQ()))
                            {
                                if (messageDisplayed == false)
                                {
                                    messageDisplayed = true;
                                    CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LIVEDELAYINVALIDDELAY");
                                }
                                // Shows the invalid-delay message first, so when the queued
                                // I_thSettbDelay runs it skips its capacity message, because
                                // messageDisplayed is already set, and only restores the old
                                // delay.
                                Thread threadSettbDelay = new Thread(thSettbDelay, 1024);
                                threadSettbDelay.Start();
                                rbdelay.Checked = false;
                            }
                            else
                            {
                                m_delay = _delay;
                                maskedTbDelay.SetValue(m_delay);
                                rbdelay.Checked = true;

                                maskedTbTCIN.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                                if (rbDuration.Checked == false)
                                {
                                    maskedTbDuration.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                                }
                            }
                        }
                        else
                        {
                            m_delay = _delay;
                            maskedTbDelay.SetValue(m_delay);
                            rbdelay.Checked = true;

                            maskedTbTCIN.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                            if (rbDuration.Checked == false)
                            {
                                maskedTbDuration.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                            }
                        }
                    }
                    else
                    {
                        // Over capacity: the queued call shows the capacity message, unless a
                        // message was already shown since the editor was entered, and restores the
                        // old delay.
                        Thread threadSettbDelay = new Thread(thSettbDelay, 1024);
                        threadSettbDelay.Start();
                    }

                }
                CheckBtnOkState();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Thread body that only posts I_thSettbDelay through StaticMatrixFunction.DoBeginInvoke;
        /// callers create the thread with maxStackSize 1024.
        /// </summary>
        private void thSettbDelay()
        {
            try
            {
                StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_thSettbDelay));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shows the capacity message once per editor visit and writes m_delay, the last accepted
        /// delay, back over the refused entry.
        /// </summary>
        public void I_thSettbDelay()
        {
            try
            {
                if (messageDisplayed == false)
                {
                    messageDisplayed = true;
                    CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LIVEDELAYINVALIDDELAYCAPACITY");
                }
                this.maskedTbDelay.SetValue(m_delay);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }



        /// <summary>
        /// Thread body posting I_thSetTCIN; used for failed conversions in both the TC IN and TC
        /// OUT handlers and for an over-capacity IN.
        /// </summary>
        private void thSetTCIN()
        {
            try
            {
                StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_thSetTCIN));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shows PLAYLIST_ERROR_LIVEDELAYINVALIDTC once per editor visit and moves focus to OK; it
        /// does not reset the editor.
        /// </summary>
        public void I_thSetTCIN()
        {
            try
            {
                if (messageDisplayed == false)
                {
                    messageDisplayed = true;
                    CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LIVEDELAYINVALIDTC");
                    btnOK.Focus();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
          
        /// <summary>
        /// Thread body posting I_thSetTCOUT; used only when a typed OUT is refused against the
        /// delay.
        /// </summary>
        private void thSetTCOUT()
        {
            try
            {
                StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_thSetTCOUT));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same message key as I_thSetTCIN, but focus is not moved.
        /// </summary>
        public void I_thSetTCOUT()
        {
            try
            {
                if (messageDisplayed == false)
                {
                    messageDisplayed = true;
                    CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LIVEDELAYINVALIDTC");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }



        
        /// <summary>
        /// Sets the IN from a typed timecode. Its TOD is converted to a recorder field for the
        /// feed's camera and serial in the recorder's primary TC type, and uint.MaxValue from that
        /// conversion queues the invalid-TC message. The IN is refused when it lies further behind
        /// the recorder's current field than GetRemainingTime allows: with current 10000 and
        /// capacity 3000, 10000 - 3000 = 7000 refuses field 6000 but accepts 8000. An accepted IN
        /// clears a TC OUT at or before it, is rounded up to even, checks TC IN and empties the
        /// delay editor.
        /// </summary>
        private void maskedTbTCIN_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                if (selectedchannel == null)
                {
                    if (cbChannels.Focused == false)
                    {
                        if (e.TimeCodeGlobalInfo.PrimaryTc.Value != TimeCode.Empty)
                        {
                            CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LIVEDELAYNOFEEDSELECTED");
                            cbChannels.Focus();
                        }
                    }
                    rbTCin.Checked = false;
                    cbChannels.Focus();
                }
                else
                {
                    TimeCode _TOD = e.TimeCodeGlobalInfo.TOD.Value;
                    // An empty TOD is ignored without touching the radios.
                    if (_TOD == TimeCode.Empty)
                    {
                        return;
                    }

                    uint _recorder_field = CPlaylistControler.ConvertTCToField(Convert.ToChar(selectedchannel.PlayerLiveTrainCamera), selectedchannel.LsmSerialNumber, _TOD, CPlaylistControler.GrabRecorderTCPrimaryType(m_RecorderMachineID, m_RecorderChannelIndex));
                    // A null TOD returns silently; only a failed conversion shows a message.
                    if (_recorder_field == uint.MaxValue || _TOD.IsNull == true)
                    {
                        if (_recorder_field == uint.MaxValue)
                        {
                            Thread threadsetTC = new Thread(thSetTCIN, 1024);
                            threadsetTC.Start();
                        }
                        return;
                    }

                    uint _video_field_play = CPlaylistControler.GrabRecorderCurrentField(m_RecorderMachineID, m_RecorderChannelIndex);

                    m_RemainingTime = this.GetRemainingTime();
                    // uint minus int is computed as long, so the subtraction cannot wrap and
                    // int.MaxValue never refuses.
                    if (((_video_field_play) - m_RemainingTime) > _recorder_field)
                    {
                        Thread threadsetTC = new Thread(thSetTCIN, 1024);
                        threadsetTC.Start();
                        this.rbTCin.Checked = false;
                    }
                    else
                    {
                        if (rbTCOUT.Checked == true)
                        {
                            if (m_FieldOUT <= _recorder_field)
                            {
                                m_FieldOUT = uint.MaxValue;
                                maskedTbTCOUT.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                                this.rbTCOUT.Checked = false;
                            }
                            if (_recorder_field % 2 != 0)
                            {
                                _recorder_field++;
                            }

                            m_FieldIN = _recorder_field;
                            this.rbTCin.Checked = true;
                            maskedTbTCIN.SetValue(_TOD);

                            maskedTbDelay.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                        }
                        else
                        {
                            if (_recorder_field % 2 != 0)
                            {
                                _recorder_field++;
                            }

                            m_FieldIN = _recorder_field;
                            this.rbTCin.Checked = true;
                            maskedTbTCIN.SetValue(_TOD);

                            maskedTbDelay.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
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
        /// Sets the OUT from a typed timecode, with the same conversion and capacity check as the
        /// IN, except that an over-capacity OUT only unchecks TC OUT, without a message. With TC IN
        /// chosen, an OUT at or before the IN clears the IN; otherwise the duration editor shows
        /// the span between them. With Delay chosen, an accepted OUT empties the duration editor.
        /// Accepted fields are rounded up to even.
        /// </summary>
        private void maskedTbTCOUT_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                if (selectedchannel == null)
                {
                    if (cbChannels.Focused == false)
                    {
                        if (e.TimeCodeGlobalInfo.PrimaryTc.Value != TimeCode.Empty)
                        {

                            CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LIVEDELAYNOFEEDSELECTED");
                            cbChannels.Focus();
                        }
                    }
                    rbTCOUT.Checked = false;
                    cbChannels.Focus();
                }
                else
                {
                    TimeCode _TOD = e.TimeCodeGlobalInfo.TOD.Value;
                    if (_TOD == TimeCode.Empty )
                    {
                        return;
                    }
                    // A TOD that carries the empty date takes the date of TC IN when TC IN has
                    // one, so an OUT typed as a time only falls on the IN's day.
                    if (_TOD.ToDateTime().Date == TimeCode.Empty.ToDateTime().Date)
                    {
                        if(this.maskedTbTCIN.Value.PrimaryTc.Value.ToDateTime().Date != TimeCode.Empty.ToDateTime().Date)
                            _TOD.SetDate(this.maskedTbTCIN.Value.PrimaryTc.Value.ToDateTime());
                    }

                    int outdelay = -1;
                    uint _recorder_field = CPlaylistControler.ConvertTCToField(Convert.ToChar(selectedchannel.PlayerLiveTrainCamera), selectedchannel.LsmSerialNumber, _TOD, CPlaylistControler.GrabRecorderTCPrimaryType(m_RecorderMachineID, m_RecorderChannelIndex));
                    if (_recorder_field == uint.MaxValue || _TOD.IsNull == true)
                    {
                        if (_recorder_field == uint.MaxValue)
                        {
                            // Failed conversions reuse the TC IN message thread, which posts the
                            // same message key.
                            Thread threadsetTC = new Thread(thSetTCIN, 1024);
                            threadsetTC.Start();
                        }
                        return;
                    }
                    uint _video_field_play = CPlaylistControler.GrabRecorderCurrentField(m_RecorderMachineID, m_RecorderChannelIndex);

                    m_RemainingTime = this.GetRemainingTime();
                    if (((_video_field_play) - m_RemainingTime) > _recorder_field)
                    {
                        this.rbTCOUT.Checked = false;
                    }
                    else
                    {
                        if (rbTCin.Checked == true)
                        {
                            if (_recorder_field <= this.m_FieldIN)
                            {
                                this.m_FieldIN = uint.MaxValue;
                                maskedTbTCIN.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                                this.rbTCin.Checked = false;
                            }
                            else
                            {
                                this.maskedTbDuration.SetValue(TimeCode.GetDuration(_TOD, this.maskedTbTCIN.Value.PrimaryTc.Value));
                            }
                            if (_recorder_field % 2 != 0)
                            {
                                _recorder_field++;
                            }

                            m_FieldOUT = _recorder_field;
                            maskedTbTCOUT.SetValue(_TOD);
                            rbTCOUT.Checked = true;
                        }
                        else if (rbdelay.Checked == true)
                        {
                            // As with a grabbed OUT, an OUT field before the recorder field minus
                            // the delay is refused.
                            if (_recorder_field < (_video_field_play - m_delay.ToIRQ()))
                            {
                                Thread threadsetTC = new Thread(thSetTCOUT, 1024);
                                threadsetTC.Start();
                                this.rbTCOUT.Checked = false;
                            }
                            else
                            {
                                if (_recorder_field % 2 != 0)
                                {
                                    _recorder_field++;
                                }

                                m_FieldOUT = _recorder_field;
                                maskedTbTCOUT.SetValue(_TOD);
                                rbTCOUT.Checked = true;
                                if (maskedTbDuration.Value.PrimaryTc.Value != TimeCode.Empty)
                                {
                                    maskedTbDuration.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                                }
                            }
                        }
                        else
                        {
                            if (_recorder_field % 2 != 0)
                            {
                                _recorder_field++;
                            }

                            m_FieldOUT = _recorder_field;
                            maskedTbTCOUT.SetValue(_TOD);
                            rbTCOUT.Checked = true;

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
        /// Stores a typed duration rounded down to an even IRQ count (101 becomes 100) and checks
        /// Duration, which unchecks TC OUT in the same box. With a set IN in TC IN mode, the TC OUT
        /// editor shows IN + duration; in Delay mode it is emptied. m_FieldOUT is not changed here.
        /// </summary>
        private void maskedTbDuration_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                if (selectedchannel == null)
                {
                    if (cbChannels.Focused == false)
                    {
                        if (e.TimeCodeGlobalInfo.PrimaryTc.Value != TimeCode.Empty)
                        {
                            CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LIVEDELAYNOFEEDSELECTED");
                            cbChannels.Focus();
                        }
                    }
                    rbDuration.Checked = false;
                    cbChannels.Focus();
                }
                else
                {
                    m_Duration = e.TimeCodeGlobalInfo.PrimaryTc.Value;

                    if ((m_Duration.ToIRQ() % 2 != 0))
                    {
                        m_Duration--;
                    }

                    maskedTbDuration.SetValue(m_Duration);
                    rbDuration.Checked = true;
                    if (this.m_FieldIN != uint.MaxValue && rbTCin.Checked == true)
                    {
                        maskedTbTCOUT.SetValue(this.maskedTbTCIN.Value.PrimaryTc.Value + m_Duration);
                    }
                    else if (rbdelay.Checked == true)
                    {
                        maskedTbTCOUT.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Entering the delay editor resets the shared one-shot message flag; the TC IN and TC OUT
        /// Enter handlers do the same.
        /// </summary>
        private void tbDelay_Enter(object sender, EventArgs e)
        {
            try
            {
                messageDisplayed = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void maskedTbTCIN_Enter(object sender, EventArgs e)
        {
            try
            {
                messageDisplayed = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void maskedTbTCOUT_Enter(object sender, EventArgs e)
        {
            try
            {
                messageDisplayed = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void maskedTbDuration_Enter(object sender, EventArgs e)
        {
        }

        private void rbUnknown_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbUnknown.Checked == true)
                {
                    maskedTbDuration.SetValue((TimeCodeGlobalInfo)TimeCodeGlobalInfo.Empty.Clone());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Starts with DialogResult.OK and sets it to None on each failed check, so the form stays
        /// open and every failing check adds its own error. Choices that are not checked are reset:
        /// fields to uint.MaxValue, the duration to empty, and the delay to the minimum when no IN
        /// field is set or to empty otherwise. A checked choice with an empty editor is an error,
        /// and so is an IN field equal to the OUT field.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.OK;
                if (selectedchannel == null)
                {
                    CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LIVEDELAYNOFEEDSELECTED");
                    this.DialogResult = DialogResult.None;
                }
                else
                {
                    if (this.rbTCin.Checked == false)
                    {
                        m_FieldIN = uint.MaxValue;
                    }
                    else if (maskedTbTCIN.Value.PrimaryTc.IsNull == true)
                    {
                        CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LIVEDELAYTCINNEEDED");
                        this.DialogResult = DialogResult.None;
                    }

                    if (this.rbTCOUT.Checked == false)
                    {
                        m_FieldOUT = uint.MaxValue;
                    }
                    else if (maskedTbTCOUT.Value.PrimaryTc.Value.IsNull == true)
                    {
                        CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LIVEDELAYTCOUTNEEDED");
                        this.DialogResult = DialogResult.None;
                    }


                    if (this.rbdelay.Checked == false)
                    {
                        // With neither TC IN nor Delay chosen, the IN falls back to the minimum
                        // delay built like the one in tbDelay_GotoTC.
                        if (m_FieldIN == uint.MaxValue)
                        {
                            TimeCode _tcDelayMin = new TimeCode();
                            _tcDelayMin.SetVideoFormat(m_LSM_Video);
                            _tcDelayMin.SetDateTime(0, 0, 2, 0, false);
                            m_delay = _tcDelayMin;
                        }
                        else
                        {
                            m_delay = (TimeCode)TimeCode.Empty.Clone();
                        }
                    }
                    else if (maskedTbDelay.Value.PrimaryTc.Value.IsNull == true)
                    {
                        CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LIVEDELAYDELAYNEEDED");
                        this.DialogResult = DialogResult.None;
                    }

                    if (this.rbDuration.Checked == false)
                    {
                        m_Duration = (TimeCode)TimeCode.Empty.Clone();
                    }
                    else if (maskedTbDuration.Value.PrimaryTc.Value.IsNull == true)
                    {
                        CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LIVEDELAYDURATIONNEEDED");
                        this.DialogResult = DialogResult.None;
                    }

                    // Equal set fields are refused, so IN 1002 with OUT 1002 keeps the dialog
                    // open.
                    if (m_FieldIN != uint.MaxValue && m_FieldOUT != uint.MaxValue && m_FieldIN == m_FieldOUT)
                    {
                        CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_LIVEDELAYTCINSMALLERTCOUT");
                        this.DialogResult = DialogResult.None;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Detaches the editor handlers, unregisters every polled recorder channel, disposes and
        /// drops the connection, then unlinks and destroys the player controller; an exception in
        /// any step is logged and skips the steps after it.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            try
            {
                maskedTbTCIN.GotoTC -= new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(maskedTbTCIN_GotoTC);
                this.maskedTbTCIN.LeaveTC -= new LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.maskedTbTCIN_LeaveTC);
                this.maskedTbTCIN.Leave -= new System.EventHandler(this.maskedTbTCIN_Leave);
                this.maskedTbTCIN.Enter -= new System.EventHandler(this.maskedTbTCIN_Enter);
                maskedTbDuration.GotoTC -= new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(maskedTbDuration_GotoTC);
                this.maskedTbDuration.Enter -= new System.EventHandler(this.maskedTbDuration_Enter);
                maskedTbDelay.GotoTC -= new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(tbDelay_GotoTC);
                this.maskedTbDelay.Enter -= new System.EventHandler(this.tbDelay_Enter);
                maskedTbTCOUT.GotoTC -= new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(maskedTbTCOUT_GotoTC);
                this.maskedTbTCOUT.Enter -= new System.EventHandler(this.maskedTbTCOUT_Enter);


                m_StatusPolling.UnregisterAllRecChannel();
                m_ipdconnection.Dispose();
                m_ipdconnection = null;

                m_playerControler.UnLink();
                m_playerControler.Destroy();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Finishing the TC IN editor moves focus to OK; exceptions are rethrown unchanged.
        /// </summary>
        private void maskedTbTCIN_LeaveTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventArgs e)
        {
            try
            {
                btnOK.Focus();
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Leaving TC IN refreshes the OK button state.
        /// </summary>
        private void maskedTbTCIN_Leave(object sender, EventArgs e)
        {
            try
            {
                CheckBtnOkState();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A KeyPress raised on the form moves focus to OK.
        /// </summary>
        private void InsertLive_Delay_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                btnOK.Focus();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// OK is disabled while the inputs are disabled (rbTCin.Enabled serves as the test), or
        /// when TC OUT is chosen without a complete IN: neither Delay nor TC IN checked, TC IN
        /// checked with an empty value, or Delay checked with an empty value. Every other
        /// combination leaves OK enabled, including Unknown or Duration with no IN choice, where
        /// btnOK_Click then applies the minimum delay.
        /// </summary>
        private void CheckBtnOkState()
        {
            bool enable = true;
            try
            {
                if (this.rbTCin.Enabled == false ||
                    (this.rbTCOUT.Checked == true && 
                        (this.rbdelay.Checked == false && this.rbTCin.Checked == false || //pour le rajout de T/C IN
                        (this.rbTCin.Checked == true && this.maskedTbTCIN.Value.PrimaryTc.Value.IsNull == true) ||
                        (this.rbdelay.Checked == true && this.maskedTbDelay.Value.PrimaryTc.Value.IsNull == true))))
                {
                    enable = false;
                }
                if (btnOK.Enabled != enable)
                {
                    btnOK.Enabled = enable;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler for all five radio buttons, so any radio change
        /// re-evaluates OK.
        /// </summary>
        private void rbdelay_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckBtnOkState();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }







        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the component container; the connection and the player controller are
            // released in OnClosing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.gbin = new System.Windows.Forms.GroupBox();
            this.maskedTbTCIN = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.btnOK = new LorviDor.IpdButton();
            this.maskedTbDuration = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.maskedTbDelay = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.GrabINButton = new LorviDor.IpdButton();
            this.label4 = new System.Windows.Forms.Label();
            this.rbTCin = new System.Windows.Forms.RadioButton();
            this.rbdelay = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.maskedTbTCOUT = new LorviDor.TimeCodeEdit.IpdTimeCode();
            this.gbOut = new System.Windows.Forms.GroupBox();
            this.btnGrabOutButton = new LorviDor.IpdButton();
            this.rbDuration = new System.Windows.Forms.RadioButton();
            this.rbTCOUT = new System.Windows.Forms.RadioButton();
            this.rbUnknown = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.cbChannels = new System.Windows.Forms.ComboBox();
            this.btnCancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.gbin.SuspendLayout();
            this.gbOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.cbChannels);
            this.pnlControls.Controls.Add(this.gbOut);
            this.pnlControls.Controls.Add(this.gbin);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(621, 367);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(13, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "From which feed ?";
            // 
            // gbin
            // 
            this.gbin.Controls.Add(this.maskedTbTCIN);
            this.gbin.Controls.Add(this.maskedTbDelay);
            this.gbin.Controls.Add(this.GrabINButton);
            this.gbin.Controls.Add(this.label4);
            this.gbin.Controls.Add(this.rbTCin);
            this.gbin.Controls.Add(this.rbdelay);
            this.gbin.Controls.Add(this.label3);
            this.gbin.Location = new System.Drawing.Point(16, 70);
            this.gbin.Name = "gbin";
            this.gbin.Size = new System.Drawing.Size(283, 194);
            this.gbin.TabIndex = 2;
            this.gbin.TabStop = false;
            this.gbin.Text = "IN";
            // 
            // maskedTbTCIN
            // 
            this.maskedTbTCIN.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.HMSF;
            this.maskedTbTCIN.AcceptNullDateTime = false;
            this.maskedTbTCIN.ActiveShortCut = true;
            this.maskedTbTCIN.AllowEditDate = true;
            this.maskedTbTCIN.AllowEditTC = true;
            this.maskedTbTCIN.AllowEditType = true;
            this.maskedTbTCIN.AutoChangeDateNearMidnight = false;
            this.maskedTbTCIN.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DHMSF;
            this.maskedTbTCIN.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.HMSF;
            this.maskedTbTCIN.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_LTC;
            this.maskedTbTCIN.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_LTC;
            this.maskedTbTCIN.ForceSetValueEvenEditMode = false;
            this.maskedTbTCIN.GoToTCWhenLoosingFocus = true;
            this.maskedTbTCIN.IsADuration = false;
            this.maskedTbTCIN.IsDisplayNull = false;
            this.maskedTbTCIN.Location = new System.Drawing.Point(77, 108);
            this.maskedTbTCIN.Name = "maskedTbTCIN";
            this.maskedTbTCIN.NextControlToFocus = this.btnOK;
            this.maskedTbTCIN.PreviousControlToFocus = null;
            this.maskedTbTCIN.SetSmallSize = true;
            this.maskedTbTCIN.ShouldTabAfterEnter = false;
            this.maskedTbTCIN.ShouldTabAfterTab = false;
            this.maskedTbTCIN.ShouldValidateValueOnExit = false;
            this.maskedTbTCIN.Size = new System.Drawing.Size(122, 29);
            this.maskedTbTCIN.TabIndex = 1;
            this.maskedTbTCIN.TabStop = false;
            this.maskedTbTCIN.UseStandartColorDependingTCType = true;
            this.maskedTbTCIN.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.maskedTbTCIN_GotoTC);
            this.maskedTbTCIN.LeaveTC += new LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventHandler(this.maskedTbTCIN_LeaveTC);
            this.maskedTbTCIN.Leave += new System.EventHandler(this.maskedTbTCIN_Leave);
            this.maskedTbTCIN.Enter += new System.EventHandler(this.maskedTbTCIN_Enter);
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Viceversa;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.TextOnImage;
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(483, 302);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = null;
            this.btnOK.PreviousControlToFocus = this.maskedTbTCOUT;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(60, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.BorderSingle;
            this.btnOK.TabIndex = 0;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "Ok";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "Ok";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // maskedTbDuration
            // 
            this.maskedTbDuration.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.HMSF;
            this.maskedTbDuration.AcceptNullDateTime = false;
            this.maskedTbDuration.ActiveShortCut = true;
            this.maskedTbDuration.AllowEditDate = true;
            this.maskedTbDuration.AllowEditTC = true;
            this.maskedTbDuration.AllowEditType = true;
            this.maskedTbDuration.AutoChangeDateNearMidnight = false;
            this.maskedTbDuration.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DHMSF;
            this.maskedTbDuration.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.HMSF;
            this.maskedTbDuration.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_LTC;
            this.maskedTbDuration.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_LTC;
            this.maskedTbDuration.ForceSetValueEvenEditMode = false;
            this.maskedTbDuration.GoToTCWhenLoosingFocus = true;
            this.maskedTbDuration.IsADuration = false;
            this.maskedTbDuration.IsDisplayNull = false;
            this.maskedTbDuration.Location = new System.Drawing.Point(97, 149);
            this.maskedTbDuration.Name = "maskedTbDuration";
            this.maskedTbDuration.NextControlToFocus = this.btnOK;
            this.maskedTbDuration.PreviousControlToFocus = null;
            this.maskedTbDuration.SetSmallSize = true;
            this.maskedTbDuration.ShouldTabAfterEnter = true;
            this.maskedTbDuration.ShouldTabAfterTab = true;
            this.maskedTbDuration.ShouldValidateValueOnExit = true;
            this.maskedTbDuration.Size = new System.Drawing.Size(122, 29);
            this.maskedTbDuration.TabIndex = 2;
            this.maskedTbDuration.TabStop = false;
            this.maskedTbDuration.UseStandartColorDependingTCType = true;
            this.maskedTbDuration.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.maskedTbDuration_GotoTC);
            this.maskedTbDuration.Enter += new System.EventHandler(this.maskedTbDuration_Enter);
            // 
            // maskedTbDelay
            // 
            this.maskedTbDelay.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.HMSF;
            this.maskedTbDelay.AcceptNullDateTime = false;
            this.maskedTbDelay.ActiveShortCut = true;
            this.maskedTbDelay.AllowEditDate = true;
            this.maskedTbDelay.AllowEditTC = true;
            this.maskedTbDelay.AllowEditType = true;
            this.maskedTbDelay.AutoChangeDateNearMidnight = false;
            this.maskedTbDelay.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DHMSF;
            this.maskedTbDelay.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.HMSF;
            this.maskedTbDelay.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_LTC;
            this.maskedTbDelay.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_LTC;
            this.maskedTbDelay.ForceSetValueEvenEditMode = false;
            this.maskedTbDelay.GoToTCWhenLoosingFocus = true;
            this.maskedTbDelay.IsADuration = false;
            this.maskedTbDelay.IsDisplayNull = false;
            this.maskedTbDelay.Location = new System.Drawing.Point(77, 68);
            this.maskedTbDelay.Name = "maskedTbDelay";
            this.maskedTbDelay.NextControlToFocus = this.btnOK;
            this.maskedTbDelay.PreviousControlToFocus = null;
            this.maskedTbDelay.SetSmallSize = true;
            this.maskedTbDelay.ShouldTabAfterEnter = false;
            this.maskedTbDelay.ShouldTabAfterTab = false;
            this.maskedTbDelay.ShouldValidateValueOnExit = false;
            this.maskedTbDelay.Size = new System.Drawing.Size(122, 29);
            this.maskedTbDelay.TabIndex = 0;
            this.maskedTbDelay.TabStop = false;
            this.maskedTbDelay.UseStandartColorDependingTCType = true;
            this.maskedTbDelay.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tbDelay_GotoTC);
            this.maskedTbDelay.Enter += new System.EventHandler(this.tbDelay_Enter);
            // 
            // GrabINButton
            // 
            this.GrabINButton.AutoCheck = false;
            this.GrabINButton.AutoPaintButton = true;
            this.GrabINButton.BackColor = System.Drawing.Color.Transparent;
            this.GrabINButton.ButtonColorFrom = System.Drawing.Color.White;
            this.GrabINButton.ButtonColorTo = System.Drawing.Color.Gray;
            this.GrabINButton.Checked = false;
            this.GrabINButton.CheckedState = LorviDor.IpdButton.enumCheckState.Viceversa;
            this.GrabINButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.GrabINButton.DisplayMode = LorviDor.IpdButton.DisplayModes.TextOnImage;
            this.GrabINButton.EnabledColorFrom = System.Drawing.Color.Gray;
            this.GrabINButton.EnabledColorTo = System.Drawing.Color.White;
            this.GrabINButton.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrabINButton.ForeColorButton = System.Drawing.Color.Black;
            this.GrabINButton.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.GrabINButton.IndexImageChecked = -1;
            this.GrabINButton.IndexImageDisable = -1;
            this.GrabINButton.IndexImageEnable = -1;
            this.GrabINButton.IndexImageMouseHover = -1;
            this.GrabINButton.LinkSurroundToAutoCheck = false;
            this.GrabINButton.Location = new System.Drawing.Point(202, 112);
            this.GrabINButton.MyImageList = null;
            this.GrabINButton.Name = "GrabINButton";
            this.GrabINButton.NextControlToFocus = null;
            this.GrabINButton.PreviousControlToFocus = null;
            this.GrabINButton.RadiusButton = 10F;
            this.GrabINButton.ResizeSurroundedButton = 4;
            this.GrabINButton.ShowFocus = true;
            this.GrabINButton.Size = new System.Drawing.Size(75, 23);
            this.GrabINButton.SpaceSeparator = false;
            this.GrabINButton.Surround = false;
            this.GrabINButton.SurroundAllow = false;
            this.GrabINButton.SurroundColor = System.Drawing.Color.Empty;
            this.GrabINButton.SurroundType = LorviDor.IpdButton.enumSurroundType.BorderSingle;
            this.GrabINButton.TabIndex = 2;
            this.GrabINButton.TabStop = false;
            this.GrabINButton.Text = "GRAB";
            this.GrabINButton.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.GrabINButton.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.GrabINButton.TextButton = "GRAB";
            this.GrabINButton.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.GrabINButton.Click += new System.EventHandler(this.GrabINButton_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(206, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "(hh:mm:ss:ff)";
            // 
            // rbTCin
            // 
            this.rbTCin.AutoSize = true;
            this.rbTCin.Location = new System.Drawing.Point(19, 113);
            this.rbTCin.Name = "rbTCin";
            this.rbTCin.Size = new System.Drawing.Size(58, 17);
            this.rbTCin.TabIndex = 2;
            this.rbTCin.TabStop = true;
            this.rbTCin.Text = "T/C IN";
            this.rbTCin.UseVisualStyleBackColor = true;
            this.rbTCin.CheckedChanged += new System.EventHandler(this.rbdelay_CheckedChanged);
            // 
            // rbdelay
            // 
            this.rbdelay.AutoSize = true;
            this.rbdelay.Location = new System.Drawing.Point(19, 71);
            this.rbdelay.Name = "rbdelay";
            this.rbdelay.Size = new System.Drawing.Size(52, 17);
            this.rbdelay.TabIndex = 1;
            this.rbdelay.TabStop = true;
            this.rbdelay.Text = "Delay";
            this.rbdelay.UseVisualStyleBackColor = true;
            this.rbdelay.CheckedChanged += new System.EventHandler(this.rbdelay_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 20);
            this.label3.MaximumSize = new System.Drawing.Size(240, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(233, 26);
            this.label3.TabIndex = 0;
            this.label3.Text = "The IN point can be calculated (if you specify a delay) or explicitely defined";
            // 
            // maskedTbTCOUT
            // 
            this.maskedTbTCOUT.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.HMSF;
            this.maskedTbTCOUT.AcceptNullDateTime = false;
            this.maskedTbTCOUT.ActiveShortCut = true;
            this.maskedTbTCOUT.AllowEditDate = true;
            this.maskedTbTCOUT.AllowEditTC = true;
            this.maskedTbTCOUT.AllowEditType = true;
            this.maskedTbTCOUT.AutoChangeDateNearMidnight = false;
            this.maskedTbTCOUT.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.DHMSF;
            this.maskedTbTCOUT.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.HMSF;
            this.maskedTbTCOUT.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_LTC;
            this.maskedTbTCOUT.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_LTC;
            this.maskedTbTCOUT.ForceSetValueEvenEditMode = false;
            this.maskedTbTCOUT.GoToTCWhenLoosingFocus = true;
            this.maskedTbTCOUT.IsADuration = false;
            this.maskedTbTCOUT.IsDisplayNull = false;
            this.maskedTbTCOUT.Location = new System.Drawing.Point(97, 106);
            this.maskedTbTCOUT.Name = "maskedTbTCOUT";
            this.maskedTbTCOUT.NextControlToFocus = this.btnOK;
            this.maskedTbTCOUT.PreviousControlToFocus = null;
            this.maskedTbTCOUT.SetSmallSize = true;
            this.maskedTbTCOUT.ShouldTabAfterEnter = false;
            this.maskedTbTCOUT.ShouldTabAfterTab = false;
            this.maskedTbTCOUT.ShouldValidateValueOnExit = false;
            this.maskedTbTCOUT.Size = new System.Drawing.Size(122, 29);
            this.maskedTbTCOUT.TabIndex = 0;
            this.maskedTbTCOUT.TabStop = false;
            this.maskedTbTCOUT.UseStandartColorDependingTCType = true;
            this.maskedTbTCOUT.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.maskedTbTCOUT_GotoTC);
            this.maskedTbTCOUT.Enter += new System.EventHandler(this.maskedTbTCOUT_Enter);
            // 
            // gbOut
            // 
            this.gbOut.Controls.Add(this.maskedTbDuration);
            this.gbOut.Controls.Add(this.maskedTbTCOUT);
            this.gbOut.Controls.Add(this.btnGrabOutButton);
            this.gbOut.Controls.Add(this.rbDuration);
            this.gbOut.Controls.Add(this.rbTCOUT);
            this.gbOut.Controls.Add(this.rbUnknown);
            this.gbOut.Controls.Add(this.label5);
            this.gbOut.Location = new System.Drawing.Point(305, 70);
            this.gbOut.Name = "gbOut";
            this.gbOut.Size = new System.Drawing.Size(309, 194);
            this.gbOut.TabIndex = 3;
            this.gbOut.TabStop = false;
            this.gbOut.Text = "OUT";
            // 
            // btnGrabOutButton
            // 
            this.btnGrabOutButton.AutoCheck = false;
            this.btnGrabOutButton.AutoPaintButton = true;
            this.btnGrabOutButton.BackColor = System.Drawing.Color.Transparent;
            this.btnGrabOutButton.ButtonColorFrom = System.Drawing.Color.White;
            this.btnGrabOutButton.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnGrabOutButton.Checked = false;
            this.btnGrabOutButton.CheckedState = LorviDor.IpdButton.enumCheckState.Viceversa;
            this.btnGrabOutButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGrabOutButton.DisplayMode = LorviDor.IpdButton.DisplayModes.TextOnImage;
            this.btnGrabOutButton.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnGrabOutButton.EnabledColorTo = System.Drawing.Color.White;
            this.btnGrabOutButton.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGrabOutButton.ForeColorButton = System.Drawing.Color.Black;
            this.btnGrabOutButton.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnGrabOutButton.IndexImageChecked = -1;
            this.btnGrabOutButton.IndexImageDisable = -1;
            this.btnGrabOutButton.IndexImageEnable = -1;
            this.btnGrabOutButton.IndexImageMouseHover = -1;
            this.btnGrabOutButton.LinkSurroundToAutoCheck = false;
            this.btnGrabOutButton.Location = new System.Drawing.Point(226, 109);
            this.btnGrabOutButton.MyImageList = null;
            this.btnGrabOutButton.Name = "btnGrabOutButton";
            this.btnGrabOutButton.NextControlToFocus = null;
            this.btnGrabOutButton.PreviousControlToFocus = null;
            this.btnGrabOutButton.RadiusButton = 10F;
            this.btnGrabOutButton.ResizeSurroundedButton = 4;
            this.btnGrabOutButton.ShowFocus = true;
            this.btnGrabOutButton.Size = new System.Drawing.Size(75, 23);
            this.btnGrabOutButton.SpaceSeparator = false;
            this.btnGrabOutButton.Surround = false;
            this.btnGrabOutButton.SurroundAllow = false;
            this.btnGrabOutButton.SurroundColor = System.Drawing.Color.Empty;
            this.btnGrabOutButton.SurroundType = LorviDor.IpdButton.enumSurroundType.BorderSingle;
            this.btnGrabOutButton.TabIndex = 1;
            this.btnGrabOutButton.TabStop = false;
            this.btnGrabOutButton.Text = "GRAB";
            this.btnGrabOutButton.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnGrabOutButton.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnGrabOutButton.TextButton = "GRAB";
            this.btnGrabOutButton.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnGrabOutButton.Click += new System.EventHandler(this.GrabOutButton_Click);
            // 
            // rbDuration
            // 
            this.rbDuration.AutoSize = true;
            this.rbDuration.Location = new System.Drawing.Point(23, 155);
            this.rbDuration.Name = "rbDuration";
            this.rbDuration.Size = new System.Drawing.Size(65, 17);
            this.rbDuration.TabIndex = 3;
            this.rbDuration.TabStop = true;
            this.rbDuration.Text = "Duration";
            this.rbDuration.UseVisualStyleBackColor = true;
            this.rbDuration.CheckedChanged += new System.EventHandler(this.rbdelay_CheckedChanged);
            // 
            // rbTCOUT
            // 
            this.rbTCOUT.AutoSize = true;
            this.rbTCOUT.Location = new System.Drawing.Point(23, 112);
            this.rbTCOUT.Name = "rbTCOUT";
            this.rbTCOUT.Size = new System.Drawing.Size(70, 17);
            this.rbTCOUT.TabIndex = 2;
            this.rbTCOUT.TabStop = true;
            this.rbTCOUT.Text = "T/C OUT";
            this.rbTCOUT.UseVisualStyleBackColor = true;
            this.rbTCOUT.CheckedChanged += new System.EventHandler(this.rbdelay_CheckedChanged);
            // 
            // rbUnknown
            // 
            this.rbUnknown.AutoSize = true;
            this.rbUnknown.Location = new System.Drawing.Point(23, 70);
            this.rbUnknown.Name = "rbUnknown";
            this.rbUnknown.Size = new System.Drawing.Size(71, 17);
            this.rbUnknown.TabIndex = 1;
            this.rbUnknown.TabStop = true;
            this.rbUnknown.Text = "Unknown";
            this.rbUnknown.UseVisualStyleBackColor = true;
            this.rbUnknown.CheckedChanged += new System.EventHandler(this.rbdelay_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 20);
            this.label5.MaximumSize = new System.Drawing.Size(250, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(245, 26);
            this.label5.TabIndex = 0;
            this.label5.Text = "The OUT point can be calculated (if you specify a duration) or explicitely define" +
                "d or unknown";
            // 
            // cbChannels
            // 
            this.cbChannels.FormattingEnabled = true;
            this.cbChannels.Location = new System.Drawing.Point(323, 29);
            this.cbChannels.Name = "cbChannels";
            this.cbChannels.Size = new System.Drawing.Size(279, 21);
            this.cbChannels.TabIndex = 0;
            this.cbChannels.SelectedIndexChanged += new System.EventHandler(this.cbChannels_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Viceversa;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.TextOnImage;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(549, 302);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(60, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.BorderSingle;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // InsertLive_Delay
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanBeMinimized = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(626, 390);
            this.Minimize = true;
            this.Name = "InsertLive_Delay";
            this.Text = "Insert LIVE or DELAY";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InsertLive_Delay_KeyPress);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.gbin.ResumeLayout(false);
            this.gbin.PerformLayout();
            this.gbOut.ResumeLayout(false);
            this.gbOut.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
