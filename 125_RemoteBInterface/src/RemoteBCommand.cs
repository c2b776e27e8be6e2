/*
 * Maps the buttons, jog wheel and keys of a remote control onto one player channel, held as a
 * CPlayerControler. It also drives three selection windows: a recorder/train list, a channel list
 * and a list of recent or time-code-matched clips. Most button handlers share one pattern: an
 * unlinked channel posts REMOTEB_NOT_LINKED and raises EventSetBeep, while a linked channel acts
 * only when no selection view is open and its diffusion mode is one the button accepts. The three
 * view flags are static, so a window opened through one instance blocks the commands of every
 * instance until it closes. Windows are mostly created and acted on through
 * StaticMatrixFunction.DoInvoke or DoBeginInvoke, and their FormClosing handlers reset the flags
 * and raise EventSetOldModeWheel. Send-to work runs on its own thread, one batch at a time under a
 * lock on the shared send helper.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Log;
using ShuttlePro;
using System.Windows.Forms;
using CIpRemoteDb;
using System.Data.SqlClient;
using ScreenManager;
using RenlaNix;

namespace RemoteBInterface
{
    /// <summary>
    /// Every public button, wheel and key handler is virtual, and several bool-returning hooks here
    /// only return a fixed value (false, or true for PrefilterCommand) or, for Browse_Pressed, the
    /// toggled input, so a subclass that overrides them replaces these defaults while inheriting
    /// the shared link and view checks.
    /// </summary>
    public class RemoteBCommand
    {
        #region Variable Membres
        /// <summary>
        /// Log category passed with every CLog entry this instance writes; the constructor sets it
        /// once to eLogType.RemoteB and nothing changes it afterwards.
        /// </summary>
        private int m_LogType;
        /// <summary>
        /// The channel every command acts on. Most handlers dereference it without a null test, so
        /// after Dispose has set it to null a further press throws inside the handler's try and
        /// produces only a log entry.
        /// </summary>
        private PlayerControler.CPlayerControler m_PlayerControler;
        /// <summary>
        /// Owning remote, null when the instance is built through the public constructor; SelectXT
        /// tests it before each use and the two Show methods pass it to the windows they build.
        /// </summary>
        private CRemoteB m_RemoteB;
        
        /// <summary>
        /// One send helper reused for every send-to press; DoSendTo_Pressed overwrites its element
        /// type, train flag and time codes before each batch and holds a lock on this instance
        /// while it dispatches.
        /// </summary>
        private IpdContextMenu. SendTo m_SendTo = new IpdContextMenu.SendTo(null, null, RenlaNix.CIPRemoteConstants.GridElementType.AssetItemElement);
        /// <summary>
        /// Companion helper used for Nearline targets; in this class it is touched only inside
        /// DoSendTo_Pressed's lock on m_SendTo, so the same lock covers it.
        /// </summary>
        private IpdContextMenu.BckNearline m_BckNearline = new IpdContextMenu.BckNearline(null, null, RenlaNix.CIPRemoteConstants.GridElementType.AssetItemElement);

        /// <summary>
        /// Empty means the clip window was opened for the latest created clips; any other value
        /// means it came from a time-code search, and SelectClip then loads the chosen clip at this
        /// time code. ShowSelectClip sets it and CloseLastClipFrm clears it.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_CurrentTimeCodeSearch = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
        /// <summary>
        /// Primary time-code type captured together with m_CurrentTimeCodeSearch when a time-code
        /// search opens the clip window; it starts as NoTimeCode.
        /// </summary>
        RenlaNix.CIPRemoteConstants.TC_PRIMARY m_CurrentTimeCodeType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.NoTimeCode;

        /// <summary>
        /// Non-null while the window exists; the closing handlers and the select and close methods
        /// set it back to null. Wheel_Command sends wheel steps to the first non-null one of these
        /// three windows, in declaration order.
        /// </summary>
        internal ShuttlePro.frmSelect m_frmSelectRec = null; //Fenetre de sélection des playeur (recorder)
        internal ShuttlePro.frmLastClip m_frmLastClip = null; //Fenetre pour les denieres créations de clips enregistreur
        internal ShuttlePro.frmSelectXT m_frmSelectXT = null; //Fenetre de sélection des playeurs (lecteur)
        private string m_PlayerName;

        /// <summary>
        /// Reset to false by Dispose; otherwise it only changes through its property.
        /// </summary>
        private bool m_IsLinkedToClientDB = false;
        public bool IsLinkedToClientDB
        {
            get { return m_IsLinkedToClientDB; }
            set { m_IsLinkedToClientDB = value; }
        }

        /// <summary>
        /// Replacing the controller redirects every later command to the new channel; windows
        /// already open are not closed or rebuilt by the setter.
        /// </summary>
        public PlayerControler.CPlayerControler PlayerControler
        {
            get
            {
                return m_PlayerControler;
            }
            set
            {
                m_PlayerControler = value;
            }
        }

        public string PlayerName
        {
            get
            {
                return m_PlayerName;
            }
            set 
            {
                m_PlayerName = value;
            }
        }

        /// <summary>
        /// Static, so shared by every instance: true while the recorder/train window is open.
        /// ShowTrainSelect sets it; SelectTrain, CloseSelectFrm, Dispose and both FormClosing
        /// handlers clear it.
        /// </summary>
        private static bool m_TrainSelectViewIsActive = false;
        public static bool TrainSelectViewIsActive
        {
            get
            {
                return m_TrainSelectViewIsActive;
            }
        }

        /// <summary>
        /// Static flag for the channel window: ShowXTSelect sets it; SelectXT, CloseSelectFrm,
        /// Dispose and both FormClosing handlers clear it.
        /// </summary>
        private static bool m_ChannelSelectViewIsActive = false;
        public static bool ChannelSelectViewIsActive
        {
            get
            {
                return m_ChannelSelectViewIsActive;
            }
        }

        /// <summary>
        /// Static flag for the clip window: ShowSelectClip sets it only when clips were found;
        /// CloseLastClipFrm, m_frmLastClip_FormClosing and Dispose clear it, while
        /// m_frmSelect_FormClosing leaves it untouched.
        /// </summary>
        private static bool m_ClipListSelectViewIsActive = false;
        public static bool ClipListSelectViewIsActive
        {
            get
            {
                return m_ClipListSelectViewIsActive;
            }
        }

        /// <summary>
        /// Signatures used to marshal SelectClip (enter, shift-enter) and the controller-taking
        /// train methods through StaticMatrixFunction.DoInvoke and DoBeginInvoke.
        /// </summary>
        private delegate void delegateDoWithBoolBool(bool enter, bool shiftEnter);
        private delegate void delegatePlayerControler(PlayerControler.CPlayerControler _playerControler);
        private delegate void delegateShowSelect();

        #endregion

        #region Constructeurs, Destructeurs et Méthodes d'initialisation

        /// <summary>
        /// Builds a handler with no owning remote; the parts of SelectXT that go through m_RemoteB
        /// are then skipped, and the windows are built with a null remote.
        /// </summary>
        public RemoteBCommand(PlayerControler.CPlayerControler _PlayerControler)
            : this(_PlayerControler, null)
        {
        }

        /// <summary>
        /// The controller passed here can be swapped later through the PlayerControler property;
        /// PlayerName starts as an empty string rather than null.
        /// </summary>
        internal RemoteBCommand(PlayerControler.CPlayerControler _PlayerControler, CRemoteB _RemoteB)
        {
            m_LogType = (int)eLogType.RemoteB;
            m_PlayerControler = _PlayerControler;
            m_RemoteB = _RemoteB;

            m_PlayerName = "";
        }

        /// <summary>
        /// Tears down this handler: clears the link flag and the static view flags, closes each
        /// existing window, then drops the controller and remote references. Because the flags are
        /// static, clearing them here also re-enables commands on every other instance. The
        /// _Disposing argument does not change what happens. Any exception is logged and not
        /// rethrown, so later steps are skipped if an earlier one throws.
        /// </summary>
        public void Dispose(bool _Disposing)
        {
            try
            {
                m_IsLinkedToClientDB = false;

                m_ClipListSelectViewIsActive = false;
                m_ChannelSelectViewIsActive = false;
                m_TrainSelectViewIsActive = false;

                if (m_frmSelectXT != null)
                {
                    // Removing the handler before Close keeps m_frmSelect_FormClosing from running
                    // for this close, so it neither touches the fields nor raises
                    // EventSetOldModeWheel during disposal.
                    m_frmSelectXT.FormClosing -= new FormClosingEventHandler(this.m_frmSelect_FormClosing);
                    m_frmSelectXT.Close();
                    m_frmSelectXT = null;
                }
                if (m_frmSelectRec != null)
                {
                    m_frmSelectRec.FormClosing -= new FormClosingEventHandler(this.m_frmSelect_FormClosing);
                    m_frmSelectRec.Close();
                    m_frmSelectRec = null;
                }
                if (m_frmLastClip != null)
                {
                    // The clip window's own closing handler is detached the same way before Close,
                    // so it does not reset flags or raise EventSetOldModeWheel here.
                    m_frmLastClip.FormClosing -= new FormClosingEventHandler(this.m_frmLastClip_FormClosing);
                    m_frmLastClip.Close();
                    m_frmLastClip = null;
                }

                // Cleared after the windows are closed; any command that arrives later hits a null
                // controller and ends in its catch block.
                m_PlayerControler = null;
                m_RemoteB = null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Evenement
        //event que l'on envoi quand on change de player
        public event EventHandler EventChannelChange;

        internal event EventHandler EventSetOldModeWheel;

        // event que l'on gère pour envoyer un code erreur (ici Not Linked)
        internal event EventHandler EventSetBeep;
        #endregion 

        #region Methodes virtuelles Publics (Action des boutons Remote B)
        /// <summary>
        /// Base version sends nothing and only returns the toggled browsing state: true in gives
        /// false, false in gives true.
        /// </summary>
        public virtual bool Browse_Pressed(bool CurrentBrowsingModeActif)
        {
            return !CurrentBrowsingModeActif;
        }

        /// <summary>
        /// Sends Live in every listed diffusion mode, including NEARLINE_PLAYER, which
        /// Gang_Pressed, Pause_Pressed and Play_Pressed leave out. Other modes ignore the press
        /// without any message.
        /// </summary>
        public virtual void EE_Pressed()
        {
            try
            {
                // The link test is outermost: an unlinked channel posts REMOTEB_NOT_LINKED to the
                // matrix form and raises EventSetBeep whether or not a selection view is open.
                // Most handlers below use this same order.
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    // Any open selection window swallows the press silently; the flags are static,
                    // so a window opened by another instance blocks it too.
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYER ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_NEARLINE_PLAYER ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_PROTOCOL_P2_PLAYER ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_PROTOCOL_SONY)
                        {
                            m_PlayerControler.Live();
                            CLog.Log.AddLog(m_LogType, "treat EE_Pressed - Send Live on machine " + m_PlayerControler.PlayerSerialNumber + 
                                                     " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
                else
                {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Toggles gang state and reports the result on the OSD in green; NEARLINE_PLAYER is not in
        /// the accepted list here, unlike EE_Pressed.
        /// </summary>
        public virtual void Gang_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYER ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_PROTOCOL_P2_PLAYER ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_PROTOCOL_SONY)
                        {
                            // The return value chooses the feedback: true shows
                            // IPDIRECTOR_INFOMSG_GANG and logs a gang, false shows
                            // IPDIRECTOR_INFOMSG_UNGANG and logs an ungang.
                            if(m_PlayerControler.ToggleGangUngang())
                            {
                                //Log : gang
                                RenlaNix.StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_INFOMSG_GANG"), System.Drawing.Color.LawnGreen);
                                CLog.Log.AddLog(m_LogType, "treat Gang_Pressed - Gang Channel");
                            }
                            else
                            {
                                //Log : Ungang
                                RenlaNix.StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_INFOMSG_UNGANG"), System.Drawing.Color.LawnGreen);
                                CLog.Log.AddLog(m_LogType, "treat Gang_Pressed - Ungang Channel");
                            }
                        }
                    }
                }
                else
                {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Thread entry started by SendTo_Pressed. _param must be the target list; the item to send
        /// is taken from the player's current state, then each target is dispatched by its type.
        /// The whole body, lock included, sits inside a try, so an error on this thread is logged
        /// instead of escaping it.
        /// </summary>
        public void DoSendTo_Pressed(object _param)
        {
            // Becomes true only in the modes that yield an item to send; in any other mode the
            // target loop is skipped and nothing is sent.
            bool SelectionOK = false;
            // Holds exactly one ID: the current asset's ID in player and playout modes, or the
            // current playlist item's ID in playlist modes. The same list goes to every target in
            // the loop.
            List<int> AssetItem = new List<int>();

            try{
                // Both helpers are shared fields whose properties are set below and read by the
                // sends; holding this lock for the whole batch keeps another send thread from
                // changing them mid-batch.
                lock (m_SendTo)
                {
                if (_param is List<IPClipManager.SendToList.TreeItem>)
                {
                    List<IPClipManager.SendToList.TreeItem> _SendToList = (List<IPClipManager.SendToList.TreeItem>)_param;

                    if (m_PlayerControler.IsLinkedToPGM)
                    {
                        // Player and playout modes send an asset item: both helpers receive the
                        // train flag and the player's IN/OUT time codes, and the nearline helper
                        // also receives the user-set time-of-day IN/OUT.
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYER ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT)
                        {
                            m_SendTo.CurrentType = RenlaNix.CIPRemoteConstants.GridElementType.AssetItemElement;
                            m_SendTo.IsOnlyTrainSelectedCache = m_PlayerControler.IsTrainLoaded;
                            m_SendTo.TCIN = m_PlayerControler.TcIN;
                            m_SendTo.TCOUT = m_PlayerControler.TcOUT;

                            m_BckNearline.CurrentType = RenlaNix.CIPRemoteConstants.GridElementType.AssetItemElement;
                            m_BckNearline.IsOnlyTrainSelectedCache = m_PlayerControler.IsTrainLoaded;
                            m_BckNearline.TCIN = m_PlayerControler.TcIN;
                            m_BckNearline.TCOUT = m_PlayerControler.TcOUT;
                            // If InfoPlayer or its user-set time-of-day values are missing, this
                            // dereference throws before any target is processed and the batch ends
                            // in the outer catch.
                            m_BckNearline.TODTCIN = m_PlayerControler.InfoPlayer.InSetByUserTOD.Value;
                            m_BckNearline.TODTCOUT = m_PlayerControler.InfoPlayer.OutSetByUserTOD.Value;

                            SelectionOK = true;
                            AssetItem.Add(m_PlayerControler.CurrentAsset.ID.Value);
                        }
                        else if ( m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST ||
                                  m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST)
                        {
                            // Playlist modes switch both helpers to PlaylistElement and set their
                            // train cache to null; the ID comes from casting CurrentPlaylistElem
                            // to PlaylistElem, which throws if it is another type.
                            m_BckNearline.CurrentType = RenlaNix.CIPRemoteConstants.GridElementType.PlaylistElement;
                            m_SendTo.CurrentType = RenlaNix.CIPRemoteConstants.GridElementType.PlaylistElement;
                            m_SendTo.IsOnlyTrainSelectedCache = null;

                            m_BckNearline.IsOnlyTrainSelectedCache = null;

                            SelectionOK = true;
                            AssetItem.Add(((IpdDataObject.PlaylistElem)m_PlayerControler.CurrentPlaylistElem).PlaylistItemID.Value);
                        }


                        if (SelectionOK)
                        {
                            // Targets are handled in list order and an empty list sends nothing.
                            // Example: a Bin target then a Nearline target with no train loaded
                            // gives SendToBin and then SendToNearLine, both with the same one-ID
                            // list.
                            for (int i = 0; i < _SendToList.Count; i++)
                            {
                                switch (_SendToList[i].Type)
                                {
                                    case IPClipManager.SendToList.TreeItemType.Target:
                                    case IPClipManager.SendToList.TreeItemType.TargetGroup:
                                    case IPClipManager.SendToList.TreeItemType.CleanEdit:
                                    case IPClipManager.SendToList.TreeItemType.Braveren:
                                    case IPClipManager.SendToList.TreeItemType.XT:
                                    case IPClipManager.SendToList.TreeItemType.FCP:
                                    case IPClipManager.SendToList.TreeItemType.XmlReferencing:
                                        // All backup-unit targets go to archive, but only when
                                        // ICanSendToArchive allows it for this selection.
                                        if (m_SendTo.ICanSendToArchive(AssetItem))
                                        {
                                            // With a train loaded the archive send also carries
                                            // the user-set time-of-day IN/OUT, placed in new
                                            // TimeCode objects filled through SetValue.
                                            if (m_PlayerControler.IsTrainLoaded)
                                            {
                                                m_SendTo.TODTCIN = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                                                m_SendTo.TODTCOUT = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                                                m_SendTo.TODTCIN.SetValue(m_PlayerControler.InfoPlayer.InSetByUserTOD.Value);
                                                m_SendTo.TODTCOUT.SetValue(m_PlayerControler.InfoPlayer.OutSetByUserTOD.Value);
                                            }
                                            
                                            m_SendTo.SendToArchive(AssetItem, _SendToList[i].ID, -1);
                                        }
                                        break;
                                    case IPClipManager.SendToList.TreeItemType.Bin:
                                        // Bin targets are skipped entirely while a train is
                                        // loaded.
                                        if (!m_PlayerControler.IsTrainLoaded)
                                        {
                                            m_SendTo.SendToBin(AssetItem, _SendToList[i].ID);
                                        }
                                        break;
                                    case IPClipManager.SendToList.TreeItemType.Playlist:
                                        // The playlist target's own ID is not used: the item goes
                                        // to the user's default playlist, and the helper is first
                                        // given this channel's controller.
                                        m_SendTo.PlayerControler = m_PlayerControler;
                                        m_SendTo.SendToPL(AssetItem, (int)UserManager.CUserManager.UserManager.DefaultPlayList.ID);
                                        break;
                                    case IPClipManager.SendToList.TreeItemType.Nearline:
                                        // Nearline targets use the second helper, which in player
                                        // and playout modes also carries the time-of-day range set
                                        // above.
                                        m_BckNearline.SendToNearLine(AssetItem, _SendToList[i].ID);
                                        break;
                                }
                            } 
                        }
                    }
                }
                else
                {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
                }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns as soon as the thread starts; the outcome is not reported back, and failures
        /// appear only in the log.
        /// </summary>
        public virtual void SendTo_Pressed(List<IPClipManager.SendToList.TreeItem> _SendToList)
        {
            try
            {
                // A new thread is started on each press, with no queue or limit. Two quick presses
                // therefore start two sends, which run one after the other on the shared m_SendTo
                // and m_BckNearline.
                new Thread(new ParameterizedThreadStart(DoSendTo_Pressed)).Start((object)_SendToList);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Both accepted branches send CueIn and differ only in their log text. ON_AIR_PLAYLIST,
        /// player and playout modes are accepted; VDCP_PLAYLIST and the protocol modes ignore the
        /// press.
        /// </summary>
        public virtual void GotoIn_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST)
                        {
                            m_PlayerControler.CueIn();
                            CLog.Log.AddLog(m_LogType, "treat GotoIn_Pressed - Send GotoINFromRemoteB on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                        else if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYER ||
                                 m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT)
                        {
                            m_PlayerControler.CueIn();
                            CLog.Log.AddLog(m_LogType, "treat GotoIn_Pressed - Send GotoTc on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
                else
                {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Mirror of GotoIn_Pressed with CueOut: the same three modes are accepted and both
        /// branches send the same command.
        /// </summary>
        public virtual void GotoOut_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST)
                        {
                            m_PlayerControler.CueOut();
                            CLog.Log.AddLog(m_LogType, "treat GotoOut_Pressed - Send GotoOUTFromRemoteB on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                        else if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYER ||
                                 m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT)
                        {
                            m_PlayerControler.CueOut();
                            CLog.Log.AddLog(m_LogType, "treat GotoOut_Pressed - Send GotoTc on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
                else
                {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// No diffusion-mode test: Grab is sent in any mode once the channel is linked and no
        /// selection view is open, and nothing is logged.
        /// </summary>
        public virtual void Grab_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        m_PlayerControler.Grab();
                    }
                }
                else
                {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }

        }

        /// <summary>
        /// Two paths: playlist modes set the IN point through SetINFromShuttlePro; player and
        /// playout modes mark IN only when LockType is LOCK_NONE and then confirm with a green OSD
        /// message. A locked player gets no command and no message.
        /// </summary>
        public virtual void In_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST)
                        {
                            m_PlayerControler.SetINFromShuttlePro();
                            CLog.Log.AddLog(m_LogType, "treat In_Pressed - Send SetINFromShuttlePro on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                        else if ((m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYER ||
                                 m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT) &&
                                 m_PlayerControler.LockType == global::PlayerControler.LockType.LOCK_NONE)
                        {
                            m_PlayerControler.MarkIn();
                            RenlaNix.StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_INFOMSG_IN"), System.Drawing.Color.LawnGreen);
                            CLog.Log.AddLog(m_LogType, "treat In_Pressed - Send MarkIn on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
                else
                {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// ON_AIR_PLAYLIST clears IN at any speed, but VDCP_PLAYLIST only while InfoPlayer.SpeedN
        /// is 0. Example: a VDCP playlist running with SpeedN 600 fails both tests and nothing is
        /// sent.
        /// </summary>
        public virtual void ClearIn_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST ||
                            (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST && m_PlayerControler.InfoPlayer.SpeedN == 0))
                        {
                            m_PlayerControler.ClearINFromShuttlePro();
                            CLog.Log.AddLog(m_LogType, "treat ClearIn_Pressed - Send ClearINFromShuttlePro on machine " + m_PlayerControler.PlayerSerialNumber +
                                                        " channel " + m_PlayerControler.PlayerNumber);
                        }
                        else if ((m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYER ||
                                  m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT) &&
                                  m_PlayerControler.LockType == global::PlayerControler.LockType.LOCK_NONE)
                        {
                            m_PlayerControler.ClearIn();
                            RenlaNix.StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_INFOMSG_CLEARIN"), System.Drawing.Color.LawnGreen);
                            CLog.Log.AddLog(m_LogType, "treat ClearIn_Pressed - Send ClearIn on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
                else
	            {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
	            }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The first press opens the latest-clips window and at once loads the clip it has
        /// selected; a press while the window is open loads the clip now highlighted. The channel
        /// and train views block it, the open clip view does not.
        /// </summary>
        public virtual void LastClips_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_ChannelSelectViewIsActive && !m_TrainSelectViewIsActive)
                    {
                        if (m_ClipListSelectViewIsActive)
                        {
                            delegateDoWithBoolBool d = new delegateDoWithBoolBool(SelectClip);
                            StaticMatrixFunction.DoInvoke(d, false, false);
                            CLog.Log.AddLog(m_LogType, "LastClips_Pressed - Execute Select clip");
                        }
                        else
                        {
                            RenlaNix.CCShowDelegate.DelegateDoWithBool sC = new RenlaNix.CCShowDelegate.DelegateDoWithBool(ShowSelectClip);
                            // ShowSelectClip(false) clears any time-code search, so the SelectClip
                            // call below loads the clip without a start time code; when no clips
                            // are returned no new window is created or shown.
                            StaticMatrixFunction.DoInvoke(sC, false);

                            delegateDoWithBoolBool d = new delegateDoWithBoolBool(SelectClip);
                            StaticMatrixFunction.DoInvoke(d, false, false);
                            CLog.Log.AddLog(m_LogType, "LastClips_Pressed - show Select clip");
                        }
                    }
                }
                else
                {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Toggle: with the clip window open, the press closes it, which also clears the search
        /// time code; otherwise it opens the clips found at the player's current time code with no
        /// row selected. Loading then happens through LastClips_Pressed or a wheel move in that
        /// window.
        /// </summary>
        public virtual void SearchTC_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_ChannelSelectViewIsActive && !m_TrainSelectViewIsActive)
                    {
                        if (m_ClipListSelectViewIsActive)
                        {
                            RenlaNix.CCShowDelegate.DelegateDo cFrm = new RenlaNix.CCShowDelegate.DelegateDo(CloseLastClipFrm);
                            StaticMatrixFunction.DoInvoke(cFrm);
                        }
                        else
                        {
                            RenlaNix.CCShowDelegate.DelegateDoWithBool sC = new RenlaNix.CCShowDelegate.DelegateDoWithBool(ShowSelectClip);
                            StaticMatrixFunction.DoInvoke(sC,true);

                            CLog.Log.AddLog(m_LogType, "LastClips_Pressed - show Select clip");
                        }
                    }
                }
                else
                {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Does not test the train or channel view flags. With the clip window open, the
        /// highlighted clip goes through SelectClip with shift-enter set, so EnterPlaylist receives
        /// its ID; otherwise EnterPlaylist gets -1 and appends at the current position of the
        /// loaded default playlist.
        /// </summary>
        public virtual void InsertToPlaylist_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (m_ClipListSelectViewIsActive)
                    {
                        delegateDoWithBoolBool d = new delegateDoWithBoolBool(SelectClip);
                        StaticMatrixFunction.DoBeginInvoke(d, false, true);
                        CLog.Log.AddLog(m_LogType, "LastClips_Pressed - Execute Select clip");
                    }
                    else
                    {
                        EnterPlaylist(false, true, -1);
                    }
                }
                else
                {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Loop mode is toggled in any diffusion mode once linked and with no view open.
        /// </summary>
        public virtual void Loop_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    { 
                        m_PlayerControler.ChangeLoopMode();
                        CLog.Log.AddLog(m_LogType, "treat Loop_Pressed - Send Loop on machine " + m_PlayerControler.PlayerSerialNumber +
                                                   " channel " + m_PlayerControler.PlayerNumber);
                    }
                }
	            else
	            {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
	            }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Saves a new clip from the current IN/OUT in player and playout modes when the player is
        /// not locked; SaveNewClip is run through DoInvoke with the resolved pending-metadata
        /// choice.
        /// </summary>
        public virtual void New_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if ((m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYER ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT) && 
                            m_PlayerControler.LockType == global::PlayerControler.LockType.LOCK_NONE)
                        {
                            bool savePendingMetaData = false;
                            UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ENUM_ON_AIR_PENDING_METADATA, ref savePendingMetaData);
                            // Control.ModifierKeys reads the keyboard state at the moment of the
                            // press, so holding Ctrl inverts the stored preference for this press
                            // only. Example: setting true with Ctrl held gives SaveNewClip(false).
                            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                                savePendingMetaData = !savePendingMetaData;
                            RenlaNix.CCShowDelegate.DelegateDoWithBool sN = new RenlaNix.CCShowDelegate.DelegateDoWithBool(m_PlayerControler.SaveNewClip);
                            StaticMatrixFunction.DoInvoke(sN, savePendingMetaData);
                            CLog.Log.AddLog(m_LogType, "treat ENew_Pressed - Send SaveNewClip on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
	            else
	            {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
	            }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns true only when a command was sent. Playlist modes send Next(true); player and
        /// playout modes act only when browsing is off, going live on the next train when one is
        /// loaded and loading the next ganged clip otherwise. Example: ON_AIR_PLAYER with
        /// _BrowseActif true sends nothing and returns false.
        /// </summary>
        public virtual bool Next_Pressed(bool _BrowseActif, int _step)
        {
            bool send = false;
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST)
                        {
                            m_PlayerControler.Next(true);
                            send = true;
                            CLog.Log.AddLog(m_LogType, "treat Next_Pressed - Send Next on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                        else if ((m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYER ||
                                  m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT) &&
                                  !_BrowseActif)
                        {
                            if (m_PlayerControler.IsTrainLoaded)
                            {
                                m_PlayerControler.LiveOnNextTrain();
                                send = true;
                                CLog.Log.AddLog(m_LogType, "treat Next_Pressed - Send LiveOnNextTrain on machine " + m_PlayerControler.PlayerSerialNumber +
                                                           " channel " + m_PlayerControler.PlayerNumber);
                            }
                            else
                            {
                                if (!_BrowseActif)
                                {
                                    m_PlayerControler.LoadNextGangedClip();
                                    send = true;
                                    CLog.Log.AddLog(m_LogType, "treat Next_Pressed - Send LoadNextGangedClip on machine " + m_PlayerControler.PlayerSerialNumber +
                                                           " channel " + m_PlayerControler.PlayerNumber);
                                }
                            }       
                        }
                    }
                }
	            else
	            {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
	            }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return send;
        }

        /// <summary>
        /// Same split as In_Pressed for the OUT point: SetOUTFromShuttlePro in playlist modes,
        /// MarkOut with a green OSD message in unlocked player and playout modes.
        /// </summary>
        public virtual void Out_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    { 
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST)
                        {
                            m_PlayerControler.SetOUTFromShuttlePro();
                            CLog.Log.AddLog(m_LogType, "treat Out_Pressed - Send SetOUTFromShuttlePro on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                        else if ((m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYER ||
                                 m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT) &&
                                 m_PlayerControler.LockType == global::PlayerControler.LockType.LOCK_NONE)
                        {
                            m_PlayerControler.MarkOut();
                            RenlaNix.StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_INFOMSG_OUT"), System.Drawing.Color.LawnGreen);
                            CLog.Log.AddLog(m_LogType, "treat Out_Pressed - Send MarkOut on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
	            else
	            {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
	            }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Unlike ClearIn_Pressed, VDCP_PLAYLIST clears OUT at any speed; player and playout modes
        /// need LOCK_NONE and confirm on the OSD.
        /// </summary>
        public virtual void ClearOut_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST)
                        {
                            m_PlayerControler.ClearOUTFromShuttlePro();
                            CLog.Log.AddLog(m_LogType, "treat ClearOut_Pressed - Send ClearOUTFromShuttlePro on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                        else if ((m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYER ||
                                  m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT) &&
                                  m_PlayerControler.LockType == global::PlayerControler.LockType.LOCK_NONE)
                        {
                            m_PlayerControler.ClearOut();
                            RenlaNix.StaticMatrixFunction.matrix.DisplayOSD(JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_INFOMSG_CLEAROUT"), System.Drawing.Color.LawnGreen);
                            CLog.Log.AddLog(m_LogType, "treat ClearOut_Pressed - Send ClearOut on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
	            else
	            {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
	            }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Pauses by playing at 0/600, which the log names Still; the accepted modes match
        /// Gang_Pressed, so NEARLINE_PLAYER ignores it.
        /// </summary>
        public virtual void Pause_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYER ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_PROTOCOL_P2_PLAYER ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_PROTOCOL_SONY)
                        {
                            m_PlayerControler.Play(0, 600, true, false);
                            CLog.Log.AddLog(m_LogType, "treat Pause_Pressed - Send Still on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
	            else
	            {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
	            }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Player, playout and the two protocol modes get Play(600, 600), logged as 100%; playlist
        /// modes instead start the playlist with PlayFromShuttlePro. NEARLINE_PLAYER gets nothing.
        /// </summary>
        public virtual void Play_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYER ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_PROTOCOL_P2_PLAYER ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_PROTOCOL_SONY)
                        {
                            m_PlayerControler.Play(600, 600, true, false);
                            CLog.Log.AddLog(m_LogType, "treat Play_Pressed - Send Play 100% on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                        else if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST ||
                                 m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST)
                        {
                            m_PlayerControler.PlayFromShuttlePro();
                            CLog.Log.AddLog(m_LogType, "treat Play_Pressed - Send Play Playlist on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
	            else
	            {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
	            }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// PlayVar is sent in any diffusion mode once linked and with no view open.
        /// </summary>
        public virtual void PlayVar_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    { 
                        m_PlayerControler.PlayVar();
                        CLog.Log.AddLog(m_LogType, "treat PlayVar_Pressed - Send Loop on machine " + m_PlayerControler.PlayerSerialNumber +
                                                   " channel " + m_PlayerControler.PlayerNumber);
                    }
                }
	            else
	            {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
	            }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Unlike Next_Pressed, the view flags are tested before the link, so with a selection
        /// window open an unlinked channel gets neither the error nor the beep. Returns true only
        /// when a command was sent; the playlist branch writes no log line.
        /// </summary>
        public virtual bool Prev_Pressed(bool _BrowseActif, int _step)
        {
            bool send = false;
            try
            {
                if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                {
                    if (m_PlayerControler.IsLinkedToPGM)
                    {
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST)
                        {
                            m_PlayerControler.GotoPreviousPlaylist();
                            send = true;
                        }
                        else if ((m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYER ||
                                  m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT) &&
                                  !_BrowseActif)
                        {
                            if (m_PlayerControler.IsTrainLoaded)
                            {
                                m_PlayerControler.LiveOnPreviousTrain();
                                send = true;
                                CLog.Log.AddLog(m_LogType, "treat Prev_Pressed - Send LiveOnPreviousTrain on machine " + m_PlayerControler.PlayerSerialNumber +
                                                           " channel " + m_PlayerControler.PlayerNumber);
                            }
                            else
                            {
                                m_PlayerControler.LoadPreviousGangedClip();
                                send = true;
                                CLog.Log.AddLog(m_LogType, "treat Prev_Pressed - Send LoadPreviousGangedClip on machine " + m_PlayerControler.PlayerSerialNumber +
                                                           " channel " + m_PlayerControler.PlayerNumber);
                            }       
                        }
                    }
                    else
                    {
                        // on demande de revenir a l'état initial
                        ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                        // on lance l'event demander de changement d'état du remote b en init
                        if (EventSetBeep != null)
                            EventSetBeep(this, null);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return send;
        }

        /// <summary>
        /// PreviewTransition is sent in the two playlist modes only; every other mode ignores the
        /// press.
        /// </summary>
        public virtual void PrevTrans_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST)
                        { 
                            m_PlayerControler.PreviewTransition();
                            CLog.Log.AddLog(m_LogType, "treat Next_Pressed - Send Next on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
                else
                {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// RecuePlaylist is sent in the two playlist modes only.
        /// </summary>
        public virtual void Recue_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST)
                        { 
                            m_PlayerControler.RecuePlaylist();
                            CLog.Log.AddLog(m_LogType, "treat Recue_Pressed - Send Recue on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
	            else
	            {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
	            }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Return is sent in any diffusion mode once linked and with no view open.
        /// </summary>
        public virtual void Return_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        m_PlayerControler.Return();
                        CLog.Log.AddLog(m_LogType, "treat PlayVar_Pressed - Send Loop on machine " + m_PlayerControler.PlayerSerialNumber +
                                                   " channel " + m_PlayerControler.PlayerNumber);
                    }
                }
	            else
	            {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
	            }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Has no link test, so it also works on an unlinked channel. Toggle: the first press opens
        /// the channel window, a press while it is open applies the highlighted channel. It is
        /// blocked while the train or clip view is open, and both steps are queued through
        /// DoBeginInvoke.
        /// </summary>
        public virtual void SelPgm_Pressed()
        {
            try
            {
                if (!m_TrainSelectViewIsActive && !m_ClipListSelectViewIsActive)
                {
                    if (m_ChannelSelectViewIsActive)
                    {
                        RenlaNix.CCShowDelegate.DelegateDo d = new RenlaNix.CCShowDelegate.DelegateDo(SelectXT);
                        StaticMatrixFunction.DoBeginInvoke(d);

                        CLog.Log.AddLog(m_LogType, "SelPgm_Pressed - Execute Select Channel");
                    }
                    else
                    {
                        RenlaNix.CCShowDelegate.DelegateDo sf = new RenlaNix.CCShowDelegate.DelegateDo(ShowXTSelect);
                        StaticMatrixFunction.DoBeginInvoke(sf);

                        CLog.Log.AddLog(m_LogType, "SelPgm_Pressed - show Select Channel");
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Accepts the same modes as EE_Pressed and is blocked only by the channel view; an open
        /// clip view does not stop the train window from opening. A second press while it is open
        /// goes live on the highlighted train.
        /// </summary>
        public virtual void SelRec_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if ((m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYER ||
                        m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT ||
                        m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_NEARLINE_PLAYER ||
                        m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST ||
                        m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST ||
                        m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_PROTOCOL_P2_PLAYER ||
                        m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_PROTOCOL_SONY) &&
                       !m_ChannelSelectViewIsActive)
                    {
                        if (m_TrainSelectViewIsActive)
                        {
                            delegatePlayerControler d = new delegatePlayerControler(SelectTrain);
                            // The controller is passed as an argument evaluated now, so a later
                            // change to PlayerControler does not redirect this queued selection.
                            StaticMatrixFunction.DoBeginInvoke(d, m_PlayerControler);
                            
                            CLog.Log.AddLog(m_LogType, "treat SelRec_Pressed - Execute Select Train");
                        }
                        else
                        {
                            delegatePlayerControler d = new delegatePlayerControler(ShowTrainSelect);
                            StaticMatrixFunction.DoBeginInvoke(d, m_PlayerControler);

                            CLog.Log.AddLog(m_LogType, "treat SelRec_Pressed - show Select Train");
                        }
                    }
                }
                else
                {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Skip is sent in the two playlist modes only.
        /// </summary>
        public virtual void Skip_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST)
                        {
                            m_PlayerControler.Skip();
                            CLog.Log.AddLog(m_LogType, "treat Next_Pressed - Send Next on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
	            else
	            {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
	            }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// SnapToLive is sent in any diffusion mode once linked and with no view open.
        /// </summary>
        public virtual void Snap_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        m_PlayerControler.SnapToLive();
                        CLog.Log.AddLog(m_LogType, "treat PlayVar_Pressed - Send Loop on machine " + m_PlayerControler.PlayerSerialNumber +
                                                   " channel " + m_PlayerControler.PlayerNumber);
                    }
                }
	            else
	            {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
	            }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// SynchronizeGangChannel is sent in player, playout and both playlist modes; the nearline
        /// and protocol modes ignore it.
        /// </summary>
        public virtual void Sync_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYER ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST)
                        {
                            m_PlayerControler.SynchronizeGangChannel();
                            CLog.Log.AddLog(m_LogType, "treat Sync_Pressed - Send SynchronizeGangChannel on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
	            else
	            {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
	            }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }

        /// <summary>
        /// Take is sent in any diffusion mode once linked and with no view open.
        /// </summary>
        public virtual void Take_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        m_PlayerControler.Take();
                        CLog.Log.AddLog(m_LogType, "treat Take_Pressed - Send Loop on machine " + m_PlayerControler.PlayerSerialNumber +
                                                   " channel " + m_PlayerControler.PlayerNumber);
                    }
                }
	            else
	            {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
	            }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Updates the loaded clip in player and playout modes, and refuses when the current item
        /// is a train.
        /// </summary>
        public virtual void Update_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYER ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT)
                        {
                            // A train posts REMOTEB_CANNOT_UPDATE_TRAIN instead of updating; the
                            // log line below is written in both cases. A null CurrentAssetItem
                            // throws here and is logged.
                            if (m_PlayerControler.CurrentAssetItem.IsTrain.Value)
                            {
                                ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_CANNOT_UPDATE_TRAIN");
                            }
                            else
                            {
                                m_PlayerControler.UpdateClip();
                            }
                            CLog.Log.AddLog(m_LogType, "treat Take_Pressed - Send Loop on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
                else
                {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Methodes virtuelles Publics (Action des directions)
        /// <summary>
        /// Closes whichever selection windows are visible without selecting anything, and needs no
        /// link. Both select windows go through CloseSelectFrm, which closes every visible one of
        /// the two, so when both are open the second queued call finds nothing left to close.
        /// </summary>
        public virtual void Menu_Pressed()
        {
            try
            {
                if (m_frmSelectRec != null && m_frmSelectRec.Visible)
                {
                    RenlaNix.CCShowDelegate.DelegateDo d = new RenlaNix.CCShowDelegate.DelegateDo(CloseSelectFrm);
                    StaticMatrixFunction.DoBeginInvoke(d);
                }

                if (m_frmSelectXT != null && m_frmSelectXT.Visible)
                {
                    RenlaNix.CCShowDelegate.DelegateDo d = new RenlaNix.CCShowDelegate.DelegateDo(CloseSelectFrm);
                    StaticMatrixFunction.DoBeginInvoke(d);
                }

                if (m_frmLastClip != null && m_frmLastClip.Visible)
                {
                    RenlaNix.CCShowDelegate.DelegateDo d = new RenlaNix.CCShowDelegate.DelegateDo(CloseLastClipFrm);
                    StaticMatrixFunction.DoBeginInvoke(d);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Tries each case in priority order and runs only the first match: visible train window,
        /// visible channel window, visible clip window, exactly one save-clip form, then a direct
        /// append to the default playlist. Example: no window open, linked, default playlist set
        /// and a current item that is not a train gives AppendClipToPlaylist(default, item ID); a
        /// train gives AppendLiveToPlaylist(default).
        /// </summary>
        public virtual void Enter_Pressed()
        {
            try
            {
                if (m_frmSelectRec != null && m_frmSelectRec.Visible)
                {
                    if (m_TrainSelectViewIsActive)
                    {
                        RenlaNix.CCShowDelegate.DelegateDo d = new RenlaNix.CCShowDelegate.DelegateDo(SelectTrain);
                        // DelegateDo takes no argument, so the parameterless SelectTrain overload
                        // is bound here and uses the current m_PlayerControler.
                        StaticMatrixFunction.DoBeginInvoke(d);
                    }
                }
                else if (m_frmSelectXT != null && m_frmSelectXT.Visible)
                {
                    if (m_ChannelSelectViewIsActive)
                    {
                        RenlaNix.CCShowDelegate.DelegateDo d = new RenlaNix.CCShowDelegate.DelegateDo(SelectXT);
                        StaticMatrixFunction.DoBeginInvoke(d);
                    }
                }
                else if (m_frmLastClip != null && m_frmLastClip.Visible)
                {
                    delegateDoWithBoolBool d = new delegateDoWithBoolBool(SelectClip);
                    // enter=true sends the highlighted clip to EnterPlaylist, which appends it to
                    // the default playlist instead of loading it on the player.
                    StaticMatrixFunction.DoBeginInvoke(d, true, false);
                }
                else
                {
                    IpdInterfaces.IContainerForm[] iCFList = ComponentManager.CComponentManager.componentManager.GetAllIContainerFormFromType<IPClipManager.frmSaveClip>();
                    // Applied only when exactly one save-clip form is open; with none or several,
                    // the press falls through to the playlist append below.
                    if (iCFList != null && iCFList.Length == 1)
                    {
                        RenlaNix.CCShowDelegate.DelegateDo d = new RenlaNix.CCShowDelegate.DelegateDo(((IPClipManager.frmSaveClip)iCFList[0]).Apply);
                        StaticMatrixFunction.DoBeginInvoke(d);
                    }
                    else if (m_PlayerControler.IsLinkedToPGM && UserManager.CUserManager.UserManager.DefaultPlayList != null &&
                        m_PlayerControler.CurrentAssetItem != null)
                    {
                        if (!m_PlayerControler.CurrentAssetItem.IsTrain.Value)
                        {
                            m_PlayerControler.AppendClipToPlaylist(UserManager.CUserManager.UserManager.DefaultPlayList.ID.Value, m_PlayerControler.CurrentAssetItem.ID.Value);
                        }
                        else
                        {
                            m_PlayerControler.AppendLiveToPlaylist(UserManager.CUserManager.UserManager.DefaultPlayList.ID.Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public virtual bool SelectCurrentItem_Pressed(bool _IsClearActif)
        {
            // Base version selects nothing and reports false to the caller.
            return false;
        }

        /// <summary>The element selected in the handler's database grid; a handler without a grid has none.</summary>
        public virtual void GetClientDBSelectedElemID(out int _ID, out RenlaNix.CIPRemoteConstants.GridElementType _Type)
        {
            _ID = -1;
            _Type = RenlaNix.CIPRemoteConstants.GridElementType.ENone;
        }
        
        /// <summary>
        /// With any selection window visible it closes the visible ones; only when none is visible
        /// does it cancel a single open save-clip form. Nothing is sent to the player and no link
        /// is required.
        /// </summary>
        public virtual void Clear_Pressed()
        {
            try
            {
                if ((m_frmSelectRec != null && m_frmSelectRec.Visible) ||
                    (m_frmSelectXT != null && m_frmSelectXT.Visible) ||
                    (m_frmLastClip != null && m_frmLastClip.Visible))
                {
                    if (m_frmSelectRec != null && m_frmSelectRec.Visible)
                    {
                        RenlaNix.CCShowDelegate.DelegateDo d = new RenlaNix.CCShowDelegate.DelegateDo(CloseSelectFrm);
                        StaticMatrixFunction.DoBeginInvoke(d);
                    }
                    if (m_frmSelectXT != null && m_frmSelectXT.Visible)
                    {
                        RenlaNix.CCShowDelegate.DelegateDo d = new RenlaNix.CCShowDelegate.DelegateDo(CloseSelectFrm);
                        StaticMatrixFunction.DoBeginInvoke(d);
                    }
                    if (m_frmLastClip != null && m_frmLastClip.Visible)
                    {
                        RenlaNix.CCShowDelegate.DelegateDo d = new RenlaNix.CCShowDelegate.DelegateDo(CloseLastClipFrm);
                        StaticMatrixFunction.DoBeginInvoke(d);
                    }
                }
                else
                {
                    IpdInterfaces.IContainerForm[] iCFList = ComponentManager.CComponentManager.componentManager.GetAllIContainerFormFromType<IPClipManager.frmSaveClip>();
                    if (iCFList != null && iCFList.Length == 1)
                    {
                        RenlaNix.CCShowDelegate.DelegateDo d = new RenlaNix.CCShowDelegate.DelegateDo(((IPClipManager.frmSaveClip)iCFList[0]).Cancel);
                        StaticMatrixFunction.DoBeginInvoke(d);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Methodes virtuelles Publics (Wheel)
        /// <summary>
        /// Normal mode is passed, which the two-argument form treats as forcing the requested
        /// speed.
        /// </summary>
        public virtual void Wheel_Command(WheelController.DoCommandData _DoCommandData)
        {
            Wheel_Command(_DoCommandData, RenlaNix.CIPRemoteConstants.RemoteBWheelMode.Normal);
        }

        /// <summary>
        /// Wheel input goes to the first existing window in the order train list, channel list,
        /// clip list, and drives the player only when none exists; there is no link or view-flag
        /// test. In a window, a step of -19 to -1 moves up that many rows and 1 to 19 moves down; 0
        /// and steps of 20 or more in size are ignored. Example: Step -3 runs the loop at i = -3,
        /// -2, -1 and calls SelectPrevious three times.
        /// </summary>
        public virtual void Wheel_Command(WheelController.DoCommandData _DoCommandData, RenlaNix.CIPRemoteConstants.RemoteBWheelMode _WheelMode)
        {
            try
            {
                if (m_frmSelectRec != null)
                {
                    if (((WheelController.DoPlay)_DoCommandData).Step < 0 && ((WheelController.DoPlay)_DoCommandData).Step > -20)
                    {
                        for (int i = ((WheelController.DoPlay)_DoCommandData).Step;i < 0; i++)
                        {
                            m_frmSelectRec.SelectPrevious();
                        }
                    }
                    else if (((WheelController.DoPlay)_DoCommandData).Step > 0 && ((WheelController.DoPlay)_DoCommandData).Step < 20)
                    {
                        for (int i = ((WheelController.DoPlay)_DoCommandData).Step; i > 0; i--)
                        {
                            m_frmSelectRec.SelectNext();
                        }
                    }
                }
                else if (m_frmSelectXT != null)
                {
                    if (((WheelController.DoPlay)_DoCommandData).Step < 0 && ((WheelController.DoPlay)_DoCommandData).Step > -20)
                    {
                        for (int i = ((WheelController.DoPlay)_DoCommandData).Step; i < 0; i++)
                        {
                            m_frmSelectXT.SelectPrevious();
                        }
                    }
                    else if (((WheelController.DoPlay)_DoCommandData).Step > 0 && ((WheelController.DoPlay)_DoCommandData).Step < 20)
                    {
                        for (int i = ((WheelController.DoPlay)_DoCommandData).Step; i > 0; i--)
                        {
                            m_frmSelectXT.SelectNext();
                        }
                    }
                }
                else if (m_frmLastClip != null)
                {
                    if (((WheelController.DoPlay)_DoCommandData).Step < 0 && ((WheelController.DoPlay)_DoCommandData).Step > -20)
                    {
                        for (int i = ((WheelController.DoPlay)_DoCommandData).Step; i < 0; i++)
                        {
                            m_frmLastClip.SelectPrevious();
                        }
                        // In the clip window every wheel move also loads the newly highlighted
                        // clip, queued through DoBeginInvoke; a move in the other two windows only
                        // changes the highlight.
                        delegateDoWithBoolBool d = new delegateDoWithBoolBool(SelectClip);
                        StaticMatrixFunction.DoBeginInvoke(d, false, false);
                    }
                    else if (((WheelController.DoPlay)_DoCommandData).Step > 0 && ((WheelController.DoPlay)_DoCommandData).Step < 20)
                    {
                        for (int i = ((WheelController.DoPlay)_DoCommandData).Step; i > 0; i--)
                        {
                            m_frmLastClip.SelectNext();
                        }
                        delegateDoWithBoolBool d = new delegateDoWithBoolBool(SelectClip);
                        StaticMatrixFunction.DoBeginInvoke(d, false, false);
                    }
                }
                else if (_DoCommandData is WheelController.DoPlay)
                {
                    // Normal and Mode3 always force the speed; other modes force it only when the
                    // numerator equals the denominator, set in the else branch below.
                    bool forceSpeed = false;
                    if (_WheelMode == RenlaNix.CIPRemoteConstants.RemoteBWheelMode.Mode3 || _WheelMode == RenlaNix.CIPRemoteConstants.RemoteBWheelMode.Normal)
                    {
                        forceSpeed = true;
                    }
                    // Outside Mode1, an equal numerator and denominator on an on-air player goes
                    // live instead of playing. Example: Normal mode, PS_ON_AIR, 600/600 gives
                    // Live(); Mode1 with 600/600 gives Play(600, 600, true, ...); Mode1 with
                    // 300/600 gives Play with forceSpeed false.
                    if (_WheelMode != RenlaNix.CIPRemoteConstants.RemoteBWheelMode.Mode1 &&
                        m_PlayerControler.StatePlayer == global::PlayerControler.enumStatePlayer.PS_ON_AIR &&
                        (((WheelController.DoPlay)_DoCommandData).SpeedN == ((WheelController.DoPlay)_DoCommandData).SpeedD))
                    { 
                        m_PlayerControler.Live();
                    }
                    else
                    {
                        if (((WheelController.DoPlay)_DoCommandData).SpeedN == ((WheelController.DoPlay)_DoCommandData).SpeedD)
                            forceSpeed = true;
                        m_PlayerControler.Play(((WheelController.DoPlay)_DoCommandData).SpeedN, ((WheelController.DoPlay)_DoCommandData).SpeedD, forceSpeed, false, false, true, _WheelMode);
                    }
                }
                else if (_DoCommandData is WheelController.DoStep)
                {
                    // Step commands move by Inc through DoStep regardless of wheel mode.
                    m_PlayerControler.DoStep(((WheelController.DoStep)_DoCommandData).Inc);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }
        #endregion
        
        #region Methodes virtuelles Publics (Clé)

        /// <summary>
        /// Switches the linked channel to the pressed source. A null source, an unlinked channel or
        /// an open selection view make it do nothing, and none of these cases beeps.
        /// </summary>
        public virtual void RecorderKey_Pressed(IpdDataObject.SourceItem _si)
        {
            try
            {
                if(_si != null)
                {
	                if (m_PlayerControler.IsLinkedToPGM && !m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {		
                        //Link sur le mode player
                        IpdDataObject.IDLSMEx idLSM = new IpdDataObject.IDLSMEx();
                        idLSM.LsmSerialNum.Value = _si.LsmSerialNum.Value;
                        // The camera name is derived from the source number through GetCameraName;
                        // LsmID is set to 0 for the request.
                        idLSM.Camera.Value = RenlaNix.CUtilities.GetCameraName(_si.Num.Value);
                        idLSM.LsmID.Value = 0;
                        // le player n'est pas en mode server 
                        if (m_PlayerControler.InfoPlayer.IdClip.Value.LsmID.Value == 0)
                        {
                            // Only a channel recording in playout mode passes false as the last
                            // DoChangePlayout argument; every other state or mode passes true.
                            if (m_PlayerControler.StatePlayer == global::PlayerControler.enumStatePlayer.PS_CD_RECORDING &&
                                m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYOUT)
                            {
                                //live sur un channel en enregistrement on change pas d'état
                                m_PlayerControler.DoChangePlayout(idLSM, false, true, false);
                            }
                            else
                            {
                                m_PlayerControler.DoChangePlayout(idLSM, false, true, true);
                            }
                        }
                        else
                        {
                            // When the current clip's LsmID is not 0, the source is taken live
                            // with Live(camera, serial) instead of a playout change.
                            m_PlayerControler.Live(idLSM.Camera.Value.ToString(), idLSM.LsmSerialNum.Value);
                            
                        }
	                }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }
        /// <summary>
        /// Does not require an existing link: it links the controller to the pressed player unless
        /// its serial number is int.MaxValue, then raises EventChannelChange in both cases. A null
        /// item or an open selection view makes it do nothing.
        /// </summary>
        public virtual void PlayerKey_Pressed(IpdDataObject.PlayerItem _pi)
        {
            try
            {
                if (_pi != null )
                {
	                if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if (_pi.LsmSerialNum.Value != int.MaxValue)
                        {
                            m_PlayerControler.LinkToPGM(_pi.LsmSerialNum.Value, _pi.Num.Value);
                        }

                        // Raised even when linking was skipped for an int.MaxValue serial number,
                        // so subscribers are told of a change that may not have happened.
                        if(EventChannelChange!= null) 
                            EventChannelChange(this, null);  
	                }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }

        #endregion

        #region Methodes virtuelles Publics (Extrapad DNI Soft et Joypad WorkgroupII)

        public virtual bool Browse_NextClip(int _step)
        {
            // Base version does not browse and reports false.
            return false;
        }

        public virtual bool Browse_PrevClip(int _step)
        {
            return false;
        }

        /// <summary>
        /// Loops the current playlist element on air, in the two playlist modes only.
        /// </summary>
        public virtual void LoopElem_Pressed()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST)
                        {
                            LicenceMgr.CLicenceMgr licence = new LicenceMgr.CLicenceMgr();
                            // A new licence manager is built on each press and option 50 is tested
                            // before the command; without the option the press is ignored without
                            // error or beep.
                            if (licence.IsOptionValid(50))
                            {
                                m_PlayerControler.LoopElemPlaylistOnAir();
                                CLog.Log.AddLog(m_LogType, "treat Next_Pressed - Send Next on machine " + m_PlayerControler.PlayerSerialNumber +
                                                           " channel " + m_PlayerControler.PlayerNumber);
                            }
                        }
                    }
                }
	            else
	            {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
	            }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// In the playlist modes only a log line is written; no player command is sent.
        /// </summary>
        public virtual void InsertElem_Pressed(int _assetItemID)
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        if (m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_VDCP_PLAYLIST ||
                            m_PlayerControler.ChannelDiffMode == global::PlayerControler.enumDiffModePlayer.ENUM_ON_AIR_PLAYLIST)
                        {
                            CLog.Log.AddLog(m_LogType, "treat InsertElem_Pressed - Send Next on machine " + m_PlayerControler.PlayerSerialNumber +
                                                       " channel " + m_PlayerControler.PlayerNumber);
                        }
                    }
                }
	            else
	            {
                    // on demande de revenir a l'état initial
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
	            }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        //Selection des ctrl joypad (gauche droite pour les selectionner)
        public virtual bool SelectNextCtrl()
        {
            // Base version has no controls to move between and reports false, as does
            // SelectPrevCtrl.
            return false;
        }

        public virtual bool SelectPrevCtrl()
        {
            return false;
        }
        #endregion

        #region events
        public virtual bool PrefilterCommand()
        {
            // Base version lets every command through by returning true.
            return true;
        }
        #endregion 

        #region Affichage des Frms
        /// <summary>
        /// Does nothing while the channel window is visible. Otherwise it builds a new window
        /// listing one channel per machine serial number, keeping only channels whose
        /// RoutageMachineNum is above 0, sorted by name, shows it centred on the first screen and
        /// sets the static channel flag. Errors are logged, and the database handle is destroyed in
        /// finally either way.
        /// </summary>
        public void ShowXTSelect()
        {
            CIpRemoteDb.CIpRemoteDb ipDb = null;

            try
            {
                ipDb = new CIpRemoteDb.CIpRemoteDb("ShowChannelSelect", m_LogType);

                if (m_frmSelectXT == null || 
                    (m_frmSelectXT != null && !m_frmSelectXT.Visible))
                {
                    m_frmSelectXT = new ShuttlePro.frmSelectXT(m_RemoteB);
                    // The closing handler clears the fields and flags whichever way this window is
                    // closed, including by the user.
                    m_frmSelectXT.FormClosing += new FormClosingEventHandler(this.m_frmSelect_FormClosing);
                    m_frmSelectXT.TopMost = true;

                    System.Collections.Generic.List<RenlaNix.CLsmInfo> lInfo = new System.Collections.Generic.List<RenlaNix.CLsmInfo>();
                    System.Collections.Generic.List<int> testNum = new System.Collections.Generic.List<int>();

                    RenlaNix.CLsmInfo[] recorderChannels = RecorderControler.CRecorderControler.GetRecorderChannels(true, true);
                    RenlaNix.CLsmInfo[] playerChannels = m_PlayerControler.getPlayerChannels(true, true);
                    
                    //gestion des machines secondaires
                    for (int i = 0; i < playerChannels.Length; i++)
                    {
                        // Players are scanned before recorders and testNum keeps the first channel
                        // seen per serial number, so a player channel hides a recorder channel of
                        // the same machine. Example: a player and a recorder both on serial 7 with
                        // RoutageMachineNum 1 leave only the player entry.
                        if (!testNum.Contains(playerChannels[i].LsmSerialNum) && playerChannels[i].RoutageMachineNum > 0)
                        {
                            testNum.Add(playerChannels[i].LsmSerialNum);
                            lInfo.Add(playerChannels[i]);
                        }
                    }
                    for (int i = 0; i < recorderChannels.Length; i++)
                    {
                        if (!testNum.Contains(recorderChannels[i].LsmSerialNum) && recorderChannels[i].RoutageMachineNum > 0)
                        {
                            testNum.Add(recorderChannels[i].LsmSerialNum);
                            lInfo.Add(recorderChannels[i]);
                        }
                    }

                    // CLsmInfoComparer orders the list by Name; List.Sort is not stable, so
                    // channels with equal names may appear in any order.
                    lInfo.Sort(CLsmInfoComparer);

                    m_frmSelectXT.UpdateXTList(lInfo.ToArray(), 0, 0);
                    ScreenManager.ScreenManager.CenterFormOnFirstScreen(m_frmSelectXT);
                    m_frmSelectXT.Show();

                    // Set only after Show returns; an exception before it leaves the flag false.
                    m_ChannelSelectViewIsActive = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipDb != null)
                    {
                        ipDb.Destroy();
                        ipDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Culture-sensitive comparison through String.CompareTo: a null Name on the second item
        /// sorts before any string, while a null Name on the first throws, and ShowXTSelect's catch
        /// logs it.
        /// </summary>
        private int CLsmInfoComparer(RenlaNix.CLsmInfo c1, RenlaNix.CLsmInfo c2)
        {
            return c1.Name.CompareTo(c2.Name);
        }

        /// <summary>
        /// Applies the channel highlighted in the channel window and closes the window. A channel
        /// with its own command object becomes the remote's active command; a routed channel
        /// without one is tied to its machine's function key; a channel with neither unlinks this
        /// controller and resets the function key. With no selection or a null m_RemoteB only the
        /// closing happens.
        /// </summary>
        private void SelectXT()
        {
            try
            {
                if (m_frmSelectXT != null)
                {
                    // The selection is read before Close, because closing runs
                    // m_frmSelect_FormClosing, which sets m_frmSelectXT to null.
                    ShuttleProChannel spChannel;

                    //Recuperation des infos du lecteur selectionné
                    spChannel = m_frmSelectXT.GetSelectedXT();
                    
                    //Fermeture et destruction du Form
                    m_frmSelectXT.Close();
                    // Close on a shown form raises FormClosing, so m_frmSelect_FormClosing has
                    // already cleared both select-window fields and raised EventSetOldModeWheel;
                    // these two lines set the same values again.
                    m_frmSelectXT = null;
                    m_ChannelSelectViewIsActive = false;

                    if (spChannel != null)
                    {
                        if (spChannel.RemoteBCommand != null)
                        {
                            if (null != m_RemoteB)
                            {
                                // A linked lo-res player keeps its link: only the remote's command
                                // object changes and no channel-change event is raised.
                                if (m_PlayerControler.IsLoResPlayer && m_PlayerControler.IsLinkedToPGM)
                                {
                                    m_RemoteB.RemoteBCommandOCX = spChannel.RemoteBCommand;
                                }
                                else
                                {
                                    // Any other controller is unlinked first when it is linked,
                                    // then the remote switches to the chosen channel's command
                                    // object and EventChannelChange is raised.
                                    if (m_PlayerControler.IsLinkedToPGM)
                                    {
                                        m_PlayerControler.UnLink();
                                    }
                                    
                                    //On associate la XT à la touche sélect PGM
                                    m_RemoteB.RemoteBCommandOCX = spChannel.RemoteBCommand;
                                    
                                    if (EventChannelChange != null)
                                        EventChannelChange(this, null);
                                }
                            }
                        }
                        else if (spChannel.RoutageMachineNum.Value != 0)
                        {
                            if (null != m_RemoteB)
                            {
                                // In this branch the channel's RemoteBCommand is null, so the
                                // remote's command object is cleared before the machine's serial
                                // number is bound to the function key.
                                m_RemoteB.RemoteBCommandOCX = spChannel.RemoteBCommand;
                                m_RemoteB.AssociateXTToFKey(spChannel.LsmSerialNumber.Value, true);
                            }
                        }
                        else //on connecte la xt avec aucun channel
                        {
                            if (null != m_RemoteB)
                            {
                                // No channel chosen: a linked controller is unlinked, with lo-res
                                // players also dropping the remote's command object, and
                                // EventChannelChange is raised. The function-key association is
                                // then reset with -1 and its status rechecked whether or not the
                                // controller was linked.
                                if (m_PlayerControler.IsLinkedToPGM)
                                {
                                    if (m_PlayerControler.IsLoResPlayer)
                                    {
                                        m_RemoteB.RemoteBCommandOCX = null;
                                    }
                                    
                                    m_PlayerControler.UnLink();
                                    if (EventChannelChange != null)
                                        EventChannelChange(this, null);
                                }
                                
                                m_RemoteB.AssociateXTToFKey(-1, true);
                                m_RemoteB.CheckFKeyStatus(true);
                            }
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
        /// Closes each visible select window of the two and clears its field and flag; a hidden
        /// window is left alone.
        /// </summary>
        private void CloseSelectFrm()
        {
            try
            {
                if (m_frmSelectRec != null && m_frmSelectRec.Visible)
                {
                    m_frmSelectRec.Close();
                    m_frmSelectRec = null;
                    m_TrainSelectViewIsActive = false;
                }

                if (m_frmSelectXT != null && m_frmSelectXT.Visible)
                {
                    m_frmSelectXT.Close();
                    m_frmSelectXT = null;
                    m_ChannelSelectViewIsActive = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Does nothing while the recorder window is visible. Otherwise it builds the window with
        /// the given controller's recorder channels, preselecting the current asset's virtual
        /// camera and serial number, shows it centred on the first screen and sets the static train
        /// flag. The database handle given to the window is destroyed in finally when this method
        /// ends.
        /// </summary>
        public void ShowTrainSelect(PlayerControler.CPlayerControler _playerControler)
        {
            CIpRemoteDb.CIpRemoteDb ipDb = null;

            try
            {
                ipDb = new CIpRemoteDb.CIpRemoteDb("ShowTrainSelect", m_LogType);

                if (m_frmSelectRec == null || 
                    (m_frmSelectRec != null && !m_frmSelectRec.Visible))
                {
                    m_frmSelectRec = new ShuttlePro.frmSelect(ipDb, m_RemoteB);
                    m_frmSelectRec.FormClosing += new FormClosingEventHandler(this.m_frmSelect_FormClosing);
                    m_frmSelectRec.TopMost = true;
                    IpdDataObject.IDLSMEx idLsmEx = new IpdDataObject.IDLSMEx();
                    // A null CurrentAsset throws here, before Show, so the window is not shown,
                    // the train flag stays false and only a log entry results.
                    idLsmEx.Camera.Value = _playerControler.CurrentAsset.VirtualCamera.Value;
                    idLsmEx.LsmSerialNum.Value = _playerControler.CurrentAsset.VirtualLsmSerialNum.Value;
                    m_frmSelectRec.UpdateRecorderList(_playerControler.getRecorderChannels(), idLsmEx);
                    ScreenManager.ScreenManager.CenterFormOnFirstScreen(m_frmSelectRec);
                    m_frmSelectRec.Show();
                    m_TrainSelectViewIsActive = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipDb != null)
                    {
                        ipDb.Destroy();
                        ipDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Does nothing while the clip window is visible. In time-code mode it asks for the clips
        /// at the player's current time code and records that time code and its type; otherwise it
        /// clears the search time code and asks for the latest created clips. The window and flag
        /// are set only when at least one clip comes back; an empty or null result shows nothing
        /// and gives no error.
        /// </summary>
        public void ShowSelectClip(bool _SearchTC)
        {
            try
            {
                if (m_frmLastClip == null ||
                    (m_frmLastClip != null && !m_frmLastClip.Visible))
                {
                    Settings.CSettingList.ModeId _ClipOrdering = Settings.CSettingList.ModeId.ENUM_SETTING_LAST_CLIP_CREATION;
                    
                    // _ClipOrdering starts as ENUM_SETTING_LAST_CLIP_CREATION and is passed by ref
                    // for the user's ordering setting; the window receives whatever value it holds
                    // afterwards.
                    UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ENUM_IPD_DIRECTOR_LAST_CLIP_ORDERING, ref _ClipOrdering);

                    PlayerControler.CClipSummary[] clipSummaries = null;
                    //si on fait une recherche par tc, on recherche les clips a ce TC
                    if (_SearchTC)
                    {
                        clipSummaries = m_PlayerControler.GetClipSearByCurrentTC();
                        m_CurrentTimeCodeSearch = m_PlayerControler.InfoPlayer.Tc.Value.PrimaryTc.Value;
                        m_CurrentTimeCodeType = m_PlayerControler.InfoPlayer.Tc.Value.PrimaryTcType.Value;
                    }
                    else
                    {
                        // Clearing the search time code makes SelectClip load clips from this list
                        // without a start time code.
                        m_CurrentTimeCodeSearch = TimeCode.Empty;
                        clipSummaries = m_PlayerControler.GetLastestCreatedClips();
                    }

                    if (null != clipSummaries && clipSummaries.Length > 0)
                    {
                        m_frmLastClip = new ShuttlePro.frmLastClip(clipSummaries, _ClipOrdering);
                        m_frmLastClip.FormClosing += new FormClosingEventHandler(this.m_frmLastClip_FormClosing);
                        m_frmLastClip.TopMost = true;
                        if (_SearchTC)
                        {
                            // A time-code search opens with the selection cleared, so nothing is
                            // highlighted until the user moves.
                            m_frmLastClip.ClearSelection();
                        }
                        ScreenManager.ScreenManager.CenterFormOnFirstScreen(m_frmLastClip);
                        m_frmLastClip.Show();
                        
                        m_ClipListSelectViewIsActive = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Selection (Train, XT ou dernières créations enregistreur

        /// <summary>
        /// Acts on the clip highlighted in the clip window and does nothing when there is no
        /// window. With enter or shift-enter the clip goes to EnterPlaylist; otherwise it is loaded
        /// on the player, at the search time code when the window came from a time-code search and
        /// without one otherwise.
        /// </summary>
        private void SelectClip(bool _enter, bool _shiftEnter)
        {
            int AssetItemIDForLoResPlayer = -1;
            try
            {
                if (m_frmLastClip != null)
                {
                    // The link is checked at selection time, not when the window opened; an
                    // unlinked channel gets the error and the beep while the window stays open.
                    if (m_PlayerControler.IsLinkedToPGM)
                    {
                        PlayerControler.CClipSummary lc = m_frmLastClip.GetSelectedClip();

                        if (_enter || _shiftEnter)
                        {
                            EnterPlaylist(_enter, _shiftEnter, lc.IPClipID);
                        }
                        else if(m_CurrentTimeCodeSearch != TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty)
                        {
                            // si on est en light on doit se verifier que le clip existe
                            if (m_PlayerControler.IsLoResPlayer)
                            {
                                // A lo-res player loads a different asset item of the same asset,
                                // looked up by GetAssetItemIDForLoResPlayer; -1 means none
                                // qualified and only an error is logged.
                                AssetItemIDForLoResPlayer = GetAssetItemIDForLoResPlayer(lc.IPClipID);
                                if (AssetItemIDForLoResPlayer > -1)
                                {
                                    m_PlayerControler.LoadClip(AssetItemIDForLoResPlayer, m_CurrentTimeCodeSearch, global::PlayerControler.CPlayerControler.GetPrimaryType(lc.LsmSerialNum, lc.LsmID, lc.Camera[0]));
                                }
                                else
                                {
                                    CLog.Log.AddError(m_LogType, "Cannot Load AssetItem for Player for this AssetItem ID ( " + lc.IPClipID + " )");
                                }
                            }
                            else
                            {
                                m_PlayerControler.LoadClip(lc.IPClipID, m_CurrentTimeCodeSearch, global::PlayerControler.CPlayerControler.GetPrimaryType(lc.LsmSerialNum, lc.LsmID, lc.Camera[0]));
                            }
                        }
                        else
                        {
                            // Latest-clips mode loads the clip by ID alone, with no time code or
                            // primary type.
                            m_PlayerControler.LoadClip(lc.IPClipID);
                        }

                    }
                    else
                    {
                        // on demande de revenir a l'état initial
                        ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                        // on lance l'event demander de changement d'état du remote b en init
                        if (EventSetBeep != null)
                            EventSetBeep(this, null);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns the first AssetItem ID of the same asset as _AssetItemID that passes the query's
        /// type and storage conditions, or -1 when the input is negative, no row matches or the
        /// query throws. Rows are ordered by Mode and then Type, both descending, so the highest
        /// Mode wins. Reader and database handle are closed in finally even after an error.
        /// </summary>
        private int GetAssetItemIDForLoResPlayer(int _AssetItemID)
        {
            string m_SqlString = string.Empty;
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader SqlAssetItemId = null;

            int RetVal = -1;
            try
            {
                if (_AssetItemID > -1)
                {
                    try
                    {
                        IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("Remote B GetAssetItemIDForLoResPlayer", this.m_LogType);
                        // The ID and the three byte values are passed after the SQL text for its
                        // four parameters. An item qualifies by its Type alone, or by the other
                        // Type when a Storage row with the required State and a non-null IpAddress
                        // has the item's serial number.
                        m_SqlString = "SELECT AssetItem.ID FROM AssetItem, MediaItem, Asset, Storage WHERE Asset.ID = AssetItem.AssetID AND MediaItem.ID = AssetItem.MediaItemID AND Storage.ID = MediaItem.StorageID AND Asset.ID IN (SELECT AssetID FROM AssetItem WHERE ID=@1) AND (AssetItem.Type=@2 OR (AssetItem.Type=@3 AND EXISTS(SELECT 0 FROM Storage WHERE State=@4 AND IpAddress is not null AND SerialNumber=AssetItem.LsmSerialNum))) ORDER BY AssetItem.Mode DESC, AssetItem.Type DESC ";
                        IpRemoteDb.Select(ref SqlAssetItemId, m_SqlString, _AssetItemID, (byte)2, (byte)1, (byte)2);
                        if (SqlAssetItemId != null && SqlAssetItemId.HasRows)
                        {
                            // Only the first row of the ordered result is read.
                            SqlAssetItemId.Read();
                            RetVal = SqlAssetItemId.GetInt32(0);
                        }
                    }
                    catch (Exception exc)
                    {
                        CLog.Log.AddException(m_LogType, exc);
                    }
                    finally
                    {
                        try
                        {
                            if (SqlAssetItemId != null)
                            {
                                SqlAssetItemId.Close();
                                SqlAssetItemId = null;
                            }
                            if (IpRemoteDb != null)
                            {
                                IpRemoteDb.Destroy();
                                IpRemoteDb = null;
                            }
                        }
                        catch (Exception exc)
                        {
                            CLog.Log.AddException(m_LogType, exc);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return RetVal;
        }

        /// <summary>
        /// Adds a clip to the user's default playlist. Plain enter appends clipID. Shift-enter
        /// needs a controller with the default playlist loaded, otherwise REMOTEB_DEF_PL_NOT_LOADED
        /// is posted; clipID -1, or a clip among this controller's current asset items while the
        /// loaded playlist's current element has an ID above 0, appends at that element's position,
        /// and any other clip is inserted on air by the controller holding the playlist.
        /// </summary>
        internal void EnterPlaylist(bool _enter, bool _shiftEnter, int clipID)
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                        // Without a default playlist, or with neither flag set, the method does
                        // nothing and reports no error.
                        if ((_enter || _shiftEnter) && UserManager.CUserManager.UserManager.DefaultPlayList != null)
                        {
                            if (_shiftEnter)
                            {
                                PlayerControler.CPlayerControler playerControlPlaylist = 
                                    global::PlayerControler.CPlayerControler.GetPlayerControlerWhithThisPlaylistLoaded(UserManager.CUserManager.UserManager.DefaultPlayList.ID.Value);

                                if (playerControlPlaylist != null)
                                {
                                    // On verifie si le clip courant appartient à la playlist par default
                                    // Si c'est le cas on le supprime et on ajoute le nouveau clip,
                                    // sinon on effectue un l'enregistrement au niveau de la position courant 

                                    bool playlistContainsClip = false;
                                    // Scans the current asset's items for clipID and stops at the
                                    // first match. Example: items 10 and 11 with clipID 11 set the
                                    // flag on the second check.
                                    for (int i = 0; i < m_PlayerControler.CurrentAsset.AssetItems.Count; i++)
                                    {
                                        if (m_PlayerControler.CurrentAsset.AssetItems[i].ID.Value == clipID)
                                        {
                                            playlistContainsClip = true;
                                            break;
                                        }
                                    }
                                    
                                    // Example: clipID -1 from InsertToPlaylist_Pressed
                                    // short-circuits straight to the append at the current
                                    // position; a clipID not found in the current asset goes to
                                    // InsertClipInPlaylistOnAir on the controller holding the
                                    // playlist.
                                    if (clipID == -1 || (playlistContainsClip && ((IpdDataObject.PlaylistElem)playerControlPlaylist.CurrentPlaylistElem).ID.Value > 0))
                                    {
                                        m_PlayerControler.AppendClipToPlaylist(UserManager.CUserManager.UserManager.DefaultPlayList.ID.Value, -1, (int)((IpdDataObject.PlaylistElem)playerControlPlaylist.CurrentPlaylistElem).IpdPosition.Value);
                                    }
                                    else
                                    {
                                        playerControlPlaylist.InsertClipInPlaylistOnAir(clipID);
                                    }
                                }
                                else
                                {
                                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_DEF_PL_NOT_LOADED");
                                }
                            }
                            else
                            {
                                m_PlayerControler.AppendClipToPlaylist(UserManager.CUserManager.UserManager.DefaultPlayList.ID.Value, clipID);
                            }
                        }
                }
                else
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "REMOTEB_NOT_LINKED");
                    // on lance l'event demander de changement d'état du remote b en init
                    if (EventSetBeep != null)
                        EventSetBeep(this, null);
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Closes the clip window if it is visible, then resets the clip flag and the search time
        /// code, so SelectClip no longer treats the next list as a time-code search.
        /// </summary>
        public void CloseLastClipFrm()
        {
            try
            {
                if (m_frmLastClip != null && m_frmLastClip.Visible)
                {
                    m_frmLastClip.Close();
                    m_frmLastClip = null;
                    m_ClipListSelectViewIsActive = false;
                    m_CurrentTimeCodeSearch = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        
        /// <summary>
        /// Parameterless overload bound by DelegateDo in Enter_Pressed; it uses the current
        /// controller.
        /// </summary>
        private void SelectTrain()
        {
            SelectTrain(m_PlayerControler);
        }
        /// <summary>
        /// Reads the highlighted train before closing the window, then goes live on it through
        /// EVENT_SELECT_TRAIN_Pressed only when all three views are clear; if the channel or clip
        /// view is still open the selection is dropped.
        /// </summary>
        private void SelectTrain(PlayerControler.CPlayerControler _playerControler)
        {
            try
            {
                if (m_frmSelectRec != null)
                {
                    CTrainInfo TrainInfo = m_frmSelectRec.GetSelectedTrain();

                    // Closing raises FormClosing, so m_frmSelect_FormClosing also clears the
                    // channel flag and field and raises EventSetOldModeWheel before the lines
                    // below run.
                    m_frmSelectRec.Close();
                    m_frmSelectRec = null;
                    m_TrainSelectViewIsActive = false;

                    if (!m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                    {
                        EVENT_SELECT_TRAIN_Pressed(TrainInfo,_playerControler);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public virtual void EVENT_SELECT_TRAIN_Pressed(CTrainInfo _TrainInfo)
        {
            // Uses the current controller at the time of the call.
            EVENT_SELECT_TRAIN_Pressed(_TrainInfo,m_PlayerControler);
        }
        /// <summary>
        /// Goes live on the train's camera, turned into text, and serial number. A null train, an
        /// unlinked controller or an open view make it do nothing. Being virtual, a subclass
        /// override also receives the calls made from SelectTrain.
        /// </summary>
        public virtual void EVENT_SELECT_TRAIN_Pressed(CTrainInfo _TrainInfo,PlayerControler.CPlayerControler _playerControler)
        {
            try
            {
                if (_TrainInfo != null && _playerControler.IsLinkedToPGM && !m_TrainSelectViewIsActive && !m_ChannelSelectViewIsActive && !m_ClipListSelectViewIsActive)
                {
                    _playerControler.Live(_TrainInfo.Camera.ToString(), _TrainInfo.SerialNum);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion


        #region Events des Frms
        /// <summary>
        /// Shared by both select windows and does not look at the sender: whichever window closes,
        /// both fields and both select flags are cleared and each stored window has this handler
        /// detached. EventSetOldModeWheel is raised last so subscribers see the cleared state.
        /// </summary>
        private void m_frmSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                m_TrainSelectViewIsActive = false;
                m_ChannelSelectViewIsActive = false;
                if (m_frmSelectXT != null)
                {
                    m_frmSelectXT.FormClosing -= new FormClosingEventHandler(this.m_frmSelect_FormClosing);
                    m_frmSelectXT = null;
                }
                if (m_frmSelectRec != null)
                {
                    m_frmSelectRec.FormClosing -= new FormClosingEventHandler(this.m_frmSelect_FormClosing);
                    m_frmSelectRec = null;
                }

                if (EventSetOldModeWheel != null)
                    EventSetOldModeWheel(this, null);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clears all three view flags, not only the clip one, detaches itself from the window and
        /// drops the reference before raising EventSetOldModeWheel.
        /// </summary>
        private void m_frmLastClip_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                m_ClipListSelectViewIsActive = false;

                m_ChannelSelectViewIsActive = false;

                m_TrainSelectViewIsActive = false;

                m_frmLastClip.FormClosing -= new FormClosingEventHandler(this.m_frmLastClip_FormClosing);
                m_frmLastClip = null;

                if (EventSetOldModeWheel != null)
                    EventSetOldModeWheel(this, null);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

    }
}
