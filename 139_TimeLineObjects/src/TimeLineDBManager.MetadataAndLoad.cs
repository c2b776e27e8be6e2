/*
 * Copies descriptive data from a source timeline or playlist onto an existing destination
 * timeline, and wraps the timeline loader. Both update methods open their own CIpRemoteDb, turn
 * the destination's LSM serial and timeline number into its database id with
 * getTimeLineIDFromLsmNum, and overwrite its description, keywords and profile. They then copy
 * metadata values through a MetadataController and duplicate bin and non-owner access rows onto
 * that id. Errors are logged, not thrown, and the finally blocks release the reader and the
 * database object.
 */
using CLog = Log.CLog;
using RenlaNix;
using CIpRemoteDb;
using IpdDataObject;
using MetadataII;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace TimeLineObjects
{
    public partial class TimeLineDBManager
    {
        /// <summary>
        /// Source and destination are both named by LSM serial and timeline number. _move adds the
        /// bin, access and creation-date copies, while descriptive fields, metadata values and
        /// locator tags are copied either way. An exception stops the remaining steps and is only
        /// logged, so the caller gets no signal of failure.
        /// </summary>
        public void UpdateTimelineMetadata(int _serialNumSource,
            int _numTLSource,
            int _serialNumDestination,
            int _numTLDestination,
            bool _move)
        {
            // One reader is reused by both selects and is closed again in the finally block if a
            // step throws while it is open.
            SqlDataReader reader = null;
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            int sQLStatus = -1;
            string thesqlCommand = "";

            string sqlCommand2 = "";

            try
            {
                // This single instance serves every query in the method and is released by Destroy
                // in the finally block.
                ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("UpdateTimelineMetadata", m_LogType);
                // Get the current timeline ID that we want to update

                int currentTimelineIDInDB = getTimeLineIDFromLsmNum(_serialNumDestination, (Int16)_numTLDestination);
                // First of all, we need to load the timeline we 'll use to fill the destination Timeline
                Timeline tlSource = new Timeline();
                // The source is found by LSM numbers plus Valide status, not by database id; its
                // loaded ID then drives the metadata, bin, access and tag steps.
                tlSource.LsmTimeLineNum.Value = (Int16)_numTLSource;
                tlSource.LsmSerialNum.Value = _serialNumSource;
                tlSource.SQLStatus.Value = (RenlaNix.CIPRemoteConstants.SQLStatus)RenlaNix.CIPRemoteConstants.SQLStatus.Valide;

                // The return value of ExistInDB is not used here, and LoadFromDB runs after it
                // regardless.
                tlSource.ExistInDB(ipRemoteDB);

                tlSource.LoadFromDB(ipRemoteDB, false);


                if (tlSource != null)
                {
                    // Put all info on the timeline (KWID,DESCRIPTION,PROFILE) in the destination Timeline
                    thesqlCommand = "Update TimeLine set Description=@1,KWID1=@2, KWID2=@3, KWID3=@4, KWID4=@5, KWID5=@6, ProfileID=@7, EstimatedDuration = @8  where LsmSerialNum = @9 and LsmTimeLineNum = @10";

                    // Parameters bind by position, @1 to @10, so the argument order must follow
                    // the SQL text. The destination row is matched on serial and number only, with
                    // no SQLStatus filter, and EstimatedDuration goes through ToDB before binding.
                    if (ipRemoteDB.Update(out sQLStatus, thesqlCommand, tlSource.Description.Value, tlSource.KWID1.Value, tlSource.KWID2.Value, tlSource.KWID3.Value, tlSource.KWID4.Value, tlSource.KWID5.Value, tlSource.ProfileID.Value, tlSource.EstimatedDuration.Value.ToDB(), _serialNumDestination, _numTLDestination) != TorvoLinReturnCode.General.Default.OK)
                    {
                        // The message carries the destination LSM timeline number, not its
                        // database id.
                        CLog.Log.AddError(m_LogType, "Timeline - UpdateTimelineMetadata - Error while Updating timeline id=" + _numTLDestination);
                    }
                }


                //Get the profile Associated to the tl
                Profile timeLineProfile = MetadataII.MetadataManager.GetProfile(RenlaNix.CIPRemoteConstants.ProfileType.TL, tlSource.ID.Value);

                // Create the Metadata controler to save Metadata attached to the source timeline to the destination timeline
                MetadataController theMetadataControler = new MetadataController();
                // The profile comes from the source timeline's TL profile, so the destination
                // receives values shaped by the source's profile.
                theMetadataControler.LoadProfile(timeLineProfile.ID.Value, CIPRemoteConstants.ProfileType.TL); // Profile is already loaded
                theMetadataControler.LoadValues(tlSource.ID.Value);
                // Values read under the source database id are written under the destination id
                // resolved at the start.
                theMetadataControler.SaveValues(currentTimelineIDInDB);

                // Three separate _move blocks follow: bin membership, non-owner access and
                // creation date.
                if (_move)
                {
                    // Update Bin asspociation
                    thesqlCommand = "Select BinID from BinElem where ElemID = @1 and ElemType = @2";
                    List<int> binList = new List<int>();

                    // ElemType TL limits the lookup to this timeline's bin rows, since ElemID
                    // alone is shared across element kinds.
                    if (ipRemoteDB.Select(ref reader, thesqlCommand, tlSource.ID.Value, (int)CIPRemoteConstants.ElemTyp.TL) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Found our bin asspociation
                        while (reader.Read())
                        {
                            binList.Add(reader.GetInt32(0)); // BinID
                        }

                        // The reader is closed before the inserts that use the same ipRemoteDB.
                        // Setting it to null stops the finally block from closing it a second
                        // time.
                        if (reader != null)
                        {
                            reader.Close();
                            reader = null;
                        }

                        // Insert new bin assoc
                        if (binList.Count > 0)
                        {
                            sqlCommand2 = "Insert into BinElem (BinID, ElemID, ElemType, PostProcessStatus) values (@1, @2, @3, @4)";

                            // Each bin gets one new row for the destination. A failed insert is
                            // logged and the loop goes on with the next bin, and no check is made
                            // for an existing row.
                            foreach (int currentBinID in binList)
                            {
                                if (ipRemoteDB.Insert(out sQLStatus, sqlCommand2, currentBinID, currentTimelineIDInDB, (int)CIPRemoteConstants.ElemTyp.TL, (int)CIPRemoteConstants.PostProcessStatus.Valid) != TorvoLinReturnCode.General.Default.OK)
                                {
                                    CLog.Log.AddError(m_LogType, "UpdateTimelineMetadata - Etrror in Insert BinElem");
                                }
                            }
                        }

                    }
                }

                if (_move)
                {
                    // Update TimelineAccess
                    int userID = 0;

                    // IsProprio = 0 (Convert.ToByte(false)) selects only non-owner users, so the
                    // owner entry of the source is not copied.
                    thesqlCommand = "Select UserID from TimeLineAccess where TimeLineID = @1 and IsProprio = @2";
                    List<int> timelineAccessList = new List<int>();

                    if (ipRemoteDB.Select(ref reader, thesqlCommand, tlSource.ID.Value, Convert.ToByte(false)) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (reader.Read())
                        {
                            userID = reader.GetInt32(0);
                            timelineAccessList.Add(userID);
                        }

                        if (reader != null)
                        {
                            reader.Close();
                            reader = null;
                        }

                        // Insert new Access 
                        if (timelineAccessList.Count > 0)
                        {
                            sqlCommand2 = "Insert into TimeLineAccess (UserID, TimeLineID, IsProprio) values (@1, @2, @3)";

                            // Each copied user gets a non-owner row on the destination, and an
                            // insert failure is logged and skipped.
                            foreach (int currentUserID in timelineAccessList)
                            {
                                if (ipRemoteDB.Insert(out sQLStatus, sqlCommand2, currentUserID, currentTimelineIDInDB, Convert.ToByte(false)) != TorvoLinReturnCode.General.Default.OK)
                                {
                                    CLog.Log.AddError(m_LogType, "UpdateTimelineMetadata - Etrror in Insert TimeLineAccess");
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

                // Update Creation Date
                if (_move)
                {
                    // Unlike the descriptive update above, this one also requires the destination
                    // row to be Valide.
                    thesqlCommand = "Update TimeLine set CreationDate=@1 where LsmSerialNum = @2 and LsmTimeLineNum = @3 and SQLStatus = @4";

                    if (ipRemoteDB.Update(out sQLStatus, thesqlCommand, tlSource.CreationDate.Value, _serialNumDestination, _numTLDestination, (CIPRemoteConstants.SQLStatus.Valide)) != TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "Timeline - UpdateTimelineMetadata - Error while Updating timeline id=" + _numTLDestination);
                    }
                }

                // Update Tag Assoc
                Timeline newTimeline = doLoadTimeLine(tlSource.ID.Value, ipRemoteDB);

                // TimeLine Locator (Tags)
                foreach (TimelineTrack currentTrack in newTimeline.Tracks)
                {
                    // The source is reloaded by database id with doLoadTimeLine so its tracks,
                    // elements and locators are present. Elements are then walked track by track.
                    foreach (TimelineElem currentElem in currentTrack.Elems)
                    {
                        // Elements whose Locators list is null or empty add no tags.
                        if (currentElem.Locators != null)
                        {
                            if (currentElem.Locators.Count > 0)
                            {
                                foreach (TimelineTag currentTag in currentElem.Locators)
                                {
                                    // First of all, get the right Tag
                                    Locator elemTag = (Locator)currentTag.ExtendedType;

                                    // Then, try to pick the right elementId that will ba asspociated with this tag
                                    int elemID = getElemID(currentTimelineIDInDB, currentTrack.TrackNumber.Value, currentElem.IRQIn.Value, ipRemoteDB);

                                    // Each copied tag is attached to the destination element found
                                    // by getElemID from the same track number and IRQIn as the
                                    // source element. For example, a tag on track 2 at IRQIn 500
                                    // looks up getElemID(destinationId, 2, 500). This relies on
                                    // the destination holding an element at that track and in
                                    // point.
                                    Locator newLocator = new Locator();
                                    newLocator.ElementId.Value = elemID;
                                    // The parent is the destination timeline's database id, not
                                    // the source's.
                                    newLocator.ParentId.Value = currentTimelineIDInDB;

                                    // The locator's own ID is not copied, so InsertInDB creates a
                                    // new row rather than touching the source tag.
                                    newLocator.Color.Value = elemTag.Color.Value;
                                    newLocator.Description.Value = elemTag.Description.Value;

                                    newLocator.PrimaryType.Value = elemTag.PrimaryType.Value;
                                    newLocator.TimeCodePrimary.Value = elemTag.TimeCodePrimary.Value;
                                    newLocator.TimeCodeTod.Value = elemTag.TimeCodeTod.Value;
                                    newLocator.TimeCodeUser.Value = elemTag.TimeCodeUser.Value;
                                    // The video format is copied with the timecodes, so the
                                    // destination tag keeps the source's timecode format.
                                    newLocator.VirtualTimecode.VideoFormat = elemTag.VirtualTimecode.VideoFormat;

                                    // Inserted without passing the ipRemoteDB instance used by the
                                    // rest of this method.
                                    newLocator.InsertInDB();
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception err)
            {
                // Every exception from the steps above ends up here and is logged only.
                CLog.Log.AddException(m_LogType, err);
            }
            finally
            {
                // A nested try keeps a failure in Close or Destroy from escaping the finally
                // block. Such a failure is logged instead.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }

                }
                catch (Exception err)
                {
                    CLog.Log.AddException(m_LogType, err);
                }
            }
        }

        /// <summary>
        /// Fills a destination timeline from a playlist item and its parent playlist. It has no
        /// _move flag: bins and access are always copied, while creation date and locator tags are
        /// not.
        /// </summary>
        public void UpdateTimelineMetadataFromPlaylist(int _serialNumSource,
            int _numPLSource,
            int _serialNumDestination,
            int _numTLDestination)
        {
            CIpRemoteDb.CIpRemoteDb ipRemoteDB = null;
            SqlDataReader reader = null;
            int sQLStatus = -1;

            try
            {
                ipRemoteDB = new CIpRemoteDb.CIpRemoteDb("UpdateTimelineMetadata", m_LogType);
                // Get the current timeline ID that we want to update
                int currentTimelineIDInDB = getTimeLineIDFromLsmNum(_serialNumDestination, (Int16)_numTLDestination);
                
                Playlist pls = null;

                // The playlist item is found by LSM playlist number, serial and Valide status. Its
                // database ID keys the bin and access lookups below.
                PlaylistItem plSource = new PlaylistItem();
                plSource.LsmPlaylistNum.Value = (Int16)_numPLSource;
                plSource.LsmSerialNum.Value = _serialNumSource;
                plSource.SQLStatus.Value = (RenlaNix.CIPRemoteConstants.SQLStatus)RenlaNix.CIPRemoteConstants.SQLStatus.Valide;

                plSource.LoadFromDB(ipRemoteDB);


                if (plSource != null)
                {
                    // The parent playlist is loaded through the item's PlaylistID. It supplies the
                    // keywords, profile and metadata, while the item supplies the description,
                    // bins and access.
                    pls = new Playlist();
                    pls.ID.Value = plSource.PlaylistID.Value;
                    pls.LoadFromDB(ipRemoteDB);
                }


                if (pls != null)
                {
                    // Put all info on the timeline (KWID,DESCRIPTION,PROFILE) in the destination Timeline
                    string thesqlCommand = "Update TimeLine set Description=@1,KWID1=@2, KWID2=@3, KWID3=@4, KWID4=@5, KWID5=@6, ProfileID=@7  where LsmSerialNum = @8 and LsmTimeLineNum = @9 and SQLStatus = @10";

                    String description= plSource.Description.Value;

                    // An aux track id that is null, empty or only spaces leaves the description as
                    // the item's own.
                    if(!plSource.AuxTrackID.IsNull && plSource.AuxTrackID.Value.Trim() != "")
                    {
                        // Get the clip LSMID
                        string lsmListId = "";
                        int timelineId = 0;
                        int trackNumber = 0; 
                        string timecodeInString = "";
                        // Only lsmListId and timecodeInString from this lookup feed the
                        // description.
                        getClipLsmId(plSource.AuxTrackID.Value, out lsmListId, out timelineId, out trackNumber, out timecodeInString);

                        if (timecodeInString.Trim() != "")
                        {
                            // The text is appended with no separator. For example, item
                            // description "Goal" with lsmListId "12A" and timecode "10:00:00:00"
                            // becomes "GoalAux Clip : 12A - [10:00:00:00]". A blank timecode adds
                            // nothing, even when lsmListId is set.
                            description += "Aux Clip : " + lsmListId + " - [" + timecodeInString + "]";
                        }
                    }

                    // Binds @1 to @10 in this order. Unlike the timeline version,
                    // EstimatedDuration is not written, and the row must also be Valide.
                    if (ipRemoteDB.Update(out sQLStatus, 
                        thesqlCommand,
                        description, 
                        pls.KWID1.Value, 
                        pls.KWID2.Value, 
                        pls.KWID3.Value, 
                        pls.KWID4.Value, 
                        pls.KWID5.Value, 
                        pls.ProfileID.Value, 
                        _serialNumDestination, 
                        _numTLDestination,
                        (RenlaNix.CIPRemoteConstants.SQLStatus)RenlaNix.CIPRemoteConstants.SQLStatus.Valide) != TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "Timeline - UpdateTimelineMetadataFromTimeline - Error while Updating timeline id=" + _numTLDestination);
                    }


                    //Get the profile Associated to the playlist
                    Profile playlistProfile = MetadataII.MetadataManager.GetProfile(RenlaNix.CIPRemoteConstants.ProfileType.PLS, pls.ID.Value);

                    // Create the Metadata controler to save Metadata attached to the source playlist to the destination timeline
                    MetadataController theMetadataControler = new MetadataController();
                    // The profile and values are read under type PLS for the playlist id.
                    theMetadataControler.LoadProfile(playlistProfile.ID.Value, CIPRemoteConstants.ProfileType.PLS); // Profile is already loaded
                    theMetadataControler.LoadValues(pls.ID.Value);
                    // CurrentType is switched to TL after loading and before saving, so the same
                    // values are stored as timeline metadata on the destination id.
                    theMetadataControler.CurrentType = CIPRemoteConstants.ProfileType.TL;
                    theMetadataControler.SaveValues(currentTimelineIDInDB);


                    // Update Bin asspociation
                    string sqlCommand = "Select BinID from BinElem where ElemID = @1 and ElemType = @2";
                    List<int> binList = new List<int>();

                    // Bin rows are looked up by the playlist item's id with ElemType Playlist.
                    // They are reinserted below as TL rows for the destination.
                    if (ipRemoteDB.Select(ref reader, sqlCommand, plSource.ID.Value, (int)CIPRemoteConstants.ElemTyp.Playlist) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Found our bin asspociation
                        while (reader.Read())
                        {
                            binList.Add(reader.GetInt32(0)); // BinID
                        }

                        // The reader is closed before the inserts and before the next select
                        // reuses it. Nulling it keeps the finally block from closing it again.
                        if (reader != null)
                        {
                            reader.Close();
                            reader = null;
                        }

                        // Insert new bin assoc
                        if (binList.Count > 0)
                        {
                            sqlCommand = "Insert into BinElem (BinID, ElemID, ElemType, PostProcessStatus) values (@1, @2, @3, @4)";

                            foreach (int currentBinID in binList)
                            {
                                if (ipRemoteDB.Insert(out sQLStatus, sqlCommand, currentBinID, currentTimelineIDInDB, (int)CIPRemoteConstants.ElemTyp.TL, (int)CIPRemoteConstants.PostProcessStatus.Valid) != TorvoLinReturnCode.General.Default.OK)
                                {
                                    CLog.Log.AddError(m_LogType, "UpdateTimelineMetadata - Etrror in Insert BinElem");
                                }
                            }
                        }

                    }

                    // Update TimelineAccess
                    int userID = 0;

                    // Access comes from PlaylistAccess for the item's non-owner users and is
                    // written into TimeLineAccess for the destination.
                    sqlCommand = "Select UserID from PlaylistAccess where PlayListItemID = @1 and IsProprio = @2";
                    List<int> timelineAccessList = new List<int>();

                    if (ipRemoteDB.Select(ref reader, sqlCommand, plSource.ID.Value, Convert.ToByte(false)) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (reader.Read())
                        {
                            userID = reader.GetInt32(0);
                            timelineAccessList.Add(userID);
                        }

                        if (reader != null)
                        {
                            reader.Close();
                            reader = null;
                        }

                        // Insert new Access 
                        if (timelineAccessList.Count > 0)
                        {
                            sqlCommand = "Insert into TimeLineAccess (UserID, TimeLineID, IsProprio) values (@1, @2, @3)";

                            // One non-owner access row is inserted per user, and a failed insert
                            // is logged and skipped.
                            foreach (int currentUserID in timelineAccessList)
                            {
                                if (ipRemoteDB.Insert(out sQLStatus, sqlCommand, currentUserID, currentTimelineIDInDB, false) != TorvoLinReturnCode.General.Default.OK)
                                {
                                    CLog.Log.AddError(m_LogType, "UpdateTimelineMetadata - Etrror in Insert TimeLineAccess");
                                }
                            }
                        }
                    }
                }


            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
            finally
            {
                try
                {
                    // The reader is still open here only when a step threw between a select and
                    // its close.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (ipRemoteDB != null)
                    {
                        ipRemoteDB.Destroy();
                        ipRemoteDB = null;
                    }

                }
                catch (Exception err)
                {
                    CLog.Log.AddException(m_LogType, err);
                }
            }
        }
        /// <summary>
        /// Load a specific timeline 
        /// </summary>
        /// <param name="_timeLineID">id of the timeline to load</param>
        public Timeline LoadTimeLine(int _timeLineID, CIpRemoteDb.CIpRemoteDb _ipRemoteDb)
        {
            // Runs doLoadTimeLine through a DelegateLoadTimeline handed to
            // StaticMatrixFunction.DoInvoke, then casts the returned object to Timeline. Any
            // exception, including a failed cast, is logged and gives null, so callers must check
            // for null.
            Timeline rTl = null;
            try
            {
                DelegateLoadTimeline del = new DelegateLoadTimeline(doLoadTimeLine);

                rTl = (Timeline)RenlaNix.StaticMatrixFunction.DoInvoke(del, _timeLineID,_ipRemoteDb);
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
                rTl = null;
            }

            return rTl;
        }

    }
}
