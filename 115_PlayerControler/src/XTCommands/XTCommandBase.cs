/*
 * Builds lists of batch command items for one player channel of an XTStateMachine; it does not
 * send them. Every command takes its machine ID and channel number from m_XT at the moment it is
 * built. Load and preload methods put the commands from ResetBlackScreen first, so the screen is
 * restored before new material arrives. The playlist loaders and one SetNext overload first query
 * the remote database for a start bound or an asset identity. Each method logs exceptions under
 * m_LogType and swallows them, so the caller gets an empty or partly filled list instead of an
 * exception.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using BatchCommand;
using RenlaNix;
using PlayerControler.Player;
using CIpDbParamManager;
using ErrorManager;
using CLog = Log.CLog.Log;
using IpdDataObject;
using CAVSP;
using CIpRemoteDb;
using System.Data.SqlClient;
using UserManager;


namespace PlayerControler.XTCommands
{
    /// <summary>
    /// Derived classes provide the abstract in/out, limit, loop, chain, goto and recue commands.
    /// Most shared commands are virtual so a derived class can replace them; the four-argument
    /// Play, Next, Skip and TLPlaySync are not.
    /// </summary>
    abstract class XTCommandBase
    {

        #region Constructor
        /// <summary>
        /// Stores the state machine only. Player IDs are read on each call, not copied here, so
        /// commands follow the state machine's current values.
        /// </summary>
        internal XTCommandBase(XTStateMachine _xt)
        {
            m_XT = _xt;
        }
        #endregion

        #region Attributes
        /// <summary>
        /// Source of PlayerMachineID, PlayerChannelNumber, PlayerChannelNumberIndex and InfoPlayer
        /// for every command built here.
        /// </summary>
        protected XTStateMachine m_XT;
        /// <summary>
        /// Static, so every instance and every derived class logs under the same type. It is also
        /// passed to each CIpRemoteDb connection opened here.
        /// </summary>
        protected static int m_LogType = 111;
        #endregion

        #region Abstract methods
        /// <summary>
        /// Each abstract method returns its own command list in the same form as the concrete
        /// methods below, so callers can concatenate results from any of them.
        /// </summary>
        public abstract List<BatchCommandItem> setOut(LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TimeCode _TimeCodeOut, byte _Extended, byte _Format, CIPRemoteConstants.TC_PRIMARY _TCType);
        public abstract List<BatchCommandItem> setIn(LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TimeCode _TimeCodeIn, byte _Extended, byte _Format, CIPRemoteConstants.TC_PRIMARY _TCType);
        public abstract List<BatchCommandItem> MarkOut();
        public abstract List<BatchCommandItem> MarkIn();
        public abstract List<BatchCommandItem> SetLimit(byte _borneType, uint _borneIn, uint _borneOut, bool _EditMode);
        public abstract List<BatchCommandItem> SetLoop(byte _loop);
        public abstract List<BatchCommandItem> ResetInOut(byte _maskReset);
        public abstract List<BatchCommandItem> Chain(IDLSMEx _IdLSM, uint _field, ushort _speedN, ushort _speedD, byte _borneType, uint _borneIn, uint _borneOut);
        public abstract List<BatchCommandItem> GotoTC(TimeCode _TC, int _Pos, bool _play, CIPRemoteConstants.TC_PRIMARY _TCType);
        public abstract List<BatchCommandItem> GotoTC(TimeCode _TC, int _Pos, bool _play, CIPRemoteConstants.TC_PRIMARY _TCType, TimeCode _TCIn, TimeCode _TCOut);
        public abstract List<BatchCommandItem> GotoElement(ushort _index);
        public abstract List<BatchCommandItem> Recue();
        public abstract List<BatchCommandItem> GotoOut();

        /// <summary>
        /// Builds a single jump command carrying the signed increment unchanged. The list is empty
        /// only if building the command throws.
        /// </summary>
        public virtual List<BatchCommandItem> Jump(int _inc)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                _lstCmdSend.Add(new BatchCommandJump(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _inc));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }

        /// <summary>
        /// Forwards with _checkLimit set to true, so callers of this overload always request limit
        /// checking.
        /// </summary>
        public List<BatchCommandItem> Play(short _speedN, ushort _speedD, bool _HiPriority, bool _IsPlayVar)
        {
            return Play(_speedN, _speedD, _HiPriority, _IsPlayVar, true);
        }

        /// <summary>
        /// The base version sends only the speed ratio and the priority flag. _IsPlayVar and
        /// _checkLimit are not used here, but overriding classes receive them.
        /// </summary>
        public virtual List<BatchCommandItem> Play(short _speedN, ushort _speedD, bool _HiPriority, bool _IsPlayVar, bool _checkLimit)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                _lstCmdSend.Add(new BatchCommandPlay(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _speedN, _speedD, _HiPriority)); 
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }

        /// <summary>
        /// Loads live material only if the current user holds SET_IN_OUT rights on _IdTrain.
        /// Otherwise no command is built and an error is shown instead.
        /// </summary>
        public virtual List<BatchCommandItem> Live(IDLSMEx _IdTrain, uint _NbrFields)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                if (CUserManager.UserManager.CanI(ASSET_ITEM.SET_IN_OUT, _IdTrain))
                {
                    // The black-screen reset goes first so the channel is no longer blanked when
                    // the live command runs. If building the live command throws, the list still
                    // holds the reset commands.
                    _lstCmdSend.AddRange(ResetBlackScreen());
                    _lstCmdSend.Add(new BatchCommandLive(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _IdTrain, _NbrFields));
                }
                else
                {
                    // A denied request returns an empty list, so callers cannot tell it apart from
                    // a failure by the list alone.
                    CErrorManager.ErrorManager.AddError(StaticMatrixFunction.FormMatrix, "GENERAL_ERROR_LOADCLIPDENIED");
                }

            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }

        /// <summary>
        /// Same as the full overload with _loadOnTrainIfPossible set to false.
        /// </summary>
        public virtual List<BatchCommandItem> PreloadClipByTc(IDLSMEx _IdLSM, TimeCode _TC, TimeCode _TCIn, TimeCode _TCOut, byte _loopType, byte _Extended, byte _Format, byte _Play, short _speedN, ushort _speedD, CIPRemoteConstants.TC_PRIMARY _TCType, bool _ResetInOutSetByUser)
        {
            return PreloadClipByTc(_IdLSM, _TC, _TCIn, _TCOut, _loopType, _Extended, _Format, _Play, _speedN, _speedD, _TCType, _ResetInOutSetByUser, false);
        }

        /// <summary>
        /// _Extended and _Format are accepted but not passed into the preload command. Only the
        /// timecodes, loop type, play flag, speed, TC type and the two flags are sent.
        /// </summary>
        public virtual List<BatchCommandItem> PreloadClipByTc(IDLSMEx _IdLSM, TimeCode _TC, TimeCode _TCIn, TimeCode _TCOut, byte _loopType, byte _Extended, byte _Format, byte _Play, short _speedN, ushort _speedD, CIPRemoteConstants.TC_PRIMARY _TCType, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                // Any black-screen reset commands come before the preload in the returned list.
                _lstCmdSend.AddRange(ResetBlackScreen());

                _lstCmdSend.Add(new BatchCommandPreloadClipByTc(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _IdLSM, _TC, _TCIn, _TCOut, _loopType, _Play, _speedN, _speedD, _TCType, _ResetInOutSetByUser, _loadOnTrainIfPossible));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }

        /// <summary>
        /// Bound-based counterpart of PreloadClipByTc. It gives the start field and in/out bounds
        /// as numbers instead of timecodes, and also puts any black-screen reset first.
        /// </summary>
        public virtual List<BatchCommandItem> PreloadClip(IDLSMEx _IdLSM, uint _field, byte _borneType, uint _borneIn, uint _borneOut, byte _loopType, byte _Play, short _speedN, ushort _speedD, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                _lstCmdSend.AddRange(ResetBlackScreen());

                _lstCmdSend.Add(new BatchCommandPreloadClip(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _IdLSM, _field, _borneType, _borneIn, _borneOut, _loopType, _Play, _speedN, _speedD, _ResetInOutSetByUser, _loadOnTrainIfPossible));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }

        public List<BatchCommandItem> Next(uint _IDElem)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                // For a uint, "<= 0" is true only for 0. So _IDElem 0 sets the flag and any other
                // ID clears it.
                _lstCmdSend.Add(new BatchCommandNext(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _IDElem, (_IDElem <= 0)));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }

        public List<BatchCommandItem> Skip(uint _IDElem)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                // Same zero test as Next: the flag is true only when _IDElem is 0.
                _lstCmdSend.Add(new BatchCommandSkip(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _IDElem, (_IDElem <= 0)));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }

        /// <summary>
        /// Builds one step command with the signed increment unchanged.
        /// </summary>
        public virtual List<BatchCommandItem> Step(int _inc)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                _lstCmdSend.Add(new BatchCommandStep(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _inc));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }

        /// <summary>
        /// _VerifyOnAir is not used by the base version, which always builds the stop command.
        /// SetBlackScreen calls this with false.
        /// </summary>
        public virtual List<BatchCommandItem> StopPlay(bool _VerifyOnAir)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                _lstCmdSend.Add(new BatchCommandStopPlay(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }

        public virtual List<BatchCommandItem> SetImgMode(CIPRemoteConstants.LsmChannelImgMode _ImgMode)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                // The image mode goes to the device as its underlying byte value.
                _lstCmdSend.Add(new BatchCommandSetImgMode(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, (byte)_ImgMode));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }

        public virtual List<BatchCommandItem> Take(TakeInfos _TakeInfos)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                // Unlike most commands, the channel byte here is the OR of sGetNumBasedOnNumIndex
                // for the two indexes after PlayerChannelNumberIndex (index + 1 and index + 2),
                // not PlayerChannelNumber.
                _lstCmdSend.Add(new BatchCommandTake(m_XT.PlayerMachineID, (byte)(CPlayerControler.sGetNumBasedOnNumIndex((byte)(m_XT.PlayerChannelNumberIndex + 1)) | CPlayerControler.sGetNumBasedOnNumIndex((byte)(m_XT.PlayerChannelNumberIndex + 2))), _TakeInfos));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }
        public virtual List<BatchCommandItem> PreloadPlaylist(byte _numPLst, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _Play, short _speedN, ushort _speedD, byte _LoopMode)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                _lstCmdSend.AddRange(ResetBlackScreen());

                // A loop mode of 2 is sent as 0. All other values pass through unchanged, for
                // example 1 stays 1.
                if (_LoopMode == 2)
                {
                    _LoopMode = 0;
                }

                _lstCmdSend.Add(new BatchCommandPreloadPlaylist(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _numPLst, _position, _field, _modeSwitch2Diff, _modeEdit, _modeDiff, _Play, _speedN, _speedD, _LoopMode));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }
        /// <summary>
        /// Looks up VideoBorneIn of the element at Position 0 in the given playlist of this
        /// machine, then preloads the playlist from that field. If there is no connection, no row
        /// or an exception, the list comes back empty.
        /// </summary>
        public virtual List<BatchCommandItem> LoadPlaylist(short _NumPlst, byte _LoopMode)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader _vReader = null;
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("PlayerControler - LoadPlayList", m_LogType);

                // When the connection status is not 1, nothing is queried and the empty list is
                // returned.
                if (db.Status == 1)
                {
                    //Recupere le bornes du premier element
                    const string _szGetFirstElemBornIn =
                        "SELECT VideoBorneIn " +
                        "      FROM PlaylistElem JOIN PLaylistItem ON PlaylistElem.PlaylistItemID = PlaylistItem.ID AND PlaylistItem.SQLStatus = @5 and [Position] = 0 and PlaylistElem.SQLStatus = @3 and PlaylistElem.ElemType = @4 " +
                        "    WHERE PlaylistItem.LsmSerialNum = @1 AND PlaylistItem.LsmPlaylistNum = @2 ";
                    // Parameters map in order: @1 machine ID, @2 playlist number, @3
                    // PlaylistElem.SQLStatus 1, @4 ElemType 0, @5 PlaylistItem.SQLStatus 1.
                    if (db.Select(ref _vReader, _szGetFirstElemBornIn, m_XT.PlayerMachineID, _NumPlst, (byte)1, (byte)0, (byte)1) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // When no row matches, no error is reported and no command is built. Only
                        // a row with a NULL bound produces the empty-playlist error.
                        if (_vReader.Read())
                        {
                            if (!_vReader.IsDBNull(0))
                            {
                                int _bornIn = _vReader.GetInt32(0);
                                // Preloads at position 0 starting at the element's in-bound field.
                                // It sends 0 for modeSwitch2Diff, 255 for modeEdit and modeDiff, 0
                                // for play, and speed 0/0. _NumPlst is narrowed to a byte.
                                _lstCmdSend.AddRange(PreloadPlaylist((byte)_NumPlst, 0, (uint)_bornIn, 0, 255, 255, 0, 0, 0, _LoopMode));
                            }
                            else
                            {
                                // A matching row whose VideoBorneIn is NULL is reported as an
                                // empty playlist that cannot be loaded.
                                CErrorManager.ErrorManager.AddError(StaticMatrixFunction.FormMatrix, "CONTROLPANEL_ERROR_CANTLOADEMPTYPL");
                            }
                        }

                        // Setting the reader to null after closing keeps the finally block from
                        // closing it a second time.
                        _vReader.Close();
                        _vReader = null;
                    }
                }
            }
            catch (System.Exception _exp)
            {
                CLog.AddException(m_LogType, _exp);
            }
            finally
            {
                // Releases the reader and the connection on every path, including after an
                // exception while reading.
                if (_vReader != null)
                {
                    _vReader.Close();
                    _vReader = null;
                }

                if (db != null)
                {
                    db.Destroy();
                    db = null;
                }
            }

            return _lstCmdSend;
        }
        /// <summary>
        /// Same as the one-argument overload, but the element is chosen by _indexElem instead of
        /// Position 0. That index is also the preload position.
        /// </summary>
        public virtual List<BatchCommandItem> LoadPlaylist(short _NumPlst, int _indexElem, byte _LoopMode)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader _vReader = null;
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("PlayerControler - LoadPlayList", m_LogType);

                if (db.Status == 1)
                {
                    const string _szGetFirstElemBornIn =
                        "SELECT VideoBorneIn " +
                        "      FROM PlaylistElem JOIN PLaylistItem ON PlaylistElem.PlaylistItemID = PlaylistItem.ID AND PlaylistItem.SQLStatus = @6 and [Position] = @3 and PlaylistElem.SQLStatus = @4 and PlaylistElem.ElemType = @5 " +
                        "    WHERE PlaylistItem.LsmSerialNum = @1 AND PlaylistItem.LsmPlaylistNum = @2 ";
                    // Parameters map in order: @1 machine ID, @2 playlist number, @3 element
                    // position, @4 PlaylistElem.SQLStatus 1, @5 ElemType 0, @6
                    // PlaylistItem.SQLStatus 1.
                    if (db.Select(ref _vReader, _szGetFirstElemBornIn, m_XT.PlayerMachineID, _NumPlst, _indexElem, (byte)1, (byte)0, (byte)1) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (_vReader.Read())
                        {
                            if (!_vReader.IsDBNull(0))
                            {
                                int _bornIn = _vReader.GetInt32(0);
                                // _indexElem is narrowed to ushort for the position. A negative
                                // index cannot match a row unless Position values are negative.
                                _lstCmdSend.AddRange(PreloadPlaylist((byte)_NumPlst, (ushort)_indexElem, (uint)_bornIn, 0, 255, 255, 0, 0, 0, _LoopMode));
                            }
                            else
                            {
                                CErrorManager.ErrorManager.AddError(StaticMatrixFunction.FormMatrix, "CONTROLPANEL_ERROR_CANTLOADEMPTYPL");
                            }
                        }

                        _vReader.Close();
                        _vReader = null;
                    }
                }
            }
            catch (System.Exception _exp)
            {
                CLog.AddException(m_LogType, _exp);
            }
            finally
            {
                if (_vReader != null)
                {
                    _vReader.Close();
                    _vReader = null;
                }

                if (db != null)
                {
                    db.Destroy();
                    db = null;
                }
            }

            return _lstCmdSend;
        }
        /// <summary>
        /// Queues an asset as the next clip on the paired channels. The channel byte is built as in
        /// Take.
        /// </summary>
        public virtual List<BatchCommandItem> SetNext(IDLSMEx _IdLSM)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                // 600/600 fills the slots that the PlaylistElem overload fills with the element's
                // SpeedN and SpeedD, so numerator and denominator are equal.
                _lstCmdSend.Add(new BatchCommandSetNext(m_XT.PlayerMachineID, (byte)(CPlayerControler.sGetNumBasedOnNumIndex((byte)(m_XT.PlayerChannelNumberIndex + 1)) | CPlayerControler.sGetNumBasedOnNumIndex((byte)(m_XT.PlayerChannelNumberIndex + 2))), _IdLSM, 0, 600, 600, 0, 0, 0));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }
        /// <summary>
        /// Queues a playlist element as the next clip. The asset is resolved through the database,
        /// the element's speed and in-bound are used, and the out-bound comes from _videoBorneOut
        /// rather than the element.
        /// </summary>
        public virtual List<BatchCommandItem> SetNext(PlaylistElem _ple, byte _videoFormat, uint _videoBorneOut)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                TimeCode _endCuePreillSystem = new TimeCode(_videoFormat);           //On met un cue avant chargement du prochain clip (pour tenir compte des delais de discontinuité
                // The timecode holds only whole seconds of Roll_IRQDelay / 1000, because the ulong
                // cast drops any fraction: 2500 gives 2 seconds. It is then sent in IRQ form.
                _endCuePreillSystem.AddSecond((ulong)(CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.Roll_IRQDelay / 1000));


                // The asset identity comes from a separate database lookup. If that lookup fails,
                // no set-next command is sent.
                IDLSMEx _idLSM = GetIDLSMExFromPlaylistElem(_ple);
                // This brace-less if guards only the Add. SpeedN, SpeedD and VideoBorneIn are read
                // through .Value, and an exception there is logged and leaves the list empty.
                if (_idLSM != null)
                _lstCmdSend.Add(new BatchCommandSetNext(m_XT.PlayerMachineID,
                                                        m_XT.PlayerChannelNumber,
                                                        _idLSM,
                                                        1,
                                                        (ushort)_ple.SpeedN.Value,
                                                        (ushort)_ple.SpeedD.Value,
                                                        _endCuePreillSystem.ToIRQ(),
                                                        _ple.VideoBorneIn.Value,
                                                        _videoBorneOut));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }
        /// <summary>
        /// Reads LsmID, Camera and LsmSerialNum for the element's AssetItemID. If no row is found
        /// or the query fails, null comes back.
        /// Exceptions are logged and never rethrown.
        /// </summary>
        private IDLSMEx GetIDLSMExFromPlaylistElem(PlaylistElem _PlaylistElem)
        {
            // Filled in place and returned only when _found is set; otherwise the caller gets
            // null.
            IDLSMEx _idtrain = new IDLSMEx();
            bool _found = false;

            CIpRemoteDb.CIpRemoteDb _Db = null;
            SqlDataReader _Reader = null;

            try
            {

                _Db = new CIpRemoteDb.CIpRemoteDb("GetIDLSMExFromPlaylistElem", m_LogType);

                // Unlike LoadPlaylist, the connection Status is not checked before the query. Only
                // the Select return code decides whether a row is read.
                if (_Db.Select(ref _Reader,
                               "SELECT LsmID, Camera, LsmSerialNum " +
                               "  FROM AssetItem " +
                               " WHERE ID=@1",
                                _PlaylistElem.AssetItemID.Value) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Camera takes the first character of the stored string. An empty string
                    // throws, the exception is logged, _found stays false, and null is returned.
                    if (_Reader.Read())
                    {
                        ((IDLSM)_idtrain).LsmID.Value = _Reader.GetInt16(0);
                        ((IDLSM)_idtrain).Camera.Value = _Reader.GetString(1)[0];
                        _idtrain.LsmSerialNum.Value = _Reader.GetInt32(2);
                        _found = true;
                    }
                }

                if (_Reader != null)
                {
                    _Reader.Close();
                    _Reader = null;
                }

            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }
            finally
            {
                try
                {
                    if (_Reader != null)
                    {
                        _Reader.Close();
                        _Reader = null;
                    }
                    if (_Db != null)
                    {
                        _Db.Destroy();
                        _Db = null;
                    }

                }
                catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }
            }
            // Even if a later step throws after _found is set, the object is still returned,
            // because the catch does not reset the flag.
            return _found ? _idtrain : null;

        }

        /// <summary>
        /// Builds one clear-next command for this channel, with no other arguments.
        /// </summary>
        public virtual List<BatchCommandItem> ClearNext()
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                _lstCmdSend.Add(new BatchCommandClearNext(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }

        /// <summary>
        /// This method and the setters that follow each wrap one device command with their
        /// arguments passed unchanged.
        /// </summary>
        public virtual List<BatchCommandItem> SetEndCuePreroll(ushort _ValPreroll)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                _lstCmdSend.Add(new BatchCommandSetEndCuePreroll(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _ValPreroll));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }
        public virtual List<BatchCommandItem> SetPostRollDuration(short _postRollDuration)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                _lstCmdSend.Add(new BatchCommandSetPostRollDuration(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _postRollDuration));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }
        /// <summary>
        /// The end-cue flag is sent as given, true or false.
        /// </summary>
        public virtual List<BatchCommandItem> SetEndCue(bool _endCueOn_Off)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                _lstCmdSend.Add(new BatchCommandSetEndCue(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _endCueOn_Off));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }
        /// <summary>
        /// Sends the GPI number, GPI type and duration exactly as given.
        /// </summary>
        public virtual List<BatchCommandItem> SetEndCueParam(byte _numGPI, byte _TypeGpi, ushort _duration)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                _lstCmdSend.Add(new BatchCommandSetEndCueParam(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _numGPI, _TypeGpi, _duration)); 
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }


        /// <summary>
        /// Post-roll type and the next-break flag are passed unchanged.
        /// </summary>
        public virtual List<BatchCommandItem> SetPostRoll(ushort _postRollType, bool _nextBreak )
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                _lstCmdSend.Add(new BatchCommandSetPostRoll(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _postRollType,  _nextBreak));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }
        /// <summary>
        /// Sends the as-run-log flag as given.
        /// </summary>
        public virtual List<BatchCommandItem> SetAsRunLog(bool _Active)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                _lstCmdSend.Add(new BatchCommandSetAsRunLog(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _Active));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }

        /// <summary>
        /// Not virtual, so derived classes cannot replace the timeline sync command.
        /// </summary>
        public List<BatchCommandItem> TLPlaySync(byte _numTL, uint _Delta, byte _instance, byte _addInFifo)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();
            try
            {
                _lstCmdSend.Add(new BatchCommandTLPlaySync(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _numTL, _Delta, _instance, _addInFifo));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }

        /// <summary>
        /// Returns commands only when InfoPlayer.BlackScreen is set, and an empty list otherwise.
        /// The preload and live methods always call it first.
        /// </summary>
        public virtual List<BatchCommandItem> ResetBlackScreen()
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();
            
            try
            {
                if ((bool)m_XT.InfoPlayer.BlackScreen)
                {
                    Byte _R = Color.White.R;
                    Byte _G = Color.White.G;
                    Byte _B = Color.White.B;

                    //Y’ = 0.299 * R’ + 0.587 * G’ + 0.114 * B’
                    Byte _Y = Convert.ToByte((( _R * 0.299 ) + ( _G * 0.587 ) + ( _B * 0.114 )));

                    //U = -0.169 * R’ - 0.331 * G’ + 0.500 * B’ + 128
                    Byte _U = Convert.ToByte((( _R * -0.169 ) + ( _G * -0.332 ) + ( _B * 0.5)) + 128);

                    //V = 0.500 * R’ - 0.419 * G’ - 0.081 * B’ + 128
                    Byte _V = Convert.ToByte((( _R * 0.5 ) + ( _G * -0.419 ) + ( _B * -0.0813)) + 128);

                    // For white, R=G=B=255 gives Y = 255*(0.299+0.587+0.114) = 255. U =
                    // 255*(-0.001)+128 = 127.745 and V = 255*(-0.0003)+128 = 127.92, and
                    // Convert.ToByte rounds both to 128. The first byte is 96 here, while the
                    // public SetBlackScreen sends 255.
                    _lstCmdSend.AddRange(SetBlackScreen(96, _Y, _U, _V));
                }
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }

        /// <summary>
        /// Acts only when the channel is not already blanked. It builds an optional color command
        /// and then, if _SetToIdle is true, a stop.
        /// </summary>
        public virtual List<BatchCommandItem> SetBlackScreen(bool _SetToIdle, SetBlackScreenColor _SetBlackScreenColor)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                // If BlackScreen is already set, nothing is built, including the stop requested by
                // _SetToIdle.
                if (!(bool)m_XT.InfoPlayer.BlackScreen)
                {
                    // With None, no color command is built, but _SetToIdle can still add a stop.
                    if (_SetBlackScreenColor != SetBlackScreenColor.None)
                    {
                        Byte _R, _G, _B;
                        if (_SetBlackScreenColor == SetBlackScreenColor.White)
                        {
                            _R = Color.White.R;
                            _G = Color.White.G;
                            _B = Color.White.B;
                        }
                        else if (_SetBlackScreenColor == SetBlackScreenColor.Black)
                        {
                            _R = Color.Black.R;
                            _G = Color.Black.G;
                            _B = Color.Black.B;
                        }
                        else
                        {
                            // Any color other than White or Black falls back to black.
                            _R = Color.Black.R;
                            _G = Color.Black.G;
                            _B = Color.Black.B;
                        }

                        //Y’ = 0.299 * R’ + 0.587 * G’ + 0.114 * B’
                        Byte _Y = Convert.ToByte((( _R * 0.299 ) + ( _G * 0.587 ) + ( _B * 0.114 )));

                        //U = -0.169 * R’ - 0.331 * G’ + 0.500 * B’ + 128
                        Byte _U = Convert.ToByte((( _R * -0.169 ) + ( _G * -0.332 ) + ( _B * 0.5)) + 128);

                        //V = 0.500 * R’ - 0.419 * G’ - 0.081 * B’ + 128
                        Byte _V = Convert.ToByte((( _R * 0.5 ) + ( _G * -0.419 ) + ( _B * -0.0813)) + 128);

                        // For black, R=G=B=0 gives Y=0, U=128, V=128. For white the values are
                        // 255, 128, 128, the same as in ResetBlackScreen.
                        _lstCmdSend.AddRange(SetBlackScreen(255, _Y, _U, _V));
                    }

                    if (_SetToIdle)
                    {
                        // The stop command comes after the color command in the list, so blanking
                        // is ordered before idling.
                        _lstCmdSend.AddRange(StopPlay(false));
                    }
                }
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }

            return _lstCmdSend;
        }
        /// <summary>
        /// Wraps a single set-black-screen command. The first byte is 96 from ResetBlackScreen and
        /// 255 from the public SetBlackScreen, followed by the Y, U and V color bytes.
        /// </summary>
        private List<BatchCommandItem> SetBlackScreen(Byte _Black, Byte _WallColorY, Byte _WallColorU, Byte _WallColorV)
        {
            List<BatchCommandItem> _lstCmdSend = new List<BatchCommandItem>();

            try
            {
                _lstCmdSend.Add(new BatchCommandSetBlackScreen(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _Black, _WallColorY, _WallColorU, _WallColorV));
            }
            catch (Exception _Exp) { CLog.AddException(m_LogType, _Exp); }


            return _lstCmdSend;
        }

        #endregion
    }
}
