/*
 * Translates ShuttlePro button, shuttle-ring and jog-wheel presses into commands on a
 * CPlayerControler, and runs a selection form for choosing a channel or a train. Each handler
 * first checks whether the controller is linked to PGM. It then checks that neither selection view
 * is open, and finally checks the controller's ChannelDiffMode. Only after all three checks does
 * it send a playback, marking, ganging or clip-saving command. The selection form is held in
 * m_frmSelect and guarded by two flags that ShowChannelSelect, ShowTrainSelect and the form's
 * FormClosing handler keep in step: the first press of button 1 or 4 opens the form, the jog wheel
 * moves through it, and a second press of the same button confirms the choice. Shuttle speeds come
 * from numerator/denominator tables chosen by the FastJog toggle, and channel changes are reported
 * through EventChannelChange.
 */
using CLog = Log.CLog;
using System;
using System.Text;
using System.Windows.Forms;
using Log;
using PlayerControler;
using RenlaNix;
using JallaDex;
using System.Drawing;
using CIpRemoteDb;
using ScreenManager;
using MonitoringManager;
using UserManager;
using Settings;

namespace ShuttlePro
{
    /// <summary>
    /// Most handlers below are virtual and wrapped in try/catch that only logs, so a failing
    /// controller call never propagates to the device input path. Any command that moves the player
    /// is sent only while both selection-view flags are false, so the jog and the buttons cannot
    /// act on the player while a selection form owns them.
    /// </summary>
    public class ShuttleProCommand
    {
        // Delegate
        private delegate void delegatePlayerControler(CPlayerControler _playerControler);
        /// <summary>
        /// Parameterless shape used to route ShowChannelSelect through
        /// StaticMatrixFunction.DoBeginInvoke from button 1.
        /// </summary>
        private delegate void delegateShowSelect();

        // Event
        public event EventHandler EventChannelChange;

        // Variable
        private int m_LogType;
        /// <summary>
        /// Controller that every parameterless handler acts on; the constructors set it and Dispose
        /// clears it to null, after which handlers that dereference it end in their catch block.
        /// </summary>
        private CPlayerControler m_PlayerControler;
		/// <summary>
		/// Second controller, set only by the two-controller constructor and otherwise left null;
		/// the handlers in this class never read it and only the PlayerControler2 property exposes
		/// it.
		/// </summary>
		private CPlayerControler m_PlayerControler2;
        /// <summary>
        /// Remote database handle created per instance, handed to every new selection form and
        /// destroyed in Dispose.
        /// </summary>
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
        /// <summary>
        /// True from the moment ShowTrainSelect shows the form until the train is confirmed or the
        /// form closes; while true, button 4 confirms instead of opening and most other handlers do
        /// nothing.
        /// </summary>
        private bool m_TrainSelectViewIsActive;
        /// <summary>
        /// Counterpart of the train flag for the channel list; button 1 reads it to decide between
        /// opening the list and confirming the highlighted channel.
        /// </summary>
        private bool m_ChannelSelectViewIsActive;
        /// <summary>
        /// The single selection form shared by the channel and train views; null when no form is
        /// open, and the jog handlers use its non-null state to steer the form instead of the
        /// player.
        /// </summary>
        private frmSelect m_frmSelect;
        /// <summary>
        /// Selects the high-speed tables for the shuttle ring and makes the jog wheel call
        /// DoStepInSeconds instead of DoStep; button 13 toggles it and a channel change through
        /// SelectChannel resets it to false.
        /// </summary>
        private bool m_FastJog;
        /// <summary>
        /// Numerators of the seven shuttle positions, indexed 0 to 6 for positions 1 to 7; each
        /// pairs with the denominator at the same index in the matching D table.
        /// </summary>
        private short[] m_LowSpeedN, m_HiSpeedN;
        /// <summary>
        /// Denominators matching m_LowSpeedN and m_HiSpeedN index by index; the arrays must keep
        /// the same length of seven because the shuttle handlers index 0 to 6 directly.
        /// </summary>
        private ushort[] m_LowSpeedD, m_HiSpeedD;
        /// <summary>
        /// Device wrapper whose ShuttleProCommandOCX property SelectChannel reassigns; null when
        /// built through either public constructor, which turns off the hand-over branches in
        /// SelectChannel.
        /// </summary>
        private CShuttlePro m_ShuttlePro;
        /// <summary>
        /// Stored and returned through PlayerName only; no handler in this class reads it.
        /// </summary>
        private string m_PlayerName;

        // Propertie
        public bool TrainSelectViewIsActive
        {
            // The flag can be read from outside but is changed only inside this class, by the
            // show, select and FormClosing paths.
            get { return m_TrainSelectViewIsActive; }
        }
        public CPlayerControler PlayerControler
        {
            get { return m_PlayerControler; }
        }
		public CPlayerControler PlayerControler2
        {
            get { return m_PlayerControler2; }
        }
        public string PlayerName
        {
            // Starts as an empty string from the constructor and is never replaced here except by
            // this setter.
            get { return m_PlayerName; }
            set { m_PlayerName = value; }
        }
        public bool ChannelSelectViewIsActive
        {
            // Lets callers tell an open channel list apart from normal control; it is set and
            // cleared only inside this class.
            get { return m_ChannelSelectViewIsActive; }
        }
        public bool FastJog
        {
            // Setting this from outside affects the next shuttle or jog event immediately, because
            // those handlers read the field on every call.
            get { return m_FastJog; }
            set { m_FastJog = value; }
        }

        // Constructor
        public ShuttleProCommand(CPlayerControler _PlayerControler)
            : this(_PlayerControler, (CShuttlePro)null)
        {
        }
        /// <summary>
        /// Chains to the internal constructor first and then stores the second controller, so every
        /// field the internal constructor sets is already in place.
        /// </summary>
        public ShuttleProCommand(CPlayerControler _PlayerControler, CPlayerControler _PlayerControler2)
            : this(_PlayerControler, (CShuttlePro)null)
        {
            // Done after the chained constructor because that constructor does not take or set the
            // second controller.
            this.m_PlayerControler2 = _PlayerControler2;
        }


        /// <summary>
        /// Sets up every field except m_PlayerControler2 and m_frmSelect, which stay null. The
        /// public constructors cast null to CShuttlePro so that overload resolution picks this
        /// constructor over the two-controller one.
        /// </summary>
        internal ShuttleProCommand(CPlayerControler _PlayerControler, CShuttlePro _ShuttlePro)
        {
            // Every log and exception entry this instance writes is tagged with this category.
            m_LogType = (int)CLog.APPLICATIONS.SHUTTLE_PRO;

            m_PlayerControler = _PlayerControler;
            m_ShuttlePro = _ShuttlePro;
            // Starts empty rather than null, so string use of PlayerName cannot hit a null
            // reference before a value is set.
            m_PlayerName = "";

            // Opened under the name "RemoteShuttlePro" with this instance's log category; the same
            // handle is later handed to each frmSelect.
            m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("RemoteShuttlePro", m_LogType);
            m_TrainSelectViewIsActive = false;
            m_ChannelSelectViewIsActive = false;
            // Each position's speed is N[i]/D[i]: position 1 gives 200/600 = 1/3, position 4 gives
            // 1200/600 = 2, position 6 gives 6000/600 = 10, and position 7 gives 35/1 = 35.
            m_LowSpeedN = new short[] { 200, 300, 600, 1200, 3000, 6000, 35 };
            // Using 600 as a common denominator keeps the first six ratios exact in whole numbers,
            // for example 300/600 = 1/2 for position 2.
            m_LowSpeedD = new ushort[] { 600, 600, 600, 600, 600, 600, 1 };
            // The high tables start identical to the low ones, so the shuttle ring gives the same
            // speeds whichever mode is active until one pair of tables is changed.
            m_HiSpeedN = new short[] { 200, 300, 600, 1200, 3000, 6000, 35 };
            m_HiSpeedD = new ushort[] { 600, 600, 600, 600, 600, 600, 1 };
            // Jog and shuttle start in their normal mode; only button 13, the FastJog setter or
            // SelectChannel change this afterwards.
            m_FastJog = false;
        }

        #region Dispose
        /// <summary>
        /// Destroys the remote database handle, drops the controller and device references, and
        /// closes and disposes any open selection form. Any exception is logged, and later steps in
        /// the block are then skipped.
        /// </summary>
        public void Dispose(bool _Disposing)
        {
            try
            {
                // Runs first, so if it throws, the controller and form are left untouched and only
                // the exception is logged.
                m_IpRemoteDb.Destroy();
                m_PlayerControler = null;
                m_ShuttlePro = null;
                if (m_frmSelect != null)
                {
                    // The form is taken into a local first because Close raises FormClosing, whose
                    // handler sets m_frmSelect to null; Dispose on the field would then hit a null
                    // reference.
                    frmSelect SelectForm = m_frmSelect;
                    // Closing triggers m_frmSelect_FormClosing, which clears both view flags and
                    // unhooks the handler before Dispose runs.
                    SelectForm.Close();
                    SelectForm.Dispose();
                    // Repeats the clearing in case the FormClosing handler did not run, so the
                    // field is null either way.
                    m_frmSelect = null;
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }
        #endregion

        #region EVENT_BUTTON_n_Pressed
        /// <summary>
        /// First press opens the channel list and a second press confirms the highlighted entry.
        /// Neither path checks IsLinkedToPGM, so an unlinked controller can still be linked through
        /// this button, and nothing happens while the train view is open.
        /// </summary>
        internal void EVENT_BUTTON_1_Pressed()
        {
            try
            {
                // Keeps button 1 from interfering with an open train list, since both views share
                // the one m_frmSelect.
                if (m_TrainSelectViewIsActive == false)
                {
                    // The flag tells which press this is: true means the list is already on screen
                    // and this press confirms it.
                    if (m_ChannelSelectViewIsActive == true)
                    {
                        // SelectChannel reads the highlighted player from m_frmSelect, closes the
                        // form and applies the choice; it runs through
                        // StaticMatrixFunction.DoBeginInvoke rather than being called inline.
                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(SelectChannel));
                        CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_1 - Execute Select Channel");
                    }
                    else
                    {
                        // ShowChannelSelect sets m_ChannelSelectViewIsActive, so the next press of
                        // button 1 takes the confirm branch above.
                        StaticMatrixFunction.DoBeginInvoke(new delegateShowSelect(ShowChannelSelect));
                        CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_1 - show Select Channel");
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

		/// <summary>
		/// Shuttle pro video button
		/// </summary>
        public virtual void EVENT_BUTTON_2_Pressed()
        {
            // Steps backwards: in playlist modes it goes to the previous playlist, and in file or
            // None mode it either goes live on the previous train or loads the previous ganged
            // clip, depending on whether a train is loaded. In any other mode the press does
            // nothing.
            try
            {
                // Every command path in this handler needs a link to PGM; when there is none, the
                // red not-linked message is shown instead.
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    // Any open selection view blocks playback commands, so the jog and buttons
                    // cannot move the player while the operator is choosing.
                    if (m_TrainSelectViewIsActive == false 
                        && m_ChannelSelectViewIsActive == false)
                    {
                        // PlayerPlaylist and RecorderPlaylist share the playlist path; Unknown and
                        // RecorderPlaylistA/B match neither branch and are ignored.
                        if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist)
                        {
                            m_PlayerControler.GotoPreviousPlaylist();
                        }
                        else if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None)
                        {
                            // Decides between the two file-mode behaviours: train navigation when
                            // a train is loaded, and ganged-clip navigation otherwise.
                            if (m_PlayerControler.IsTrainLoaded == true)
                            {
                                m_PlayerControler.LiveOnPreviousTrain();
                                CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_2 - Send LiveOnPreviousTrain on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
                            }
                            else
                            {
                                m_PlayerControler.LoadPreviousGangedClip();
                                CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_2 - Send LoadPreviousGangedClip on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
                            }
                        }
                    }
                }
                else
                {
                    // Shown in red on the matrix OSD from a resource string, so the operator gets
                    // feedback instead of a press that seems to do nothing.
                    StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
                }
            }
            catch (Exception error)
            {
                // Any exception from the controller calls or the OSD is logged under this
                // instance's category and not rethrown.
                CLog.Log.AddException(m_LogType, error);
            }
        }

		/// <summary>
		/// Shuttle pro video button
		/// </summary>
        public virtual void EVENT_BUTTON_3_Pressed()
        {
            // Mirror of button 2 going forward: Next(true) in playlist modes, and in file or None
            // mode either LiveOnNextTrain or LoadNextGangedClip depending on IsTrainLoaded.
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
                        // Unlike button 2, the playlist branch here advances with Next(true) and
                        // writes a log line.
                        if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist)
                        {
                            m_PlayerControler.Next(true);
							CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_3 - Send Next on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
                        }
                        else if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None)
                        {
                            // The same IsTrainLoaded test as button 2 picks between train and
                            // ganged-clip navigation.
                            if (m_PlayerControler.IsTrainLoaded == true)
                            {
                                m_PlayerControler.LiveOnNextTrain();
                                CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_3 - Send LiveOnNextTrain on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
                            }
                            else
                            {
                                m_PlayerControler.LoadNextGangedClip();
                                CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_3 - Send LoadNextGangedClip on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
                            }
                        }
                    }
                }
                else
                {
                    StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

		/// <summary>
		/// Shuttle pro video button
		/// </summary>
        public virtual void EVENT_BUTTON_4_Pressed()
        {
            // Forwards to the overload with the main controller, so overrides of the overload also
            // change the behaviour of this parameterless form.
            EVENT_BUTTON_4_Pressed(this.m_PlayerControler);
        }

        /// <summary>
        /// Opens the train list on the first press and confirms the highlighted train on the
        /// second, for the given controller. It accepts every diff mode listed here, including
        /// Unknown, and it is ignored while the channel list is open.
        /// </summary>
        public virtual void EVENT_BUTTON_4_Pressed(CPlayerControler _playerControler)
        {
            try
            {
                // The link check is made on the controller passed in, not on m_PlayerControler, so
                // a second controller can drive the train view.
                if (_playerControler.IsLinkedToPGM)
                {
                    if (_playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || _playerControler.ChannelDiffMode == enumDiffModePlayer.None
                        || _playerControler.ChannelDiffMode == enumDiffModePlayer.Unknown || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
                        || _playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist
                        || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                    {
                        // The channel list and train list share one form, so the train view is not
                        // started or confirmed while the channel list is open.
                        if (m_ChannelSelectViewIsActive == false)
                        {
                            // True means the train list is already on screen, so this press
                            // confirms the selection instead of opening a new form.
                            if (m_TrainSelectViewIsActive == true)
                            {
                                // The controller is passed along so the later call to
                                // EVENT_SELECT_TRAIN_Pressed goes live on that same controller.
                                StaticMatrixFunction.DoBeginInvoke(new delegatePlayerControler(SelectTrain), _playerControler);
                                CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_4 - Execute Select Train");
                            }
                            else
                            {
                                // ShowTrainSelect fills the list from this controller's recorder
                                // channels and sets m_TrainSelectViewIsActive for the next press.
                                StaticMatrixFunction.DoBeginInvoke(new delegatePlayerControler(ShowTrainSelect), _playerControler);
                                CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_4 - show Select Train");
                            }
                        }
                    }
                }
                else
                {
                    StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

		/// <summary>
		/// Shuttle pro video button
		/// </summary>
        public virtual void EVENT_BUTTON_5_Pressed()
        {
            // Plays at normal speed in file, None and RecorderPlaylistA/B modes, and starts the
            // playlist in PlayerPlaylist or RecorderPlaylist modes. Unknown is not handled.
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
                        if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None
                            || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB )
                        {                            
							// Speed is numerator over denominator, 600/600 = 1, which the log line
							// below calls Play 100%; the two flags are the ones every
							// button-driven Play call passes, while the shuttle handlers pass the
							// reverse pair.
							m_PlayerControler.Play(600, 600, true, false);
                            CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_5 - Send Play 100% on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
                        }
						else if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist)
						{
							// Playlist modes start through this separate entry point rather than
							// Play with a speed ratio.
							m_PlayerControler.PlayFromShuttlePro();
							CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_5 - Send Play Playlist on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
						}
                    }
                }
                else
                {
                    StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

		/// <summary>
		/// Shuttle pro video key Still
		/// </summary>
        public virtual void EVENT_BUTTON_6_Pressed()
        {
            // Still: sends speed 0/600 = 0 in every listed mode except Unknown, so the player
            // stops at its current position.
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
                        if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
                            || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None
                            || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            // A numerator of 0 gives zero speed whatever the denominator is; the
                            // shuttle centre position sends the same 0/600 but with the shuttle
                            // flag pair.
                            m_PlayerControler.Play(0, 600, true, false);
                            CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_6 - Send Still on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
                else
                {
                    StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

		/// <summary>
		/// Shuttle pro video button
		/// </summary>
        public virtual void EVENT_BUTTON_7_Pressed()
        {
            // Sends FastRewind in the six listed modes; Unknown is ignored.
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
                        if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None
                            || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            m_PlayerControler.FastRewind();
                            CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_7 - Send Fast Rewind on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
                else
                {
                    StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

		/// <summary>
		/// Shuttle pro video button
		/// </summary>
        public virtual void EVENT_BUTTON_8_Pressed()
        {
            // Sends FastForward in the same six modes as button 7; Unknown is ignored.
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
                        if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None
                            || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            m_PlayerControler.FastForward();
                            CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_8 - Send Fast Forward on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
                else
                {
                    StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }


		/// <summary>
		/// Shuttle pro video button
		/// </summary>
        public virtual void EVENT_BUTTON_9_Pressed()
        {
            // Goes Live in every mode listed, which is the only non-selection button here that
            // also accepts Unknown.
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
                        if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.Unknown
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None)
                        {
                            // This is the parameterless Live; going live on a chosen train uses
                            // the overload with camera and serial number in
                            // EVENT_SELECT_TRAIN_Pressed.
                            m_PlayerControler.Live();
                            CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_9 - Send Live on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
                else
                {
                    StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

		/// <summary>
		/// Shuttle pro video button
		/// </summary>
        public virtual void EVENT_BUTTON_10_Pressed()
        {
            // Sets the IN point. In PlayerPlaylist mode it uses the playlist entry point, and in
            // file or None mode it marks IN on the clip only when LockType is Open.
            // RecorderPlaylist and other modes are ignored.
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
						// Only PlayerPlaylist takes this branch; button 11 also accepts
						// RecorderPlaylist for its OUT counterpart.
						if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist)
						{
							m_PlayerControler.SetINFromShuttlePro();
							CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_10 - Send SetINFromShuttlePro on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
						}
						else if ((m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile
								|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None)
								&& m_PlayerControler.LockType == LockType.Open)
						{
							m_PlayerControler.MarkIn();
							// Green OSD confirmation is shown only on the file path; the playlist
							// path gives no on-screen message.
							StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_INFOMSG_IN"), Color.LawnGreen);
							CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_10 - Send MarkIn on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
						}
                    }
                }
                else
                {
                    StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

		/// <summary>
		/// Shuttle pro video button
		/// </summary>
        public virtual void EVENT_BUTTON_11_Pressed()
        {
            // Sets the OUT point. PlayerPlaylist and RecorderPlaylist use the playlist entry
            // point, and file or None mode calls MarkOut when LockType is Open, with a green OSD
            // confirmation.
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
						if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist 
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist)
						{
							m_PlayerControler.SetOUTFromShuttlePro();
							CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_11 - Send SetOUTFromShuttlePro on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
						}
                        else if ((m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile 
								|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None)
								&& m_PlayerControler.LockType == LockType.Open)
						{
							m_PlayerControler.MarkOut();
							StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_INFOMSG_OUT"), Color.LawnGreen);
							CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_11 - Send MarkOut on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
						}
						
                    }
                }
                else
                {
                    StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

		/// <summary>
		/// Shuttle pro video button
		/// </summary>
        public virtual void EVENT_BUTTON_12_Pressed()
        {
            // Toggles ganging of the current channel in the six listed modes and shows whichever
            // state the toggle returns.
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
                        if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None
                            || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            // ToggleGangUngang returns the new state: true shows and logs Gang,
                            // false shows and logs Ungang.
                            if (m_PlayerControler.ToggleGangUngang())
                            {
                                StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_INFOMSG_GANG"), Color.LawnGreen);
                                CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_12 - Gang Channel");
                            }
                            else
                            {
                                StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_INFOMSG_UNGANG"), Color.LawnGreen);
                                CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_12 - Ungang Channel");
                            }
                        }
                    }
                }
                else
                {
                    StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

		/// <summary>
		/// Shuttle pro video button
		/// </summary>
		public virtual void EVENT_BUTTON_13_Pressed()
        {
            // Flips FastJog and shows the new state. It skips both the link check and the view
            // checks, so it works even while a selection form is open or the controller is
            // unlinked.
            try
            {
                // The new value applies to the next shuttle or jog event: the high or low speed
                // table, and DoStepInSeconds or DoStep.
                m_FastJog = !m_FastJog;
                if (m_FastJog)
                {
                    StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_INFOMSG_FASTJOGACT"), Color.LawnGreen);
                    CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_13 - Activate FastJog");
                }
                else
                {
                    StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_INFOMSG_FASTJOGDEACT"), Color.LawnGreen);
                    CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_13 - Deactivate FastJog");
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

		/// <summary>
		/// Shuttle pro video button
		/// </summary>
        public virtual void EVENT_BUTTON_14_Pressed()
        {
            // Synchronises the ganged channels in file, None, PlayerPlaylist and RecorderPlaylist
            // modes; RecorderPlaylistA/B and Unknown are ignored.
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
                        if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None)
                        {
                            m_PlayerControler.SynchronizeGangChannel();
                            CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_14 - Send SynchronizeGangChannel on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
                else
                {
                    StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Saves a new clip from the current marks, only in PlayerFile or RecorderPlaylistA/B modes
        /// and only when LockType is Open.
        /// </summary>
        public virtual void EVENT_BUTTON_15_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
                        if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {

							// A lock other than Open drops the press with no message, as the mark
							// handlers do.
							if( m_PlayerControler.LockType == LockType.Open )
							{

								// Runs through StaticMatrixFunction.DoInvoke with no argument,
								// unlike CTRL_BUTTON_15, which passes a date-copy flag to the bool
								// overload.
								StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDo(m_PlayerControler.SaveNewClip));
								CLog.Log.AddLog(m_LogType, "treat EVENT_BUTTON_15 - Send SaveNewClip on machine " + this.m_PlayerControler.PlayerSerialNumber + " channel " + this.m_PlayerControler.PlayerNumber);
							}
                        }
                    }
                }
                else
                {
                    StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

		public virtual void EVENT_CTRL_BUTTON_1_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
					if (m_TrainSelectViewIsActive == false
						&& m_ChannelSelectViewIsActive == false)
					{
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		/// <summary>
		/// Moves to the previous ganged channel, shows its name and raises EventChannelChange. It
		/// checks only the view flags and not the link, so it works on an unlinked controller.
		/// </summary>
		public virtual void EVENT_CTRL_BUTTON_2_Pressed()
		{
			try
			{
				if (m_TrainSelectViewIsActive == false
					&& m_ChannelSelectViewIsActive == false)
				{
					m_PlayerControler.SelectPreviousGangedChannel();
					// Reads the channel name after the selection call, so the OSD shows the
					// channel just selected.
					StaticMatrixFunction.matrix.DisplayOSD(m_PlayerControler.CurrentChannelInfo.ChannelName, Color.LawnGreen);
					// EventArgs is passed as null, so subscribers must not dereference it.
					if (EventChannelChange != null)
						EventChannelChange(this, null);
					CLog.Log.AddLog(m_LogType, "treat EVENT_CTRL_BUTTON_2 - Send SelectPreviousGangedChannel on machine " + this.m_PlayerControler.PlayerSerialNumber + " channel " + this.m_PlayerControler.PlayerNumber);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		/// <summary>
		/// Forward counterpart of CTRL_BUTTON_2: selects the next ganged channel with the same OSD,
		/// event and missing link check.
		/// </summary>
		public virtual void EVENT_CTRL_BUTTON_3_Pressed()
		{
			try
			{
                if (m_TrainSelectViewIsActive == false
					&& m_ChannelSelectViewIsActive == false)
				{
					m_PlayerControler.SelectNextGangedChannel();
					StaticMatrixFunction.matrix.DisplayOSD(m_PlayerControler.CurrentChannelInfo.ChannelName, Color.LawnGreen);
					if (EventChannelChange != null)
						EventChannelChange(this, null);
					CLog.Log.AddLog(m_LogType, "treat EVENT_CTRL_BUTTON_3 - Send SelectNextGangedChannel on machine " + this.m_PlayerControler.PlayerSerialNumber + " channel " + this.m_PlayerControler.PlayerNumber);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		public virtual void EVENT_CTRL_BUTTON_4_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
					if (m_TrainSelectViewIsActive == false
						&& m_ChannelSelectViewIsActive == false)
					{
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		/// <summary>
		/// Plays at the user's default variable speed in file, None, PlayerPlaylist and
		/// RecorderPlaylist modes, falling back to 600/600 = 1 when the setting leaves the value
		/// untouched.
		/// </summary>
		public virtual void EVENT_CTRL_BUTTON_5_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None)
						{
                            // Seeded with 600/600 because it is passed by ref below; the call may
                            // leave it unchanged, and then normal speed is played.
                            Settings.VarSpeed VarSpeed = new Settings.VarSpeed(600, 600);
                            // Reads the per-user default var-speed into the ref argument.
                            UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.CSETTING_DEFAULT_VIDEOPLAYER_VARSPEED, ref VarSpeed);

                            // Convert.ToInt16 and Convert.ToUInt16 throw OverflowException when a
                            // stored value does not fit, and the catch then only logs. For
                            // example, a numerator of 40000 exceeds Int16 and no Play is sent.
                            m_PlayerControler.Play(System.Convert.ToInt16(VarSpeed.Numerator), System.Convert.ToUInt16(VarSpeed.Denominator), true, false);

							CLog.Log.AddLog(m_LogType, "treat EVENT_CTRL_BUTTON_5 - Send VarPlay on machine " + this.m_PlayerControler.PlayerSerialNumber + " channel " + this.m_PlayerControler.PlayerNumber);
						} 
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		public virtual void EVENT_CTRL_BUTTON_6_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						// rien a faire
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		public virtual void EVENT_CTRL_BUTTON_7_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						// rien a faire
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		public virtual void EVENT_CTRL_BUTTON_8_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						// rien a faire
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		public virtual void EVENT_CTRL_BUTTON_9_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						// rien a faire
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		/// <summary>
		/// Goes to the IN point: the playlist entry point in PlayerPlaylist mode, and CueIn in file
		/// or None mode. Neither path checks LockType, because cueing does not change the marks.
		/// </summary>
		public virtual void EVENT_CTRL_BUTTON_10_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						// Go IN video
						if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist)
						{
							m_PlayerControler.GotoINFromShuttlePro();
							CLog.Log.AddLog(m_LogType, "treat EVENT_CTRL_BUTTON_10 - Send GotoINFromShuttlePro on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
						}
						else if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None)
						{
							m_PlayerControler.CueIn();
							CLog.Log.AddLog(m_LogType, "treat EVENT_CTRL_BUTTON_10 - Send GotoTc on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
						}
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		/// <summary>
		/// Goes to the OUT point: the playlist entry point in PlayerPlaylist mode only, and CueOut
		/// in file or None mode.
		/// </summary>
		public virtual void EVENT_CTRL_BUTTON_11_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						// Go OUT video
						if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist)
						{
							m_PlayerControler.GotoOUTFromShuttlePro();
							CLog.Log.AddLog(m_LogType, "treat EVENT_CTRL_BUTTON_11 - Send GotoOUTFromShuttlePro on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
						}
						else if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None)
						{
							m_PlayerControler.CueOut();
							CLog.Log.AddLog(m_LogType, "treat EVENT_CTRL_BUTTON_11 - Send GotoTc on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
						}
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		/// <summary>
		/// Sends Return in file, None, PlayerPlaylist and RecorderPlaylist modes; the mode test is
		/// folded into the view-flag condition.
		/// </summary>
		public virtual void EVENT_CTRL_BUTTON_12_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false
						&& (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None))
					{
						m_PlayerControler.Return();
						CLog.Log.AddLog(m_LogType, "treat EVENT_CTRL_BUTTON_11 - Send Return on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		public virtual void EVENT_CTRL_BUTTON_13_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						// rien a faire
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		/// <summary>
		/// Sends SnapToLive in all six listed modes; as in CTRL_BUTTON_12, the mode test sits in
		/// the same condition as the view flags.
		/// </summary>
		public virtual void EVENT_CTRL_BUTTON_14_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false
						&& (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile 
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist 
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB))
					{
						m_PlayerControler.SnapToLive();
						CLog.Log.AddLog(m_LogType, "treat EVENT_CTRL_BUTTON_14 - Send SnapToLive on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

        /// <summary>
        /// Saves a new clip like button 15 but calls the bool overload, whose argument comes from
        /// the user's copy-date setting. The same PlayerFile/RecorderPlaylistA/B mode and Open lock
        /// rules apply.
        /// </summary>
        public virtual void EVENT_CTRL_BUTTON_15_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
                        if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
							if( m_PlayerControler.LockType == LockType.Open)
							{

								// Default false is kept when the setting is not stored, so
								// SaveNewClip then receives true.
								bool UseAlterDateCopyStyle = false;
								UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.CSETTING_SHUTTLEPRO_COPYDATE_TYPE, ref UseAlterDateCopyStyle);

								// The argument is the negation of the setting:
								// UseAlterDateCopyStyle false passes true, and true passes false.
								StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDoWithBool(m_PlayerControler.SaveNewClip), !UseAlterDateCopyStyle);
								CLog.Log.AddLog(m_LogType, "treat EVENT_CTRL_BUTTON_15 - Send SaveNewClip on machine " + this.m_PlayerControler.PlayerSerialNumber + " channel " + this.m_PlayerControler.PlayerNumber);
							}
                        }
                    }
                }
                else
                {
                    StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
                }
			}
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

		public virtual void EVENT_SHIFT_BUTTON_1_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						// rien a faire
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		/// <summary>
		/// Steps to the previous channel in the whole list (not only ganged ones) and shows its
		/// name. Like CTRL_BUTTON_2, it skips the link check and raises EventChannelChange with
		/// null arguments.
		/// </summary>
		public virtual void EVENT_SHIFT_BUTTON_2_Pressed()
		{
			try
			{
				if (m_TrainSelectViewIsActive == false
					&& m_ChannelSelectViewIsActive == false)
				{
					m_PlayerControler.SelectPreviousChannel();
					StaticMatrixFunction.matrix.DisplayOSD(m_PlayerControler.CurrentChannelInfo.ChannelName, Color.LawnGreen);
					if (EventChannelChange != null)
						EventChannelChange(this, null);
					CLog.Log.AddLog(m_LogType, "treat EVENT_SHIFT_BUTTON_2 - Send SelectPreviousChannel on machine " + this.m_PlayerControler.PlayerSerialNumber + " channel " + this.m_PlayerControler.PlayerNumber);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		/// <summary>
		/// Steps to the next channel in the whole list, with the same OSD, event and missing link
		/// check as SHIFT_BUTTON_2.
		/// </summary>
		public virtual void EVENT_SHIFT_BUTTON_3_Pressed()
		{
			try
			{
				if (m_TrainSelectViewIsActive == false
					&& m_ChannelSelectViewIsActive == false)
				{
					m_PlayerControler.SelectNextChannel();
					StaticMatrixFunction.matrix.DisplayOSD(m_PlayerControler.CurrentChannelInfo.ChannelName, Color.LawnGreen);
					if (EventChannelChange != null)
						EventChannelChange(this, null);
					CLog.Log.AddLog(m_LogType, "treat EVENT_SHIFT_BUTTON_3 - Send SelectNextChannel on machine " + this.m_PlayerControler.PlayerSerialNumber + " channel " + this.m_PlayerControler.PlayerNumber);
				} 
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		public virtual void EVENT_SHIFT_BUTTON_4_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						// rien a faire
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		public virtual void EVENT_SHIFT_BUTTON_5_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						// rien a faire
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		public virtual void EVENT_SHIFT_BUTTON_6_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						// rien a faire
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		public virtual void EVENT_SHIFT_BUTTON_7_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						// rien a faire
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		public virtual void EVENT_SHIFT_BUTTON_8_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						// rien a faire
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		public virtual void EVENT_SHIFT_BUTTON_9_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						// rien a faire
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		/// <summary>
		/// Clears the IN point: the playlist entry point in PlayerPlaylist mode, and ClearIn with a
		/// green OSD in file or None mode when LockType is Open.
		/// </summary>
		public virtual void EVENT_SHIFT_BUTTON_10_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
					{
						// Clear Clip IN
						if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist)
						{
							m_PlayerControler.ClearINFromShuttlePro();
							CLog.Log.AddLog(m_LogType, "treat EVENT_SHIFT_BUTTON_10 - Send ClearINFromShuttlePro on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
						}
						else if ((m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile 
								|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None)
								&& m_PlayerControler.LockType == LockType.Open)
						{
							m_PlayerControler.ClearIn();
							StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_INFOMSG_CLEARIN"), Color.LawnGreen);
							CLog.Log.AddLog(m_LogType, "treat EVENT_SHIFT_BUTTON_10 - Send ClearIn on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
						}
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		/// <summary>
		/// Clears the OUT point: the playlist entry point in PlayerPlaylist or RecorderPlaylist
		/// mode, and ClearOut with a green OSD in file or None mode when LockType is Open.
		/// </summary>
		public virtual void EVENT_SHIFT_BUTTON_11_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
					{
						// Clear Clip OUT
						if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist)
						{
							m_PlayerControler.ClearOUTFromShuttlePro();
							CLog.Log.AddLog(m_LogType, "treat EVENT_SHIFT_BUTTON_11 - Send ClearOUTFromShuttlePro on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
						}
						else if ((m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile 
								|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None) 
								&& m_PlayerControler.LockType == LockType.Open)
						{
						    m_PlayerControler.ClearOut();
							StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_INFOMSG_CLEAROUT"), Color.LawnGreen);
							CLog.Log.AddLog(m_LogType, "treat EVENT_SHIFT_BUTTON_11 - Send ClearOut on machine " + m_PlayerControler.PlayerSerialNumber + " channel " + m_PlayerControler.PlayerNumber);
						}
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		public virtual void EVENT_SHIFT_BUTTON_12_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch (Exception error)
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		public virtual void EVENT_SHIFT_BUTTON_13_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						// rien a faire
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		public virtual void EVENT_SHIFT_BUTTON_14_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						// rien a faire
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}

		/// <summary>
		/// Updates the current clip instead of creating one, with the same
		/// PlayerFile/RecorderPlaylistA/B mode and Open lock rules as the save buttons.
		/// </summary>
		public virtual void EVENT_SHIFT_BUTTON_15_Pressed()
		{
			try
			{
				if (m_PlayerControler.IsLinkedToPGM)
				{
				    if (m_TrainSelectViewIsActive == false
				        && m_ChannelSelectViewIsActive == false)
					{
						if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile 
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA
							|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
							if( m_PlayerControler.LockType == LockType.Open)
							{
								// UpdateClip is called through StaticMatrixFunction.DoInvoke with
								// a fixed false argument.
								StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDoWithBool(m_PlayerControler.UpdateClip), false);
								CLog.Log.AddLog(m_LogType, "treat EVENT_SHIFT_BUTTON_11 - Send UpdateClip on machine " + this.m_PlayerControler.PlayerSerialNumber + " channel " + this.m_PlayerControler.PlayerNumber);
							}
                        }
					}
				} else {
					StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_NOT_LINKED"), Color.Red);
				}
			}
			catch( Exception error )
			{
				CLog.Log.AddException(m_LogType, error);
			}
		}
        #endregion

        #region EVENT_SHUTTLE_CENTERED_Pressed - EVENT_SHUTTLE_REWARD_7_Pressed
        /// <summary>
        /// Forwards to the overload with the main controller; the centre of the shuttle ring is
        /// reported as its own event.
        /// </summary>
        public virtual void EVENT_SHUTTLE_CENTERED_Pressed()
        {
            EVENT_SHUTTLE_CENTERED_Pressed(this.m_PlayerControler);
        }

        /// <summary>
        /// Stops the given controller when the ring returns to centre. Unlike the buttons, the
        /// shuttle handlers show no OSD when unlinked; they simply do nothing.
        /// </summary>
        public void EVENT_SHUTTLE_CENTERED_Pressed(CPlayerControler _playerControler)
        {
            try
            {
                // The link and mode checks use the controller passed in, but the view flags
                // checked next belong to this instance, so an open selection form also blocks
                // shuttle input for a second controller.
                if (_playerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
						if (_playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || _playerControler.ChannelDiffMode == enumDiffModePlayer.None
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
						    // Speed 0/600 = 0, the same as button 6, but with the shuttle flag
						    // pair (false, true) that every ring position uses.
						    _playerControler.Play(0, 600, false, true);
                            CLog.Log.AddLog(m_LogType, "treat EVENT_SHUTTLE_CENTERED - Send Still on machine " + _playerControler.PlayerSerialNumber + " channel " + _playerControler.PlayerNumber);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Forwards to the overload with the main controller; overriding this changes only the
        /// parameterless entry.
        /// </summary>
        public virtual void EVENT_SHUTTLE_FORWARD_1_Pressed()
        {
            EVENT_SHUTTLE_FORWARD_1_Pressed(this.m_PlayerControler);
        }

        /// <summary>
        /// Position 1 forward: plays at entry 0 of the selected table, 200/600 = 1/3 with the
        /// values set in the constructor.
        /// </summary>
        public void EVENT_SHUTTLE_FORWARD_1_Pressed(CPlayerControler _playerControler)
        {
            try
            {
                if (_playerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
						if (_playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || _playerControler.ChannelDiffMode == enumDiffModePlayer.None
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            // Numerator and denominator are read as a pair from the same table, so
                            // a mode switch never mixes a high numerator with a low denominator.
                            short NumeratorSpeed;
                            ushort DenominatorSpeed;
                            // FastJog chooses the table pair; with the constructor values both
                            // pairs give the same numbers.
                            if (m_FastJog)
                            {
                                NumeratorSpeed = m_HiSpeedN[0];
                                DenominatorSpeed = m_HiSpeedD[0];
                            }
                            else
                            {
                                NumeratorSpeed = m_LowSpeedN[0];
                                DenominatorSpeed = m_LowSpeedD[0];
                            }
                            // The (false, true) flags differ from the (true, false) the buttons
                            // send; every ring handler uses this same pair.
                            _playerControler.Play(NumeratorSpeed, DenominatorSpeed, false, true);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Forwards to the overload with the main controller.
        /// </summary>
        public virtual void EVENT_SHUTTLE_FORWARD_2_Pressed()
        {
            EVENT_SHUTTLE_FORWARD_2_Pressed(this.m_PlayerControler);
        }

        /// <summary>
        /// Position 2 forward uses entry 1: 300/600 = 1/2 with the constructor values.
        /// </summary>
        public void EVENT_SHUTTLE_FORWARD_2_Pressed(CPlayerControler _playerControler)
        {
            try
            {
                if (_playerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
                        if (_playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || _playerControler.ChannelDiffMode == enumDiffModePlayer.None
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            short NumeratorSpeed;
                            ushort DenominatorSpeed;
                            if (m_FastJog)
                            {
                                NumeratorSpeed = m_HiSpeedN[1];
                                DenominatorSpeed = m_HiSpeedD[1];
                            }
                            else
                            {
                                NumeratorSpeed = m_LowSpeedN[1];
                                DenominatorSpeed = m_LowSpeedD[1];
                            }
                            _playerControler.Play(NumeratorSpeed, DenominatorSpeed, false, true);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Forwards to the overload with the main controller.
        /// </summary>
        public virtual void EVENT_SHUTTLE_FORWARD_3_Pressed()
        {
            EVENT_SHUTTLE_FORWARD_3_Pressed(this.m_PlayerControler);
        }

        /// <summary>
        /// Position 3 forward uses entry 2: 600/600 = 1, the same ratio button 5 sends as Play
        /// 100%.
        /// </summary>
        public void EVENT_SHUTTLE_FORWARD_3_Pressed(CPlayerControler _playerControler)
        {
            try
            {
                if (_playerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
                        if (_playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || _playerControler.ChannelDiffMode == enumDiffModePlayer.None
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            short NumeratorSpeed;
                            ushort DenominatorSpeed;
                            if (m_FastJog)
                            {
                                NumeratorSpeed = m_HiSpeedN[2];
                                DenominatorSpeed = m_HiSpeedD[2];
                            }
                            else
                            {
                                NumeratorSpeed = m_LowSpeedN[2];
                                DenominatorSpeed = m_LowSpeedD[2];
                            }
                            _playerControler.Play(NumeratorSpeed, DenominatorSpeed, false, true);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Forwards to the overload with the main controller.
        /// </summary>
        public virtual void EVENT_SHUTTLE_FORWARD_4_Pressed()
        {
            EVENT_SHUTTLE_FORWARD_4_Pressed(this.m_PlayerControler);
        }

        /// <summary>
        /// Position 4 forward uses entry 3: 1200/600 = 2.
        /// </summary>
        public void EVENT_SHUTTLE_FORWARD_4_Pressed(CPlayerControler _playerControler)
        {
            try
            {
                if (_playerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
						if (_playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || _playerControler.ChannelDiffMode == enumDiffModePlayer.None
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            short NumeratorSpeed;
                            ushort DenominatorSpeed;
                            if (m_FastJog)
                            {
                                NumeratorSpeed = m_HiSpeedN[3];
                                DenominatorSpeed = m_HiSpeedD[3];
                            }
                            else
                            {
                                NumeratorSpeed = m_LowSpeedN[3];
                                DenominatorSpeed = m_LowSpeedD[3];
                            }
                            _playerControler.Play(NumeratorSpeed, DenominatorSpeed, false, true);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Forwards to the overload with the main controller.
        /// </summary>
        public virtual void EVENT_SHUTTLE_FORWARD_5_Pressed()
        {
            EVENT_SHUTTLE_FORWARD_5_Pressed(this.m_PlayerControler);
        }

        /// <summary>
        /// Position 5 forward uses entry 4: 3000/600 = 5.
        /// </summary>
        public void EVENT_SHUTTLE_FORWARD_5_Pressed(CPlayerControler _playerControler)
        {
            try
            {
                if (_playerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
						if (_playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || _playerControler.ChannelDiffMode == enumDiffModePlayer.None
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            short NumeratorSpeed;
                            ushort DenominatorSpeed;
                            if (m_FastJog)
                            {
                                NumeratorSpeed = m_HiSpeedN[4];
                                DenominatorSpeed = m_HiSpeedD[4];
                            }
                            else
                            {
                                NumeratorSpeed = m_LowSpeedN[4];
                                DenominatorSpeed = m_LowSpeedD[4];
                            }
                            _playerControler.Play(NumeratorSpeed, DenominatorSpeed, false, true);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Forwards to the overload with the main controller.
        /// </summary>
        public virtual void EVENT_SHUTTLE_FORWARD_6_Pressed()
        {
            EVENT_SHUTTLE_FORWARD_6_Pressed(this.m_PlayerControler);
        }

        /// <summary>
        /// Position 6 forward uses entry 5: 6000/600 = 10.
        /// </summary>
        public void EVENT_SHUTTLE_FORWARD_6_Pressed(CPlayerControler _playerControler)
        {
            try
            {
                if (_playerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
						if (_playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || _playerControler.ChannelDiffMode == enumDiffModePlayer.None
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            short NumeratorSpeed;
                            ushort DenominatorSpeed;
                            if (m_FastJog)
                            {
                                NumeratorSpeed = m_HiSpeedN[5];
                                DenominatorSpeed = m_HiSpeedD[5];
                            }
                            else
                            {
                                NumeratorSpeed = m_LowSpeedN[5];
                                DenominatorSpeed = m_LowSpeedD[5];
                            }
                            _playerControler.Play(NumeratorSpeed, DenominatorSpeed, false, true);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Forwards to the overload with the main controller.
        /// </summary>
        public virtual void EVENT_SHUTTLE_FORWARD_7_Pressed()
        {
            EVENT_SHUTTLE_FORWARD_7_Pressed(this.m_PlayerControler);
        }

        /// <summary>
        /// Position 7 forward uses entry 6, the only pair not over 600: 35/1 = 35.
        /// </summary>
        public void EVENT_SHUTTLE_FORWARD_7_Pressed(CPlayerControler _playerControler)
        {
            try
            {
                if (_playerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
						if (_playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || _playerControler.ChannelDiffMode == enumDiffModePlayer.None
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            short NumeratorSpeed;
                            ushort DenominatorSpeed;
                            if (m_FastJog)
                            {
                                NumeratorSpeed = m_HiSpeedN[6];
                                DenominatorSpeed = m_HiSpeedD[6];
                            }
                            else
                            {
                                NumeratorSpeed = m_LowSpeedN[6];
                                DenominatorSpeed = m_LowSpeedD[6];
                            }
                            _playerControler.Play(NumeratorSpeed, DenominatorSpeed, false, true);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Forwards to the overload with the main controller; the REWARD handlers are the reverse
        /// side of the ring.
        /// </summary>
        public virtual void EVENT_SHUTTLE_REWARD_1_Pressed()
        {
            EVENT_SHUTTLE_REWARD_1_Pressed(this.m_PlayerControler);
        }

        /// <summary>
        /// Position 1 reverse: negates the entry-0 numerator, giving -200/600 = -1/3 with the
        /// constructor values.
        /// </summary>
        public void EVENT_SHUTTLE_REWARD_1_Pressed(CPlayerControler _playerControler)
        {
            try
            {
                if (_playerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
						if (_playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || _playerControler.ChannelDiffMode == enumDiffModePlayer.None
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            short NumeratorSpeed;
                            ushort DenominatorSpeed;
                            if (m_FastJog)
                            {
                                // short times int gives an int, so Convert.ToInt16 brings the
                                // negated value back into range; for -200 this always fits, since
                                // the table holds only positive values up to 6000.
                                NumeratorSpeed = Convert.ToInt16((m_HiSpeedN[0]) * -1);
                                DenominatorSpeed = m_HiSpeedD[0];
                            }
                            else
                            {
                                // In both branches the numerator is read from m_HiSpeedN, while
                                // the denominator follows the FastJog choice; with the constructor
                                // tables the result is -200/600 either way.
                                NumeratorSpeed = Convert.ToInt16((m_HiSpeedN[0]) * -1);
                                DenominatorSpeed = m_LowSpeedD[0];
                            }
                            _playerControler.Play(NumeratorSpeed, DenominatorSpeed, false, true);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Forwards to the overload with the main controller.
        /// </summary>
        public virtual void EVENT_SHUTTLE_REWARD_2_Pressed()
        {
            EVENT_SHUTTLE_REWARD_2_Pressed(this.m_PlayerControler);
        }

        /// <summary>
        /// Position 2 reverse negates entry 1: -300/600 = -1/2.
        /// </summary>
        public void EVENT_SHUTTLE_REWARD_2_Pressed(CPlayerControler _playerControler)
        {
            try
            {
                if (_playerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
						if (_playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || _playerControler.ChannelDiffMode == enumDiffModePlayer.None
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            short NumeratorSpeed;
                            ushort DenominatorSpeed;
                            if (m_FastJog)
                            {
                                NumeratorSpeed = Convert.ToInt16((m_HiSpeedN[1]) * -1);
                                DenominatorSpeed = m_HiSpeedD[1];
                            }
                            else
                            {
                                NumeratorSpeed = Convert.ToInt16((m_HiSpeedN[1]) * -1);
                                DenominatorSpeed = m_LowSpeedD[1];
                            }
                            _playerControler.Play(NumeratorSpeed, DenominatorSpeed, false, true);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Forwards to the overload with the main controller.
        /// </summary>
        public virtual void EVENT_SHUTTLE_REWARD_3_Pressed()
        {
            EVENT_SHUTTLE_REWARD_3_Pressed(this.m_PlayerControler);
        }

        /// <summary>
        /// Position 3 reverse negates entry 2: -600/600 = -1.
        /// </summary>
        public void EVENT_SHUTTLE_REWARD_3_Pressed(CPlayerControler _playerControler)
        {
            try
            {
                if (_playerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
						if (_playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || _playerControler.ChannelDiffMode == enumDiffModePlayer.None
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            short NumeratorSpeed;
                            ushort DenominatorSpeed;
                            if (m_FastJog)
                            {
                                NumeratorSpeed = Convert.ToInt16((m_HiSpeedN[2]) * -1);
                                DenominatorSpeed = m_HiSpeedD[2];
                            }
                            else
                            {
                                NumeratorSpeed = Convert.ToInt16((m_HiSpeedN[2]) * -1);
                                DenominatorSpeed = m_LowSpeedD[2];
                            }
                            _playerControler.Play(NumeratorSpeed, DenominatorSpeed, false, true);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Forwards to the overload with the main controller.
        /// </summary>
        public virtual void EVENT_SHUTTLE_REWARD_4_Pressed()
        {
            EVENT_SHUTTLE_REWARD_4_Pressed(this.m_PlayerControler);
        }

        /// <summary>
        /// Position 4 reverse negates entry 3: -1200/600 = -2.
        /// </summary>
        public void EVENT_SHUTTLE_REWARD_4_Pressed(CPlayerControler _playerControler)
        {
            try
            {
                if (_playerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
						if (_playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || _playerControler.ChannelDiffMode == enumDiffModePlayer.None
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            short NumeratorSpeed;
                            ushort DenominatorSpeed;
                            if (m_FastJog)
                            {
                                NumeratorSpeed = Convert.ToInt16((m_HiSpeedN[3]) * -1);
                                DenominatorSpeed = m_HiSpeedD[3];
                            }
                            else
                            {
                                NumeratorSpeed = Convert.ToInt16((m_HiSpeedN[3]) * -1);
                                DenominatorSpeed = m_LowSpeedD[3];
                            }
                            _playerControler.Play(NumeratorSpeed, DenominatorSpeed, false, true);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Forwards to the overload with the main controller.
        /// </summary>
        public virtual void EVENT_SHUTTLE_REWARD_5_Pressed()
        {
            EVENT_SHUTTLE_REWARD_5_Pressed(this.m_PlayerControler);
        }

        /// <summary>
        /// Position 5 reverse negates entry 4: -3000/600 = -5.
        /// </summary>
        public void EVENT_SHUTTLE_REWARD_5_Pressed(CPlayerControler _playerControler)
        {
            try
            {
                if (_playerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
						if (_playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || _playerControler.ChannelDiffMode == enumDiffModePlayer.None
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            short NumeratorSpeed;
                            ushort DenominatorSpeed;
                            if (m_FastJog)
                            {
                                NumeratorSpeed = Convert.ToInt16((m_HiSpeedN[4]) * -1);
                                DenominatorSpeed = m_HiSpeedD[4];
                            }
                            else
                            {
                                NumeratorSpeed = Convert.ToInt16((m_HiSpeedN[4]) * -1);
                                DenominatorSpeed = m_LowSpeedD[4];
                            }
                            _playerControler.Play(NumeratorSpeed, DenominatorSpeed, false, true);
                        }	
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Forwards to the overload with the main controller.
        /// </summary>
        public virtual void EVENT_SHUTTLE_REWARD_6_Pressed()
        {
            EVENT_SHUTTLE_REWARD_6_Pressed(this.m_PlayerControler);
        }

        /// <summary>
        /// Position 6 reverse negates entry 5: -6000/600 = -10.
        /// </summary>
        public void EVENT_SHUTTLE_REWARD_6_Pressed(CPlayerControler _playerControler)
        {
            try
            {
                if (_playerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
						if (_playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || _playerControler.ChannelDiffMode == enumDiffModePlayer.None
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            short NumeratorSpeed;
                            ushort DenominatorSpeed;
                            if (m_FastJog)
                            {
                                NumeratorSpeed = Convert.ToInt16((m_HiSpeedN[5]) * -1);
                                DenominatorSpeed = m_HiSpeedD[5];
                            }
                            else
                            {
                                NumeratorSpeed = Convert.ToInt16((m_HiSpeedN[5]) * -1);
                                DenominatorSpeed = m_LowSpeedD[5];
                            }
                            _playerControler.Play(NumeratorSpeed, DenominatorSpeed, false, true);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Forwards to the overload with the main controller.
        /// </summary>
        public virtual void EVENT_SHUTTLE_REWARD_7_Pressed()
        {
            EVENT_SHUTTLE_REWARD_7_Pressed(this.m_PlayerControler);
        }

        /// <summary>
        /// Position 7 reverse negates entry 6: -35/1 = -35.
        /// </summary>
        public void EVENT_SHUTTLE_REWARD_7_Pressed(CPlayerControler _playerControler)
        {
            try
            {
                if (_playerControler.IsLinkedToPGM)
                {
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
						if (_playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || _playerControler.ChannelDiffMode == enumDiffModePlayer.None
							|| _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || _playerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                        {
                            short NumeratorSpeed;
                            ushort DenominatorSpeed;
                            if (m_FastJog)
                            {
                                NumeratorSpeed = Convert.ToInt16((m_HiSpeedN[6]) * -1);
                                DenominatorSpeed = m_HiSpeedD[6];
                            }
                            else
                            {
                                NumeratorSpeed = Convert.ToInt16((m_HiSpeedN[6]) * -1);
                                DenominatorSpeed = m_LowSpeedD[6];
                            }
                            _playerControler.Play(NumeratorSpeed, DenominatorSpeed, false, true);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }
        #endregion

        #region JOG_FORWARD_Pressed - JOG_REWARD_Pressed

        /// <summary>
        /// One jog click forward. While a selection form is open it moves the highlight to the next
        /// entry; otherwise it steps the player by +1, in seconds when FastJog is on and with
        /// DoStep otherwise. It never shows the not-linked message.
        /// </summary>
        public virtual void EVENT_JOG_FORWARD_Pressed()
        {
            try
            {
                // An open form takes priority over the player, which is how the operator scrolls
                // the channel or train list between the open and confirm presses.
                if (m_frmSelect != null)
                {
                    m_frmSelect.SelectNext();
                }
                else 
                {
                    if (m_PlayerControler.IsLinkedToPGM)
                    {
                        // Once the form is closed the view flags are also false, so this check
                        // matters only if the flags and m_frmSelect ever disagree.
                        if (m_TrainSelectViewIsActive == false
                            && m_ChannelSelectViewIsActive == false)
                        {
                            if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
                                || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None
                                || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                            {
                                // FastJog true: +1 via DoStepInSeconds; false: +1 via DoStep.
                                if (m_FastJog == true)
                                {
                                    m_PlayerControler.DoStepInSeconds(1);
                                }
                                else
                                {
                                    m_PlayerControler.DoStep(1);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Backward counterpart of the forward jog: it moves the form highlight back, or steps the
        /// player by -1 with DoStepInSeconds or DoStep according to FastJog.
        /// </summary>
        public virtual void EVENT_JOG_REWARD_Pressed()
        {
            try
            {
                if (m_frmSelect != null)
                {
                    m_frmSelect.SelectPrevious();
                }
                else 
                {
                    if (m_PlayerControler.IsLinkedToPGM)
                    {
                        if (m_TrainSelectViewIsActive == false
                            && m_ChannelSelectViewIsActive == false)
                        {
							if (m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerFile || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylist
								|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.PlayerPlaylist || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.None
								|| m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistA || m_PlayerControler.ChannelDiffMode == enumDiffModePlayer.RecorderPlaylistB)
                            {
                                if (m_FastJog == true)
                                {
                                    m_PlayerControler.DoStepInSeconds(-1);
                                }
                                else
                                {
                                    m_PlayerControler.DoStep(-1);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }
        #endregion

        #region ShowSelect
        public void ShowTrainSelect()
        {
        }

        /// <summary>
        /// Opens the train list for the given controller, filled with its recorder channels and its
        /// current clip ID. Nothing happens if a visible form is already open.
        /// </summary>
        public void ShowTrainSelect(CPlayerControler _playerControler)
        {
            try
            {
                // A form that exists but is hidden is replaced by a new one. The old instance
                // keeps its FormClosing subscription until it closes.
                if (m_frmSelect == null || (m_frmSelect != null && m_frmSelect.Visible == false))
                {
                    // Each new form gets this instance's remote database handle and device
                    // wrapper; the wrapper is null when built through a public constructor.
                    m_frmSelect = new frmSelect(m_IpRemoteDb, m_ShuttlePro);
                    // This handler keeps the view flags and m_frmSelect in step with the form's
                    // lifetime, however the form is closed.
                    m_frmSelect.FormClosing += new FormClosingEventHandler(m_frmSelect_FormClosing);
                    // TopMost keeps the list above other windows while the jog wheel steers it.
                    m_frmSelect.TopMost = true;
                    m_frmSelect.UpdateRecorderList(_playerControler.getRecorderChannels(), _playerControler.CurrentClipID);
                    ScreenManager.ScreenManager.CenterFormOnFirstScreen(m_frmSelect);
                    m_frmSelect.Show();
                    // Set only after Show returns, so if any earlier step throws, the flag stays
                    // false and the next button 4 press tries to open the form again.
                    m_TrainSelectViewIsActive = true;
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Runs whenever the selection form closes, whether confirmed, closed by the user or
        /// disposed. It clears both view flags, unhooks itself and drops the form reference, so the
        /// next button press opens a fresh form.
        /// </summary>
        void m_frmSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                m_TrainSelectViewIsActive = false;
                m_ChannelSelectViewIsActive = false;
                // A new delegate built from the same method and target compares equal, so this
                // unsubscribes the handler added in ShowTrainSelect or ShowChannelSelect.
                m_frmSelect.FormClosing -= new FormClosingEventHandler(m_frmSelect_FormClosing);
                m_frmSelect = null;
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Opens the channel list built from getPlayerChannels(true). When the controller is linked
        /// and no view is open, the current machine and channel are passed so the list can mark
        /// them; otherwise both are passed as 0.
        /// </summary>
        public void ShowChannelSelect()
        {
            try
            {
                if (m_frmSelect == null || (m_frmSelect != null && m_frmSelect.Visible == false))
                {
                    m_frmSelect = new frmSelect(m_IpRemoteDb, m_ShuttlePro);
                    m_frmSelect.FormClosing += new FormClosingEventHandler(m_frmSelect_FormClosing);
                    m_frmSelect.TopMost = true;
                    // Called from button 1 both flags are already false, so in practice this
                    // choice depends on IsLinkedToPGM.
                    if (m_PlayerControler.IsLinkedToPGM && m_TrainSelectViewIsActive == false
                                && m_ChannelSelectViewIsActive == false)
                    {
                        // PlayerIndex is passed one-based: index 0 becomes 1. Convert.ToByte
                        // throws once PlayerIndex + 1 exceeds 255, and the catch then logs it
                        // after the form was created but before it is shown.
                        m_frmSelect.UpdatePlayerList(m_PlayerControler.getPlayerChannels(true), m_PlayerControler.MachineID, Convert.ToByte(m_PlayerControler.PlayerIndex + 1));
                    }
                    else
                    {
                        // 0 for both machine and channel is the value used when no current channel
                        // is known.
                        m_frmSelect.UpdatePlayerList(m_PlayerControler.getPlayerChannels(true), 0, 0);
                    }
                    ScreenManager.ScreenManager.CenterFormOnFirstScreen(m_frmSelect);
                    m_frmSelect.Show();
                    // Button 1 reads this flag on its next press to confirm instead of reopening.
                    m_ChannelSelectViewIsActive = true;
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Confirms the channel list. It reads the highlighted entry, closes the form, and then
        /// either passes the device to the entry's own command object, links the controller to the
        /// entry's machine and channel, or unlinks it. EventChannelChange is raised in each of
        /// those cases but not when nothing was highlighted.
        /// </summary>
        private void SelectChannel()
        {
            try
            {
                if (m_frmSelect != null)
                {
                    // Read before Close, because closing triggers the FormClosing handler, which
                    // sets m_frmSelect to null.
                    ShuttleProChannel FrmSelectPlayer = m_frmSelect.GetSelectedPlayer();
                    m_frmSelect.Close();
                    // The FormClosing handler has normally already done this; repeating it leaves
                    // the state correct even if the handler did not run.
                    m_frmSelect = null;
                    m_ChannelSelectViewIsActive = false; 
                    // With no highlighted entry the form is still closed and both flags cleared,
                    // but no link change or event happens.
                    if (FrmSelectPlayer != null)
                    {
                        // An entry carrying its own command object means another command object
                        // should receive the device input; the current controller is unlinked
                        // first so it does not stay linked to PGM.
                        if (FrmSelectPlayer.ShuttleProCommand != null)
                        {
                            // With no device wrapper (the public-constructor case) this branch
                            // does nothing at all, not even the unlink.
                            if (m_ShuttlePro != null)
                            {
                                if (m_PlayerControler.IsLinkedToPGM)
                                {
                                    m_PlayerControler.UnLink();
                                }
                                // Passes the device to the selected entry's command object through
                                // the ShuttleProCommandOCX property.
                                m_ShuttlePro.ShuttleProCommandOCX = FrmSelectPlayer.ShuttleProCommand;
                            }
                        }
                        else if (FrmSelectPlayer.RoutageMachineNum.Value != 0)
                        {
                            if (m_ShuttlePro != null)
                            {
                                // Passes the same entry's ShuttleProCommand, which the test above
                                // found null.
                                m_ShuttlePro.ShuttleProCommandOCX = FrmSelectPlayer.ShuttleProCommand;
                            }
                            // Links using the routing machine number and the channel number from
                            // the entry.
                            m_PlayerControler.LinkToPGMFromShuttle(FrmSelectPlayer.RoutageMachineNum.Value, FrmSelectPlayer.Num.Value);
                            // Every newly linked channel starts in normal jog mode whatever was
                            // set before.
                            m_FastJog = false;
                            // Read after linking, so the OSD shows the newly linked channel's
                            // name.
                            StaticMatrixFunction.matrix.DisplayOSD(m_PlayerControler.CurrentChannelInfo.ChannelName, Color.LawnGreen);
                        }
                        else
                        {
                            if (m_ShuttlePro != null)
                            {
                                m_ShuttlePro.ShuttleProCommandOCX = FrmSelectPlayer.ShuttleProCommand;
                            }
                            // Entries with routing machine 0 unlink the controller, and the next
                            // guarded button press then shows the not-linked message.
                            m_PlayerControler.UnLink();
                            m_FastJog = false;
                            StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("SHUTTLEPRO_UNLINK"), Color.LawnGreen);
                        }
                        // Raised with null arguments, like the other channel-change handlers.
                        if (EventChannelChange != null)
                            EventChannelChange(this, null);
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Parameterless entry that confirms the train for the main controller.
        /// </summary>
        private void SelectTrain()
        {
            SelectTrain(m_PlayerControler);
        }

        /// <summary>
        /// Confirms the train list: reads the highlighted train, closes the form and asks
        /// EVENT_SELECT_TRAIN_Pressed to go live on it with the given controller.
        /// </summary>
        private void SelectTrain(CPlayerControler _playerControler)
        {
            try
            {
                if (m_frmSelect != null)
                {
                    // Taken before Close because the FormClosing handler sets m_frmSelect to null.
                    CTrainInfo TrainInfo = m_frmSelect.GetSelectedTrain();
                    m_frmSelect.Close();
                    m_frmSelect = null;
                    // Must be cleared before the call below, because EVENT_SELECT_TRAIN_Pressed
                    // ignores the request while either view flag is true.
                    m_TrainSelectViewIsActive = false;
                    // With the train flag just cleared, this passes unless the channel flag is
                    // still set.
                    if (m_TrainSelectViewIsActive == false
                        && m_ChannelSelectViewIsActive == false)
                    {
                        EVENT_SELECT_TRAIN_Pressed(TrainInfo, _playerControler);
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }

        /// <summary>
        /// Forwards to the overload with the main controller, so external callers can go live on a
        /// train without opening the form.
        /// </summary>
        public virtual void EVENT_SELECT_TRAIN_Pressed(CTrainInfo _TrainInfo)
        {
            EVENT_SELECT_TRAIN_Pressed(_TrainInfo, this.m_PlayerControler);
        }

		/// <summary>
		/// Goes live on the given train's camera and serial number. It does nothing for a null
		/// train, an unlinked controller or an open selection view, and it shows no OSD in those
		/// cases.
		/// </summary>
		public virtual void EVENT_SELECT_TRAIN_Pressed(CTrainInfo _TrainInfo, CPlayerControler _playerControler)
        {
            try
            {
                // GetSelectedTrain can return null when nothing was highlighted; the request is
                // then dropped without a message.
                if (_TrainInfo != null)
                {
                    if (_playerControler.IsLinkedToPGM)
                    {
                        if (m_TrainSelectViewIsActive == false
                            && m_ChannelSelectViewIsActive == false)
                        {
                            // The camera is passed to Live as a string through ToString, together
                            // with the train's serial number.
                            _playerControler.Live(_TrainInfo.Camera.ToString(), _TrainInfo.SerialNum);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                CLog.Log.AddException(m_LogType, error);
            }
        }
        #endregion

        #region PrefilterCommand
        /// <summary>
        /// The base version accepts every command by returning true; it is virtual so a subclass
        /// can replace that decision.
        /// </summary>
        public virtual bool PrefilterCommand()
        {
            return true;
        }
        #endregion
    }
}
