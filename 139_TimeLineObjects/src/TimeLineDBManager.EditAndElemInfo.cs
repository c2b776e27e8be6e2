/*
 * Sends timeline commands to the machines and fills timeline elements with clip, tag and locator
 * data read from the database. The command methods (stop copy, short/long copy, config update,
 * rename form) share one sequence: open a named IpdConnection, load the timeline, get the routing
 * number for the timeline's LSM from SdtiNetworkClient, build an argument object, and send it
 * through pAVSP.IpClientTimeLineCommand. Each of them disposes its connection in a finally block.
 * The element fill methods work on a CIpRemoteDb passed in by the caller and close only their own
 * SqlDataReader. Exceptions are logged through CLog with m_LogType and not rethrown, so callers
 * only see default outputs or a false result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using CLog = Log.CLog;
using EdlManager;
using IpdDataObject;
using IpdConnection;
using JalreDor;
using UserManager;
using ErrorManager;
using ScreenManager;
using BinManager;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLineObjects
{
    /// <summary>
    /// TimeLineDBManager class to access TimeLine database 
    /// </summary>
    public partial class TimeLineDBManager
    {
        /// <summary>
        /// Reports a playlist as offline only when it loads from the database and its LsmSerialNum
        /// is 0. A failed load, a nonzero serial and an exception all give false, so false does not
        /// tell "online" apart from "not found".
        /// </summary>
        public bool isPlaylistOffline(int _playlistID)
        {
            try
            {
                PlaylistItem playlist = new PlaylistItem();
                // The playlist is looked up by ID alone, so only the ID is set on the otherwise
                // empty item before LoadFromDB fills the rest.
                playlist.ID.Value = _playlistID;
                if (playlist.LoadFromDB(false) == true)
                {
                    if (playlist.LsmSerialNum.Value == 0)
                    {
                        return true;
                    }
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return false;
        }

        /// <summary>
        /// stop the transfer of a copy of a timeline on a machine between the SDTI parameters
        /// </summary>
        /// <param name="_timeline">a timeline object</param>
        public void stopCopyTimeline(Timeline _timeline, int _serialNumber)
        {
            // Declared outside the try so that the finally block can dispose it even when an
            // exception is thrown after it was created.
            IpdConnection.IpdConnection _ipdConnection = null;

            try
            {
                _ipdConnection = new IpdConnection.IpdConnection("stopCopyTimeline", m_LogType);


                IpdDataObject.LsmSerialNum serialNumber = new LsmSerialNum(_serialNumber);

                UInt32 numRoutage;
                UInt32 clientCallBackTicket;

                // Without a routing number for this serial nothing can be sent, so the method
                // returns quietly and logs nothing.
                if (JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(_serialNumber,
                    out numRoutage) == false)
                {
                    return;
                }

                //get the machine
                TimelineInfoCopy infoCopy = new TimelineInfoCopy();
                // A timeline on the same machine as _serialNumber is addressed with source machine
                // 0. Otherwise the source is the SDTI machine number of the timeline's own serial.
                // For example, a timeline on 1300 stopped from 1200 uses getNumMachineSDTI(1300).
                if (_timeline.LsmSerialNum.Value == _serialNumber)
                {
                    infoCopy.NumMachineSource.Value = 0;
                }
                else
                {
                    byte numMachine = TimeLineDBMgr.getNumMachineSDTI((int)_timeline.LsmSerialNum.Value, _ipdConnection.pIpRemoteDb);
                    infoCopy.NumMachineSource.Value = numMachine;
                }

                // The source and destination timeline numbers are both the timeline's LSM number,
                // and the destination machine is 0, so the command names one timeline on one
                // routing.
                infoCopy.NumTLDest.Value = _timeline.LsmTimeLineNum.Value;
                infoCopy.NumTLSource.Value = _timeline.LsmTimeLineNum.Value;
                infoCopy.NumMachineDest.Value = 0;
                int stopCause = 4;//STOP_CAUSE_STOP_BUTTON

                // The callback ticket from the stop command is not stored anywhere. Only
                // copyShortLong keeps its ticket in s_TicketCopyTimeline.
                _ipdConnection.pAVSP.IpClientTimeLineCommand.CopyTimelineStop(numRoutage, (byte)stopCause, false,
                                    serialNumber, 0, infoCopy, UserManager.CUserManager.UserManager.UserID, out clientCallBackTicket);


            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != _ipdConnection)
                {
                    _ipdConnection.Dispose();
                    // Clearing the local after Dispose has no effect outside this method, because
                    // the connection is never handed out.
                    _ipdConnection = null;
                }
            }
        }

        /// <summary>
        /// copy a timeline as short or long with or without clips ( according to user preferences) to the timeline manager
        /// </summary>
        /// <param name="_ID">unique id of the timeline</param>
        /// <param name="_short">a boolean indicating a short or long copy</param>
        public void copyShortLong(int _ID, bool _short)
        {
            // The connection lives only for this call. It is opened before the timeline is read
            // and disposed in finally whatever path the method takes.
            IpdConnection.IpdConnection _ipdConnection = null;
            UInt32 clientCallBackTicket = 0;

            try
            {
                _ipdConnection = new IpdConnection.IpdConnection("copyShortLong", m_LogType);

                //get the timeline info from database
                Timeline _timeline = getTimeLineInfo(_ID);
                // When the timeline is not found, no copy is sent and s_TicketCopyTimeline keeps
                // whatever value it had before.
                if (null != _timeline)
                {

                    IpdDataObject.LsmSerialNum serialNumber = new LsmSerialNum(_timeline.LsmSerialNum.Value);

                    UInt32 numRoutage;
                    // The routing number comes from the timeline's own LSM serial. When none is
                    // found, the method returns without sending or logging.
                    if (JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(_timeline.LsmSerialNum.Value,
                        out numRoutage) == false)
                    {
                        return;
                    }
                    //get the machine 
                    TimelineInfoCopy infoCopy = new TimelineInfoCopy();
                    byte numMachineSourceSDTI = TimeLineDBMgr.getNumMachineSDTI(_timeline.LsmSerialNum.Value, _ipdConnection.pIpRemoteDb);
                    // getNumUser of the timeline's serial is used as the source machine, the
                    // destination machine and NumUser alike, so the copy goes from that machine
                    // back to the same machine.
                    byte numMachineSource = getNumUser(_timeline.LsmSerialNum.Value);
                    infoCopy.NumMachineSource.Value = getNumUser(_timeline.LsmSerialNum.Value);
                    infoCopy.NumMachineDest.Value = getNumUser(_timeline.LsmSerialNum.Value);
                    infoCopy.NumTLDest.Value = _timeline.LsmTimeLineNum.Value;
                    infoCopy.NumTLSource.Value = _timeline.LsmTimeLineNum.Value;
                    // Convert.ToByte(true) gives 1. Copies therefore always carry their clips, and
                    // ShortCopy is 1 for a short copy and 0 for a long one.
                    infoCopy.CopyWithClip.Value = Convert.ToByte(true);
                    infoCopy.ShortCopy.Value = Convert.ToByte(_short);
                    // The user's clip guardband setting is sent as an IRQ count through ToIRQ.
                    infoCopy.Guardband.Value = UserManager.CUserManager.UserSetting.Clip_GuardBands.ToIRQ();
                    infoCopy.NumPage.Value = 6; //TimeLine
                    infoCopy.NumUser.Value = numMachineSource;
                    infoCopy.CopyRequestedByTLine.Value = Convert.ToByte(true); // Commun/Local
                    // Ownership is the current user's ID cast to uint. The same user ID is also
                    // passed as the command's user argument.
                    infoCopy.Ownership.Value = (uint)UserManager.CUserManager.UserManager.UserID;
                    infoCopy.TLName.Value = _timeline.Name.Value;
                    // The media item list sent with the copy is always empty here.
                    Int32[] MediaItemIDs = new Int32[] { };
                    _ipdConnection.pAVSP.IpClientTimeLineCommand.CopyTimeline(numRoutage, 4, false, serialNumber, 0,
                                       infoCopy, UserManager.CUserManager.UserManager.UserID, MediaItemIDs, true, false, false, 0, 0, 0, out clientCallBackTicket);

                    // The ticket is kept so the copy can be matched to its later callback. Each
                    // successful call overwrites the previous ticket.
                    s_TicketCopyTimeline = clientCallBackTicket;
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != _ipdConnection)
                {
                    _ipdConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// send a command to change the timeline config
        /// </summary>
        /// <param name="_ID">unique id of the timeline</param>
        public void ChangeTimelineConfig(int _ID)
        {
            IpdConnection.IpdConnection _ipdConnection = null;

            try
            {
                _ipdConnection = new IpdConnection.IpdConnection("ChangeTimelineConfig", m_LogType);

                //get the timeline info from database
                Timeline _timeline = getTimeLineInfo(_ID);
                // A missing timeline, or one with LSM timeline number 0 or LSM serial 0, has no
                // target on a machine. That case is logged as an error and nothing is sent.
                if (null == _timeline || _timeline.LsmTimeLineNum == 0 || _timeline.LsmSerialNum.Value == 0)
                {
                    CLog.Log.AddError(m_LogType, "ChangeTimelineConfig: getTimeLineInfo failed");
                    return;
                }


                IpdDataObject.LsmSerialNum serialNumber = new LsmSerialNum(_timeline.LsmSerialNum.Value);

                UInt32 numRoutage;
                UInt32 clientCallBackTicket;
                // Unlike the lookup failure above, a missing routing number ends the method
                // without logging.
                if (JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(_timeline.LsmSerialNum.Value,
                    out numRoutage) == false)
                {
                    return;
                }

                TimelineArg infoArg = new TimelineArg();

                // The LSM timeline number is narrowed to a byte for TimelineArg, so only its low 8
                // bits are sent.
                infoArg.NumTimeline.Value = (byte)_timeline.LsmTimeLineNum.Value;
                // Version, audio configuration and track count are fixed values (1, 11 and 5)
                // rather than values read from the timeline. Only the name comes from the stored
                // timeline.
                infoArg.TLVersion.Value = 1;

                infoArg.ConfigAudio.Value = 11;
                infoArg.TrackNumber.Value = 5;
                infoArg.Name.Value = _timeline.Name.Value;

                // The update's callback ticket is not kept once the call returns.
                _ipdConnection.pAVSP.IpClientTimeLineCommand.UpdateTimeline(numRoutage, (byte)4, true,
                   serialNumber, 0, infoArg, UserManager.CUserManager.UserManager.UserID, out clientCallBackTicket);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != _ipdConnection)
                {
                    _ipdConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// send a command to edit a timeline (rename only for now)
        /// </summary>
        /// <param name="_parent">C# parent to be shown modal in front of</param>
        /// <param name="_ID">unique id of the timeline</param>
        public void EditRenameTimeline(Control _parent, int _ID)
        {
            IpdConnection.IpdConnection _ipdConnection = null;

            try
            {
                _ipdConnection = new IpdConnection.IpdConnection("EditRenameTimeline", m_LogType);

                // The timeline is loaded through doLoadTimeLine on this connection's remote
                // database rather than through getTimeLineInfo, which the other commands use.
                Timeline _timeline = doLoadTimeLine(_ID, _ipdConnection.pIpRemoteDb);
                if (null == _timeline || _timeline.LsmTimeLineNum == 0 || _timeline.LsmSerialNum.Value == 0)
                {
                    CLog.Log.AddError(m_LogType, "EditRenameTimeline: doLoadTimeLine failed");
                    return;
                }


                IpdDataObject.LsmSerialNum serialNumber = new LsmSerialNum(_timeline.LsmSerialNum.Value);

                // The storage audio type is read for the timeline's serial and later cast to
                // RecorderConfiguration for the edit form.
                byte audioType = TimeLineDBMgr.getStorageAudioType(serialNumber.SerialNum.Value, _ipdConnection.pIpRemoteDb);

                byte numUser = getNumUser(_timeline.LsmSerialNum.Value);

                UInt32 numRoutage;
                if (JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(_timeline.LsmSerialNum.Value,
                    out numRoutage) == false)
                {
                    // The routing number is checked only to make sure a route exists; the form is
                    // not given it.
                    return;
                }

                // Only one edit form is kept. Any form still referenced in m_editForm is disposed
                // before the new one replaces it.
                if (null != m_editForm)
                {
                    m_editForm.Dispose();
                    m_editForm = null;
                }
                // The form gets the parent, the user number, the serial, the loaded timeline and
                // the audio configuration. The null and 0 arguments are passed through as they
                // stand.
                m_editForm = new FrmCreateTimeLine(_parent, numUser, serialNumber.SerialNum.Value, null, _timeline, (TimeLineConstants.RecorderConfiguration)audioType, 0);
                ScreenManager.ScreenManager.SetFormLocation(m_editForm, _parent);
                // The FormClosed handler disposes the form and clears m_editForm when the user
                // closes it.
                m_editForm.FormClosed += new FormClosedEventHandler(editForm_FormClosed);
                // Show with an owner is modeless, so this method returns while the form stays
                // open. The connection is then disposed in finally, which the form does not depend
                // on since it was never given the connection.
                m_editForm.Show(_parent);


            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != _ipdConnection)
                {
                    _ipdConnection.Dispose();
                }
            }
        }
        /// <summary>
        /// Disposes and clears the form kept in m_editForm once it closes, so the next
        /// EditRenameTimeline starts with an empty field. Exceptions here are logged, not passed
        /// back to Windows Forms.
        /// </summary>
        void editForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_editForm.Dispose();
                m_editForm = null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// gets the LSM number from a clipID
        /// </summary>
        /// <param name="_louthId">louthID</param>
        /// <param name="_lsmId">lsmID</param>
        /// <param name="_lsmSerialNumber">seralnumber for lsm</param>
        /// <param name="_id">id for lsm</param>
        /// <param name="_name">name for lsm</param>
        public void getClipLsmId(string _louthId, out string _lsmId, out int _lsmSerialNumber, out int _id, out string _name)
        {
            IpdConnection.IpdConnection _ipdConnection = null;
            SqlDataReader reader = null;
            // All outputs are set before the query, so a missing clip, an absent row or an
            // exception leaves the caller with "", 0, 0 and "".
            _lsmId = "";
            _lsmSerialNumber = 0;
            _id = 0;
            _name = "";
            try
            {
                _ipdConnection = new IpdConnection.IpdConnection("getClipLsmId", m_LogType);

                // @1 is the louth ID and @2 limits the rows to CLP clip asset items. When several
                // rows match, only the first one read is used.
                string sqlCmd =
                    "Select AssetItem.DisplayLsmKey, AssetItem.LsmSerialNum, AssetItem.ID, AssetItem.Name " +
                    " from AssetItem where ClipLouthID = @1 AND Type =@2";


                if (_ipdConnection.pIpRemoteDb.Select(ref reader, sqlCmd, _louthId,
                     RenlaNix.CIPRemoteConstants.AssetItemType.AssetItemCLPClip
                    ) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (reader.Read())
                    {

                        if (!(reader.IsDBNull(0)))
                        {
                            _lsmId = reader.GetString(0);
                        }
                        if (!(reader.IsDBNull(1)))
                        {
                            _lsmSerialNumber = reader.GetInt32(1);
                        }
                        // The ID column is read without an IsDBNull check, while the key, serial
                        // and name columns are each checked first.
                        _id = reader.GetInt32(2);
                        if (!(reader.IsDBNull(3)))
                        {
                            _name = reader.GetString(3);
                        }

                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The reader is closed before the connection is disposed, since the reader was
                // opened on that connection's database.
                if (null != reader)
                {
                    reader.Close();
                    reader = null;
                }

                if (null != _ipdConnection)
                {
                    _ipdConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// gets an assetitem for a timelineelem
        /// </summary>
        /// <param name="_elem">object from IpdDataObject.TimelineElem</param>
        /// <param name="_ipRemoteDb">SQL database cursor to get the asset information from</param>
        public bool getClipInfoForElem(TimelineElem _elem, CIpRemoteDb.CIpRemoteDb _ipRemoteDb)
        {
            // An element whose ClipLouthID equals this marker string counts as resolved. It
            // returns true without querying the database and without changing the element.
            if (_elem.ClipLouthID.Value == "@BLKCLP!")
                return true;


            SqlDataReader reader = null;
            TargetHistoryJob targetHistoryJob = null ;

            try
            {
                // Column indexes used below: 0 ID, 1 VideoFormat, 2–3 TOD limits, 4–5 user limits,
                // 6 Name, 7 DisplayLsmKey, 8 LsmSerialNum, 9–10 TOD timecodes, 11–12 user
                // timecodes, 13 PrimaryType, 14 NbChannelAV, 15 ProtectIn, 18 VarID, 19
                // DiffStatus, 20 MediaItemID, 21–22 source timecodes, 23 MSListID.
                string sqlCmd =
                    "Select AssetItem.ID, AssetItem.VideoFormat, AssetItem.AssetItemTodLimitIn, AssetItem.AssetItemTodLimitOut, AssetItem.AssetItemUserLimitIn, " +
                    " AssetItem.AssetItemUserLimitOut, AssetItem.Name, AssetItem.DisplayLsmKey, " +
                    " AssetItem.LsmSerialNum, AssetItem.AssetItemTodTCIn, AssetItem.AssetItemTodTCOut, AssetItem.AssetItemUserTCIn, " +
                    " AssetItem.AssetItemUserTCOut, PrimaryType, NbChannelAV, AssetItem.ProtectIn, AssetItem.BorneIn, AssetItem.BorneOut, AssetItem.VarID, " +
                    " AssetItem.DiffStatus, AssetItem.MediaItemID, AssetItem.TCSourceTOD, AssetItem.TCSourceUSR, Asset.MSListID " +
                    " from Asset,AssetItem where ClipLouthID = @1 and Asset.ID = AssetItem.AssetID AND AssetItem.Type=@2";

                // The join with Asset is there to bring back MSListID. Only CLP clip items that
                // match the element's ClipLouthID are selected.
                if (_ipRemoteDb.Select(ref reader, sqlCmd, _elem.ClipLouthID.Value,
                    RenlaNix.CIPRemoteConstants.AssetItemType.AssetItemCLPClip
                    ) == TorvoLinReturnCode.General.Default.OK)
                {
                    // No matching row returns false. A Select that does not return OK, or an
                    // exception, falls through to the false at the end.
                    if (reader.Read())
                    {
                        _elem.ClipID.Value = reader.GetInt32(0);
                        // Both limits start as TimeCodes built from the clip's VideoFormat byte.
                        // The PrimaryType branches then overwrite them through FromDB. When
                        // PrimaryType is neither 0 nor 1, they stay in this initial state.
                        _elem.ClipLimitIn.Value = new TimeCode(reader.GetByte(1));
                        _elem.ClipLimitOut.Value = new TimeCode(reader.GetByte(1));

                        byte PrimaryType = reader.GetByte(13);

                        // The TOD and user In timecodes stay default TimeCodes when their columns
                        // are NULL. The transposition below uses them as its reference points.
                        TimeCode TCIntoDBInAuto = new TimeCode();
                        if (!reader.IsDBNull(9))
                        {
                            TCIntoDBInAuto.FromDB((UInt64)reader.GetInt64(9));
                        }

                        TimeCode TCIntoDBInUser = new TimeCode();
                        if (!reader.IsDBNull(11))
                        {
                            TCIntoDBInUser.FromDB((UInt64)reader.GetInt64(11));
                        }
                        // PrimaryType decides which column set fills the clip limits and
                        // timecodes: 0 takes the TOD columns (2, 3, 9, 10) and 1 takes the user
                        // columns (4, 5, 11, 12). A NULL Out column sets the element's Out field
                        // to null.
                        if (PrimaryType == 0) //SlsM Primary
                        {
                            _elem.ClipLimitIn.Value.FromDB((UInt64)reader.GetInt64(2));
                            if (!reader.IsDBNull(3))
                            {
                                _elem.ClipLimitOut.Value.FromDB((UInt64)reader.GetInt64(3));
                            }
                            else
                            {
                                _elem.ClipLimitOut.SetToNull();
                            }

                            _elem.ClipTCIn.Value.FromDB((UInt64)reader.GetInt64(9));

                            if (!reader.IsDBNull(10))
                            {
                                _elem.ClipTCOut.Value.FromDB((UInt64)reader.GetInt64(10));
                            }
                            else
                            {
                                _elem.ClipTCOut.SetToNull();
                            }
                            // The element's timecodes were sent in user terms but the clip is
                            // TOD-primary, so they are moved onto the TOD base. TCIn is shifted by
                            // the offset between the two In values, and TCOut is rebuilt from the
                            // new TCIn plus the old span. Example: TOD In 10:00:00:00, user In
                            // 01:00:00:00, element 01:00:05:00–01:00:15:00 becomes
                            // 10:00:05:00–10:00:15:00.
                            if (_elem.TcTypeTransmitted.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_USER)
                            {
                                //transposition
                                TimeCode TCInTransposition = TimeCode.SubTimeCode(TCIntoDBInAuto, TCIntoDBInUser);
                                TimeCode TDTransposition = TimeCode.SubTimeCode(_elem.TCOut.Value, _elem.TCIn.Value);
                                // The span is rounded to the clip's TOD video format before it is
                                // added back, so the rebuilt TCOut is in the same format as the
                                // new TCIn.
                                TDTransposition = TimeCode.GetRoundedTimeCodeFromDifferentFormats(TDTransposition, (byte)TCIntoDBInAuto.VideoFormat);
                                _elem.TCIn.Value = TimeCode.AddTimeCode(_elem.TCIn.Value, TCInTransposition);
                                _elem.TCIn.Value.VideoFormat = TCIntoDBInAuto.VideoFormat;
                                _elem.VideoFormat.Value = (byte)TCIntoDBInAuto.VideoFormat;
                                // A null TCOut stays null, and only TCIn moves.
                                if (!_elem.TCOut.IsNull)
                                {
                                    _elem.TCOut.Value = TimeCode.AddTimeCode(_elem.TCIn.Value, TDTransposition);
                                    _elem.TCOut.Value.VideoFormat = TCIntoDBInAuto.VideoFormat;
                                }
                                // After the conversion the element is marked as TOD-primary, so
                                // calling this method again does not shift its timecodes a second
                                // time.
                                _elem.TcTypeTransmitted.Value = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_SLSM;
                            }
                        }
                        else if (PrimaryType == 1) //user Primary
                        {
                            _elem.ClipLimitIn.Value.FromDB((UInt64)reader.GetInt64(4));
                            if (!reader.IsDBNull(5))
                            {
                                _elem.ClipLimitOut.Value.FromDB((UInt64)reader.GetInt64(5));
                            }
                            else
                            {
                                _elem.ClipLimitOut.SetToNull();
                            }

                            _elem.ClipTCIn.Value.FromDB((UInt64)reader.GetInt64(11));

                            if (!reader.IsDBNull(12))
                            {
                                _elem.ClipTCOut.Value.FromDB((UInt64)reader.GetInt64(12));
                            }
                            else
                            {
                                _elem.ClipTCOut.SetToNull();
                            }
                            // This is the mirror of the TOD case. Timecodes sent in TOD terms for
                            // a user-primary clip are moved onto the user base, using the user In
                            // minus TOD In offset and the user video format.
                            if (_elem.TcTypeTransmitted.Value == RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_SLSM)
                            {
                                TimeCode TCInTransposition = TimeCode.SubTimeCode(TCIntoDBInUser, TCIntoDBInAuto);
                                TimeCode TdTransposition = TimeCode.SubTimeCode(_elem.TCOut.Value, _elem.TCIn.Value);
                                TdTransposition = TimeCode.GetRoundedTimeCodeFromDifferentFormats(TdTransposition, (byte)TCIntoDBInUser.VideoFormat);
                                _elem.TCIn.Value = TimeCode.AddTimeCode(_elem.TCIn.Value, TCInTransposition);
                                _elem.TCIn.Value.VideoFormat = TCIntoDBInUser.VideoFormat;
                                _elem.VideoFormat.Value = (byte)TCIntoDBInUser.VideoFormat;
                                if (!_elem.TCOut.IsNull)
                                {
                                    _elem.TCOut.Value = TimeCode.AddTimeCode(_elem.TCIn.Value, TdTransposition);
                                    _elem.TCOut.Value.VideoFormat = TCIntoDBInUser.VideoFormat;
                                }
                                _elem.TcTypeTransmitted.Value = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_USER;
                            }
                        }
                        // The clip name becomes the element label only when the label is null or
                        // empty, so a label set by the user is kept. ClipName, by contrast, is
                        // always overwritten, with "" when the column is NULL.
                        if (!(reader.IsDBNull(6)))
                        {
                            if (_elem.ElemLabel.IsNull || _elem.ElemLabel.Value == "")
                                _elem.ElemLabel.Value = reader.GetString(6);
                        }

                        if (!(reader.IsDBNull(6)))
                        {
                            _elem.ClipName.Value = reader.GetString(6);
                        }
                        else
                        {
                            _elem.ClipName.Value = "";
                        }
                        if (!(reader.IsDBNull(7)))
                        {
                            _elem.LsmID.Value = reader.GetString(7);
                        }
                        // Status is set to 1 only when the clip has an LSM serial number.
                        // Otherwise it keeps its earlier value.
                        if (!(reader.IsDBNull(8)))
                        {
                            _elem.LsmSerialNum.Value = reader.GetInt32(8);
                            _elem.Status.Value = 1;
                        }

                        if(!(reader.IsDBNull(14)))
                        {
                            // The stored byte is cast directly to the AssetItemSLSMType enum.
                            _elem.NbChannelAV.Value = (RenlaNix.CIPRemoteConstants.AssetItemSLSMType)reader.GetByte(14);
                        }
                        if (!(reader.IsDBNull(15)))
                        {
                            _elem.ClipProtectIn.Value = reader.GetInt32(15);
                        }

                        if (!(reader.IsDBNull(18)))
                        {
                            _elem.VarID.Value = reader.GetString(18);
                        }

                        if (!(reader.IsDBNull(19)))
                        {
                            _elem.DiffStatus.Value = reader.GetByte(19);
                        }

                        if (!(reader.IsDBNull(20)))
                        {
                            _elem.MediaItemID.Value = reader.GetInt32(20);
                        }

                        if (!(reader.IsDBNull(21)))
                        {
                            _elem.TCSourceTOD.Value.FromDB((UInt64)reader.GetInt64(21));
                        }

                        if (!(reader.IsDBNull(22)))
                        {
                            _elem.TCSourceUSR.Value.FromDB((UInt64)reader.GetInt64(22));
                        }

                        if (!(reader.IsDBNull(23)))
                        {
                            _elem.MSListID.Value = reader.GetInt32(23);
                        }

                        // For a clip with a positive ID, the element is flagged as being in the
                        // restore list when a target history job exists and its progress is in the
                        // range 0–99. For example, 42 sets the flag, while 100 or a null progress
                        // leaves the flag as it was.
                        if (_elem.ClipID.Value > 0)
                        {
                            targetHistoryJob = XFileManager.CXFileManager.XFileManager.GetTargetHistoryJobCheckAssetForClipIDInTM(
                                _elem.ClipID.Value);
                            if (targetHistoryJob != null && targetHistoryJob.ProgressPCT.IsNull == false)
                            {
                                if (targetHistoryJob.ProgressPCT.Value >= 0 && targetHistoryJob.ProgressPCT.Value < 100)
                                {
                                    _elem.IsInJobRestoreList.Value = true;
                                }
                            }
                        }
                        
                        // True means a database row was found and copied into the element. The
                        // marker case at the top also returns true.
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != reader)
                {
                    reader.Close();
                    reader = null;
                }
            }
            return false;
        }

        /// <summary>
        /// gets infos about the tags for a timelineElem
        /// </summary>
        /// <param name="_elem">object from IpdDataObject.TimelineElem</param>
        /// <param name="_serialNum">LSM serial number</param>
        /// <param name="_ipRemoteDb">SQL database cursor to get the tag information from</param>
        public void getTagInfoForElem(TimelineElem _elem, int _serialNum, CIpRemoteDb.CIpRemoteDb _ipRemoteDb)
        {
            SqlDataReader reader = null;
            try
            {
                Int16 trackNum = 0;
                String sqlCmd = "Select IRQIn, Offset, Type, Param, TrackNum from TimeLineTag where SerialNum = @1 and TimeLineNum = @2 and IRQIn = @3 ";


                // A tag's TrackNum is a bit mask of tracks, so the element's track number n
                // becomes the single bit 1 << n. For example, track 2 gives 0x0004, and a tag with
                // TrackNum 0x0006 matches it.
                UInt16 _trackNumber = (UInt16)(1 << _elem.Track.TrackNumber.Value);

                // Only tags on this LSM serial and timeline that start at the element's IRQIn are
                // read.
                if (_ipRemoteDb.Select(ref reader, sqlCmd, _serialNum
                    , _elem.Track.LsmTimeLineNum.Value
                    , _elem.IRQIn.Value
                    ) == TorvoLinReturnCode.General.Default.OK)
                {
                    // The five lists are replaced only when the query succeeds. A failed Select
                    // leaves the element's previous tag lists in place.
                    _elem.TagsSwap = new List<TimelineTag>();
                    _elem.TagsGPI = new List<TimelineTag>();
                    _elem.TagsLevelOut = new List<TimelineTag>();
                    _elem.TagsLevelIn = new List<TimelineTag>();
                    _elem.TagsEffectGPI = new List<TimelineTag>();
                    while (reader.Read())
                    {
                        // The column is read as Int16 and tested against the mask. Tags on other
                        // tracks of the same timeline and IRQIn are skipped.
                        trackNum = reader.GetInt16(4);
                        if ((trackNum & _trackNumber) == _trackNumber) // on recupere que les tags de la track demandee
                        {
                            TimelineTag tag = new TimelineTag();
                            tag.SerialNum.Value = _serialNum;
                            tag.TimelineNum.Value = _elem.Track.LsmTimeLineNum.Value;
                            tag.TrackNum.Value = (UInt16)trackNum;
                            tag.IRQIn.Value = (UInt32)reader.GetInt32(0);
                            tag.Offset.Value = reader.GetInt32(1);
                            tag.Type.Value = reader.GetByte(2);

                            // Param is copied into the tag's own buffer, up to TAG_MAX_PARAM_SIZE
                            // bytes. A NULL Param leaves the buffer as TimelineTag created it.
                            if (!reader.IsDBNull(3))
                                reader.GetBytes(3, 0, tag.Param, 0, (int)TimelineTag.TAG_MAX_PARAM_SIZE);
                            // The tag type picks one of the element's lists. Types other than 1,
                            // 2, 4, 8 and 16 are read but not added to any list.
                            if (tag.Type.Value == 1)
                            {//SWAP
                                _elem.TagsSwap.Add(tag);
                            }
                            else if (tag.Type.Value == 2)
                            {//GPI
                                _elem.TagsGPI.Add(tag);
                            }
                            else if (tag.Type.Value == 4)
                            { //LEVEL_SE
                                _elem.TagsLevelOut.Add(tag);
                            }
                            else if (tag.Type.Value == 8)
                            { //LEVEL_SE
                                _elem.TagsLevelIn.Add(tag);
                            }
                            else if (tag.Type.Value == 16)
                            {//LEVEL_SE
                                _elem.TagsEffectGPI.Add(tag);
                            }

                        }
                    }
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != reader)
                {
                    reader.Close();
                    reader = null;
                }
            }
        }

        /// <summary>
        /// gets infos about the tags for a timelineElem
        /// </summary>
        /// <param name="_elem">object from IpdDataObject.TimelineElem</param>
        /// <param name="_ipRemoteDb">SQL database cursor to get the tag information from</param>
        private void getTagInfoForOfflineElem(TimelineElem _elem, int _tlID, CIpRemoteDb.CIpRemoteDb _ipRemoteDb)
        {
            // Works the same way as getTagInfoForElem, but tags are found by the timeline's
            // database ID instead of its LSM serial and number. Their SerialNum and TimelineNum
            // are therefore set to 0.
            SqlDataReader reader = null;
            try
            {
                Int16 trackNum = 0;

                String sqlCmd =
                    "Select IRQIn, Offset, Type, Param, TrackNum from TimeLineTag where TimeLineID = @1 and IRQIn = @2 ";

                // The same one-bit track mask as in getTagInfoForElem. For example, track 3 gives
                // 0x0008.
                UInt16 _trackNumber = (UInt16)(1 << _elem.Track.TrackNumber.Value);

                if (_ipRemoteDb.Select(ref reader, sqlCmd, _tlID
                    , _elem.IRQIn.Value
                    ) == TorvoLinReturnCode.General.Default.OK)
                {
                    _elem.TagsSwap = new List<TimelineTag>();
                    _elem.TagsGPI = new List<TimelineTag>();
                    _elem.TagsLevelOut = new List<TimelineTag>();
                    _elem.TagsLevelIn = new List<TimelineTag>();
                    _elem.TagsEffectGPI = new List<TimelineTag>();
                    while (reader.Read())
                    {
                        trackNum = reader.GetInt16(4);
                        if ((trackNum & _trackNumber) == _trackNumber) // on recupere que les tags de la track demandee
                        {
                            TimelineTag tag = new TimelineTag();
                            // An offline timeline has no LSM serial or timeline number, so the tag
                            // carries 0 in both fields.
                            tag.SerialNum.Value = 0;
                            tag.TimelineNum.Value = 0;
                            tag.TrackNum.Value = (UInt16)trackNum;
                            tag.IRQIn.Value = (UInt32)reader.GetInt32(0);
                            tag.Offset.Value = reader.GetInt32(1);
                            tag.Type.Value = reader.GetByte(2);

                            if (!reader.IsDBNull(3))
                                reader.GetBytes(3, 0, tag.Param, 0, (int)TimelineTag.TAG_MAX_PARAM_SIZE);
                            if (tag.Type.Value == 1)
                            {//SWAP
                                _elem.TagsSwap.Add(tag);
                            }
                            else if (tag.Type.Value == 2)
                            {//GPI
                                _elem.TagsGPI.Add(tag);
                            }
                            else if (tag.Type.Value == 4)
                            { //LEVEL_SE
                                _elem.TagsLevelOut.Add(tag);
                            }
                            else if (tag.Type.Value == 8)
                            { //LEVEL_SE
                                _elem.TagsLevelIn.Add(tag);
                            }
                            else if (tag.Type.Value == 16)
                            {//LEVEL_SE
                                _elem.TagsEffectGPI.Add(tag);
                            }

                        }
                    }
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != reader)
                {
                    reader.Close();
                    reader = null;
                }
            }
        }

        /// <summary>
        /// gets the locator for a timelineElem
        /// </summary>
        /// <param name="_elem">object from IpdDataObject.TimelineElem</param>
        /// <param name="_ipRemoteDb">SQL database cursor to get the locator information from</param>
        public void getLocatorsForElem(TimelineElem _elem, CIpRemoteDb.CIpRemoteDb _ipRemoteDb)
        {
            // Each Locator row of the element becomes a TimelineTag of type 32. The full Locator
            // record is attached as the tag's ExtendedType.
            SqlDataReader reader = null;
            try
            {

                String sqlCmd = "Select TimeCodeTod, Description, Color, TCNegative from Locator where ElementId= @1";

                if (_ipRemoteDb.Select(ref reader, sqlCmd,
                    _elem.ID.Value
                    ) == TorvoLinReturnCode.General.Default.OK)
                {
                    // The Locators list is replaced only when the query succeeds. On failure the
                    // element keeps its previous list.
                    _elem.Locators = new List<TimelineTag>();
                    while (reader.Read())
                    {

                        Locator tagExt = new Locator();
                        TimelineTag tag = new TimelineTag();
                        // TimeCodeTod is created before the read, so a NULL column still yields a
                        // usable default TimeCode and a well-defined offset.
                        tagExt.TimeCodeTod.Value = new TimeCode();

                        if (!(reader.IsDBNull(0)))
                        {
                            tagExt.TimeCodeTod.Value.FromDB((UInt64)reader.GetInt64(0));

                        }
                        if (!(reader.IsDBNull(1)))
                        {
                            tagExt.Description.Value = reader.GetString(1);
                        }
                        // Color is read without an IsDBNull check, while TimeCodeTod and
                        // Description are checked.
                        tagExt.Color.Value = reader.GetInt32(2);
                        tagExt.ElementId.Value = _elem.ID.Value;
                        // TimelineTag prend en parametre la colonne TCNegative de la table Locator
                        // Get the value of the TCNegative column (if it's Null the TCNegative is not specified)
                        if (!(reader.IsDBNull(3)))
                            tagExt.TCNegative.Value = reader.GetByte(3);

                        // The offset is the locator timecode converted to an IRQ count, negated
                        // when TCNegative is 1. For example, a locator at IRQ 250 with TCNegative
                        // 1 gets Offset -250.
                        tag.Offset.Value = (int)(tagExt.TimeCodeTod.Value.ToIRQ());
                        if (tagExt.TCNegative.Value == Convert.ToByte(true)) // multiply the offset by (-1) if it's a negative value
                            tag.Offset.Value *= -1;

                        // Locator tags are anchored at the element's IRQIn, the same start point
                        // used to select tags in the tag methods.
                        tag.IRQIn.Value = _elem.IRQIn.Value;
                        tag.Type.Value = (byte)32;//LOCATOR;
                        tag.ExtendedType = tagExt;
                        _elem.Locators.Add(tag);
                    }

                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (null != reader)
                {
                    reader.Close();
                    reader = null;
                }
            }


        }

        /// <summary>
        /// Returns the first track of the timeline whose TrackNumber equals _number, or null when
        /// no track matches. A null Tracks collection makes the foreach throw; that exception is
        /// logged and the result is also null.
        /// </summary>
        public TimelineTrack getTrack(Timeline _timeline, UInt16 _number)
        {
            try
            {
                foreach (TimelineTrack track in _timeline.Tracks)
                {
                    if (track.TrackNumber.Value == _number)
                        return track;
                }
                return null;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return null;

            }
        }

    }
}
