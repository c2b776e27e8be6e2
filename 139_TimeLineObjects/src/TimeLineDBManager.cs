/*
 * Writes timeline data (timelines, tracks, elements and tags) to the database and sends timeline
 * delete commands over an IpdConnection, keeping one shared manager instance. Most save methods
 * follow the same upsert path. A probe object carries the key fields and calls ExistInDB. On a
 * hit, the stored row ID is copied onto the caller's object and it is updated; otherwise the
 * object is inserted. The ID comes back through an out parameter or return value. Each database
 * method creates its own CIpRemoteDb and destroys it in a finally block, so no database object
 * outlives a call. The DeleteTimeLine overloads all funnel into the four-argument variant, and the
 * owner methods rewrite the Owner column and add access rows.
 */
namespace TimeLineObjects
{
    using System;
    using System.Text;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using IpdDataObject;
    using CLog = Log.CLog;
    using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
    using UserManager;



    public partial class TimeLineDBManager
    {
        /// <summary>
        /// The constructor is private, so code outside the class reaches the manager through this
        /// static instance.
        /// </summary>
        public static TimeLineDBManager TimeLineDBMgr = new TimeLineDBManager();

        /// <summary>
        /// Log category passed to every log call here and to each CIpRemoteDb and IpdConnection
        /// created by these methods.
        /// </summary>
        private int m_LogType = CLog.LogType.SERVICE_TIMELINE;

        public string m_LastIEDirectory = "";

        /// <summary>
        /// Starts as an empty list; the setter replaces the reference, so a list obtained earlier
        /// from the getter is no longer the one the manager holds.
        /// </summary>
        private System.Collections.Generic.List<int> m_lastSelectedBin = new System.Collections.Generic.List<int>();
        public System.Collections.Generic.List<int> lastSelectedBin
        {
            get { return m_lastSelectedBin;}
            set { m_lastSelectedBin = value;}
        }


        public static uint s_TicketCopyTimeline = 0;

        FrmCreateTimeLine m_editForm = null;

        private TimeLineDBManager()
        {
        }

        /// <summary>
        /// Upsert of a timeline keyed by LsmTimeLineNum and LsmSerialNum. Returns true on success
        /// and sets the out ID to the row ID. On an exception the result is false and the out ID
        /// keeps whatever was last assigned: -1 when nothing was assigned yet.
        /// </summary>
        public bool SaveTimelineInDB(IpdDataObject.Timeline _infoTimeline, out int _IPTimelineID)
        {
            bool bResult = false;
            _IPTimelineID = -1;
            CIpRemoteDb.CIpRemoteDb dbMan = null;
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {

                // A fresh database object per call; the finally block destroys it even when an
                // exception is thrown.
                dbMan = new CIpRemoteDb.CIpRemoteDb("SaveTimelineInDB", m_LogType);
                

                CLog.Log.AddLog(m_LogType, "SaveTimelineInDB LsmTimeLineNum:" + _infoTimeline.LsmTimeLineNum.Value + " LsmSerialNum:" + _infoTimeline.LsmSerialNum.Value);


                // The probe carries only the two LSM numbers and a DELETED status, and after a
                // successful ExistInDB its ID field supplies the matching row's ID.
                IpdDataObject.Timeline tmpTimeline = new IpdDataObject.Timeline();
                tmpTimeline.LsmTimeLineNum.Value = _infoTimeline.LsmTimeLineNum.Value;
                tmpTimeline.LsmSerialNum.Value = _infoTimeline.LsmSerialNum.Value;
                tmpTimeline.SQLStatus.Value = RenlaNix.CIPRemoteConstants.SQLStatus.SQL_STATUS_DELETED;

                bResult = tmpTimeline.ExistInDB(dbMan);
                
                // The status is set to IN before the branch, so both the update and the insert
                // write the row as IN.
                _infoTimeline.SQLStatus.Value = RenlaNix.CIPRemoteConstants.SQLStatus.SQL_STATUS_IN;
                if (bResult)
                {
                    // Copying the stored ID makes UpdateInDB target the existing row rather than
                    // add a second one. The out ID is set here already, so a failed update still
                    // returns the existing row's ID with false.
                    _infoTimeline.ID.Value = tmpTimeline.ID.Value;
                    _IPTimelineID = _infoTimeline.ID.Value;
                    bResult = _infoTimeline.UpdateInDB(dbMan);
                }
                else
                {
                    bResult = _infoTimeline.InsertInDB(dbMan);
                }	

                // After an insert the out value is whatever InsertInDB left in _infoTimeline.ID.
                if (bResult)
                {
                    _IPTimelineID = _infoTimeline.ID.Value;
                }

            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);

                bResult = false;
            }
            finally
            {
                // The cleanup has its own try so that an exception from Close or Destroy is logged
                // instead of escaping the finally block.
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }

                    if (dbMan != null)
                    {
                        dbMan.Destroy();
                        dbMan = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return bResult;
        }


        /// <summary>
        /// Upsert of a timeline track. The probe matches on TimelineID and TrackNumber. LsmTrackNum
        /// appears only in the log line and is not part of the lookup.
        /// </summary>
        public bool SaveTimelineTrackInDB(IpdDataObject.TimelineTrack _timelineTrack, out int _IPTimelineTrackID)
        {
            bool bResult = false;
            _IPTimelineTrackID = -1;
            CIpRemoteDb.CIpRemoteDb dbMan = null;
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {
                dbMan = new CIpRemoteDb.CIpRemoteDb("SaveTimelineTrackInDB", m_LogType);
                
                

                CLog.Log.AddLog(m_LogType, "SaveTimelineTrackInDB TimeLineID:" + _timelineTrack.TimelineID.Value + " LsmTrackNum:" + _timelineTrack.LsmTrackNum.Value); 

                IpdDataObject.TimelineTrack tmpTimelineTrack = new IpdDataObject.TimelineTrack();
                tmpTimelineTrack.SQLStatus.Value = RenlaNix.CIPRemoteConstants.SQLStatus.SQL_STATUS_DELETED;
                tmpTimelineTrack.TimelineID.Value = _timelineTrack.TimelineID.Value;
                tmpTimelineTrack.TrackNumber.Value = _timelineTrack.TrackNumber.Value;

                // On a hit the probe's ID holds the existing track row, which is copied to both
                // the out value and the caller's object below.
                bResult = tmpTimelineTrack.ExistInDB(dbMan);

                _timelineTrack.SQLStatus.Value = RenlaNix.CIPRemoteConstants.SQLStatus.SQL_STATUS_IN;

                if (bResult)
                {
                   
                    // The out ID is assigned before UpdateInDB runs, so a failed update returns
                    // false with the existing ID rather than -1.
                    _IPTimelineTrackID = tmpTimelineTrack.ID.Value;
                    _timelineTrack.ID.Value = tmpTimelineTrack.ID.Value;
                    _timelineTrack.SQLStatus.Value = RenlaNix.CIPRemoteConstants.SQLStatus.SQL_STATUS_IN;
                    bResult = _timelineTrack.UpdateInDB(dbMan);			 
                }
                else
                {
                    bResult = _timelineTrack.InsertInDB(dbMan);
                }

                // On the insert path the out value is read back from the caller's object after
                // InsertInDB.
                if (bResult)
                {
                    _IPTimelineTrackID = _timelineTrack.ID.Value;
                }

            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);

                bResult = false;
            }
            finally
            {
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }

                    if (dbMan != null)
                    {
                        dbMan.Destroy();
                        dbMan = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return bResult;
        }

        /// <summary>
        /// Upsert of a timeline element keyed by TimelineTrackID and IRQIn. Unlike the timeline and
        /// track probes, this probe sets no SQLStatus before ExistInDB.
        /// </summary>
        public bool SaveTimelineElemInDB(IpdDataObject.TimelineElem _timelineElem, out int _IPTimelineElemID)
        {
            bool bResult = false;
            _IPTimelineElemID = -1;
            CIpRemoteDb.CIpRemoteDb dbMan = null;
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {
                dbMan = new CIpRemoteDb.CIpRemoteDb("SaveTimelineElemInDB", m_LogType);
                
                CLog.Log.AddLog(m_LogType, "SaveTimelineTrackInDB LsmTimeLineNum:" + _timelineElem.LsmTimeLineNum.Value + " LsmTrackNum:" + _timelineElem.LsmTrackNum.Value + " LsmElemNum:" + _timelineElem.LsmElemNum.Value);

                IpdDataObject.TimelineElem tmpTimelineElem = new IpdDataObject.TimelineElem();
                tmpTimelineElem.TimelineTrackID.Value = _timelineElem.TimelineTrackID.Value;
                tmpTimelineElem.IRQIn.Value = _timelineElem.IRQIn.Value;
                
                bResult = tmpTimelineElem.ExistInDB(dbMan);

                _timelineElem.SQLStatus.Value = RenlaNix.CIPRemoteConstants.SQLStatus.SQL_STATUS_IN;

                // The existing row's ID and track ID are copied onto the caller's object so the
                // update lands on that row.
                if (bResult)
                {    
                    _IPTimelineElemID = tmpTimelineElem.ID.Value;
                    _timelineElem.ID.Value = tmpTimelineElem.ID.Value;
                    _timelineElem.TimelineTrackID.Value = tmpTimelineElem.TimelineTrackID.Value;
                    bResult = _timelineElem.UpdateInDB(dbMan);
                }
                else
                {
                    // Only newly inserted elements get Status 1. An update keeps whatever Status
                    // the caller's object already carries.
                    _timelineElem.Status.Value = 1;
                    _timelineElem.SQLStatus.Value = RenlaNix.CIPRemoteConstants.SQLStatus.SQL_STATUS_IN;
                    bResult = _timelineElem.InsertInDB(dbMan);
                }
                if (bResult)
                {
                    _IPTimelineElemID = _timelineElem.ID.Value;
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }

                    if (dbMan != null)
                    {
                        dbMan.Destroy();
                        dbMan = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                    bResult = false;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Builds a new element under track _trackID from a TimelineNotify and inserts it. Returns
        /// the new row ID, or -1 when the insert fails or anything throws. This method makes no
        /// existence check of its own before inserting.
        /// </summary>
        private int SaveTimelineElemInDB(IpdDataObject.TimelineNotify _notification, int _trackID)
        {
            CIpRemoteDb.CIpRemoteDb dbMan = null;
            try
            {
                IpdDataObject.TimelineElem timelineElem = new IpdDataObject.TimelineElem();
                timelineElem.TimelineTrackID.Value = _trackID;
                // The notification ID is cast to uint. In the default unchecked context a negative
                // value wraps, for example -1 becomes 4294967295.
                timelineElem.LsmElemNum.Value = (uint)_notification.ID.Value;
                timelineElem.ClipLouthID.Value = _notification.ClipLouthID.Value;
                timelineElem.IRQIn.Value = _notification.IRQIn.Value;
                timelineElem.TCIn.Value = _notification.TCIn.Value;
                timelineElem.TCOut.Value = _notification.TCOut.Value;
                // TcTypeTransmitted is converted through int into the TC_PRIMARY enum, so the
                // stored value is the numeric code of the notification's field.
                timelineElem.TcTypeTransmitted.Value = (CIPRemoteConstants.TC_PRIMARY)(int)_notification.TcTypeTransmitted.Value;
                timelineElem.SpeedN.Value = _notification.SpeedN.Value;
                timelineElem.SpeedD.Value = _notification.SpeedD.Value;
                timelineElem.EffectType.Value = _notification.EffectType.Value;
                timelineElem.EffectDuration.Value = _notification.EffectDuration.Value;
                timelineElem.EffectPos.Value = _notification.EffectPos.Value;
                timelineElem.Status.Value = 1;
                timelineElem.SQLStatus.Value = CIPRemoteConstants.SQLStatus.SQL_STATUS_IN;



                dbMan = new CIpRemoteDb.CIpRemoteDb("SaveTimelineElemInDB", m_LogType);

                // The half-built element and the open database object are passed to
                // getClipInfoForElem before the label is cleared and the row inserted.
                getClipInfoForElem(timelineElem, dbMan);


                timelineElem.ElemLabel.Value = null;
                // This insert uses the parameterless overload, not dbMan. The dbMan created above
                // is destroyed in the finally block.
                if (timelineElem.InsertInDB() != true)
                {
                    // Both a false insert result and an exception map to -1, so a caller cannot
                    // tell the two apart.
                    return -1;
                }
                return (timelineElem.ID.Value);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);

                return -1;
            }
            finally
            {
                try
                {
                    if (dbMan != null)
                    {
                        dbMan.Destroy();
                        dbMan = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Upsert of a timeline tag done with explicit SQL. An existing tag only has its Param
        /// column rewritten. A new tag is inserted with all columns, including TimelineID, which is
        /// not part of the existence probe.
        /// </summary>
        public bool SaveTimelineTagInDB(IpdDataObject.TimelineTag _timelineTag)
        {
            bool bResult = false;
            CIpRemoteDb.CIpRemoteDb dbMan = null;
            System.Data.SqlClient.SqlDataReader dr = null;
            int result = 0;
            try
            {

                dbMan = new CIpRemoteDb.CIpRemoteDb("SaveTimelineTagInDB", m_LogType);
                
                 
                CLog.Log.AddLog(m_LogType, "SaveTimelineTagInDB LsmTimeElemNum:" + _timelineTag.TimelineNum.Value);

                IpdDataObject.TimelineTag tmpTimelineTag = new IpdDataObject.TimelineTag();
                tmpTimelineTag.SerialNum.Value = _timelineTag.SerialNum.Value;
                tmpTimelineTag.TimelineNum.Value = _timelineTag.TimelineNum.Value;
                // The track is stored as a one-bit mask, 1 << TrackNum. Track 0 gives 1, track 3
                // gives 8, track 15 gives 32768; track 16 gives 65536, which does not fit in the
                // ushort column type.
                tmpTimelineTag.TrackNum.Value = (ushort)(1 << (_timelineTag.TrackNum.Value)); // TrackNum flagué 
                tmpTimelineTag.IRQIn.Value = _timelineTag.IRQIn.Value;
                tmpTimelineTag.Offset.Value = _timelineTag.Offset.Value;
                tmpTimelineTag.Type.Value = _timelineTag.Type.Value;


                // The probe uses the same masked track value as the SQL below, so the lookup and
                // the update's WHERE clause match the same row.
                bResult = tmpTimelineTag.ExistInDB(dbMan);

                if (bResult)
                {

                    // Every column other than Param is part of the WHERE clause, so the arguments
                    // passed after the SQL must follow the order @1 to @7.
                    string strUpdate = "Update TimeLineTag set Param = @1 where SerialNum = @2 and TimeLineNum = @3 and TrackNum = @4 and IRQIn = @5 and Offset = @6 and Type = @7";

                    if (dbMan.Update(out result,
                        strUpdate,
                        _timelineTag.Param,
                        _timelineTag.SerialNum.Value,
                        _timelineTag.TimelineNum.Value,
                        (ushort)(1 << (_timelineTag.TrackNum.Value)),
                        _timelineTag.IRQIn.Value,
                        _timelineTag.Offset.Value,
                        _timelineTag.Type.Value) != TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "SaveTimelineTagInDB - Error while updating tag");
                        bResult = false;
                    }
                    else
                    {
                        bResult = true;
                    }
                }
                else
                {

                    // Values are passed in column order @1 to @8, and the track is masked the same
                    // way as in the probe and the update.
                    string strInsert = "Insert into TimeLineTag(SerialNum,TimeLineNum,TrackNum,IRQIn,Offset,Type,Param,TimeLineID) values(@1,@2,@3,@4,@5,@6,@7,@8)";

                    if (dbMan.Insert(out result,
                        strInsert,
                        _timelineTag.SerialNum.Value,
                        _timelineTag.TimelineNum.Value,
                        (ushort)(1 << (_timelineTag.TrackNum.Value)),
                        _timelineTag.IRQIn.Value,
                        _timelineTag.Offset.Value,
                        _timelineTag.Type.Value,
                        _timelineTag.Param,
                        _timelineTag.TimelineID.Value) != TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "SaveTimelineTagInDB - Error while inserting tag");
                        bResult = false;
                    }
                    else
                    {
                        bResult = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                bResult = false;
            }
            finally
            {
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }

                    if (dbMan != null)
                    {
                        dbMan.Destroy();
                        dbMan = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);

                    bResult = false;
                }
            }

            return bResult;
        }


        /// <summary>
        /// Deletes by database ID while keeping the timelines' clips.
        /// </summary>
        public void DeleteTimeLine(List<int> _ids)
        {
            try
            {
                DeleteTimeLine(_ids, false);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Resolves each database ID through getTimeLineInfo and skips IDs that resolve to null or
        /// to a zero LSM timeline or serial number. The remaining timelines are then deleted as one
        /// batch. A null or empty list does nothing.
        /// </summary>
        public void DeleteTimeLine(List<int> _ids, bool _deleteClips)
        {
            try
            {
                if (_ids != null && _ids.Count > 0)
                {
                    List<Timeline> tmpTimelines = new List<Timeline>();
                    Timeline timelineInfo = null;
                    foreach (int id in _ids)
                    {
                        timelineInfo = getTimeLineInfo(id);
                        if (timelineInfo != null && timelineInfo.LsmTimeLineNum != 0 && timelineInfo.LsmSerialNum.Value != 0)
                        {
                            // The database ID is written back onto the info object because the
                            // delete command sends tl.ID.Value along with the LSM numbers.
                            timelineInfo.ID.Value = id;
                            tmpTimelines.Add(timelineInfo);
                        }
                    }
                    if (tmpTimelines.Count > 0)
                    {
                        // Passing a null connection makes the main overload create its own, and
                        // force is off.
                        DeleteTimeLine(tmpTimelines, null, false, _deleteClips);
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Forwards with _force and _deleteClips both false.
        /// </summary>
        public void DeleteTimeLine(List<IpdDataObject.Timeline> _timelines, IpdConnection.IpdConnection _ipdConnection)
        {
            DeleteTimeLine(_timelines, false, _ipdConnection);
        }

        public void DeleteTimeLine(List<IpdDataObject.Timeline> _timelines, bool _deleteClips, IpdConnection.IpdConnection _ipdConnection)
        {
            DeleteTimeLine(_timelines, _ipdConnection, false);
        }

        /// <summary>
        /// Forwards with _deleteClips false.
        /// </summary>
        public void DeleteTimeLine(List<IpdDataObject.Timeline> _timelines, IpdConnection.IpdConnection _ipdConnection, bool _force)
        {
            DeleteTimeLine(_timelines, _ipdConnection, _force, false);
        }

        /// <summary>
        /// Sends one delete command per timeline through the connection, creating a connection when
        /// none is given. The connection is disposed in finally whether it was created here or
        /// passed in, so a caller must not use its connection after this call.
        /// </summary>
        public void DeleteTimeLine(List<IpdDataObject.Timeline> _timelines , IpdConnection.IpdConnection _ipdConnection, bool _force, bool _deleteClips)
        {
            try
            {
                if (_ipdConnection == null)
                {
                    _ipdConnection = new IpdConnection.IpdConnection("DeleteTimeLine", m_LogType);
                }
                if (_timelines != null && _timelines.Count > 0)
                {
                    uint ticket = 0;
					IpdDataObject.TimelineArg argument = null;
					uint adress = 0;
                    IpdDataObject.LsmSerialNum serialNum = null;
                    bool undoDonneEtClear = false;

                    foreach (IpdDataObject.Timeline tl in _timelines)
                    {
                        argument = new IpdDataObject.TimelineArg();
                        // Looks up the routing address for the timeline's LSM serial. A timeline
                        // with no address is logged and skipped, and the loop goes on with the
                        // next one.
                        if (JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(tl.LsmSerialNum.Value, out adress))
                        {
                            // The timeline number is narrowed to byte; in the default unchecked
                            // context only the low 8 bits remain, so 300 would become 44.
                            argument.NumTimeline.Value = (byte)tl.LsmTimeLineNum.Value;
                            argument.TLVersion.Value = (byte)1;
                            // The force flag is sent as a byte, 1 for true and 0 for false.
                            argument.Force.Value = Convert.ToByte(_force);
                            argument.DeleteAssociatedClips.Value = _deleteClips;
                            ticket = 0;
                            serialNum = new IpdDataObject.LsmSerialNum(tl.LsmSerialNum.Value);
                            _ipdConnection.pAVSP.IpClientTimeLineCommand.DeleteTimeline(adress,(byte)4,
                                true,
                                serialNum,
                                (byte)0,
                                argument,
                                tl.ID.Value, 
                                UserManager.CUserManager.UserManager.UserID,
                                out ticket);

                            // ClearUndo is sent at most once per call, right after the first
                            // routed timeline, using that timeline's address and serial number.
                            // Timelines routed later in the same call trigger no further
                            // ClearUndo.
                            if (_force && undoDonneEtClear == false)
                            {
                                undoDonneEtClear = true;
                                _ipdConnection.pAVSP.IpClientTimeLineCommand.ClearUndo(adress, (byte)4,
                                true,
                                serialNum,
                                (byte)0,
                                UserManager.CUserManager.UserManager.UserID,
                                out ticket);
                            }
                           
                        }
                        else
                            CLog.Log.AddError(m_LogType, "DeleteTimeLine Error while GetNumRoutageSynchroDBManagingThisLsm");
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (_ipdConnection != null)
                {
                    _ipdConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// Overwrites the name, description, five keyword IDs, profile and estimated duration of
        /// the timeline row with ID _ID. Failures are only logged, and the method returns nothing
        /// the caller can test.
        /// </summary>
        public void UpdateTimeline(string _name, string _description, int _KWID1, int _KWID2, int _KWID3, int _KWID4, int _KWID5, int _profileID, ulong _estimatedDuration, int _ID)
        {
            CIpRemoteDb.CIpRemoteDb dbMan = null;
            int result = -1;
            try
            {
                dbMan = new CIpRemoteDb.CIpRemoteDb("UpdateTimeline", m_LogType);

                // Arguments follow the SQL in the order @1 to @10, with the row ID last.
                string strUpdate = "Update TimeLine set name=@1,Description=@2,KWID1=@3, KWID2=@4, KWID3=@5, KWID4=@6, KWID5=@7, ProfileID=@8, EstimatedDuration = @9 where ID = @10";
                if (dbMan.Update(out result, 
					                strUpdate, 
					                _name, 
					                _description,
									_KWID1, 
					                _KWID2, 
					                _KWID3, 
					                _KWID4, 
					                _KWID5, 
					                _profileID,
									_estimatedDuration,
									_ID) != TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "Timeline - UpdateTimeline - Error while Updating timeline id=" + _ID);
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dbMan != null)
                    {
                        dbMan.Destroy();
                        dbMan = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }


        /// <summary>
        /// Sets the owner's user name and status IN on every timeline row that matches the serial
        /// and timeline numbers. It then records _owner as proprietor in TimeLineAccess. A failed
        /// update returns early, so no access row is added.
        /// </summary>
        public void UpdateTimelineOwner(int _serialNum, int _timelineNum, int _owner)
        {
            CIpRemoteDb.CIpRemoteDb dbMan = null;
            int result = -1;
            try
            {
                // The Owner column holds the user name resolved from the user ID, while
                // TimeLineAccess below stores the numeric ID.
                string owner = UserManager.CUserManager.UserManager.GetUserName(_owner);
               
                dbMan = new CIpRemoteDb.CIpRemoteDb("UpdateTimeline", m_LogType);

                string strUpdate = "Update TimeLine set Owner=@1, SQLStatus = @2 where LsmSerialNum = @3 and LsmTimeLineNum = @4";
                if (dbMan.Update(out result,
					                strUpdate,
					                owner,
					                (int)CIPRemoteConstants.SQLStatus.SQL_STATUS_IN,
									_serialNum,
									_timelineNum) != TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "Timeline - UpdateTimelineOwner - Error while Updating timeline");
                    return;
                }

                // An ID of 0 from the lookup is treated as "not found", and the access insert is
                // skipped.
                int tlID = getTimeLineIDFromLsmNum(_serialNum, (short)_timelineNum);
                if (tlID != 0)
                {
                    strUpdate = "Insert into TimeLineAccess (UserID, TimeLineID, IsProprio) values (@1,@2,@3)";
                    if (dbMan.Insert(out result,
					                    strUpdate,
					                    _owner,
					                    tlID,
										true) != TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "Timeline - UpdateTimelineOwner - Error while inserting TimeLineAccess");
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dbMan != null)
                    {
                        dbMan.Destroy();
                        dbMan = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Copies ownership from a source timeline to a destination, both given by LSM serial and
        /// timeline number. The Owner column is copied first, then the source's proprietor row in
        /// TimeLineAccess is duplicated for the destination ID.
        /// </summary>
        public void CopyTimelineOwner(int _serialNumSource, int _timelineNumSource, int _serialNumDest, int _timelineNumDest)
        {
            CIpRemoteDb.CIpRemoteDb dbMan = null;
            int result = -1;
            try
            {
                
                dbMan = new CIpRemoteDb.CIpRemoteDb("UpdateTimeline", m_LogType);

                int tlIDSource = getTimeLineIDFromLsmNum(_serialNumSource, (short)_timelineNumSource);
                int tlIDDest = getTimeLineIDFromLsmNum(_serialNumDest, (short)_timelineNumDest);

                // If the source lookup returns null, reading Owner below throws; the catch logs it
                // and nothing is copied.
                Timeline tlSource = getTimeLineInfo(tlIDSource);

                // A failed Owner update returns early, before the access row is read or copied.
                string strUpdate = "Update TimeLine set Owner=@1 where LsmSerialNum = @2 and LsmTimeLineNum = @3";
                if (dbMan.Update(out result,
					                strUpdate,
					                tlSource.Owner.Value,
									_serialNumDest,
									_timelineNumDest) != TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "Timeline - CopyTimelineOwner - Error while Updating timeline");
                    return;
                }

                object ownerUserId = null;
                strUpdate = "Select UserID from TimeLineAccess where TimeLineID = @1 and IsProprio = @2";
                if (dbMan.Scalar(ref ownerUserId,
					                strUpdate,
					                tlIDSource,
									true) != TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "Timeline - CopyTimelineOwner - Error while select TimeLineAccess");
                }
                // The owner access row is copied only when the source has one; a failed select
                // leaves ownerUserId null and skips the insert.
                if (ownerUserId != null)
                {
                    strUpdate = "Insert into TimeLineAccess (UserID, TimeLineID, IsProprio) values (@1,@2,@3)";
                    if (dbMan.Insert(out result,
						                strUpdate,
						                Convert.ToInt32(ownerUserId),
						                tlIDDest,
										true) != TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "Timeline - CopyTimelineOwner - Error while inserting TimeLineAccess");
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dbMan != null)
                    {
                        dbMan.Destroy();
                        dbMan = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Gives the timeline's clips to a new owner. It first gathers the distinct AssetItem rows
        /// whose ClipLouthID is used by IN elements on tracks of the matching IN timeline,
        /// excluding two fixed clip IDs. Then, for each one, it sets the owner's name and adds a
        /// proprietor access row for _owner.
        /// </summary>
        public void UpdateClipsOwner(int _serialNum, int _timelineNum, int _owner)
        {
            CIpRemoteDb.CIpRemoteDb dbMan = null;
            System.Data.SqlClient.SqlDataReader dr = null;
            int result = -1;
            try
            {
				string owner = UserManager.CUserManager.UserManager.GetUserName(_owner);
                
                dbMan = new CIpRemoteDb.CIpRemoteDb("UpdateClipsOwner", m_LogType);

                List<PairLouthIDAssetItemID> elementsToUpdate = new List<PairLouthIDAssetItemID>();

                // Parameter @2 appears twice, so the same IN status filters both the timeline and
                // its elements.
                string strSelect = "SELECT DISTINCT TimeLineElem.ClipLouthID, AssetItem.ID " +
                    "FROM TimeLineElem INNER JOIN " +
                    "AssetItem  ON TimeLineElem.ClipLouthID = AssetItem.ClipLouthID  " +
                    "WHERE (TrackID IN (SELECT TimeLineTrack.ID FROM TimeLine INNER JOIN " +
                    " TimeLineTrack ON TimeLine.ID = TimeLineTrack.TimeLineID WHERE (TimeLine.LsmTimeLineNum = @1)  AND " +
                    "(TimeLine.SQLStatus = @2) AND " +
                    "(TimeLine.LsmSerialNum = @3))) AND " +
                    "(TimelineElem.SQLStatus = @2)  " +
                    "AND TimelineElem.ClipLouthID != '@BLKCLP!' AND TimelineElem.ClipLouthID != '@WHTCLP!!'";
                
                if (dbMan.Select(ref dr,
					                strSelect,
					                _timelineNum,
									(int)CIPRemoteConstants.SQLStatus.SQL_STATUS_IN,
									_serialNum) == TorvoLinReturnCode.General.Default.OK)
                {
                    // All rows are read into a list and the reader is closed before any update
                    // runs. An open SqlDataReader can block further commands on the same
                    // connection.
                    while(dr.Read())
                    {
                        PairLouthIDAssetItemID tmpPair = new PairLouthIDAssetItemID();
                        tmpPair.LouthID = dr.GetString(0);
                        tmpPair.ID = dr.GetInt32(1);
                        elementsToUpdate.Add(tmpPair);
                    }
                }
                dr.Close();
                dr = null;

                // Per clip, a failed owner update is logged and the access insert is still tried,
                // so one clip can end up with only one of the two changes.
                if (elementsToUpdate.Count > 0 )
                {
                    strSelect = "Update AssetItem set Owner=@1 where ID = @2";
                    string strInsert;
                    foreach(PairLouthIDAssetItemID tmpPair in elementsToUpdate)
                    {
                        if (dbMan.Update(out result,
						                    strSelect,
						                    owner,
						                    tmpPair.ID) !=TorvoLinReturnCode.General.Default.OK)
                        {
                            CLog.Log.AddError(m_LogType, "Timeline - UpdateClipsOwner - Error while Updating AssetItem");
                        }

                        strInsert = "Insert into AssetItemAccess(UserId, AssetItemID, IsProprio) values(@1,@2,@3)";
                        if (dbMan.Update(out result,
						                    strInsert,
						                    _owner,
						                    tmpPair.ID,
											true) != TorvoLinReturnCode.General.Default.OK)
                        {
                            CLog.Log.AddError(m_LogType, "Timeline - UpdateClipsOwner - Error while Inserting AssetItemAccess");
                        }
                    }    
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dbMan != null)
                    {
                        dbMan.Destroy();
                        dbMan = null;
                    }
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                }
                catch (System.Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
    }
}
