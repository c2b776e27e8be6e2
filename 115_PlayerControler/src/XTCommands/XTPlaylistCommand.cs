using CLog = Log.CLog;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Data.SqlClient; 
using System.Collections.Generic;
using RenlaNix;

using IpdDataObject;
using BatchCommand;
using Log.CLog;
using CIpRemoteDb;
using IPClipManager;

using TorvoLinReturnCode;

using PlayerControler.Player;


namespace PlayerControler.XTCommands
{
#region XT like Commands for play list
    
    /// <summary>
    /// Playlist-mode command builder. Each override returns a list of batch commands and never
    /// throws: exceptions are logged and whatever was built so far, possibly an empty list, is
    /// returned.
    /// </summary>
    internal class XTPlaylistCommand : XTCommandBase
    {
#region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_XT">Reference to player XT state machine</param>
        public XTPlaylistCommand(XTStateMachine _XT) : base(_XT){}
#endregion Constructor
                        

        #region Redefined XTCommandBase Methods
        /// <summary>
        /// This method asks to be setout the material at a given position 
        /// </summary>
        /// <param name="_LsmSerialNumTCRef">Ident of server where the timecode reference is defined</param>
        /// <param name="_idxCamTCRef">Camera number where the timecode reference is defined</param>
        /// <param name="_TimeCodeOut">Timecode given by the Shuttle</param>
        /// <param name="_Extended">Use Extended field of IRQCode (time of day apply on out field)</param>
        /// <param name="_Format">Video format for out TC (not used byplayLst)</param>
        /// <param name="_TCType">TimeCode type used :  0 = legacy, 1= user bits, other TOD</param>
        /// <returns>Coomand list to be performed</returns>
        public override List<BatchCommandItem> setOut(LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TimeCode _TimeCodeOut, 
            byte _Extended, byte _Format, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            // In/out timecode is sent as given, with the channel number narrowed to ushort; the TC
            // reference server, camera, extended flag and format are not used here.
            List<BatchCommandItem> ret = new List<BatchCommandItem>();
            try
            {
                ret.Add(new BatchCommandSetOut(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _TimeCodeOut, _TCType));    
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }
        /// <summary>
        /// This method asks to be setin the material at a given position 
        /// </summary>
        /// <param name="_LsmSerialNumTCRef">Ident of server where the timecode reference is defined</param>
        /// <param name="_idxCamTCRef">Camera number where the timecode reference is defined</param>
        /// <param name="_TimeCodeIn">Timecode given by the Shuttle</param>
        /// <param name="_Extended">Use Extended field of IRQCode (time of day apply on out field)</param>
        /// <param name="_Format">Video format for in TC (not used byplayLst)</param>
        /// <param name="_TCType">TimeCode type used :  0 = legacy, 1= user bits, other : TOD</param>
        /// <returns>Coomand list to be performed</returns>
        public override List<BatchCommandItem> setIn(LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TimeCode _TimeCodeIn, 
            byte _Extended, byte _Format, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            List<BatchCommandItem> ret = new List<BatchCommandItem>();
            try
            {
                ret.Add(new BatchCommandSetIn(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _TimeCodeIn, _TCType));    
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }
        /// <summary>
        /// This command is not used in Playlist context
        /// </summary>
        /// <returns>Empty</returns>
        public override List<BatchCommandItem> MarkOut()
        {
            // Mark commands have no playlist meaning, so an empty list means nothing is sent.
            List<BatchCommandItem> ret = new List<BatchCommandItem>();
            return ret;            
        }
        /// <summary>
        /// This command is not used in Playlist context
        /// </summary>
        /// <returns>Empty</returns>
        public override List<BatchCommandItem> MarkIn()
        {
            List<BatchCommandItem> ret = new List<BatchCommandItem>();
            return ret;
        }

        /// <summary>
        /// This command is not used in Playlist context
        /// </summary>
        /// <returns>Empty</returns>
        public override List<BatchCommandItem> SetLimit(byte _borneType, uint _borneIn, uint _borneOut, bool _EditMode)
        {
            List<BatchCommandItem> ret = new List<BatchCommandItem>();
            return ret;
        }

        /// <summary>
        /// This method asks to be set a check box loop type the material at a given position 
        /// </summary>
        /// <param name="_loop">Looping value wanted (may take 2 values 0x00 or 0x01)</param>
        /// <returns>Coomand list to be performed</returns>
        public override List<BatchCommandItem> SetLoop(byte _loop)
        {
            List<BatchCommand.BatchCommandItem> ret = new List<BatchCommandItem>();
            try
            {
                // A loop value of 1 is sent to the player as 255; 0 and any other value pass
                // through unchanged.
                if (_loop == 1)
                {_loop = 255;}

                ret.Add(new BatchCommandSetLoop(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _loop));

            }
            catch (Exception e)
            {

                CLog.Log.AddException(m_LogType, e);
            }
            return ret;            
        }
        /// <summary>
        /// This method is used to reset the IN OUT or BORNE IN/OUT for a given material at a given position
        /// </summary>
        /// <param name="_maskReset">Mask that indicates what reset needed</param>
        /// <returns>Coomand list to be performed</returns>
        public override List<BatchCommandItem> ResetInOut(byte _maskReset)
        {
            // The reset mask is forwarded as is, so its bit meaning is decided by the receiving
            // player.
            List<BatchCommand.BatchCommandItem> ret = new List<BatchCommandItem>();
            try
            {
                ret.Add(new BatchCommandResetInOut(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, (byte)_maskReset));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;    
        }
       
        /// <summary>
        /// This command is not used in Playlist context
        /// </summary>
        /// <param name="_IdLSM">Id of LSM that used as the chained one</param>
        /// <param name="_field">Absolute field for chained command</param>
        /// <param name="_speedN">Numerator value of speed for chained material</param>
        /// <param name="_speedD">Denominator value of speed for chained material</param>
        /// <param name="_borneType">Type of borne for chained command. 0 = no padding , 1 = overmargin , 2 = over play</param>
        /// <param name="_borneIn">Borne In for chained material</param>
        /// <param name="_borneOut">Borne Out for chained material</param>
        /// <returns>Empty</returns>
        public override List<BatchCommandItem> Chain(IDLSMEx _IdLSM, uint _field, ushort _speedN, ushort _speedD, byte _borneType, uint _borneIn, uint _borneOut)
        {
            // Chaining is not done in playlist mode; every argument is ignored.
            List<BatchCommandItem> ret = new List<BatchCommandItem>();
            return ret;
        }
        
        /// <summary>
        /// This method will position onAir video at a given TimeCode 
        /// </summary>
        /// <param name="_TC">TimeCode onAir target</param>
        /// <param name="_Pos">Playlist position for Gotoo</param>
        /// <param name="_play">Play flag (TRUE = play, FALSE = pause)</param>
        /// <param name="_TCType">TimeCode type : 0 = legacy, 1= user bits, other : TOD</param>
        /// <returns>Coomand list to be performed</returns>
        public override List<BatchCommandItem> GotoTC(TimeCode _TC, int _Pos, bool _play, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            List<BatchCommandItem> ret = new List<BatchCommandItem>();
            try
            {
                uint _frameIRQ_TC;
                if (_TCType == CIPRemoteConstants.TC_PRIMARY.LEGACY)
                {
                    // Converts the target timecode into a field offset inside the current element:
                    // it subtracts the element's time-of-day in limit and adds ProtectIn. For
                    // example, TC 1000, limit in 900 and ProtectIn 50 give field 150. A TC before
                    // the limit wraps the uint result.
                    _frameIRQ_TC = _TC.ToIRQ() - m_XT.CurrentAssetItem.AssetItemTodLimitIn.Value.ToIRQ() + m_XT.CurrentAssetItem.ProtectIn.Value;
                }
                else
                {
                    // Every non-legacy type uses the user-bits limit, including time of day.
                    _frameIRQ_TC = _TC.ToIRQ() - m_XT.CurrentAssetItem.AssetItemUserLimitIn.Value.ToIRQ() + m_XT.CurrentAssetItem.ProtectIn.Value;
                }

                ushort PlayListPos;

                // -1 means "use the element now on air": its position is looked up from its ID in
                // the current playlist.
                if (_Pos == -1)
                {
                    PlayListPos = (ushort)CPlayerControler.GetElemPlaylistPosFromID(m_XT.ChannelInfo.LsmSerialNumber, m_XT.InfoPlayer.NumPLst.Value, (int)m_XT.InfoPlayer.idElem.Value);
                }
                else
                {
                    PlayListPos = (ushort)_Pos;
                }

                // Play flag maps true to 255 and false to 0. The current speed and the previous
                // loop mode are kept so the goto does not change them.
                ret.AddRange(PreloadPlaylist((byte)m_XT.InfoPlayer.NumPLst, 
                    PlayListPos,   
                    _frameIRQ_TC, 0, 255, 255,
                    (byte)Convert.ToByte(_play == true ? 255 : 0),
                    m_XT.InfoPlayer.SpeedN.Value,
                    (ushort)m_XT.InfoPlayer.SpeedD.Value, 
                    m_XT.OldLoopMode));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }
        /// <summary>
        /// This method is not used in List context
        /// </summary>
        /// <param name="_TC">TimeCode onAir</param>
        /// <param name="_Pos">position value</param>
        /// <param name="_playState">Play flag (TRUE = play, FALSE = pause)</param>
        /// <param name="_TCType">TimeCode type : 0 = legacy, 1= user bits, other : TOD</param>
        /// <returns>Empty</returns>
        public override List<BatchCommandItem> GotoTC(TimeCode _TC, int _Pos, bool _play, CIPRemoteConstants.TC_PRIMARY _TCType, TimeCode _TCIn, TimeCode _TCOut)
        {
            // The in/out timecodes are ignored; this behaves exactly like the four-argument
            // GotoTC.
            return GotoTC(_TC, _Pos, _play, _TCType);
        }
        /// <summary>
        /// This command allows the user to load clip with given Playlist index (GO TO position only)
        /// </summary>
        /// <param name="_index">The clip index</param>
        /// <returns>Coomand list to be performed</returns>
        public override List<BatchCommandItem> GotoElement(ushort _index)
        {
            List<BatchCommandItem> ret = new List<BatchCommandItem>();
            try
            {
                // _index is passed by ref and may be replaced by the position stored in the
                // database. uint.MaxValue means no matching element, and then nothing is sent.
                uint _field = GetFieldForPlayListElement((byte)m_XT.InfoPlayer.NumPLst,  (int)m_XT.PlayerMachineID, ref _index, true);
                if (_field != uint.MaxValue)
                {
                    // Goto element always cues paused at speed 0/0.
                    ret.AddRange(PreloadPlaylist((byte)m_XT.InfoPlayer.NumPLst, _index, _field, 0, 255, 255,0, 0, 0, m_XT.OldLoopMode));
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }
        /// <summary>
        /// This method is used to performed a RECUE command
        /// </summary>
        /// <returns>Command list to be performed</returns>
        public override List<BatchCommandItem> Recue()
        {
            List<BatchCommandItem> ret = new List<BatchCommandItem>();
            try
            {
                uint _field;
                // Recue always targets the first element, position 0.
                ushort _position = 0;
                _field = GetFieldForPlayListElement((byte)m_XT.InfoPlayer.NumPLst, (int)m_XT.PlayerMachineID, ref _position, true);
                if (_field != uint.MaxValue)
                {
                    ret.AddRange(PreloadPlaylist((byte)m_XT.InfoPlayer.NumPLst, 0, _field, 0, 255, 255, 0, 0, 0, m_XT.OldLoopMode));
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        /// <summary>
        /// This method is used to performed a Out command 
        /// </summary>
        /// <returns>Command list to be performed</returns>
        public override List<BatchCommandItem> GotoOut()
        {
            List<BatchCommandItem> ret = new List<BatchCommandItem>();
            try
            {
                uint _field;
                // UInt16.MaxValue is a sentinel: the query then selects the last element
                // (ClipCount-1) instead of a fixed position, and _pos comes back holding its real
                // position.
                ushort _position = UInt16.MaxValue;
                _field = GetFieldForPlayListElement((byte)m_XT.InfoPlayer.NumPLst, (int)m_XT.PlayerMachineID, ref _position, false);
                if (_field != uint.MaxValue)
                {
                    // Going to the out point keeps the current speed but cues paused.
                    ret.AddRange(PreloadPlaylist((byte)m_XT.InfoPlayer.NumPLst, _position, _field, 0, 255, 255, (byte)0,
                        m_XT.InfoPlayer.SpeedN.Value,
                        (ushort)m_XT.InfoPlayer.SpeedD.Value,m_XT.OldLoopMode));
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        /// <summary>
        /// This method allows to retreive material size (frames)
        /// </summary>
        /// <param name="_playListNum">on air playlist number</param>
        /// <param name="_lsmSerialNum">Sql serial num of Lsm</param>
        /// <param name="_pos">OUT /IN : position in play list of selected element</param>
        /// <param name="_FieldIn">Retreive in field (if true out fieid if false)</param>
        /// <returns>size in frames</returns>
        private uint GetFieldForPlayListElement(byte _playListNum,  int _lsmSerialNum, ref ushort _pos, bool _FieldIn)
        {
            // Reads an element's bounds. It returns uint.MaxValue when the query fails, finds no
            // row or throws, so callers must check that value. For the in side it returns the
            // larger of the video and audio in bounds; for the out side, the smaller computed out
            // field.
            SqlDataReader _SqlReader = null;
            
            uint _ReturnField = System.UInt32.MaxValue;

            CIpRemoteDb.CIpRemoteDb _SqlCmd = null;

            uint _fieldIN = 0;
            uint _fieldOUT = 0;
            try
            {
                _SqlCmd = new CIpRemoteDb.CIpRemoteDb("GetFieldForPlayListElement", m_LogType);
                string _request = "SELECT VideoBorneIn, AudioBorneIn ,VideoBorneOut, AudioBorneOut, PlaylistElem.Position, TypeBorneOut FROM         PlaylistElem INNER JOIN" +
                    "  PlaylistItem ON PlaylistItem.ID = PlaylistElem.PlaylistItemID" +
                    "  WHERE PlaylistElem.SQLStatus = @4 and " +
                    (_pos == UInt16.MaxValue ? " (PlaylistElem.Position =  PlaylistItem.ClipCount-1) " : " (PlaylistElem.Position =  @1) ") +
                    " and LsmPlaylistNum = @2  and LsmSerialNum = @3 ";
         
                // Parameters are positional (@1 position, @2 playlist number, @3 serial, @4 sync
                // status). @1 is still passed when the last-element clause leaves it unused.
                TorvoLinReturnDefinition.TorvoLinCode _ret = _SqlCmd.Select(ref _SqlReader, _request, (short)_pos, _playListNum, _lsmSerialNum , (byte)e_syncState.SYCIMPORTSTART);

                if (_ret == TorvoLinReturnCode.General.Default.OK && _SqlReader.Read())
                {
                    // Column 5 is read without a null check, so a NULL TypeBorneOut throws and is
                    // logged by the outer catch.
                    CIPRemoteConstants.ElemPlsTypeBorneOut TypeBorneOut = (CIPRemoteConstants.ElemPlsTypeBorneOut)_SqlReader.GetByte(5);

                    // NULL in bounds count as field 0.
                    uint baseIn = (uint)((_SqlReader.IsDBNull(0)) ? 0 : _SqlReader.GetInt32(0));
                    uint baseOut = (uint)((_SqlReader.IsDBNull(1)) ? 0 : _SqlReader.GetInt32(1));

                    try
                    {
                        // Out bounds are stored as exclusive, so one is subtracted to get the last
                        // playable field. An ABSOLUTE type adds the in bound as a base: in 100 and
                        // out 50 give 149. A NULL or non-positive out bound leaves 0, and GetInt32
                        // throws on NULL before the null check is reached; that is caught by the
                        // inner catch.
                        if (_SqlReader.GetInt32(2) > 0)
                        {
                            if (TypeBorneOut == CIPRemoteConstants.ElemPlsTypeBorneOut.ABSOLUTE)
                            {
                                _fieldIN = (uint)((_SqlReader.IsDBNull(2)) ? 0 : ((int)baseIn + (_SqlReader.GetInt32(2) - 1)));
                            }
                            else
                            {
                                _fieldIN = (uint)((_SqlReader.IsDBNull(2)) ? 0 : (_SqlReader.GetInt32(2) - 1));
                            }
                        }

                        if (_SqlReader.GetInt32(3) > 0)
                        {
                            if (TypeBorneOut == CIPRemoteConstants.ElemPlsTypeBorneOut.ABSOLUTE)
                            {
                                _fieldOUT = (uint)((_SqlReader.IsDBNull(3)) ? 0 : ((int)baseOut + (_SqlReader.GetInt32(3) - 1)));
                            }
                            else
                            {
                                _fieldOUT = (uint)((_SqlReader.IsDBNull(3)) ? 0 : (_SqlReader.GetInt32(3) - 1));
                            }
                        }
                    }
                    catch (Exception e)
                    {
                         CLog.Log.AddException(m_LogType, e);
                    }
                  
                    if (!_SqlReader.IsDBNull(4))
                    {
                        // Returns the element's actual position through the ref argument.
                        _pos = (ushort)_SqlReader.GetInt16(4);
                    }

                    // Out fields left at 0 make Math.Min return 0.
                    _ReturnField = _FieldIn ? Math.Max(baseIn, baseOut) : Math.Min(_fieldIN, _fieldOUT);

                }

                // The reader is closed here and set to null, so the finally block does not close
                // it a second time.
                if (_SqlReader != null)
                {
                    _SqlReader.Close();
                    _SqlReader = null;
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (_SqlReader != null)
                {
                    _SqlReader.Close();
                    _SqlReader = null;
                }
                if (_SqlCmd != null)
                {
                    // The database helper is released on every path, including failure.
                    _SqlCmd.Destroy();
                    _SqlCmd = null;
                }
            }
            return _ReturnField;
        }

        /// <summary>
        /// The method requires play video on air
        /// </summary>
        /// <param name="_speedN">Numerator value of speed</param>
        /// <param name="_speedD">Denominator value of speed</param>
        /// <param name="_HiPriority">use high priority for command</param>
        /// <param name="_IsPlayVar">Indicates if play from variable</param>
        /// <param name="_checkLimit">Indicates if we look for limit</param>
        /// <returns>Coomand list to be performed</returns>
        public override List<BatchCommandItem> Play(short _speedN, ushort _speedD, bool _HiPriority, bool _IsPlayVar, bool _checkLimit)
        {
            return base.Play(_speedN, _speedD, _HiPriority, _IsPlayVar, _checkLimit);
        }
        #endregion Redefined XTCommandBase Methods
    }
#endregion XT like Commands for play list
}
