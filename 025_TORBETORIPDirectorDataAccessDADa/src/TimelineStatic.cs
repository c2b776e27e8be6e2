/*
 * Copies and rewrites timeline data in the remote database: it inserts tag rows, relinks a
 * timeline element, moves ownership and access from one timeline to another, reassigns the owner
 * of the asset items a timeline uses, and copies metadata, profile values, bins, public access,
 * creation date and locators between timelines. Every method runs the same cycle. It gets a
 * connection from InfraFactoryDataAccess, checks that it reports CONNECTED, runs SQL with numbered
 * placeholders @1, @2… filled from the trailing arguments in order, then destroys the connection
 * in a finally block. The result starts as NOT_OK, becomes NONE_DATABASE_CONNECTED when the status
 * check fails, and becomes OK only when the main path finishes; caught exceptions are logged and
 * leave NOT_OK. Timelines are named by a serial number and timeline number, which
 * getTimeLineIDFromLsmNum turns into the internal TimeLine.ID before rows keyed by that ID are
 * touched.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class TimelineStatic : IDATimelineStatic
    {
        #region Member Methods (IDATimelineStatic)

        /*******************************************************************************************************************/

        /// <summary>
        /// Method used to insert timelineTag
        /// </summary>
        /// <param name="_tag">timeLineTag</param>
        /// <returns></returns>
        public ReturnCode InsertTimelineTag(IDATimelineTag _tag)
        {
            // Starts as null so the finally block can tell whether a connection was ever created
            // before an exception.
            IInfraRemoteDb remote = null;
            // Stays NOT_OK when the insert fails or an exception is caught; only the full success
            // path changes it to OK.
            ReturnCode retVal = ReturnCode.NOT_OK;

            try
            {
                // The same m_LogType is passed to every log call in this class, so all errors and
                // exceptions from these methods share one log category.
                remote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertTimelineTag", m_LogType);

                // Any status other than CONNECTED skips the statement and reports
                // NONE_DATABASE_CONNECTED without touching the database.
                if (remote.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    //Execute the query
                    string sql = "Insert Into TimeLineTag (SerialNum, TimeLineNum, TrackNum, IRQIn, Offset, Type, Param) values (@1,@2,@3,@4,@5,@6,@7)";
                    // The seven arguments fill @1 to @7 in the column order SerialNum,
                    // TimeLineNum, TrackNum, IRQIn, Offset, Type, Param. Every field except Param
                    // is read through .Value, and Param is passed as the object itself.
                    if (remote.Insert(sql,
                        _tag.SerialNum.Value,
                        _tag.TimelineNum.Value,
                        _tag.TrackNum.Value,
                        _tag.IRQIn.Value,
                        _tag.Offset.Value,
                        _tag.Type.Value,
                        _tag.Param) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - InsertTimelineTag - Error while inserting timelinetag");
                        // Returning here still runs the finally block, so the connection is
                        // destroyed on this path too.
                        return retVal;
                    }

                    retVal = ReturnCode.OK;
                }
                else
                {
                    retVal = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller only sees NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The nested try keeps an exception from Destroy inside the finally block, so it
                // cannot escape and replace the value being returned.
                try
                {
                    if (remote != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remote);
                        remote = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retVal;
        }

        /*******************************************************************************************************************/

        /// <summary>
        /// Method used to update a timeLineElem
        /// </summary>
        /// <param name="_ID">ID of the timeline to be update</param>
        /// <param name="_serialNum">SerialNum to ba set</param>
        /// <param name="_lsmID">LsmID to be set</param>
        /// <returns></returns>
        public ReturnCode UpdateTimelineElem(UInt32 _serialNum,int _ID, string _lsmID)
        {
            // Same connection and result pattern as InsertTimelineTag.
            IInfraRemoteDb remote = null;
            ReturnCode retVal = ReturnCode.NOT_OK;

            try
            {
                remote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("updateTimelineElem", m_LogType);

                if (remote.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    //Execute the query
                    string sql = "Update TimeLineElem set LsmID = @1, LsmSerialNum = @2 where ID = @3";
                    // The bind order differs from the parameter order: @1 is _lsmID, @2 is the
                    // serial number and @3 is _ID. The UInt32 serial is cast to int, so in the
                    // default unchecked context a value above Int32.MaxValue becomes negative; for
                    // example 4294967295 is stored as -1.
                    if (remote.Update(sql,_lsmID,(int)_serialNum,_ID) != ReturnCode.OK)
                    {
                       // The failing element ID is added to the message so the row can be found in
                       // the log.
                       InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - updateTimelineElem - Error while Updating timelineElem " + _ID.ToString());
                        return retVal;
                    }

                    retVal = ReturnCode.OK;
                }
                else
                {
                    retVal = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (remote != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remote);
                        remote = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retVal;
        }

        /*******************************************************************************************************************/

        /// <summary>
        /// Method used to copy a timeline's owner to another timeline
        /// </summary>
        /// <param name="_serialNumSource">loyal serial number of the source timeline.</param>
        /// <param name="_timelineNumSource">loyal number of the source timeline.</param>
        /// <param name="_serialNumDest">loyal serial number of the destination timeline.</param>
        /// <param name="_timelineNumDest">loyal number of the destination timeline.</param>
        /// <returns></returns>
        public ReturnCode CopyTimelineOwner(UInt32 _serialNumSource, Int32 _timelineNumSource, UInt32 _serialNumDest, Int32 _timelineNumDest)
        {
            IInfraRemoteDb remote = null;
            ReturnCode retVal = ReturnCode.NOT_OK;

            try
            {
                // This connection runs the Update, Scalar and Insert statements below; the ID and
                // info lookups use their own helpers.
                remote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateTimeline", m_LogType);

                if (remote.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    String sql;

                    //Get the Timeline ID
                    ReturnCodeGeneric<Int32?> timeLineIDSource = getTimeLineIDFromLsmNum(_serialNumSource, (short)_timelineNumSource);
                    // Both IDs are looked up before either is checked. The timeline numbers are
                    // narrowed to short for the lookup, while the Update below uses the full Int32
                    // destination number.
                    ReturnCodeGeneric<Int32?> timeLineIDDest = getTimeLineIDFromLsmNum(_serialNumDest, (short)_timelineNumDest);
                    // Only the returned values are tested. If either timeline cannot be resolved,
                    // nothing is written and the result is NOT_OK.
                    if (timeLineIDSource.ReturnValue == null || timeLineIDDest.ReturnValue == null)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - CopyTimelineOwner - Timeline ID not found");
                        return retVal;
                    }


                    //Get timeLine Info
                    ReturnCodeGeneric<IDATimeline> retOldTimeLine = getTimeLineInfo(timeLineIDSource.ReturnValue.Value);

                    //Update the timeLine
                    sql = "Update TimeLine set Owner=@1 where LsmSerialNum = @2 and LsmTimeLineNum = @3";
                    // The destination row is matched by serial and timeline number rather than by
                    // the ID resolved above; its Owner is replaced with the source timeline's
                    // Owner.
                    if (remote.Update(sql, retOldTimeLine.ReturnValue.Owner.Value, (int)_serialNumDest, _timelineNumDest) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - CopyTimelineOwner - Error while Updating timeline");
                        return retVal;
                    }

                    // select old timeline owner's userID
                    object userID = null;
                    // IsProprio = true selects the access row that marks the owning user of the
                    // source timeline.
                    sql = "Select UserID from TimeLineAccess where TimeLineID = @1 and IsProprio = @2";
                    // Scalar writes its result into userID through the ref argument; a failed
                    // query ends the method with NOT_OK after the Owner column has already been
                    // updated.
                    if (remote.Scalar(ref userID,
                        sql,
                        timeLineIDSource.ReturnValue,
                        true) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - CopyTimelineOwner - Error while select TimeLineAccess");
                        return retVal;
                    }

                    // When the source has no owner access row, userID stays null, no access row is
                    // added, and the method still returns OK.
                    if (userID != null)
                    {
                        // insert new timeline owner
                        sql = "Insert into TimeLineAccess (UserID, TimeLineID, IsProprio) values (@1,@2,@3)";
                        // Convert.ToInt32 unboxes the scalar result. Existing access rows on the
                        // destination are left in place, and one more owner row is added beside
                        // them.
                        if (remote.Insert(sql,
                            Convert.ToInt32(userID),
                            timeLineIDDest.ReturnValue,
                            true) != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - CopyTimelineOwner - Error while inserting TimeLineAccess");
                            return retVal;
                        }
                    }

                    retVal = ReturnCode.OK;
                }
                else
                {
                    retVal = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (remote != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remote);
                        remote = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retVal;
        }

        /*******************************************************************************************************************/

        /// <summary>
        /// Method used to update a clips's owner from a timeline
        /// </summary>
        /// <param name="_serialNum">Loyal Serial Number</param>
        /// <param name="_timelineNum">Loyal Timeline Number</param>
        /// <param name="_owner">new owner</param>
        /// <param name="_userName">new owner name</param>
        /// <returns></returns>
        public ReturnCode UpdateClipsOwner(UInt32 _serialNum, Int32 _timelineNum, Int32 _owner, String _userName)
        {
            IInfraRemoteDb remote = null;
            // Declared outside the try so the finally block can close a reader left open by an
            // early return or an exception.
            SqlDataReader reader = null;
            
            ReturnCode retVal = ReturnCode.NOT_OK;

            try
            {
                remote = remote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateClipsOwner", m_LogType);

                if (remote.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    //Request the Louths IDs from the TimeLine
                    List<IDAPairLouthIDAssetItemID> listLouthIDs = new List<IDAPairLouthIDAssetItemID>();
                    
                    // The query collects distinct pairs of ClipLouthID and AssetItem.ID for
                    // elements on every track of the timeline matching @1 (timeline number) and @3
                    // (serial). @2 binds ACTIVE to both the timeline and the element status, and
                    // elements carrying either of the two literal ClipLouthID values are excluded.
                    string sqlReq = "SELECT DISTINCT TimeLineElem.ClipLouthID, AssetItem.ID FROM TimeLineElem INNER JOIN AssetItem " +
                        " ON TimeLineElem.ClipLouthID = AssetItem.ClipLouthID " +
                        " WHERE (TrackID IN " +
                        "(SELECT TimeLineTrack.ID FROM TimeLine INNER JOIN  TimeLineTrack " +
                        "ON TimeLine.ID = TimeLineTrack.TimeLineID WHERE (TimeLine.LsmTimeLineNum = @1)  AND (TimeLine.SQLStatus = @2) AND (TimeLine.LsmSerialNum = @3)))" +
                        " AND (TimelineElem.SQLStatus = @2) " +
                        " AND TimelineElem.ClipLouthID != '@BLKCLP!' AND TimelineElem.ClipLouthID != '@WHTCLP!!'";

                    // The arguments map to @1 timeline number, @2 ACTIVE as int, and @3 serial
                    // cast to int.
                    if (remote.Select(ref reader,
                        sqlReq, 
                        _timelineNum, 
                        (int)CIPRemoteConstants.SQLStatus.ACTIVE, 
                        (int)_serialNum) == ReturnCode.OK)
                    {
                        // All pairs are buffered in a list first, so the reader can be closed
                        // before the updates run on the same connection.
                        while (reader.Read())
                        {
                            IDAPairLouthIDAssetItemID tmpPair = DAFactory.Instance.CreateIDAPairLouthIDAssetItemID("UpdateClipsOwner");

                            tmpPair.LouthID = reader.GetString(0);
                            tmpPair.ID = reader.GetInt32(1);

                            listLouthIDs.Add(tmpPair);
                        }
                    }
                    else
                    {
                        // A failed select ends the method with NOT_OK; the finally block releases
                        // the connection.
                        return retVal;
                    }
                    // Closed here, before the Update calls below reuse the connection.
                    reader.Close();
                    reader = null;

                    //Update the Owner of the clip in the database
                    if (listLouthIDs.Count > 0)
                    {
                        // AssetItem.Owner receives the user name string, while the access row
                        // below receives the numeric _owner.
                        String sql = "Update AssetItem set Owner=@1 where ID = @2";

                        foreach (IDAPairLouthIDAssetItemID tmpPair in listLouthIDs)
                        {
                            // A failed update is only logged; the loop goes on to the next asset
                            // item.
                            if (remote.Update(sql,_userName,tmpPair.ID) != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - UpdateClipsOwner - Error while Updating AssetItem");
                            }

                            String sqlAccess = "Insert into AssetItemAccess(UserId, AssetItemID, IsProprio) values(@1,@2,@3)";
                            // The insert runs through remote.Update with the same ID and IsProprio
                            // true, which gives _owner an owning access row on each asset item.
                            if (remote.Update(sqlAccess, _owner, tmpPair.ID, true) != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - UpdateClipsOwner - Error while Inserting AssetItemAccess");
                            }
                        }
                    }

                    // OK is returned even when no clips matched or some statements in the loop
                    // failed, since those failures were only logged.
                    retVal = ReturnCode.OK;
                }
                else
                {
                    retVal = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // Only non-null after an early return or exception between the select and the
                    // normal close.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (remote != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remote);
                        remote = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return retVal;
        }

        /*******************************************************************************************************************/

        /// <summary>
        /// Method used to update a timeline's metadata by another timeline (profile,kwlist,...)
        /// </summary>
        /// <param name="_serialNumSource">loyal serial number of the source timeline.</param>
        /// <param name="_numTLSource">loyal number of the source timeline.</param>
        /// <param name="_serialNumDestination">loyal serial number of the destination timeline.</param>
        /// <param name="_numTLDestination">loyal number of the destination timeline.</param>
        /// <param name="_move">true if move else copy</param>
        /// <returns></returns>
        public ReturnCode UpdateTimelineMetadata(UInt32 _serialNumSource, Int32 _numTLSource, UInt32 _serialNumDestination, Int32 _numTLDestination, Boolean _move)
        {
            // The shorter overload always copies locators, passing true for _copyLocators.
            return UpdateTimelineMetadata(_serialNumSource, _numTLSource, _serialNumDestination, _numTLDestination, _move, true);
        }

        /*******************************************************************************************************************/
        /// <summary>
        /// Method used to update a timeline's metadata by another timeline (profile,kwlist,...)
        /// </summary>
        /// <param name="_serialNumSource">loyal serial number of the source timeline.</param>
        /// <param name="_numTLSource">loyal number of the source timeline.</param>
        /// <param name="_serialNumDestination">loyal serial number of the destination timeline.</param>
        /// <param name="_numTLDestination">loyal number of the destination timeline.</param>
        /// <param name="_move">true if move else copy</param>
        /// <param name="_copyLocators">true if copy locators else don't</param>
        /// <returns></returns>
        public ReturnCode UpdateTimelineMetadata(UInt32 _serialNumSource, Int32 _numTLSource, UInt32 _serialNumDestination, Int32 _numTLDestination, Boolean _move, Boolean _copyLocators)
        {
            SqlDataReader reader = null;
            IInfraRemoteDb remote = null;
            ReturnCode retVal = ReturnCode.NOT_OK;
            // Reused by every statement below; each step assigns its own SQL before running it.
            string sql = "";

            try
            {
                remote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateTimelineMetadata", m_LogType);

                if (remote.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    //Get the Timeline ID
                    ReturnCodeGeneric<Int32?> timeLineIDDest = getTimeLineIDFromLsmNum(_serialNumDestination, (short)_numTLDestination);

                    // The destination must resolve with OK to a non-negative ID. Otherwise the
                    // block is skipped, nothing is written, and the method returns NOT_OK with no
                    // log entry.
                    if (timeLineIDDest.ReturnCode == ReturnCode.OK &&
                        timeLineIDDest.ReturnValue != null &&
                        timeLineIDDest.ReturnValue > -1)
                    {

                        int intTimeLineIDDest = timeLineIDDest.ReturnValue.Value;
                        // The source lookup is not checked. If it yields null, reading .Value
                        // throws InvalidOperationException, which the catch logs, and the result
                        // is NOT_OK.
                        int intTimeLineIDSource = getTimeLineIDFromLsmNum(_serialNumSource, (short)_numTLSource).ReturnValue.Value;

                        //Get timeLine Info
                        IDATimeline oldTimeLine = getTimeLineProperties(intTimeLineIDSource).ReturnValue;


                        // If oldTimeLine is null, this update is skipped, but the later
                        // oldTimeLine.ID reads throw, so the method ends in the catch with NOT_OK.
                        if (oldTimeLine != null)
                        {
                            //Update Timeline
                            sql = "Update TimeLine set Description=@1,KWID1=@2, KWID2=@3, KWID3=@4, KWID4=@5, KWID5=@6, ProfileID=@7, EstimatedDuration = @8 "
                                + " where LsmSerialNum = @9 and LsmTimeLineNum = @10";

                            // Ten placeholders: Description, five keyword IDs, ProfileID and the
                            // duration converted with ToDB, then the destination serial and
                            // number. A failure returns NOT_OK before any profile, bin or locator
                            // work.
                            if (remote.Update(sql, oldTimeLine.Description.Value
                                                 , oldTimeLine.KWID1.Value
                                                 , oldTimeLine.KWID2.Value
                                                 , oldTimeLine.KWID3.Value
                                                 , oldTimeLine.KWID4.Value
                                                 , oldTimeLine.KWID5.Value
                                                 , oldTimeLine.ProfileID.Value
                                                 , oldTimeLine.EstimatedDuration.Value.ToDB()
                                                 , (int)_serialNumDestination
                                                 , _numTLDestination) != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - UpdateTimelineMetadata - Error while Updating timeline id=" + _numTLDestination);
                                return retVal;
                            }

                        }


                        //Update the Profile
                        ReturnCodeGeneric<IDAProfile> retProfile = DAStatic.Instance.MetadataStatic.GetProfile(CIPRemoteConstants.ProfileType.TIMELINE, oldTimeLine.ID.Value);

                        if (retProfile.ReturnCode == ReturnCode.OK)
                        {
                            if (retProfile.ReturnValue != null)
                            {
                                // The profile's user fields are attached before LoadValues fills
                                // them from the source, then SaveProfileValue writes them under
                                // the destination ID.
                                retProfile.ReturnValue.ProfileUFs = DAStatic.Instance.MetadataStatic.GetUserFieldsForProfile(retProfile.ReturnValue.ID.Value).ReturnValue;

                                DAStatic.Instance.MetadataStatic.LoadValues(retProfile.ReturnValue, CIPRemoteConstants.ProfileType.TIMELINE, oldTimeLine.ID.Value);
                                DAStatic.Instance.MetadataStatic.SaveProfileValue(CIPRemoteConstants.ProfileType.TIMELINE, intTimeLineIDDest, retProfile.ReturnValue);
                            }
                            else
                            {
                                //If there is no Profile (None) we should delete the old one
                                DAStatic.Instance.MetadataStatic.DeleteOldValues(CIPRemoteConstants.ProfileType.TIMELINE, intTimeLineIDDest);
                            }
                        }

                        // The three _move blocks (bins, non-owner access, creation date) run only
                        // on a move; a copy changes the descriptive columns, profile and locators
                        // only.
                        if (_move)
                        {
                            //Update the Bin (bring back the Timeline in the same Bins for Speedfile)
                            {
                                sql = "Select BinID from BinElem where ElemID = @1 and ElemType = @2";
                                List<Int32> listBins = new List<int>();
                                // Finds every bin holding the source timeline. For example, source
                                // rows in bins 4 and 9 produce two inserts that place the
                                // destination in bins 4 and 9 with PostProcessStatus Valid.
                                if (remote.Select(ref reader, sql, oldTimeLine.ID.Value, (int)CIPRemoteConstants.BinElemType.TIMELINE) == ReturnCode.OK)
                                {
                                    while (reader.Read())
                                    {
                                        listBins.Add(reader.GetInt32(0));
                                    }
                                    // Closed before the inserts because they use the same
                                    // connection.
                                    if (reader != null)
                                    {
                                        reader.Close();
                                        reader = null;
                                    }

                                    if (listBins.Count > 0)
                                    {
                                        sql = "Insert into BinElem (BinID, ElemID, ElemType, PostProcessStatus) values (@1, @2, @3, @4)";
                                        foreach (Int32 IDBin in listBins)
                                        {
                                            if (remote.Insert(sql, IDBin, intTimeLineIDDest, (int)CIPRemoteConstants.BinElemType.TIMELINE, (int)CIPRemoteConstants.PostProcessStatus.Valid) != ReturnCode.OK)
                                            {
                                                // A failed insert is only logged, so the remaining
                                                // bins are still tried.
                                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "UpdateTimelineMetadata - Etrror in Insert BinElem");
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (_move)
                        {
                            //Update the TimelineAccess (bring back the Timeline in the same Public Access for Speedfile)
                            sql = "Select UserID from TimeLineAccess where TimeLineID = @1 and IsProprio = @2";
                            Int32 userID = 0;
                            List<Int32> listUserIDPub = new List<int>();
                            // IsProprio false (Convert.ToByte gives 0) selects the non-owner users
                            // of the source timeline, who are each given the same access on the
                            // destination.
                            if (remote.Select(ref reader, sql, oldTimeLine.ID.Value, Convert.ToByte(false)) == ReturnCode.OK)
                            {
                                while (reader.Read())
                                {
                                    userID = reader.GetInt32(0);
                                    listUserIDPub.Add(userID);
                                }
                                // The reader is closed before the inserts run on the same
                                // connection.
                                if (reader != null)
                                {
                                    reader.Close();
                                    reader = null;
                                }
                                if (listUserIDPub.Count > 0)
                                {
                                    sql = "Insert into TimeLineAccess (UserID, TimeLineID, IsProprio) values (@1, @2, @3)";
                                    foreach (Int32 intUserPub in listUserIDPub)
                                    {
                                        // Each failure is logged and the loop continues with the
                                        // next user.
                                        if (remote.Insert(sql, intUserPub, intTimeLineIDDest, Convert.ToByte(false)) != ReturnCode.OK)
                                        {
                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "UpdateTimelineMetadata - Etrror in Insert TimeLineAccess");
                                        }
                                    }
                                }
                                if (reader != null)
                                {
                                    reader.Close();
                                    reader = null;
                                }
                            }
                        }


                        if (_move)
                        {
                            //Update the CreationDate (bring back the in the Timeline for exemple in the Fast Search in Eng)
                            sql = "Update TimeLine set CreationDate=@1 where LsmSerialNum = @2 and LsmTimeLineNum = @3 and SQLStatus = @4";

                            // CreationDate is copied only when the destination row is ACTIVE. A
                            // failure is logged but does not change the result.
                            if (remote.Update(sql, oldTimeLine.CreationDate.Value
                                                 , (int)_serialNumDestination
                                                 , _numTLDestination
                                                 , CIPRemoteConstants.SQLStatus.ACTIVE) != ReturnCode.OK)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - UpdateTimelineMetadata - Error while Updating timeline id=" + _numTLDestination);
                            }
                        }

                        // Existing destination locators are deleted first, so a repeated call does
                        // not duplicate them.
                        if (_copyLocators)
                        {
                            //Delete the old Locators
                            DeleteLocators(intTimeLineIDDest);

                            //Load the Source TimeLine to copy the Locators
                            ReturnCodeGeneric<IDATimeline> timeLineSource = doLoadTimeLine(oldTimeLine.ID.Value);

                            // If the source cannot be fully loaded, the locator step is skipped
                            // without error, and the result can still be OK.
                            if (timeLineSource.ReturnCode == ReturnCode.OK && timeLineSource.ReturnValue != null)
                            {
                                IDATimeline inputTimeLine = timeLineSource.ReturnValue;

                                //Browse all Trakcs, ..., Elements
                                foreach (IDATimelineTrack track in inputTimeLine.Tracks)
                                {
                                    foreach (IDATimelineElem tmpElem in track.Elems)
                                    {
                                        if (tmpElem.Locators != null && tmpElem.Locators.Count > 0)
                                        {
                                            foreach (IDATimelineTag tag in tmpElem.Locators)
                                            {
                                                // Each tag's ExtendedType is cast to IDALocator; a
                                                // tag of another type throws InvalidCastException,
                                                // which ends the method in the catch.
                                                IDALocator tmpLocator = (IDALocator)tag.ExtendedType;

                                                //Get the new corresponding Element inside the newly updated TimeLine
                                                ReturnCodeGeneric<Int32?> elemID = getElemID(intTimeLineIDDest, track.TrackNumber.Value, tmpElem.IRQIn.Value);

                                                if (elemID.ReturnCode == ReturnCode.OK)
                                                {

                                                    // When the destination has no element at that track
                                                    // and position, the locator is dropped silently.
                                                    if (elemID.ReturnValue != null)
                                                    {
                                                        int idElem = elemID.ReturnValue.Value;

                                                        //Create the new Locator based on the Source one
                                                        IDALocator newLocator = DAFactory.Instance.CreateIDALocator("UpdateTimelineMetadata");
                                                        // The new locator points at the destination element
                                                        // and timeline; the color, description, type and the
                                                        // three timecodes are copied from the source.
                                                        newLocator.ElementId.Value = idElem;
                                                        newLocator.ParentId.Value = intTimeLineIDDest;
                                                        newLocator.Color.Value = tmpLocator.Color.Value;
                                                        newLocator.Description.Value = tmpLocator.Description.Value;
                                                        newLocator.PrimaryType.Value = tmpLocator.PrimaryType.Value;
                                                        newLocator.TimeCodePrimary.Value = tmpLocator.TimeCodePrimary.Value;
                                                        newLocator.TimeCodeTod.Value = tmpLocator.TimeCodeTod.Value;
                                                        newLocator.TimeCodeUser.Value = tmpLocator.TimeCodeUser.Value;
                                                        // Only the video format of the virtual timecode is
                                                        // copied.
                                                        newLocator.VirtualTimecode.VideoFormat = tmpLocator.VirtualTimecode.VideoFormat;

                                                        newLocator.InsertInDB(true);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Set once all steps have run, even if bin, access or creation-date
                        // statements failed and were only logged.
                        retVal = ReturnCode.OK;
                    }
                }
                else
                {
                    retVal = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // Releases a reader left open when an exception interrupted one of the bin or
                    // access selects.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (remote != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remote);
                        remote = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return retVal;
        }

        #endregion
    }
}
