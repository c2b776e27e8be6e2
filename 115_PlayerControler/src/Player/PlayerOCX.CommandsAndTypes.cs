/*
 * Prepares and runs calls into the software player control. CommandToSend stores a delegate and
 * its arguments so a call can be built now and run later with Send, which logs failures instead of
 * throwing them. SendEDLToOCX turns a playlist into an ordered list of such commands (clear, load
 * the EDL XML, go to the first clip) but does not run them. Other members unlink every controller
 * returned by GetAllLoResPlayerControlerEvenIfNotMain after a player dump, configure the control
 * at start-up, and convert a speed into a numerator over a fixed denominator. A nested view
 * implements the playlist view interface with no UI and passes on only update, delete and link
 * notifications as events.
 */
using CLog = Log.CLog;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Log;
using System.IO;
using RenlaNix;
using EdlManager;
using System.Runtime.InteropServices;
using IpdDataObject;
using IpdSPWrapper;
using System.Runtime.InteropServices.ComTypes;
using TorvoLinReturnCode;
using ErrorManager;

namespace PlayerControler.Player
{
    /// <summary>
    /// Holds one deferred call: a delegate plus the argument array handed to it. Instances are
    /// built in one place and run later by calling Send, so the call can be queued or reordered
    /// before it reaches the player.
    /// </summary>
    class CommandToSend
    {
        /// <summary>
        /// Only a tag carried with the command; Send reads neither Type nor WithLogs, so they
        /// matter only to code that inspects the command.
        /// </summary>
        public enum CommandType { Unknown, Step, RefreshInfoPlay, GotoTC, Play, Open, SetLimit, Close };
        public Delegate Delegate;
        public object[] Parameters;
        public bool WithLogs;
        public CommandType Type;
        /// <summary>
        /// Log category used when Send reports a failed call.
        /// </summary>
        int m_LogType = 110;

        /// <summary>
        /// In every constructor, leaving out _WithLogs gives true and leaving out _Type gives
        /// Unknown. With no extra arguments, params gives an empty array, which suits parameterless
        /// delegates such as DelegateVoidVoid.
        /// </summary>
        public CommandToSend(Delegate _Delegate, bool _WithLogs, params object[] _Parameters) 
        { 
            Delegate = _Delegate; 
            Parameters = _Parameters;
            WithLogs = _WithLogs;
            Type = CommandType.Unknown;
        }

        public CommandToSend(Delegate _Delegate, params object[] _Parameters)
        {
            Delegate = _Delegate;
            Parameters = _Parameters;
            WithLogs = true;
            Type = CommandType.Unknown;
        }

        public CommandToSend(CommandType _Type, Delegate _Delegate, bool _WithLogs, params object[] _Parameters)
        {
            Delegate = _Delegate;
            Parameters = _Parameters;
            WithLogs = _WithLogs;
            Type = _Type;
        }

        public CommandToSend(CommandType _Type, Delegate _Delegate, params object[] _Parameters)
        {
            Delegate = _Delegate;
            Parameters = _Parameters;
            WithLogs = true;
            Type = _Type;
        }

        /// <summary>
        /// DynamicInvoke checks Parameters against the delegate's signature at run time, so a wrong
        /// count or type fails here and not where the command was built. An exception raised inside
        /// the target reaches this catch wrapped in a TargetInvocationException. Every failure is
        /// logged and swallowed, and any return value is dropped, so the caller cannot tell whether
        /// the call succeeded.
        /// </summary>
        public void Send()
        {
            try
            {
                Delegate.DynamicInvoke(Parameters);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

           
        }

    }

    internal partial class PlayerOCX : PlayerBase, ShuttlePro.IShuttleProCommandHandler, MonitoringManager.IMonitorable, RemoteBInterface.IRemoteBCommandHandler
    {
        // --------------------- METHODS ---------------------

        // Permet d'envoyer l'édlà l'ocx
        private List<CommandToSend> SendEDLToOCX(PlaylistItem _playlistItem)
        {
            // Set only when a playlist was already linked (ID above 0) before relinking, and
            // decides below whether a GotoStart command is added.
            bool NeedToClose = false;

            // The commands are returned, not run; the caller must Send them in list order:
            // ClearPlaylist (only on relink), UpdateEdl, then GotoStart (only when NeedToClose is
            // set and a clip is found).
            List<CommandToSend> l_CommandsToSend = new List<CommandToSend>();

            try
            {
                // Relinks when the controller holds another playlist, or when the ID differs from
                // the last one sent. For example, controller on ID 5, new item ID 7: link to 7,
                // queue a clear, and set NeedToClose because 5 > 0.
                if (m_PlaylistControler.PlaylistItem.ID.Value != _playlistItem.ID.Value || _playlistItem.ID.Value != m_OldPlaylistItemID)
                {
                    if (m_PlaylistControler.PlaylistItem.ID.Value > 0)
                        NeedToClose = true;
                    
                    m_PlaylistControler.LinkToPlaylist(_playlistItem.ID.Value);

                    l_CommandsToSend.Add(new CommandToSend(new DelegateVoidVoid(m_PlayerOCX.PL_ClearPlaylist)));

                    // Remembers the ID so the next call with the same playlist skips the relink
                    // and clear and only resends the EDL.
                    m_OldPlaylistItemID = _playlistItem.ID.Value;
                }

                XmlDocument l_PlNode = new XmlDocument();

                CLog.Log.AddLog(m_LogType, "[SendEDLToOCX] CreatePlNode...");
                // The XML is rebuilt and sent on every call, whether or not the playlist changed.
                l_PlNode.AppendChild(EdlManager.EdlManager.CreatePlNode(_playlistItem, TimeCode.Empty, l_PlNode, CIPRemoteConstants.EdlExportMode.EDL_EXPORT_SIMPLE));
                CLog.Log.AddLog(m_LogType, "[SendEDLToOCX] CreatePlNode finished");

                // Runs before InnerXml is read, so its changes are in both the string sent and the
                // dump file.
                RenlaNix.XmlTools.RemoveXmlEmptyNamespace(l_PlNode.DocumentElement);

                l_CommandsToSend.Add(new CommandToSend(new DelegateVoidString(m_PlayerOCX.PL_UpdateEdl), l_PlNode.InnerXml));

                //debug purpose
                string DumpPath = "c:\\\\TORBETORLogs\\\\IP-Director\\\\IP-Director\\\\Log\\\\LastEdlSentToSoftwarePlayer.xml";

                // Writing the dump file is separate from sending. Any failure is only logged, and
                // the UpdateEdl command already queued stays in the list.
                try
                {
                    if (File.Exists(DumpPath)) File.Delete(DumpPath);
                    l_PlNode.Save(DumpPath);
                }
                catch (System.IO.IOException e)
                {
                    CLog.Log.AddException(m_LogType, string.Format("Access to {0} error.\n{1}", DumpPath, e.Message));
                }
                catch (System.UnauthorizedAccessException e)
                {
                    CLog.Log.AddException(m_LogType, string.Format("Unauthorized access to {0}.\n{1}", DumpPath, e.Message));
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }

                // This runs after LinkToPlaylist, so the search below reads the elements of the
                // playlist the controller now holds.
                if (NeedToClose == true)
                {
                    System.Guid l_ClipGuid = System.Guid.Empty;

                    // Takes the first element of type PLST_CLIP. If none exists, the GUID stays
                    // empty and no GotoStart is queued.
                    for (int i = 0; i < m_PlaylistControler.PlaylistItem.PlaylistElems.Count; i++)
                    {
                        if (m_PlaylistControler.PlaylistItem.PlaylistElems[i].Value.ElemType.Value == RenlaNix.CIPRemoteConstants.ElemPlsType.PLST_CLIP)
                        {
                            l_ClipGuid = m_PlaylistControler.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value;
                            break;
                        }
                    }

                    if (l_ClipGuid != System.Guid.Empty)
                        l_CommandsToSend.Add(new CommandToSend(new DelegateInt32String(m_PlayerOCX.PL_GotoStart), l_ClipGuid.ToString()));
                }
            }
            catch (Exception e)
            {
                // An exception here ends the method early, so the returned list holds only the
                // commands added before the failure and may even be empty.
                CLog.Log.AddException(m_LogType, e);
            }

            return l_CommandsToSend;
        }

        /// <summary>
        /// Records the dump error, then only schedules the unlinking with DoBeginInvoke. The
        /// handler returns without waiting for it.
        /// </summary>
        private void m_PlayerOCX_SPHasDumped()
        {
            try
            {
                CErrorManager.ErrorManager.AddError("CONTROLPANEL_ERROR_SP_HAS_DUMPED");
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(DoUnlinkCauseSPDump));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Unlinks every controller in the list. An exception from one UnLink ends the loop, so the
        /// controllers after it in the list stay linked.
        /// </summary>
        private void DoUnlinkCauseSPDump()
        {
            try
            {
                List<CPlayerControler> l_PlayerControlers = CPlayerControler.GetAllLoResPlayerControlerEvenIfNotMain();

                for (int i = 0; i < l_PlayerControlers.Count; i++)
                {
                    l_PlayerControlers[i].UnLink();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public RemoteBInterface.RemoteBCommand GetRemoteBCommand()
        {
            return m_RemoteBCommand;
        }

        // -------------------------- FUNCTIONS --------------------------

        /// <summary>
        /// Computes the best fraction for a given double.
        /// </summary>
        /// <param name="f">The number to convert to a fraction.</param>
        /// <param name="accuracy">Must be positive.</param>
        public short[] DecimalToFraction(double f, double accuracy)
        {
            // nom and den start at 0, so any exception below, including the size check, makes the
            // method return {0, 0}.
            int sgn;
            short den1, den2;
            short nom = 0, den = 0;

            try
            {
                //Initialization
                sgn = System.Math.Sign(f);
                // The sign is stripped here and put back at the end, so the expansion below works
                // only on positive values.
                f = System.Math.Abs(f);

                // A magnitude above 32767 would not fit the short result, so it is rejected. The
                // catch turns this into {0, 0}.
                if (f > short.MaxValue) throw new Exception("Speed is to big");

                //Take care of integers
                if (f == System.Math.Truncate(f))
                {
                    // Whole numbers, zero included, take this branch: 3.0 gives {3, 1} and -2.0
                    // gives {-2, 1}.
                    nom = (short)(sgn * f);
                    den = 1;
                }
                //Take care of undefined case : 'zero of square of something'
                else if (f < 1 * System.Math.Pow(10, -19))
                {
                    nom = 0;
                    den = 1;
                }
                //Take care of undefined case : 'infinite of cube of something'
                else if (f > 1 * System.Math.Pow(10, 19))
                {
                    nom = (short)(short.MaxValue * sgn);
                    den = 1;
                }
                // Now normal arithmetic happens
                else
                {
                    // Initialization
                    double z = f;
                    // den and den2 hold the current and previous convergent denominators of the
                    // continued fraction, and nom is worked out from den on each pass.
                    den = 1;
                    den2 = 0;

                    // While the accuracy is not high enough, 
                    // loop through more continued fractions.
                    while (!GoodAccuracyNumber(accuracy, nom, den, f, z))
                    {
                        // Get next divisor
                        z = 1 / (z - System.Math.Truncate(z));

                        // Calculate fractions
                        den1 = den;
                        // Next denominator = current denominator × integer part of z + previous
                        // denominator. Trace for 0.75: z becomes 1.333…, den 1, nom 1; then z is
                        // about 3, den 3×1+1 = 4, nom round(0.75×4) = 3, and the error 0 ends the
                        // loop with {3, 4}.
                        den = (short)(den * System.Convert.ToInt16(System.Math.Truncate(z)) + den2);
                        den2 = den1;
                        // The numerator comes from f and the new denominator, not from the
                        // previous numerator, so it is the nearest whole number for that
                        // denominator.
                        nom = (short)System.Math.Truncate(System.Math.Round(f * den));
                    }

                    // Puts the sign back, so -0.75 gives {-3, 4}.
                    nom = (short)(sgn * nom);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return new short[] { nom, den };
        }

        // Used for DecimalToFraction computation
        private bool GoodAccuracyNumber(double accuracy, int fraction_numerator, int fraction_denominator, double f, double z)
        {
            // Stops the expansion when the fraction is within accuracy of f, or when z has become
            // a whole number, meaning the expansion has nothing left to add. The first check sees
            // nom 0 over den 1, so its error equals f.
            return System.Math.Abs((double)(f - ((double)fraction_numerator / (double)fraction_denominator))) < accuracy || z == System.Math.Truncate(z);
        }

        /// <summary>
        /// Computes numerator and denominator from XTFraction system.
        /// </summary>
        /// <returns>Array of shorts : resp. numerator and denominator.</returns>
        public short[] FractionToXTFraction(short num, short den)
        {
            // The denominator is always SPEED_DENOMI, and only the numerator is scaled to it. For
            // example, num 1 and den 2 gives half of SPEED_DENOMI, rounded.
            short xt_num, xt_den;

            // Base value of Denominator is RenlaNix.CIPRemoteConstants.SPEED_DENOMI, we have to calculate Numerator's value
            xt_den = RenlaNix.CIPRemoteConstants.SPEED_DENOMI;
            // xt_den is turned into a double before the division by den, so any remainder is
            // kept until rounding. A den of 0 gives an infinite quotient, and it is not
            // checked here.
            xt_num = (short)Math.Round((1.0 * xt_den / den) * num);

            return new short[] { xt_num, xt_den };
        }


        /// <summary>
        /// Provides the playlist view interface with no UI for this player. Every member is a no-op
        /// or returns a neutral value, except PlaylistUpdated, PlaylistDeleted and
        /// NewPlaylistLinked, which re-raise the call as an event.
        /// </summary>
        class PlayerOCXPlaylistView : PlaylistControler.IPlaylistView
        {
            public event PlaylistUpdatedHandler ePlaylistUpdated;
            public event PlaylistDeleteddHandler ePlaylistDeleted;
            public event NewPlaylistLinkedHandler eNewPlaylistLinked;

            public void ClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser) { }
            public void LinkedChannelChanged() { }
            public void AddItemToLinkedClipMenu(int _IpClipID, string _LinkedClip, int nbChildItem) { }
            public void AddItemToPopupChannel(List<ToolStripItem> _Items) { }
            public void CancelEditDatagrid() { }
            public void ChangeCreationDate(DateTime _DateTime) { }
            public void ChangeDuration(int _DurationValue, byte _VideoFormat) { }
            public void ChangeEffectMenuStrip(bool _PGMPRV) { }
            public void ChangeEndTime(TimeCode _TC, byte _videoFormat) { }
            public void ChangeImgMode(RenlaNix.CIPRemoteConstants.LsmChannelImgMode _ImgMode) { }
            public void ChangeLoopButtonState(byte _LoopMode) { }
            public void ChangePasteState(bool _PasteState) { }
            public void ChangeStartTime(TimeCode _TC, byte _videoFormat) { }
            public void ChangeStateEndCueZone(byte _status, string _duration) { }
            public void ChangeStateGotoButtons(bool _GotoSate) { }
            public void ChangeStateMenuEndCue(bool _activated) { }
            public void ChangeStateMenuPostRoll(bool _activated, string _duration) { }
            public void ChangeStatePauseButton(bool _PauseState, RenlaNix.CIPRemoteConstants.LsmChannelImgMode _ImgMode) { }
            public void ChangeStatePlayButton(bool _PlayState)  { }
            public void ChangeStatePostRollZone(byte _status, string _duration) { }
            public void ChangeStatePreviewTransitionButton(bool _PreviewState) { }
            public void ChangeStateSkipButton(bool _SkipSate) { }
            public void CheckLockState() { }
            public void CheckPlaylistAtThisPosition(int _playlistItemID, int _ipdposition) { }
            public void ClearAllPopupChannel() { }
            public void ClearClipBoard() { }
            public void ClearLinkedClips() { }
            
            public LorviDor.IpdDataGridView ClipListDataGrid { get { return null; } }
            
            public void DisableEffectButton() { }
            public void DisableEndCueMenu() { }
            public void DisablePostRollMenu() { }
            public void EffectIsEnable(bool _EffectSate) { }
            public void EnableEffectButton() { }
            public void EnableOnAirClipList() { }
            public void EnterEditModeGoToTC() { }
            public void EnterEditModeTimeUntilTransition() { }
            public void FocusOnPlaylistPanel() { }
            public void ForceRedrawLockForm() { }

            /// <summary>
            /// Returns true so playlist features are not blocked by a licence check for this view.
            /// </summary>
            public bool GetLicencePlActivate() { return true; }

            public System.Drawing.Point GetMousePosition() { return System.Drawing.Point.Empty; }

            public delegate void PlaylistDeleteddHandler();
            public void PlaylistDeleted()
            {
                try
                {
                    // Raising the event inside try means an exception from a subscriber is logged
                    // under category 110 and does not reach the playlist controller. Any
                    // subscribers after the one that threw are not called.
                    if (ePlaylistDeleted != null)
                        ePlaylistDeleted();
                }
                catch(Exception e)
                {
                    Log.CLog.Log.AddException(110,e);
                }
            }

            public void RefreshClipStatus(List<PlaylistCtrlPlaylistElem> _Items) { }

            public delegate void NewPlaylistLinkedHandler(PlaylistItem _playlistItem);
            public void NewPlaylistLinked(PlaylistItem _playlistItem)
            {
                try
                {
                    if (eNewPlaylistLinked != null)
                        eNewPlaylistLinked(_playlistItem);
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(110, e);
                }
            }

            public delegate void PlaylistUpdatedHandler(PlaylistItem _playlistItem);
            public void PlaylistUpdated(PlaylistItem _playlistItem) 
            {
                try
                {
                    if (ePlaylistUpdated != null)
                        ePlaylistUpdated(_playlistItem);
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(110, e);
                }
            }
            
            public void Reinit(bool _AlsoChannelName) { }
            public void RemoveOldOnAirRow(uint _ElemId) { }
            /// <summary>
            /// Query members return empty or neutral values (empty lists, -1 for no selection, null
            /// controls, 0 counts), and callers must accept these.
            /// </summary>
            public List<int> ReorderSelectedItems(List<int> _Selectedrows) { return new List<int>(); }
            public void ResetPlaylistTransition() { }
            public int ScrollValue { get { return 0; } }
            public void SetAsActivePlaylistTitleBar() { }
            public void SetAsInActivePlaylistTitleBar() { }

            public void SetLoopMenu() { }
            public bool UnlinkchannelForSpecificTab(int _TabIndex, Control _parent) { return false; }
            public int VerifyChannel(int _ChannelNum, int _ChannelType, int _LsmSerialNumber) { return 0; }
            public void WaitingIconeSatusChanged(bool _Running) { }
            public void changeWindowName(string _Text) { }
            public void clipListNameChanged(string _ClipListName, string _LsmID) { }
            public void doCalculateGroupsTime() { }
            
            public int getClipListSelectedRow()
            {
                return -1;
            }
            
            public List<int> getClipListSelectedRows()
            {
                return new List<int>();
            }

            public PlaylistControler.ChannelInfos getSelectedChannel()
            {
                return new PlaylistControler.ChannelInfos();
            }

            public int getSelectedChannelID() { return -1; }
            public LorviDor.HightLightTracker m_HightLightTracker { get { return null; } }
            public void playingPostRoll(bool _isPlaying){}
            public void refreshAuxClip(string _clipinfo) { }
            public void repaintClipList(PlaylistItem _playlistItem) { }
            public void resetAllClipListItemsColors() { }
            public void resetMenu(int indexColumn, bool DisplayInsertLive) { }
            public void resetOnAirTimes() { }
            public void setAsRunLog(bool _stateAsRunLog) { }
            public void setClipListItemsColor(int _Index, int _ItemPosition) { }
            public void setConnectedChannel(string _Channel) { }
            public void setOnAIRItemsColor(uint _IdElem, int _ItemPosition) { }
            public void setOnlineProgressBar(int _percentage) { }
            public void setProgressBarVisible(bool _State) { }
            public bool IsLinkedToShuttle { get { return false; } set { } }
            public void LockChanged(LockType _LockType) { }
            public void LockClipListDataGrid(bool _status) { }
            public void LockClipListPanel(bool _LockState) { }
            public int MachineID { get { return 0; } }
            public void MaximiseMinimiseLoop(int _rowIndex) { }
            /// <summary>
            /// Both dialog members return Cancel without showing anything, so any question asked
            /// through this view is answered with Cancel.
            /// </summary>
            public DialogResult MessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton) 
            {
                return DialogResult.Cancel;
            }
            public DialogResult MessageBoxYesNo(string _texte, string _caption, MessageBoxButtons _button) 
            {
                return DialogResult.Cancel;
            }
            public void OnAirChanged(bool _OnAirState) { }
            public DataGridView OnAirDataGrid { get { return null; } }
            public Form ParentForm { get { return null; } }
            public int PlayerIndex { get { return 0; } }
            public void PlayerInfoChanged(CChannelInfos _ChannelInfo) { }
            public bool IsActiveControl() { return false; }
            public void setTcBreakBox(TimeCode _value) { }
            public void setTcCurtransitionBox(TimeCode _Value) { }
            public void setTcNexttranstionBox(TimeCode _Value) { }
            public void updateValueModeEdit(bool _EditMode) { }

        }

        static PlayerOCX()
        {
        }

        /// <summary>
        /// Two separate try blocks let the configuration run even when reading the version fails.
        /// </summary>
        private void DoInitOcx()
        {
            try
            {
                m_PlayerOCX.GetPlayerVersion(ref m_OcxVersion);

                CLog.Log.AddLog(m_LogType, "OCX Version : " + m_OcxVersion);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            try
            {
                m_PlayerOCX.SetConfig("fetchtype", "0");
                m_PlayerOCX.SetConfig("fieldtype", "1");
                m_PlayerOCX.SetConfig("isPerfPlayer", "1");
                m_PlayerOCX.SetConfig("cacheSize", "100");
                m_PlayerOCX.SetConfig("preloadSize", "4");
                m_PlayerOCX.SetConfig("videoparams", "-skipfield");
                m_PlayerOCX.SetConfig("ContextMenu", "0");


                // Called after the SetConfig calls, so the settings are in place before it is
                // enabled.
                m_PlayerOCX.SetSMEnable(true);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        enum MouseClickButton
        {
            LEFT = 1,
            RIGHT = 2
        }

        enum PlayerState
        {
            STATE_STOP,
            STATE_PLAY,
            STATE_FASTFORWARD,
            STATE_FASTREWIND,
            STATE_STEP
        }

        enum TimecodeKind
        {
            TC_CURRENT,
	        TC_FIRST,
	        TC_LAST,
	        TC_DURATION
        }

        enum TimeCodeKindSetup
        {
            TC_USR,
            TC_TOD,	/* Time of day */
            TC_LEGACY	/* Generic legacy to be used when there is no specific configuration */
        }

        enum VideoAspectRatioType
        {
            /// <summary>
            /// Value 1 has no name here, and 4:3 and 16:9 are fixed at 2 and 3.
            /// </summary>
            ASPECTRATIO_AUTO, ASPECTRATIO_4_3 = 2, ASPECTRATIO_16_9 = 3
        }

        enum AudioOutputChannelType
        {
            AUDIO_STEREO_1,
            AUDIO_STEREO_2,
            AUDIO_STEREO_3,
            AUDIO_STEREO_4,
        }

        enum VideoSystem
        {
            undefined,
            f23dot976fps,
            f24fpsFilm,
            f25fpsPAL,
            f29dot97fpsNTSC,
            f30fps,
            f50fps,
            f59dot94fps,
            f60fps
        }

        enum Errors
        {
            /// <summary>
            /// Media errors are offsets 1 to 4 above one shared base value, so their numbers can be
            /// matched against the codes the control returns.
            /// </summary>
            ERR_OK                  =  0,

            // med
            ERR_NO_MEDIA            =  (0x5AB000 +   1),
            ERR_FAILED_TO_OPEN      =  (0x5AB000 +   2),
            ERR_INVALID_TIMECODE    =  (0x5AB000 +   3),
            ERR_BAD_FILE_HEADER     =  (0x5AB000 +   4),

            // player states the same call reports while a media is open
            PLAY_OK = PlayerState.STATE_PLAY,
            PAUSE_OK = PlayerState.STATE_STOP,
        }

        /// <summary>
        /// These delegate types wrap player-control methods for CommandToSend. Because Send uses
        /// DynamicInvoke, each command's Parameters must match the delegate's parameter list in
        /// count and type.
        /// </summary>
        private delegate void DelegateDoPreloadPlaylist(PlaylistItem _PlaylistItem, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _Play, short _speedN, ushort _speedD, bool _IsAGotoPrevious, TimeCode _TC, bool _CueIn, bool _CueOUt, Guid _ElemGuid);
        private delegate uint DelegateInt32Float(float _Val);
        private delegate int DelegateInt32Int32(int _Val);
        private delegate uint DelegateInt32Int32Int32(int _Val, int _Val2);
        private delegate int DelegateInt32String(string _Val);
        private delegate uint DelegateInt32StringUInt64(string _Val, ulong _Val2);
        private delegate uint DelegateInt32StringUInt64UInt32(string _Val, ulong _Val2, uint _Val3);
        private delegate int DelegateInt32UInt32(uint _Val);
        private delegate uint DelegateInt32UInt64(ulong _Val);
        private delegate uint DelegateInt32UInt64UInt32(ulong _Val, uint _Val2);
        private delegate uint DelegateInt32UInt64UInt64(ulong _Val, ulong _Val2);
        private delegate uint DelegateInt32UInt64UInt64UInt32(ulong _Val, ulong _Val2, uint _Val3);
        private delegate uint DelegateInt32Void();
        private delegate uint DelegateUInt32Int32(int _Val);
        private delegate uint DelegateUInt32String(string _Val);
        private delegate uint DelegateUInt32UInt32(uint _Val);
        private delegate void DelegateVoidCPlayerControler(CPlayerControler _ParentPlayerControler);
        private delegate void DelegateVoidInt32(int _Val);
        private delegate void DelegateVoidPlaylistItem(PlaylistItem _PlaylistItem);
        private delegate void DelegateVoidString(string _Val);
        private delegate void DelegateVoidVoid();
        private delegate TorvoLinReturnDefinition.TorvoLinCode delegateUnLink();
    }
}
