/*
 * Copies playlist metadata onto a timeline, copies locators between timelines, publishes timelines
 * to groups, and deletes timelines or their locators in the remote database. Each method opens its
 * own IInfraRemoteDb through InfraFactoryDataAccess, works only while its Status is CONNECTED, and
 * destroys the connection in a finally block. Queries use numbered placeholders (@1, @2, …) bound
 * in order to the extra arguments of Select, Update, Insert, Delete and Scalar. Results come back
 * as ReturnCode values, and failures are logged with m_LogType. Locators written by CopyLocators
 * carry the destination timeline as ParentId, which is the key DeleteLocators deletes by, while
 * PublishTimeline and GetPublishedGroupsIds share the TimeLineAccess rows whose IsProprio is
 * false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class TimelineStatic : IDATimelineStatic
    {
        #region IDATimelineStatic Members

        /// <summary>
        /// Finds the online playlist item for the source LSM serial and playlist number, loads its
        /// playlist, and writes onto the destination timeline its description, keywords, profile
        /// values, bin memberships and non-owner access rows. Returns OK only when a playlist was
        /// found and loaded and no exception escaped. A failed update or insert along the way is
        /// logged and does not change the result.
        /// </summary>
        public ReturnCode UpdateTimelineMetadataFromPlaylist(uint _serialNumSource, int _numPLSource, uint _serialNumDestination, int _numTLDestination)
        {
            IInfraRemoteDb myDatabase = null;
            // Stays NOT_OK for every early exit: no matching playlist item, no playlist, or an
            // exception caught below.
            ReturnCode retVal = ReturnCode.NOT_OK;



            string strQuery = "";
            try
            {
                myDatabase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateTimelineMetadata", m_LogType);


                if (myDatabase.Status == InfraEnumStatus.CONNECTED)
                {
                    

                    // The destination timeline's database ID, resolved from its LSM serial and
                    // timeline number. It is read later by the profile save, the bin inserts and
                    // the access inserts. If no ID was found, tlID.Value throws, the catch logs
                    // it, and the result stays NOT_OK.
                    int? tlID = getTimeLineIDFromLsmNum(_serialNumDestination, (short)_numTLDestination).ReturnValue;

                    IDAIpdBasedPlaylist playlist = null;

                    // An empty item that is filled only when the query below returns a row. Its
                    // IpdBasedPlaylistID is what later decides whether a playlist is loaded at
                    // all.
                    IDAIpdBasedPlaylistItem playlistItem = DAFactory.Instance.CreateIDAIpdBasedPlaylistItem("TimelineStatic");




                    // Matches the item by LSM playlist number and serial, online rows only. Only
                    // the first row read is used, even if several rows match.
                    strQuery = "Select ID, IpdBasedPlaylistID, Description, AuxTrackID from " + "IpdBasedPlaylistItem" +
                                                    " where LsmPlaylistNum = @1 and LsmSerialNum = @2 and SQLStatus = @3";

                    SqlDataReader myReader = null;
                    try
                    {
                        if ((myDatabase.Select(ref myReader,
                                                        strQuery, _numPLSource, _serialNumSource, CIPRemoteConstants.SQLStatus.AVAILABLE_ON_LINE) == ReturnCode.OK) && (myReader.Read()))
                        {
                            playlistItem.ID.Value = myReader.GetInt32(0);
                            playlistItem.IpdBasedPlaylistID.Value = myReader.GetInt32(1);

                            // Description and AuxTrackID can be NULL in the database; they are set
                            // only when present, so IsNull checks further down still work.
                            if (!(myReader.IsDBNull(2)))
                            {
                                playlistItem.Description.Value = myReader.GetString(2);
                            }
                            if (!(myReader.IsDBNull(3)))
                            {
                                playlistItem.AuxTrackID.Value = myReader.GetString(3);
                            }
                        }
                    }
                    finally
                    {
                        // The reader is released before the next queries run on the same
                        // myDatabase connection.
                        if (myReader != null)
                        {
                            myReader.Dispose();
                            myReader = null;
                        }
                    }

                    // A nonzero IpdBasedPlaylistID means a row was read above. Only then is a
                    // playlist object created and loaded by that ID.
                    if (playlistItem.IpdBasedPlaylistID.Value != 0)
                    {
                        playlist = DAFactory.Instance.CreateIDAIpdBasedPlaylist("TimelineStatic");
                        playlist.ID.Value = playlistItem.IpdBasedPlaylistID.Value;
                        playlist.LoadFromDB(false);
                    }

                    // When no playlist was loaded, every later step is skipped and the method
                    // returns NOT_OK.
                    if (playlist != null)
                    {
                        string strRes = playlistItem.Description.Value;
                        // The aux clip text is appended straight after the description with no
                        // separator. For example, a description "Goal", a clip key "112A" and a
                        // clip name "Replay" give "GoalAux Clip : 112A - [Replay]". A blank clip
                        // name leaves the description unchanged.
                        if (!playlistItem.AuxTrackID.IsNull && playlistItem.AuxTrackID.Value.Trim() != "")
                        {
                            ReturnCodeGeneric<IDAAssetItem> result = getClipLsmId(playlistItem.AuxTrackID.Value);
                            IDAAssetItem assetAux = result.ReturnValue;
                            
                            if (result == ReturnCode.OK && (assetAux != null))
                            {
                                if (assetAux.Name.Value.Trim() != "")
                                    strRes = strRes + "Aux Clip : " + assetAux.DisplayLsmKey.Value + " - [" + assetAux.Name.Value.Trim() + "]";
                            }
                        }
                        // Keywords KWID1–KWID5 and ProfileID are copied from the playlist, and the
                        // timeline row is matched by LSM serial and timeline number among online
                        // rows.
                        strQuery = "Update TimeLine set Description=@1,KWID1=@2, KWID2=@3, KWID3=@4, KWID4=@5, KWID5=@6, ProfileID=@7  where LsmSerialNum = @8 and LsmTimeLineNum = @9 and SQLStatus = @10";
                        if (myDatabase.Update(strQuery, strRes, playlist.KWID1.Value, playlist.KWID2.Value, playlist.KWID3.Value, playlist.KWID4.Value, playlist.KWID5.Value, playlist.ProfileID.Value, _serialNumDestination, _numTLDestination, CIPRemoteConstants.SQLStatus.AVAILABLE_ON_LINE) != ReturnCode.OK)
                        {
                            // A failed update is only logged. The profile, bin and access steps
                            // still run, and the method can still return OK.
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - UpdateTimelineMetadataFromTimeline - Error while Updating timeline id=" + _numTLDestination);
                        }



                        /////// PROFILES     ###################################################################

                        ReturnCodeGeneric<IDAIpdBasedPlaylistItem> PlaylistItem = this.getPlaylistInfo(playlistItem.ID.Value);
                        // Reloads the playlist item by its database ID so the profile lookup uses
                        // the IpdBasedPlaylistID it returns. If that fails, the profile step is
                        // skipped.
                        if (PlaylistItem == ReturnCode.OK && PlaylistItem.ReturnValue != null)
                        {
                            // Asks for the PLAYLIST-type profile attached to the playlist. A
                            // non-OK result leaves the timeline's profile values untouched.
                            ReturnCodeGeneric<IDAProfile> playlistProfile = DAStatic.Instance.MetadataStatic.GetProfile(CIPRemoteConstants.ProfileType.PLAYLIST, PlaylistItem.ReturnValue.IpdBasedPlaylistID.Value);

                            if (playlistProfile == ReturnCode.OK)
                            {
                                if (playlistProfile.ReturnValue != null)
                                {
                                    // The profile's user fields are attached before LoadValues,
                                    // which fills them with the playlist's values.
                                    // SaveProfileValue then stores them under the TIMELINE type
                                    // for tlID.
                                    playlistProfile.ReturnValue.ProfileUFs = DAStatic.Instance.MetadataStatic.GetUserFieldsForProfile(playlistProfile.ReturnValue.ID.Value).ReturnValue;

                                    DAStatic.Instance.MetadataStatic.LoadValues(playlistProfile.ReturnValue, CIPRemoteConstants.ProfileType.PLAYLIST, PlaylistItem.ReturnValue.IpdBasedPlaylistID.Value);

                                    // set value in timeline
                                    DAStatic.Instance.MetadataStatic.SaveProfileValue(CIPRemoteConstants.ProfileType.TIMELINE, tlID.Value, playlistProfile.ReturnValue);
                                }
                                else
                                {
                                    // le playlist était sans profile // nettoyage profile timeline
                                    DAStatic.Instance.MetadataStatic.DeleteOldValues(CIPRemoteConstants.ProfileType.TIMELINE, tlID.Value);
                                }
                            }

                        }
                        /////// PROFILES  ###################################################################



                        ////// BIN AUTOMATION ##########################################################################################
                        
                        strQuery = "Select BinID from BinElem where ElemID = @1 and ElemType = @2";
                        // The bins that hold the source playlist item, with ElemType EXP_LIST. The
                        // timeline is added to each of those bins as a TIMELINE element.
                        List<int> idBinsToInsert = new List<int>();
                        SqlDataReader dataReader = null;
                        try
                        {
                            if ((myDatabase.Select(ref dataReader,
                                                            strQuery, playlistItem.ID.Value, (int)CIPRemoteConstants.BinElemType.EXP_LIST) == ReturnCode.OK))
                            {
                                // All bin IDs are read into the list before any insert, so the
                                // open reader is not in use while inserts run.
                                while (dataReader.Read())
                                {
                                    idBinsToInsert.Add(dataReader.GetInt32(0));
                                }

                                if (idBinsToInsert.Count > 0)
                                {
                                    string strQuery2 = "Insert into BinElem (BinID, ElemID, ElemType, PostProcessStatus, UserOrder) values (@1, @2, @3, @4, @5)";
                                    foreach (int binId in idBinsToInsert)
                                    {
                                        int newID = 0;
                                        object val = null;
                                        string strQuery3 = "SELECT MAX(UserOrder) FROM BinElem WHERE BinID = @1 AND ElemType = @2";
                                        // Finds the highest UserOrder among TIMELINE elements
                                        // already in that bin. If Scalar fails, this bin is
                                        // skipped.
                                        if (myDatabase.Scalar(ref val, strQuery3, binId, (int)CIPRemoteConstants.BinElemType.TIMELINE))
                                        {

                                            // An empty bin returns DBNull, so newID stays 0 and
                                            // becomes 1. If the maximum is 4, the insert uses 5. A
                                            // value that does not parse skips the bin.
                                            if (val == DBNull.Value || Int32.TryParse(val.ToString(), out newID))
                                            {
                                                newID++;
                                                // The new BinElem row starts with PostProcessStatus
                                                // 0. An insert failure is logged and the loop moves
                                                // on to the next bin.
                                                if (myDatabase.Insert(strQuery2, binId, tlID, (int)CIPRemoteConstants.BinElemType.TIMELINE, 0, newID) != ReturnCode.OK)
                                                {
                                                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "UpdateTimelineMetadata - Etrror in Insert BinElem");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        finally
                        {
                            if (dataReader != null)
                            {
                                dataReader.Dispose();
                                dataReader = null;
                            }
                        }

                        ////// BIN AUTOMATION ##########################################################################################
                        /////// PUBLISHED GROUP #########################################################################################
                        strQuery = "Select UserID from IpdBasedPlaylistAccess where IpdBasedPlayListItemID = @1 and IsProprio = @2";
                        // Copies the playlist item's non-owner access rows (IsProprio false) into
                        // TimeLineAccess for the destination timeline, again with IsProprio false.
                        SqlDataReader dataReader2 = null;

                        int newID2 = 0;
                        List<int> idsToInsert2 = new List<int>();
                        

                        try
                        {
                            // Convert.ToByte(false) is 0, so only rows with IsProprio 0 are
                            // selected and the owner entries are left out.
                            if ((myDatabase.Select(ref dataReader2,
                                                            strQuery, playlistItem.ID.Value, Convert.ToByte(false)) == ReturnCode.OK))
                            {
                                while (dataReader2.Read())
                                {
                                    newID2 = dataReader2.GetInt32(0);
                                    idsToInsert2.Add(newID2);
                                }

                                if (idsToInsert2.Count > 0)
                                {
                                    string strQuery4 = "Insert into TimeLineAccess (UserID, TimeLineID, IsProprio) values (@1, @2, @3)";
                                    foreach (int id in idsToInsert2)
                                    {
                                        // One TimeLineAccess row is inserted per user ID read. A
                                        // failed insert is logged and the loop continues.
                                        if (myDatabase.Insert(strQuery4, id, tlID, false) != ReturnCode.OK)
                                        {
                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "UpdateTimelineMetadata - Etrror in Insert TimeLineAccess");
                                        }
                                    }
                                }
                            }
                        }
                        finally
                        {
                            if (dataReader2 != null)
                            {
                                dataReader2.Dispose();
                                dataReader2 = null;
                            }
                        }
                        /////// PUBLISHED GROUP #########################################################################################

                        retVal = ReturnCode.OK;
                    }
                }
                else
                {
                    // The connection never reached CONNECTED, so no query was run.
                    retVal = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing tlID or failed playlist load, is logged here,
                // and retVal keeps its last assigned value.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (myDatabase != null)
                    {
                        // The connection is destroyed on every path. A failure while destroying it
                        // is logged and not rethrown.
                        InfraFactoryDataAccess.Instance.Destroy(myDatabase);
                        myDatabase = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Copies every locator of the source timeline onto the destination timeline, element by
        /// element. Each destination element is found on the same track number at the same IRQIn
        /// position. Returns NOT_OK only when an exception is thrown; locators with no matching
        /// destination element are skipped silently.
        /// </summary>
        public ReturnCode CopyLocators(short _timelineNumSource, uint _serialNumberSource, short _timelineNumDestination, uint _serialNumberDestination)
        {
            ReturnCode returnCode = ReturnCode.OK;
            try
            {
                int timelineIDSource = 0;
                int timelineIDDestination = 0;
                //on recupere les ID des TLsources et destinations
                ReturnCodeGeneric<int?> res = this.getTimeLineIDFromLsmNum(_serialNumberSource,
                                                          _timelineNumSource);
                ReturnCodeGeneric<int?> res3 = this.getTimeLineIDFromLsmNum(_serialNumberDestination,
                                                         _timelineNumDestination);

                // Both IDs are taken only when both lookups succeed with a non-null value above
                // -1. Otherwise both stay 0, and the load below is attempted with ID 0.
                if (res == ReturnCode.OK
                    && res.ReturnValue != null
                    && res.ReturnValue > -1
                    && res3 == ReturnCode.OK
                    && res3.ReturnValue != null
                    && res3.ReturnValue > -1)
                {
                    timelineIDSource = res.ReturnValue.Value;
                    timelineIDDestination = res3.ReturnValue.Value;
                }

                //on charge la source
                ReturnCodeGeneric<IDATimeline> timelineSource = this.doLoadTimeLine(timelineIDSource);
                // When the source timeline cannot be loaded, nothing is copied and the result is
                // still OK.
                if (timelineSource == ReturnCode.OK && timelineSource.ReturnValue != null)
                {
                    IDATimeline rtl = timelineSource.ReturnValue;
                    foreach (IDATimelineTrack track in rtl.Tracks)
                    {
                        foreach (IDATimelineElem timelineElem in track.Elems)
                        {
                            if (timelineElem.Locators != null && timelineElem.Locators.Count > 0)
                            {
                                foreach (IDATimelineTag timelineTag in timelineElem.Locators)
                                {
                                    // Each tag's ExtendedType is cast to IDALocator. A tag of
                                    // another kind throws, the catch returns NOT_OK, and locators
                                    // inserted before that point are not removed here.
                                    IDALocator locator = (IDALocator)timelineTag.ExtendedType;
                                    //on recupere l'ID de l'event a la position
                                    ReturnCodeGeneric<int?> result = this.getElemID(timelineIDDestination, track.TrackNumber.Value, timelineElem.IRQIn.Value);

                                    if (result == ReturnCode.OK)
                                    {
                                        if (result.ReturnValue != null)
                                        {
                                            int elemId = result.ReturnValue.Value;
                                            //on insert le locator
                                            IDALocator loc = DAFactory.Instance.CreateIDALocator("UpdateTimelineMetadata");
                                            // ElementId and ParentId point at the destination
                                            // element and timeline. Colour, description, type, the
                                            // three timecodes and the video format are copied from
                                            // the source locator.
                                            loc.ElementId.Value = elemId;
                                            loc.ParentId.Value = timelineIDDestination;
                                            loc.Color.Value = locator.Color.Value;
                                            loc.Description.Value = locator.Description.Value;
                                            loc.PrimaryType.Value = locator.PrimaryType.Value;
                                            loc.TimeCodePrimary.Value = locator.TimeCodePrimary.Value;
                                            loc.TimeCodeTod.Value = locator.TimeCodeTod.Value;
                                            loc.TimeCodeUser.Value = locator.TimeCodeUser.Value;
                                            loc.VirtualTimecode.VideoFormat = locator.VirtualTimecode.VideoFormat;


                                            // The result of InsertInDB is not checked. The loop
                                            // carries on with the next locator either way.
                                            loc.InsertInDB(true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Locators inserted before the exception stay inserted. Only the return code
                // reports the failure.
                returnCode = ReturnCode.NOT_OK;
            }

            return returnCode;
        }

        /// <summary>
        /// Publish a timeline.
        /// </summary>
        /// <param name="_timelineID">id of the timeline to publish</param>
        /// <param name="_publishGroupID">ids of the groups to publish to</param>
        /// <param name="_publishClips">whether the clips of the timeline are published too</param>
        /// <returns></returns>
        public ReturnCode PublishTimeline(int _timelineID, int[] _publishGroupID, bool _publishClips = true)
        {
            // Publishing a timeline in place: the old and new IDs are the same, so its existing
            // group rows are replaced with the given groups.
            return PublishTimeline(_timelineID, _timelineID, _publishGroupID, _publishClips);
        }

        /// <summary>
        /// Publish an element.
        /// </summary>
        /// <param name="_newTimelineID">id of the new created timeline updated</param>
        /// <param name="_oldTimelineID">id of the old timeline in DB</param>
        /// <param name="_publishGroupID">ids of the groups to publish to</param>
        /// <param name="_publishClips">whether the clips of the timeline are published too</param>
        /// <returns></returns>
        public ReturnCode PublishTimeline(int _newTimelineID, int _oldTimelineID, int[] _publishGroupID, bool _publishClips = true)
        {
            IInfraRemoteDb infraRemoteDB = null;

            ReturnCode ret = ReturnCode.OK;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("PublishTimeline", m_LogType);

                // Group rows for _oldTimelineID are deleted and new ones are written for
                // _newTimelineID. The owner row further down is inserted whenever the connection
                // is up, even if the delete fails or _publishGroupID is null. This overload has no
                // catch, so exceptions reach the caller after the finally block runs.
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Remove old publish groups
                    if (infraRemoteDB.Delete("DELETE FROM TimeLineAccess WHERE TimeLineID=@1 AND IsProprio=@2", _oldTimelineID, false) == ReturnCode.OK)
                    {
                        if (_publishGroupID != null)
                        {
                            if (_publishGroupID.Length > 0) // No groups, we just remove the old ones
                            {
                                int i;
                                for (i = 0; i < _publishGroupID.Length; i++)
                                {
                                    // The first failed group insert returns NOT_OK at once. That
                                    // skips clip publishing and the owner row, while the finally
                                    // block still destroys the connection.
                                    if (infraRemoteDB.Insert("INSERT INTO TimeLineAccess(TimeLineID,UserID,IsProprio) VALUES(@1,@2,@3)", _newTimelineID, _publishGroupID[i], false) != ReturnCode.OK)
                                    {
                                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline publish group Error -- INSERT INTO TimelineAccess(TiemlineID,UserID,IsProprio) VALUES(@1,@2,@3)" + " Elem:" + _newTimelineID + " UserID:" + _publishGroupID[i]);
                                        return ReturnCode.NOT_OK;
                                    }
                                }


                                //# Publish clips
                                ReturnCodeGeneric<ArrayList> clips = null;
                                if (_publishClips)
                                {
                                    // Clips are read from the new timeline. Each clip gets one
                                    // AssetItemAccess row per group, so 2 clips and 3 groups make
                                    // 6 inserts.
                                    clips = GetClipIDs(_newTimelineID);
                                    if (clips == ReturnCode.OK && clips.ReturnValue != null)
                                    {
                                        ArrayList clipIDs = clips.ReturnValue;

                                        if (clipIDs.Count > 0)
                                        {

                                            for (i = 0; i < clipIDs.Count; i++)
                                            {
                                                String strQuery = "INSERT INTO AssetItemAccess(AssetItemID,UserID,IsProprio) VALUES(@1,@2,@3)";

                                                for (int j = 0; j < _publishGroupID.Length; j++)
                                                {
                                                    ReturnCode res = infraRemoteDB.Insert(strQuery, (int)clipIDs[i], _publishGroupID[j], false);
                                                    // A clip already published to a group fails on a
                                                    // duplicate key or unique index. That result is
                                                    // treated as success, so republishing does not
                                                    // abort. Any other failure returns NOT_OK.
                                                    if (res != ReturnCode.OK && res != ReturnCode.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX && res != ReturnCode.ERROR_INSERT_DUPLICATE_KEY)
                                                    {
                                                        InfraStaticPublic.Instance.Log.AddError(m_LogType,
                                                        "TimelineController  -- Insert publish group for clip of bin -- "
                                                        + strQuery
                                                        + " Elem:" + (int)clipIDs[i]
                                                        + " UserID:" + _publishGroupID[j]);
                                                        return ReturnCode.NOT_OK;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The current user is recorded as owner (IsProprio true) of the new timeline.
                    // A failure here is only logged, and the method still returns OK.
                    if (infraRemoteDB.Insert("INSERT INTO TimeLineAccess(TimeLineID,UserID,IsProprio) VALUES(@1,@2,@3)", _newTimelineID, DAStatic.Instance.UserManager.UserID, true) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline publish user Error -- INSERT INTO TimelineAccess(TimelineID,UserID,IsProprio) VALUES(@1,@2,@3)" + " Elem:" + _newTimelineID + " UserID:" + DAStatic.Instance.UserManager.UserID);
                    }


                    ret = ReturnCode.OK;
                }
                else
                {
                    ret = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            finally
            {
                try
                {
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return ret;
        }


        /// <summary>
        /// Return the list of all group for the timeline passed as a parameter
        /// </summary>
        /// <param name="_timelineID">Timeline ID</param>
        /// <returns>return a list containing the group id</returns>
        public ReturnCodeGeneric<List<int>> GetPublishedGroupsIds(int _timelineID)
        {
            // Returns OK with the non-owner UserIDs from TimeLineAccess for the timeline, and the
            // list may be empty. Returns NOT_OK with a null list when the connection is not
            // CONNECTED, the select fails, or an exception is thrown.
            IInfraRemoteDb infraRemoteDB = null;

            SqlDataReader reader = null;

            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPublishedGroupsIds", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // IsProprio is written into the query as 0, so only @1 is bound. These are the
                    // same rows PublishTimeline writes with IsProprio false.
                    string query = "Select UserID From TimeLineAccess where TimeLineID = @1 and IsProprio = 0";
                    ReturnCode result = infraRemoteDB.Select(ref reader, query, _timelineID);
                    if (result == ReturnCode.OK)
                    {
                        List<int> rtRes = new List<int>();
                        while (reader.Read())
                        {
                            // Rows with a NULL UserID are skipped rather than read as a number.
                            if (!reader.IsDBNull(0))
                                rtRes.Add(reader.GetInt32(0));
                        }
                        // Returning from inside try still runs the finally block, which closes the
                        // reader before the connection is destroyed.
                        return new ReturnCodeGeneric<List<int>>(ReturnCode.OK, rtRes);
                    }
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            // Reached only when no list was returned above.
            return new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
        }

        #endregion

        #region Others

        #region DeleteTimeline
        /// <summary>
        /// Deletes a timeline and everything attached to it. Returns NOT_OK at the first delete
        /// that fails, and the later deletes are not run.
        /// </summary>
        public ReturnCode DeleteTimelineFromDB(int _tlId)
        {
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCode retVal = ReturnCode.NOT_OK;
            string strQuery = "";
            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteTimelineFromDB", m_LogType);

                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {

                    // Bin entries of the timeline are removed first, and their return code does
                    // not stop the deletes that follow.
                    DAStatic.Instance.BinElemStatic.DeleteBinElems(new List<int>() { _tlId }, CIPRemoteConstants.BinElemType.TIMELINE);

                    strQuery = "Delete from TimeLineAccess where TimeLineID = @1";
                    if (infraRemoteDB.Delete(strQuery, _tlId) != ReturnCode.OK)
                    {
                        return retVal;
                    }

                    // Locators are found through TimelineElem and TimelineTrack. This must run
                    // before those rows are deleted, or the subquery would match nothing and the
                    // locators would be left behind.
                    strQuery = "Delete from Locator where ElementId in (Select id from TimelineElem where TrackId in (Select id from TimelineTrack where TimelineID = @1))";
                    if (infraRemoteDB.Delete(strQuery, _tlId) != ReturnCode.OK)
                    {
                        return retVal;
                    }

                    strQuery = "Delete from TimelineTag where TimelineID = @1";
                    if (infraRemoteDB.Delete(strQuery, _tlId) != ReturnCode.OK)
                    {
                        return retVal;
                    }

                    // Elements are found through their tracks, so this too must come before the
                    // TimelineTrack delete.
                    strQuery = "Delete from TimelineElem where TrackId in (Select id from TimelineTrack where TimelineID = @1)";
                    if (infraRemoteDB.Delete(strQuery, _tlId) != ReturnCode.OK)
                    {
                        return retVal;
                    }

                    strQuery = "Delete from TimelineTrack where TimelineID = @1";
                    if (infraRemoteDB.Delete(strQuery, _tlId) != ReturnCode.OK)
                    {
                        return retVal;
                    }

                    strQuery = "Delete from Timeline where ID = @1";
                    // The Timeline row itself goes last, after every row that refers to it by
                    // TimelineID or through its tracks.
                    if (infraRemoteDB.Delete(strQuery, _tlId) != ReturnCode.OK)
                    {
                        return retVal;
                    }
                    // OK only when every delete above succeeded.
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
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return retVal;
        }
        #endregion

        #region DeleteLocators
        /// <summary>
        /// Delete all the Locator for a timeline.
        /// </summary>
        /// <param name="_timelineID">Id of the timeline</param>
        /// <returns></returns>
        public ReturnCode DeleteLocators(int _timelineID)
        {
            // Removes every locator whose ParentId is the given timeline, which is how
            // CopyLocators links its copies to the destination. Returns NOT_OK on a failed delete
            // or an exception, and NONE_DATABASE_CONNECTED when there is no connection.
            IInfraRemoteDb infraRemoteDB = null;
            ReturnCode retVal = ReturnCode.NOT_OK;
            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteLocators", m_LogType);
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Deleting zero rows is still a successful delete here, as long as Delete
                    // returns OK.
                    String strQuery = "Delete From Locator where ParentId =@1";
                    if (infraRemoteDB.Delete(strQuery, _timelineID) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Timeline - DeleteLocators - error on tlid : " + _timelineID);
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
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return retVal;
        }
        #endregion
        #endregion


    }
}
