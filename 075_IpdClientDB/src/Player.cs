/*
 * Player is a Windows Forms control that acts as the view of a player controller: the controller
 * calls the IChannelView methods below to push speed, player state, loop mode, timecodes and clip
 * bounds, and the control turns them into the checked, enabled and colour state of its transport
 * buttons, its two timecode boxes and its jog bar. User actions go the other way: button clicks,
 * jog bar moves and display-type changes are passed to a CVdrEventCatcher or straight to the
 * controller. The constructor creates m_PlayerControler, Player_Load creates m_CVdrEventCatcher on
 * top of it, and the public Dispose destroys the catcher first and then the controller. Many
 * interface callbacks have empty bodies and ignore their arguments. Any method that changes which
 * buttons are Checked then calls CheckButtonColors, because the button gradients are derived from
 * the Checked flags.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using Settings;
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using RenlaNix;
using IpdContextMenu;
using System.Drawing;
using System.Collections.Generic;
using JallaDex;
using IpdDataObject;
using LorviDor;
using LanlaVo;
using PlayerControler;
using UserManager;
using CIpRemoteDb;
using CLog = Log.CLog;
using CIpDbParamManager;
using BinManager;
using System.Text;
using ComponentManager;



namespace IpdClientDB
{
    public partial class Player : UserControl, PlayerControler.IChannelView, IDisposable
    {
        #region Variables
        /// <summary>
        /// Controller owned by this control. It is created in the constructor with this control as
        /// its view, and Dispose destroys it and sets it to null.
        /// </summary>
        private PlayerControler.CPlayerControler m_PlayerControler;
        /// <summary>
        /// Receives the user's transport commands and question answers. It stays null until
        /// Player_Load has run outside design mode, so any handler that uses it before then throws,
        /// and that exception is only logged.
        /// </summary>
        private PlayerControler.CVdrEventCatcher m_CVdrEventCatcher;
        /// <summary>
        /// Log category passed to every CLog.Log.AddException call in this class.
        /// </summary>
        private int m_LogType = 3;
        /// <summary>
        /// One ToolTip object serves all the controls that ChangeLanguage gives a tip.
        /// </summary>
        private ToolTip m_tooltip = new ToolTip();
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_PlayerControler"></param>
        public Player(PlayerControler.CPlayerControler _PlayerControler)
        {
            // Every failure in construction is caught and logged, so a Player can still be
            // returned with some of its setup missing.
            try {
                InitializeComponent();
                if (!CUtilities.IsDesignMode()) {

                    // The control's own controller has to exist before SetChannel runs, because
                    // SetChannel links or unlinks this instance.
                    m_PlayerControler = new CPlayerControler(this);
                    // Connects the new controller to the one passed in, or unlinks it. A null
                    // argument makes SetChannel throw, and SetChannel logs that exception itself.
                    SetChannel(_PlayerControler);

                    //Init de l'ImageList des boutons
                    btnPause.MyImageList = IpdImages.ipdImage.ImageList18x18;
                    // Each transport button gets an image list plus one index per visual state
                    // (enabled, disabled, mouse hover, checked). LoopModeChanged,
                    // PlayerStateChanged and SpeedChanged later replace some of these indices.
                    btnPause.IndexImageEnable = 13;
                    btnPause.IndexImageDisable = 12;
                    btnPause.IndexImageMouseHover = -1;
                    btnPause.IndexImageChecked = 11;

                    btnPlay.MyImageList = IpdImages.ipdImage.ImageList18x18;
                    btnPlay.IndexImageEnable = 16;
                    btnPlay.IndexImageDisable = 37;
                    btnPlay.IndexImageMouseHover = 17;
                    btnPlay.IndexImageChecked = 15;

                    btnEE.MyImageList = IpdImages.ipdImage.imageList24x12;
                    btnEE.IndexImageEnable = 2;
                    btnEE.IndexImageDisable = 1;
                    btnEE.IndexImageMouseHover = -1;
                    btnEE.IndexImageChecked = 0;

                    btnFF.MyImageList = IpdImages.ipdImage.ImageList18x18;
                    btnFF.IndexImageEnable = 2;
                    btnFF.IndexImageDisable = 1;
                    btnFF.IndexImageMouseHover = -1;
                    btnFF.IndexImageChecked = 0;

                    btnFR.MyImageList = IpdImages.ipdImage.ImageList18x18;
                    btnFR.IndexImageEnable = 6;
                    btnFR.IndexImageDisable = 5;
                    btnFR.IndexImageMouseHover = -1;
                    btnFR.IndexImageChecked = 4;

                    btnLoop.MyImageList = IpdImages.ipdImage.ImageList32x16;
                    btnLoop.IndexImageEnable = 6;
                    btnLoop.IndexImageDisable = 5;
                    btnLoop.IndexImageMouseHover = -1;
                    btnLoop.IndexImageChecked = 4;
                }
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Write-only property. Assigning a controller re-runs SetChannel on the existing
        /// m_PlayerControler and does not replace it.
        /// </summary>
        public CPlayerControler PlayerControler
        {
            set { SetChannel(value); }
        }

        #endregion

        #region IPlayer Implementation

        /// <summary>
        /// This view reports no drag-and-drop role.
        /// </summary>
        public DragDropComponent DragDropComponent
        {
            get { return DragDropComponent.None; }
        }

        /// <summary>
        /// Like the other callbacks with empty bodies in this region, this one takes the
        /// controller's notification and has no effect on this view.
        /// </summary>
        public void LinkToPlaylistFromPlayerControler(int _plID) { }

        public void AsRunLogSatusChanged(byte _AsRunLogStatus) { }

        public void PostRollPlayingSatusChanged(byte _PostRollPlaying) { }

        public void DiffModePlayerChanged(enumDiffModePlayer _NewState) { }

        public void RecStatusChanged(byte _StatusRec) { }

        public void CurrentElemIDONAIRChanged(int _PlaylistElemID) { }

        public void NextElemIDChanged(int _PlaylistElemID) { }

        public void ElemPlsABRollUpdated(int _PlaylistElemID) { }


        /// <summary>
        /// Activation is started from a new thread created with a 10240-byte maximum stack size.
        /// That thread only queues the real work back onto the control's own thread.
        /// </summary>
        public void ActivateViewPlayer()
        {
            try {
                // The thread starts and is not kept or joined. If creating or starting it fails,
                // the failure is logged here.
                new Thread(new ThreadStart(DoActivateView), 10240).Start();
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region Activate/Show

        private void DoActivateView()
        {
            // BeginInvoke posts ParentForm.Activate to the thread that owns this control and
            // returns at once, so the worker never touches the form's window directly. Any
            // exception raised on the worker is logged there.
            try {
                // Focus sur la fenetre parent
                BeginInvoke(new CCShowDelegate.DelegateDo(ParentForm.Activate));
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// Bound positions arrive as field counts (uint) and go straight into the jog bar, which is
        /// also the control that shows CurrentField, ProtectIn and ProtectOut.
        /// </summary>
        public void BorneInChanged(uint _Fields) {
            try {
                this.clipBorneVisualization.BorneIn = _Fields;
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Counterpart of BorneInChanged for the out bound of the jog bar.
        /// </summary>
        public void BorneOutChanged(uint _Fields) {
            try {
                this.clipBorneVisualization.BorneOut = _Fields;
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shows the remaining time and colours its box according to _RemainingType. After the
        /// switch, the value is always written to the box.
        /// </summary>
        public void CapacityChanged(TimeCode _Tc, byte _RemainingType) {
            try {
                // Each colour is compared before it is assigned, so an unchanged colour is not set
                // again.
                switch (_RemainingType) {
                    case 3:
                        if (this.tcRemainingTime.ForeColor != Color.LightBlue)
                            this.tcRemainingTime.ForeColor = Color.FromArgb(220, 220, 220);
                        break;
                    case 1:
                        if (this.tcRemainingTime.ForeColor != Color.LightBlue)
                            this.tcRemainingTime.ForeColor = Color.FromArgb(220, 220, 220);
                        break;
                    // Type 2 and every type not listed in the switch give a gold colour. For
                    // example, a _RemainingType of 7 falls to the default case and shows gold.
                    case 2:
                        if (this.tcRemainingTime.ForeColor != Color.Gold)
                            this.tcRemainingTime.ForeColor = Color.Gold;
                        break;
                    // Type 5 uses the RGB colour (93, 144, 238), which is built anew for both the
                    // comparison and the assignment.
                    case 5:
                        if (this.tcRemainingTime.ForeColor != Color.FromArgb(93, 144, 238))
                            this.tcRemainingTime.ForeColor = Color.FromArgb(93, 144, 238);
                        break;
                    default:
                        if (this.tcRemainingTime.ForeColor != Color.Gold)
                            this.tcRemainingTime.ForeColor = Color.Gold;
                        break;
                }
                // This is reached whatever branch ran, including types that leave the colour
                // unchanged.
                this.tcRemainingTime.SetValue(_Tc);
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Enables or disables the loop button only. Its images and colours are left to
        /// LoopModeChanged.
        /// </summary>
        public void ChangeLoopButtonState(bool _State) {
            try {
                this.btnLoop.Enabled = _State;
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Callbacks with empty bodies like this one take part in the interface contract but leave
        /// this view unchanged.
        /// </summary>
        public void ClearAllPopupLinkedClip()
        {
        }

        public void ClearAllPopupTrain()
        {
        }

        public void ClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
        {
        }

        public void ClipProtectedStatusChanged(short _protectedStatus)
        { }

        public void ClipIPInfoChanged(CClipIPInfos _ClipIPInfo)
        { }

        public void ClipNameChanged(string _ClipName)
        {
        }


        public void ConfigChanged(bool _State)
        {
        }

        /// <summary>
        /// Emptying or filling the channel grid only re-evaluates whether the jog bar should be
        /// shown.
        /// </summary>
        public void EmptyGridGC() {
            try {
                this.CheckclipBorneVisualizationVisible();
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void EnableMenu(bool _Sate) { }

        /// <summary>
        /// The arguments are ignored. Only the jog bar's visibility is rechecked.
        /// </summary>
        public void FillGridGC(ArrayList _aCh, CChannelInfos _DDChannel, int _group) {
            try {
                this.CheckclipBorneVisualizationVisible();
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void GangButtonChange(bool _State)
        {
        }

        public void HighlightCurrentChannel(CChannelInfos _CurrentChannel)
        {
        }

        /// <summary>
        /// The new mode is not read here. CheckButtonColors reads m_PlayerControler.ImgMode itself
        /// to choose the pause colour.
        /// </summary>
        public void ImgModeChanged(CIPRemoteConstants.LsmChannelImgMode _ImgMode) {
            try {
                CheckButtonColors();
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void LatestCreatedClipChanged(CClipSummary _LatestClip)
        {
        }

        public void LimitInChanged(TimeCode _Value, byte _VideoFormat)
        { }

        public void LimitOutChanged(TimeCode _Value, byte _VideoFormat)
        { }

        /// <summary>
        /// A change of linked channel clears both timecodes and all button checks through Reinit.
        /// </summary>
        public void LinkedChannelChanged() {
            try {
                this.Reinit();
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void LiveTrainChanged(string _TrainName)
        {
        }



        public void LockChanged(LockType _LockType)
        {
        }

        /// <summary>
        /// Changement du mode de loop
        /// </summary>
        /// <param name="_LoopMode"></param>
        public void LoopModeChanged(byte _LoopMode) {
            // Each loop mode picks one set of image indices from ImageList32x16 and one gradient
            // for the loop button. Mode 1 uses the same indices the constructor sets.
            try {
                switch (_LoopMode) {
                    // Modes 1 and 2 both use an orange-to-white gradient and differ only in their
                    // images.
                    case 1: {
                            this.btnLoop.IndexImageEnable = 6;
                            this.btnLoop.IndexImageDisable = 5;
                            this.btnLoop.IndexImageMouseHover = -1;
                            this.btnLoop.IndexImageChecked = 4;

                            this.btnLoop.ButtonColorFrom = Color.Orange;
                            this.btnLoop.ButtonColorTo = Color.White;
                        }
                        break;
                    case 2: {
                            this.btnLoop.IndexImageEnable = 2;
                            this.btnLoop.IndexImageDisable = 1;
                            this.btnLoop.IndexImageMouseHover = -1;
                            this.btnLoop.IndexImageChecked = 0;

                            this.btnLoop.ButtonColorFrom = Color.Orange;
                            this.btnLoop.ButtonColorTo = Color.White;
                        }
                        break;
                    // Mode 0 goes back to the white-to-gray gradient that the other buttons use
                    // when they are not checked.
                    case 0: {
                            this.btnLoop.IndexImageEnable = 10;
                            this.btnLoop.IndexImageDisable = 9;
                            this.btnLoop.IndexImageMouseHover = -1;
                            this.btnLoop.IndexImageChecked = 8;

                            this.btnLoop.ButtonColorFrom = Color.White;
                            this.btnLoop.ButtonColorTo = Color.Gray;
                        }
                        break;
                    // Any other value leaves the loop button exactly as it was.
                    default:
                        break;
                }
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void MakeClipApplied()
        {
        }

        public void MemoryFieldInChanged(uint _Fields, byte _VideoFormat)
        {
        }

        public void MemoryFieldOutChanged(uint _Fields, byte _VideoFormat)
        {

        }

        public void MemoryTCInChanged(TimeCode _Value, byte _VideoFormat)
        {
        }

        public void MemoryTCOutChanged(TimeCode _Value, byte _VideoFormat)
        {
        }

        /// <summary>
        /// Shows the message modally with this control as its owner. Nothing is sent back to the
        /// controller.
        /// </summary>
        public void MessageBoxShowError(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon)
        {
            try {
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, _texte, _caption, _button, _Icon);
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The answer is passed to m_CVdrEventCatcher as a bool. If the catcher is still null, the
        /// failure is logged and no answer is sent.
        /// </summary>
        public void MessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton)
        {
            try {
                // Only DialogResult.Yes gives true. No, Cancel and every other result give false.
                if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, _texte, _caption, _button, _Icon, _DefaultButton) == DialogResult.Yes)
                    m_CVdrEventCatcher.DialoResultReceived(true);
                else
                    m_CVdrEventCatcher.DialoResultReceived(false);
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shows a message that has only a text and a caption, with no button or icon choice.
        /// </summary>
        public void MessageBoxShowWarning(string _texte, string _caption)
        {
            try {
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, _texte, _caption);
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void OnAirStatusChanged(bool _IsChannelOnAir)
        {
        }

        public void PGMPRVMode(bool _State)
        {
        }

        /// <summary>
        /// The channel info argument is ignored. Visibility is worked out again from
        /// m_PlayerControler.
        /// </summary>
        public void PlayerInfoChanged(CChannelInfos _ChannelInfo) {
            try {
                CheckclipBorneVisualizationVisible();
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets which transport buttons are visible, enabled and checked for the new player state.
        /// Speed-related checks are refined later by SpeedChanged.
        /// </summary>
        public void PlayerStateChanged(enumStatePlayer _State, InfoPlayer _InfoPlayer) {
            try {
                // Closed, NoCut and Playback first clear both timecodes and every check, then
                // apply their own settings below. Reinit also refreshes the button colours, but
                // the switch that follows does not call CheckButtonColors again.
                if (_State == enumStatePlayer.Closed || _State == enumStatePlayer.NoCut || _State == enumStatePlayer.Playback)
                    this.Reinit();

                // Playback has no case of its own and falls to the default branch, which enables
                // every transport button.
                switch (_State) {
                    // Edit shows the fast buttons, checks EE alone and enables all five transport
                    // buttons.
                    case enumStatePlayer.Edit:
                        this.btnFR.Visible = true;
                        this.btnFF.Visible = true;

                        this.btnEE.Enabled = true;
                        this.btnEE.Checked = true;
                        this.btnPlay.Checked = false;
                        this.btnPause.Checked = false;

                        this.btnEE.Enabled = true;
                        this.btnFR.Enabled = true;
                        this.btnFF.Enabled = true;
                        this.btnPlay.Enabled = true;
                        this.btnPause.Enabled = true;
                        break;

                    // Recording unchecks EE but leaves the Play and Pause checks as they were.
                    case enumStatePlayer.Recording:
                        this.btnFR.Visible = true;
                        this.btnFF.Visible = true;

                        this.btnEE.Checked = false;

                        this.btnEE.Enabled = true;
                        this.btnFR.Enabled = true;
                        this.btnFF.Enabled = true;
                        this.btnPlay.Enabled = true;
                        this.btnPause.Enabled = true;
                        break;

                    // Closed disables every transport button and puts back the loop button's
                    // constructor images. The loop button's Enabled state is not changed.
                    case enumStatePlayer.Closed:
                        this.btnEE.Enabled = false;
                        this.btnFR.Enabled = false;
                        this.btnFF.Enabled = false;
                        this.btnPlay.Enabled = false;
                        this.btnPause.Enabled = false;

                        this.btnLoop.IndexImageEnable = 6;
                        this.btnLoop.IndexImageDisable = 5;
                        this.btnLoop.IndexImageMouseHover = -1;
                        this.btnLoop.IndexImageChecked = 4;
                        break;

                    // NoCut checks Pause and disables the other transport buttons, but EE stays
                    // enabled.
                    case enumStatePlayer.NoCut:
                        this.btnEE.Enabled = true;
                        this.btnEE.Checked = false;
                        this.btnPlay.Checked = false;
                        this.btnPause.Checked = true;

                        this.btnFR.Enabled = false;
                        this.btnFF.Enabled = false;
                        this.btnPlay.Enabled = false;
                        this.btnPause.Enabled = false;

                        this.btnLoop.IndexImageEnable = 6;
                        this.btnLoop.IndexImageDisable = 5;
                        this.btnLoop.IndexImageMouseHover = -1;
                        this.btnLoop.IndexImageChecked = 4;
                        break;

                    // Any state not named above enables all five transport buttons and changes no
                    // checks.
                    default:
                        // Fonction External, Playlist
                        this.btnEE.Enabled = true;
                        this.btnFR.Enabled = true;
                        this.btnFF.Enabled = true;
                        this.btnPlay.Enabled = true;
                        this.btnPause.Enabled = true;
                        break;
                }
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void PopupLinkedClip(IDLSMEx _IDLsm, string _MenuItem, int _nbitem)
        {
        }

        public void PopupNetworkTrain(CChannelInfos _chInfos, string _MenuItem, int _nbchilditem, int _nbparentitem)
        {
        }

        public void PopupTrain(CChannelInfos _chInfos, string _MenuItem, int _nbitem)
        {
        }

        /// <summary>
        /// The protect bounds go into the jog bar next to the in and out bounds.
        /// </summary>
        public void ProtectInChanged(uint _Fields) {
            try {
                this.clipBorneVisualization.ProtectIn = _Fields;
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void ProtectOutChanged(uint _Fields) {
            try {
                this.clipBorneVisualization.ProtectOut = _Fields;
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void SecondControlActif()
        {
        }

        public void ShowGangedChannels(bool _bShow)
        {

        }

        public void ShuttlePro(bool _ShuttleProState)
        {
        }

        /// <summary>
        /// Maps a speed given as a fraction (_SpeedN / _SpeedD) onto a single checked transport
        /// button. The finally block recolours the buttons on every path, including a zero
        /// denominator and a caught exception.
        /// </summary>
        public void SpeedChanged(enumStatePlayer _State, int _SpeedN, int _SpeedD) {
            try {
                // With a zero denominator nothing is changed apart from the colour refresh in the
                // finally block.
                if (_SpeedD != 0) {
                    // The speed is turned into a whole percentage using integer division, for
                    // example 1/2 gives 50 and -3/1 gives -300.
                    int speed = _SpeedN * 100 / _SpeedD;

                    // The value built here is the fallback default. GetUserSetting may overwrite
                    // it through ref with the user's SPEED_EE setting.
                    VarSpeed vitesseDefaut = new VarSpeed(100, 3);
                    CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.SPEED_EE, ref vitesseDefaut);

                    // A speed of zero checks Pause alone and sets Play back to its forward checked
                    // image.
                    if (speed == 0) {
                        this.btnEE.Checked = false;
                        this.btnFR.Checked = false;
                        this.btnFF.Checked = false;
                        this.btnPlay.Checked = false;
                        this.btnPause.Checked = true;
                        this.btnPlay.IndexImageChecked = 15;
                    }
                    else {
                        // Any non-zero speed unchecks Pause and enables it.
                        this.btnPause.Checked = false;
                        this.btnPause.Enabled = true;
                        // An exact match with the user's default fraction checks Play with the
                        // forward image. The same fraction with a negated numerator checks Play
                        // with the reverse image (index 18). Both tests compare the raw numerator
                        // and denominator, not the percentage.
                        if (_SpeedN == vitesseDefaut.Numerator && _SpeedD == vitesseDefaut.Denominator) {
                            this.btnPlay.IndexImageChecked = 15;
                            this.btnEE.Checked = false;
                            this.btnFR.Checked = false;
                            this.btnFF.Checked = false;
                            this.btnPlay.Checked = true;
                        }
                        else if (_SpeedN == -vitesseDefaut.Numerator && _SpeedD == vitesseDefaut.Denominator) {
                            this.btnPlay.IndexImageChecked = 18;
                            this.btnEE.Checked = false;
                            this.btnFR.Checked = false;
                            this.btnFF.Checked = false;
                            this.btnPlay.Checked = true;
                        }
                        else if (speed < 0) {
                            // Reverse speeds use the reverse Play image. The FR limit is read from
                            // the SPEED_FR setting, using the value built below as its fallback.
                            this.btnPlay.IndexImageChecked = 18;
                            this.btnFR.Enabled = true;
                            this.btnFF.Enabled = true;
                            this.btnPlay.Enabled = true;

                            FFSpeed maxSpeed = new FFSpeed(100, 3);
                            CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.SPEED_FR, ref maxSpeed);

                            // Play is checked at exactly -100, or when the reverse speed is below
                            // the SPEED_FR limit and differs from MaxBrowseSpeed. Otherwise FR is
                            // checked. For example, with a limit of 400, a speed of -200 checks
                            // Play and -400 checks FR.
                            if (speed == -100 || ((maxSpeed.Numerator * 100 / maxSpeed.Denominator) > (-speed) && CUserManager.UserManager.MaxBrowseSpeed != Convert.ToInt16(-speed))) {
                                this.btnFR.Checked = false;
                                this.btnPlay.Checked = true;
                            }
                            else {
                                this.btnPlay.Checked = false;
                                this.btnFR.Checked = true;
                            }
                            this.btnFF.Checked = false;
                        }
                        else {
                            // Exactly 100 percent checks EE in the Edit state and Play in any
                            // other state.
                            if (speed == 100) {
                                this.btnPlay.IndexImageChecked = 15;

                                this.btnPlay.Enabled = true;
                                this.btnFR.Enabled = true;
                                this.btnFF.Enabled = true;

                                this.btnFR.Checked = false;
                                this.btnFF.Checked = false;

                                // Only the player state passed in with this speed decides between
                                // EE and Play here.
                                switch (_State) {
                                    case enumStatePlayer.Edit:
                                        this.btnEE.Checked = true;
                                        this.btnPlay.Checked = false;
                                        this.btnPause.Checked = false;
                                        break;
                                    default:
                                        this.btnEE.Checked = false;
                                        this.btnPlay.Checked = true;
                                        this.btnPause.Checked = false;
                                        break;
                                }
                            }
                            else {
                                // Forward speeds other than 100 are compared against the SPEED_FF
                                // setting, using the value built below as its fallback.
                                this.btnPlay.IndexImageChecked = 15;
                                FFSpeed maxSpeed = new FFSpeed(100, 3);
                                CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.SPEED_FF, ref maxSpeed);

                                this.btnFF.Enabled = true;
                                this.btnFR.Enabled = true;
                                this.btnPlay.Enabled = true;

                                // Below the FF limit, and not equal to MaxBrowseSpeed, Play stays
                                // checked. Otherwise FF is checked. For example, with a limit of
                                // 400, a speed of 200 keeps Play checked and 400 checks FF.
                                if ((maxSpeed.Numerator * 100 / maxSpeed.Denominator) > speed && CUserManager.UserManager.MaxBrowseSpeed != Convert.ToInt16(speed)) {
                                    this.btnFF.Checked = false;
                                    if (!this.btnPlay.Checked)
                                        this.btnPlay.Checked = true;
                                }
                                else {
                                    this.btnFF.Checked = true;
                                    this.btnPlay.Checked = false;
                                }
                                this.btnFR.Checked = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                // Exceptions from the settings lookups or from Convert.ToInt16 end up here, and
                // the buttons keep whatever checks were set before the failure.
                CLog.Log.AddException(m_LogType, ex);
            }
            finally {
                // Recolouring has its own try, so a failure here is logged separately and does not
                // hide the earlier exception.
                try {
                    CheckButtonColors();
                }
                catch (Exception ex) {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        public void SpeedFFLabelChanged(string _Speed)
        { }

        public void SpeedFRLabelChanged(string _Speed)
        { }

        public void TCInChanged(TimeCode _Value, byte _VideoFormat)
        {
        }

        public void TCOutChanged(TimeCode _Value, byte _VideoFormat)
        { }

        /// <summary>
        /// Broadcast of the TimeCode (LTC or input bus)
        /// </summary>
        /// <param name="_Tc"></param>
        public void TimeCodeChanged(TimeCodeGlobalInfo _Tc) {
            // Shows the broadcast timecode. The remaining time is updated separately through
            // CapacityChanged.
            try {
                this.tcTimeCode.SetValue(_Tc);
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Moves the jog bar's current position marker. This does not raise FieldChanged back to
        /// the controller unless the jog bar itself does so.
        /// </summary>
        public void TimeCodeInFieldChanged(uint _Fields) {
            try {
                this.clipBorneVisualization.CurrentField = _Fields;
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void UpdateElemPL(TimeCode _tcIn, TimeCode _tcOut)
        {
        }

        public void UpdateGC_Infos(List<CChannelInfos> _lChInfos)
        {
        }

        public void VideoFormatChanged(byte _VideoFormat)
        {
        }

        /// <summary>
        /// Inbound change from the controller. The opposite direction, a user change in the box,
        /// goes out through tcTimeCode_DisplayTCTypeChanged.
        /// </summary>
        public void DisplayTCTypeChanged(RenlaNix.CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType) {
            try {
                this.tcTimeCode.DisplayTCType = _NewDisplayTCType;
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void NextClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
        {
        }

        public void EndCueDurationChanged(ushort _duration)
        {
        }

        public void EndCueStateChanged(byte _status)
        {
        }

        public void PostRollDurationChanged(ushort _duration)
        {
        }

        public void PostRollStateChanged(byte _status)
        {
        }

        #endregion

        #region Tooltip

        /// <summary>
        /// Reloads the three tooltips from resource keys for the current language. Calling it again
        /// replaces the existing tips.
        /// </summary>
        public void ChangeLanguage() {
            try {
                m_tooltip.SetToolTip(this.tcTimeCode, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TIMEINFORMATION_TIMECODE"));
                m_tooltip.SetToolTip(this.tcRemainingTime, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TIMEINFORMATION_REMAINING"));
                m_tooltip.SetToolTip(this.btnLoop, JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_TRANSPORTBAR_LOOPMODE"));
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Puts the view back to an empty state: both timecode boxes get a new default TimeCode and
        /// no transport button stays checked.
        /// </summary>
        private void Reinit() {
            try {
                // A freshly built TimeCode is the empty value shown in both boxes.
                this.tcTimeCode.SetValue(new TimeCode());
                this.tcRemainingTime.SetValue(new TimeCode());

                this.btnEE.Checked = false;
                this.btnFF.Checked = false;
                this.btnFR.Checked = false;
                this.btnPause.Checked = false;
                this.btnPlay.Checked = false;

                // Called last so the gradients match the cleared checks.
                this.CheckButtonColors();
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Derives each transport button's gradient from its Checked flag: checked buttons get a
        /// coloured gradient and unchecked ones get white to gray. It has to run after any change
        /// to Checked.
        /// </summary>
        private void CheckButtonColors() {
            try {
                if (this.btnEE.Checked) {
                    this.btnEE.ButtonColorFrom = Color.CornflowerBlue;
                    this.btnEE.ButtonColorTo = Color.White;
                }
                else {
                    this.btnEE.ButtonColorFrom = Color.White;
                    this.btnEE.ButtonColorTo = Color.Gray;
                }

                if (this.btnFF.Checked) {
                    this.btnFF.ButtonColorFrom = Color.CornflowerBlue;
                    this.btnFF.ButtonColorTo = Color.White;
                }
                else {
                    this.btnFF.ButtonColorFrom = Color.White;
                    this.btnFF.ButtonColorTo = Color.Gray;
                }

                if (this.btnFR.Checked) {
                    this.btnFR.ButtonColorFrom = Color.CornflowerBlue;
                    this.btnFR.ButtonColorTo = Color.White;
                }
                else {
                    this.btnFR.ButtonColorFrom = Color.White;
                    this.btnFR.ButtonColorTo = Color.Gray;
                }

                // A checked Pause button is yellow when the controller's ImgMode is TrainZoom and
                // dark orange otherwise. Only ButtonColorFrom is set in this case.
                if (this.btnPause.Checked) {
                    if (m_PlayerControler.ImgMode == CIPRemoteConstants.LsmChannelImgMode.TrainZoom) {
                        this.btnPause.ButtonColorFrom = Color.Yellow;
                    }
                    else {
                        this.btnPause.ButtonColorFrom = Color.DarkOrange;
                    }
                }
                else {
                    this.btnPause.ButtonColorFrom = Color.White;
                    this.btnPause.ButtonColorTo = Color.Gray;
                }

                if (this.btnPlay.Checked) {
                    this.btnPlay.ButtonColorFrom = Color.LimeGreen;
                    this.btnPlay.ButtonColorTo = Color.White;
                }
                else {
                    this.btnPlay.ButtonColorFrom = Color.White;
                    this.btnPlay.ButtonColorTo = Color.Gray;
                }
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Activation de la Borne visua
        /// </summary>
        public void CheckclipBorneVisualizationVisible() {
            // Recomputes the jog bar's visibility from the controller: whether it is ganged and
            // the current channel's MSListType.
            try {
                // The bar is flipped only when its Visible flag equals the condition, so after
                // this call Visible is always the opposite of the condition. For example, an
                // ungagned controller makes the condition false, so the bar ends up visible.
                if (this.clipBorneVisualization.Visible == (this.m_PlayerControler.IsGanged && this.m_PlayerControler.CurrentChannelInfo.MSListType != (int)CChannelInfos.MSListsType.Library && this.m_PlayerControler.CurrentChannelInfo.MSListType != (int)CChannelInfos.MSListsType.Train)) {
                    // Calling this when nothing has changed has no effect, because only a matching
                    // state flips the flag.
                    this.clipBorneVisualization.Visible = !this.clipBorneVisualization.Visible;

                    // When the bar is hidden, the area this control covers is invalidated on the
                    // parent form, including its child controls. Bounds are converted from parent
                    // coordinates to screen and then to form client coordinates.
                    if (!this.clipBorneVisualization.Visible)
                        ParentForm.Invalidate(ParentForm.RectangleToClient(Parent.RectangleToScreen(Bounds)), true);
                }
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Met a jour le n° du player auquel s'ajoute la borne visua
        /// </summary>
        /// <param name="_PlayerControler"></param>
        private void SetChannel(CPlayerControler _PlayerControler) {
            // Makes this control's controller follow the given one when that controller is linked
            // to PGM, and detaches it otherwise.
            try {
                // The argument is only read. It is not stored in m_PlayerControler.
                if (_PlayerControler.IsLinkedToPGM)
                    m_PlayerControler.LinkToExistingPlayerControler(_PlayerControler);
                else
                    m_PlayerControler.UnLink();
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Video output and the event catcher can only be set up once the control is loaded, and
        /// both are skipped in design mode.
        /// </summary>
        private void Player_Load(object sender, EventArgs e) {
            try {
                // m_PlayerControler can be null in design mode, because the constructor skips
                // creating it there.
                if (!CUtilities.IsDesignMode() && m_PlayerControler != null) {
                    // The display panel is handed to the controller for video, with null passed as
                    // the second argument.
                    m_PlayerControler.InitializeVideoPanel(this.pnlDisplay, null);
                    // Every click handler and MessageBoxShowQuestion rely on this field. Loading
                    // the control again would replace the catcher without destroying the previous
                    // one.
                    m_CVdrEventCatcher = new CVdrEventCatcher(m_PlayerControler);
                }
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #region Button

        /// <summary>
        /// Each button handler forwards to the matching catcher method with the original sender and
        /// args. Failures, including a null catcher, are logged.
        /// </summary>
        private void btnEE_Click(object sender, EventArgs e) {
            try {
                m_CVdrEventCatcher.EE_Click(sender, e);
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnFR_Click(object sender, EventArgs e) {
            try {
                m_CVdrEventCatcher.FastRewind_Click(sender, e);
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnPause_Click(object sender, EventArgs e) {
            try {
                m_CVdrEventCatcher.Pause_Click(sender, e);
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnPlay_Click(object sender, EventArgs e) {
            try {
                m_CVdrEventCatcher.Play_Click(sender, e);
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnFF_Click(object sender, EventArgs e) {
            try {
                m_CVdrEventCatcher.FastForward_Click(sender, e);
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnLoop_Click(object sender, EventArgs e) {
            try {
                m_CVdrEventCatcher.Loop_Click(sender, e);
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// Outbound direction: a display-type change made in the timecode box is reported to the
        /// catcher.
        /// </summary>
        private void tcTimeCode_DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType) {
            try {
                m_CVdrEventCatcher.TimeCodeBox_DisplayTCTypeChanged(_NewDisplayTCType);
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// When the user moves the jog bar, the player is sent to the chosen field through the
        /// controller.
        /// </summary>
        private void clipBorneVisualization_FieldChanged(uint _NewField) {
            try {
                m_PlayerControler.GotoField(_NewField, false);
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// méthode appelée par la libération des ressources
        /// </summary>
        public void Dispose() {
            // The class lists IDisposable again, so calls through IDisposable (for example a using
            // statement) reach this method. A call through a Component reference runs
            // Component.Dispose and skips the Destroy calls below.
            try {
                // The catcher was built on top of the controller and is destroyed first. Setting
                // the field to null makes a second Dispose skip it.
                if (m_CVdrEventCatcher != null) {
                    m_CVdrEventCatcher.Destroy();
                    m_CVdrEventCatcher = null;
                }

                // The controller is destroyed after the catcher and set to null, in the same way.
                if (m_PlayerControler != null) {
                    m_PlayerControler.Destroy();
                    m_PlayerControler = null;
                }

                // The standard disposal runs last and releases the designer container and the base
                // control.
                Dispose(true);
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// méthode appelée par la libération des ressources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // components is set only by the designer. When it is null, only the base disposal
            // runs.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
