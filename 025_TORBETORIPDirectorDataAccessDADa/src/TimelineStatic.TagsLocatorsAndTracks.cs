/*
 * Loads timeline data from a remote SQL database: tags and locators for a timeline element, clip
 * and source identifiers, asset item details and track IDs. Each database-backed method asks
 * InfraFactoryDataAccess for a connection, proceeds only when it reports CONNECTED, runs a query
 * with positional @1, @2 parameters, maps rows onto data objects, and in a finally block closes
 * the reader before destroying the connection. Results come back as a ReturnCode or a
 * ReturnCodeGeneric pairing a code with a value: NONE_DATABASE_CONNECTED when there is no
 * connection, and NOT_OK on failure or a caught exception, which is logged under m_LogType. The
 * two tag readers share a track-bitmask filter and the same split into five per-type lists.
 * getTrack searches in memory, and the getElem overloads forward to a four-argument getElem.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    partial class TimelineStatic : IDATimelineStatic
    {
        #region IDATimelineStatic Members

        /// <summary>
        /// Reads the tags stored under the given serial number for the element's LSM timeline
        /// number and IRQ-in. It keeps only rows whose TrackNum bitmask contains the element's
        /// track bit, then sorts them by Type into the element's five tag lists. _elem.Track and
        /// _elem.IRQIn must be set before the call. A null Track throws inside the try, so the
        /// method logs it and returns NOT_OK.
        /// </summary>
        public ReturnCode getTagInfoForElem(IDATimelineElem _elem, uint _serialNum)
        {
            IInfraRemoteDb remoteDb = null;
            SqlDataReader dataReader = null;

            try
            {
                // The method name is the label for the connection. The finally block destroys the
                // connection on every path, including the early returns below.
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getTagInfoForElem", m_LogType);

                // If the connection is not CONNECTED, no query runs and the element's tag lists
                // are left as they were.
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {

                    short trackNum = 0;
                    string strSql = "";

                    strSql = "Select IRQIn, Offset, Type, Param, TrackNum from TimeLineTag where SerialNum = @1 and TimeLineNum = @2 and IRQIn = @3 ";
                    // Builds a one-bit mask for this track, so track 3 gives 1 << 3 = 8 (0x0008).
                    // Only track numbers 0 to 15 have their own bit in the 16-bit mask.
                    ushort currentTrack = (ushort)(1 << _elem.Track.TrackNumber.Value);

                    // Parameters bind in order to @1 (the serial number, cast to int), @2 (the LSM
                    // timeline number) and @3 (the element's IRQ-in).
                    ReturnCode Status = remoteDb.Select(ref dataReader, strSql, (int)_serialNum, _elem.Track.LsmTimeLineNum.Value, _elem.IRQIn.Value);
                    if (Status == ReturnCode.OK)
                    {
                        // The lists are replaced only after the select succeeds. A failed query
                        // therefore leaves the element's previous tags in place, while a
                        // successful one discards them even if no row matches.
                        _elem.TagsSwap = new List<IDATimelineTag>();
                        _elem.TagsGPI = new List<IDATimelineTag>();
                        _elem.TagsLevelOut = new List<IDATimelineTag>();
                        _elem.TagsLevelIn = new List<IDATimelineTag>();
                        _elem.TagsEffectGPI = new List<IDATimelineTag>();

                        while (dataReader.Read())
                        {
                            // TrackNum holds a bitmask of every track the tag applies to. GetInt16
                            // requires the column to be a 16-bit integer.
                            trackNum = dataReader.GetInt16(4);
                            // Example: a row with TrackNum 0x000A (tracks 1 and 3) matches
                            // currentTrack 8, because 0x000A & 8 = 8. It fails for currentTrack 4,
                            // because 0x000A & 4 = 0.
                            bool inTrack = (trackNum & currentTrack) == currentTrack;

                            if (inTrack)
                            {
                                IDATimelineTag tag = DAFactory.Instance.CreateIDATimelineTag("getTagInfoForElem");

                                // The serial number and timeline number come from the arguments,
                                // not from the row, since the query returns neither column.
                                tag.SerialNum.Value = _serialNum;
                                tag.TimelineNum.Value = _elem.Track.LsmTimeLineNum.Value;
                                tag.TrackNum.Value = (ushort)trackNum;
                                tag.IRQIn.Value = (uint)dataReader.GetInt32(0);
                                tag.Offset.Value = dataReader.GetInt32(1);
                                tag.Type.Value = dataReader.GetByte(2);
                                // Copies at most TAG_MAX_PARAM_SIZE bytes of Param into the tag's
                                // own buffer, so that buffer must be at least that long. For a
                                // NULL Param the buffer stays as the factory created it.
                                if (!dataReader.IsDBNull(3))
                                    dataReader.GetBytes(3, 0, tag.Param, 0, (int)TimelineTag.TAG_MAX_PARAM_SIZE);

                                // Each tag lands in the list for its Type. A tag whose Type is
                                // none of these five is built and then dropped.
                                if (tag.Type.Value == (int)CIPRemoteConstants.TC_TAG.AUDIO_SWAP)
                                {
                                    _elem.TagsSwap.Add(tag);
                                }
                                else if (tag.Type.Value == (int)CIPRemoteConstants.TC_TAG.GPI)
                                {
                                    _elem.TagsGPI.Add(tag);
                                }
                                else if (tag.Type.Value == (int)CIPRemoteConstants.TC_TAG.LEVEL_OUT)
                                {
                                    _elem.TagsLevelOut.Add(tag);
                                }
                                else if (tag.Type.Value == (int)CIPRemoteConstants.TC_TAG.LEVEL_IN)
                                {
                                    _elem.TagsLevelIn.Add(tag);
                                }
                                else if (tag.Type.Value == (int)CIPRemoteConstants.TC_TAG.EFFECT_GPI)
                                {
                                    _elem.TagsEffectGPI.Add(tag);
                                }
                            }
                        }

                        // Returns OK even when no row matched the track. The finally block still
                        // closes the reader and the connection after this return.
                        return ReturnCode.OK;
                    }
                    else
                        return ReturnCode.NOT_OK;

                }
                else
                    return ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception e)
            {
                // An exception part-way through the loop leaves whatever tags were already added
                // in the new lists.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return ReturnCode.NOT_OK;
            }
            finally
            {
                // Cleanup has its own try/catch so that a failure while closing is only logged.
                // Without it, that failure would replace the return value with an exception.
                try
                {
                    // The reader is closed first because it reads through the connection that
                    // Destroy then releases.
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Offline counterpart of getTagInfoForElem. It selects tags by the timeline's database ID
        /// instead of serial and LSM timeline numbers, and uses the same track-bit filter and
        /// per-type split. The outcome is held in result and returned after the finally block has
        /// cleaned up.
        /// </summary>
        public ReturnCode getTagInfoForOfflineElem(IDATimelineElem _elem, int _tlID)
        {
            IInfraRemoteDb remoteDb = null;
            SqlDataReader dataReader = null;
            ReturnCode result = ReturnCode.NOT_OK;

            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getTagInfoForOfflineElem", m_LogType);

                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    short trackNum = 0;
                    string strSql = "";

                    // Parameters bind to @1 (the timeline ID) and @2 (the element's IRQ-in).
                    strSql = "Select IRQIn, Offset, Type, Param, TrackNum from TimeLineTag where TimeLineID = @1 and IRQIn = @2 ";
                    // Same one-bit track mask as the online reader: track 5 gives 1 << 5 = 32.
                    ushort currentTrack = (ushort)(1 << _elem.Track.TrackNumber.Value);

                    ReturnCode Status = remoteDb.Select(ref dataReader, strSql, _tlID, _elem.IRQIn.Value);
                    if (Status == ReturnCode.OK)
                    {
                        // As in the online reader, the lists are only replaced once the select has
                        // succeeded.
                        _elem.TagsSwap = new List<IDATimelineTag>();
                        _elem.TagsGPI = new List<IDATimelineTag>();
                        _elem.TagsLevelOut = new List<IDATimelineTag>();
                        _elem.TagsLevelIn = new List<IDATimelineTag>();
                        _elem.TagsEffectGPI = new List<IDATimelineTag>();

                        while (dataReader.Read())
                        {
                            trackNum = dataReader.GetInt16(4);

                            bool inTrack = (trackNum & currentTrack) == currentTrack;

                            if (inTrack)
                            {
                                // Here the tag is built directly with new TimelineTag rather than
                                // through DAFactory. The Param buffer it provides must hold
                                // TAG_MAX_PARAM_SIZE bytes.
                                TimelineTag tag = new TimelineTag();

                                // Both are set to 0 because this query returns no serial number or
                                // LSM timeline number to copy.
                                tag.SerialNum.Value = 0;
                                tag.TimelineNum.Value = 0;
                                tag.TrackNum.Value = (ushort)trackNum;
                                tag.IRQIn.Value = (uint)dataReader.GetInt32(0);
                                tag.Offset.Value = dataReader.GetInt32(1);
                                tag.Type.Value = dataReader.GetByte(2);
                                // A NULL Param leaves the tag's buffer untouched.
                                if (!dataReader.IsDBNull(3))
                                    dataReader.GetBytes(3, 0, tag.Param, 0, (int)TimelineTag.TAG_MAX_PARAM_SIZE);

                                // Types outside the five known tag kinds are discarded, as in
                                // getTagInfoForElem.
                                if (tag.Type.Value == (int)CIPRemoteConstants.TC_TAG.AUDIO_SWAP)
                                {
                                    _elem.TagsSwap.Add(tag);
                                }
                                else if (tag.Type.Value == (int)CIPRemoteConstants.TC_TAG.GPI)
                                {
                                    _elem.TagsGPI.Add(tag);
                                }
                                else if (tag.Type.Value == (int)CIPRemoteConstants.TC_TAG.LEVEL_OUT)
                                {
                                    _elem.TagsLevelOut.Add(tag);
                                }
                                else if (tag.Type.Value == (int)CIPRemoteConstants.TC_TAG.LEVEL_IN)
                                {
                                    _elem.TagsLevelIn.Add(tag);
                                }
                                else if (tag.Type.Value == (int)CIPRemoteConstants.TC_TAG.EFFECT_GPI)
                                {
                                    _elem.TagsEffectGPI.Add(tag);
                                }
                            }
                        }

                        // OK is set even when no row matched the element's track.
                        result = ReturnCode.OK;
                    }
                    else
                        result = ReturnCode.NOT_OK;
                }
                else
                    result = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // The error is logged, and any tags already sorted before the exception stay in
                // the lists.
                result = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return result;
        }
        /// <summary>
        /// Loads every Locator row for the element's ID and wraps each one as a LOCATOR-type tag.
        /// The tag's ExtendedType holds the locator, and its Offset is the locator's time code
        /// converted to IRQ units. The element's Locators list is replaced on each successful
        /// query.
        /// </summary>
        public ReturnCode getLocatorsForElem(IDATimelineElem _elem)
        {
            IInfraRemoteDb remoteDb = null;
            SqlDataReader dataReader = null;
            ReturnCode result = ReturnCode.NOT_OK;

            string strSql = "";
            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getLocatorsForElem", m_LogType);

                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {

                    // Only @1, the element ID, filters the rows. TCNegative marks a locator whose
                    // time code counts backwards.
                    strSql = "Select TimeCodeTod, Description, Color, TCNegative from Locator where ElementId= @1";

                    ReturnCode Status = remoteDb.Select(ref dataReader, strSql, _elem.ID.Value);
                    if (Status == ReturnCode.OK)
                    {
                        // The list is created only after a successful select, so a failed query
                        // keeps the old locators.
                        _elem.Locators = new List<IDATimelineTag>();

                        while (dataReader.Read())
                        {
                            IDALocator locator = DAFactory.Instance.CreateIDALocator("getLocatorsForElem");
                            IDATimelineTag tag = DAFactory.Instance.CreateIDATimelineTag("getLocatorsForElem");

                            // A fresh TimeCode is assigned first so FromDB has a target. A NULL
                            // TimeCodeTod leaves this default time code, and the offset below is
                            // taken from it.
                            locator.TimeCodeTod.Value = new TimeCode();

                            if (!dataReader.IsDBNull(0))
                                locator.TimeCodeTod.Value.FromDB((UInt64)dataReader.GetInt64(0));
                            if (!dataReader.IsDBNull(1))
                                locator.Description.Value = dataReader.GetString(1);
                            // Color is read without a NULL check. A NULL color throws, is logged,
                            // and the whole call ends with NOT_OK.
                            locator.Color.Value = dataReader.GetInt32(2);
                            locator.ElementId.Value = _elem.ID.Value;
                            if (!dataReader.IsDBNull(3))
                                locator.TCNegative.Value = dataReader.GetByte(3);

                            // Offset is the time code in IRQ units, cast to int. It is negated
                            // when TCNegative equals Convert.ToByte(true), which is 1. Example: a
                            // time code worth 250 IRQ with TCNegative 1 gives Offset -250.
                            tag.Offset.Value = (int)locator.TimeCodeTod.Value.ToIRQ();
                            if (locator.TCNegative.Value == Convert.ToByte(true))
                                tag.Offset.Value = tag.Offset.Value * (-1);
                            // The locator tag takes the element's IRQ-in, so its offset is
                            // measured from the same base as the element's other tags.
                            tag.IRQIn.Value = _elem.IRQIn.Value;
                            tag.Type.Value = (byte)CIPRemoteConstants.TC_TAG.LOCATOR;
                            tag.ExtendedType = locator;

                            _elem.Locators.Add(tag);
                        }
                        result = ReturnCode.OK;
                    }
                    else
                        result = ReturnCode.NOT_OK;

                }
                else
                    result = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                result = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the ClipLouthID of one timeline element as text. OK is returned only when Scalar
        /// succeeds and yields a non-null value. Otherwise the result keeps NOT_OK (or
        /// NONE_DATABASE_CONNECTED) with a null value.
        /// </summary>
        public ReturnCodeGeneric<string> getLouthIdForElem(int _id)
        {
            IInfraRemoteDb remoteDb = null;

            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);

            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getLouthIdForElem", m_LogType);

                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string strSql = "Select ClipLouthID from TimeLineElem where ID = @1";

                    object scalar = null;
                    // The null check also covers the case where no row matches the ID.
                    if (remoteDb.Scalar(ref scalar, strSql, _id) == ReturnCode.OK && scalar != null)
                    {
                        result.ReturnCode = ReturnCode.OK;
                        result.ReturnValue = Convert.ToString(scalar);
                        // Returning inside the try still runs the finally block, which destroys
                        // the connection.
                        return result;
                    }
                }
                else
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                result.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the LouthID of the online MediaItem recorded for the given source item ID. Only
        /// rows with Online = 1 are considered.
        /// </summary>
        public ReturnCodeGeneric<string> getLouthIdForSource(int _id)
        {
            IInfraRemoteDb remoteDb = null;

            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);

            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getLouthIdForSource", m_LogType);

                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string strSql = " SELECT LouthID FROM MediaItem WHERE (SourceItemID = @1) AND (Online = 1)";

                    object scalar = null;
                    // Unlike getLouthIdForElem, the scalar is not checked for null. If Scalar
                    // yields null, Convert.ToString returns an empty string, and the result is OK
                    // with "" as its value.
                    if (remoteDb.Scalar(ref scalar, strSql, _id) == ReturnCode.OK)
                    {
                        result.ReturnCode = ReturnCode.OK;
                        result.ReturnValue = Convert.ToString(scalar);
                        return result;
                    }
                }
                else
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                result.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return result;
        }

        /// <summary>
        /// Looks up the clip's asset item by ClipLouthID, follows it to its MediaItem, and returns
        /// that item's camera letter as a zero-based number.
        /// </summary>
        public ReturnCodeGeneric<int?> getSourceRecorderForClip(string _louthID)
        {
            IInfraRemoteDb remoteDb = null;

            ReturnCodeGeneric<int?> result = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getSourceRecorderForClip", m_LogType);

                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // ascii(camera) - 65 counts from the letter A: camera 'A' gives 0 and 'C'
                    // gives 2. SQL Server accepts the = subquery only when it returns at most one
                    // row.
                    string strSql = "select ascii(camera) - 65 from mediaitem where id = (select mediaitemid from assetitem where cliplouthid = @1)";

                    object scalar = null;
                    if (remoteDb.Scalar(ref scalar, strSql, _louthID) == ReturnCode.OK)
                    {
                        result.ReturnCode = ReturnCode.OK;
                        // Convert.ToInt32 turns a null scalar into 0.
                        result.ReturnValue = Convert.ToInt32(scalar);
                        return result;
                    }
                }
                else
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                result.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return result;
        }

        /// <summary>
        /// Joins Asset and AssetItem on the clip's Louth ID to read the asset's primary type and
        /// the item's time-of-day and user time codes. Once the select succeeds, the result is OK
        /// and carries the filled object, even when no row matched.
        /// </summary>
        public ReturnCodeGeneric<IDAPrimaryTypeForAssetitem> getPrimaryTypeForAssetitem(string _louthID)
        {
            SqlDataReader dataReader = null;

            // The object is created before connecting so it can be returned as-is, with only
            // factory defaults, when the query returns no rows.
            IDAPrimaryTypeForAssetitem primaryTypeForAssetitem = DAFactory.Instance.CreateIDAPrimaryTypeForAssetitem("getPrimaryTypeForAssetitem");

            ReturnCodeGeneric<IDAPrimaryTypeForAssetitem> resCode = new ReturnCodeGeneric<IDAPrimaryTypeForAssetitem>(ReturnCode.NOT_OK, null);

            IInfraRemoteDb remoteDb = null;
            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getPrimaryTypeForAssetitem", m_LogType);

                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Asset and AssetItem are joined in the WHERE clause on Asset.ID =
                    // AssetItem.AssetID, with @1 as the clip Louth ID.
                    string strSql=" SELECT Asset.PrimaryType, AssetItem.VideoFormat, AssetItem.AssetItemTodTCIn, AssetItem.AssetItemUserTCIn FROM Asset,AssetItem WHERE AssetItem.ClipLouthID = @1 and Asset.ID = AssetItem.AssetID";

                    ReturnCode Status = remoteDb.Select(ref dataReader, strSql, _louthID);

                    if (Status == ReturnCode.OK)
                    {
                        // Every row overwrites the same object, so with several matching rows the
                        // last one read wins.
                        while (dataReader.Read())
                        {
                            // PrimaryType is read as a byte and cast straight to TC_PRIMARY.
                            // GetByte requires a tinyint column.
                            primaryTypeForAssetitem.Type = (CIPRemoteConstants.TC_PRIMARY)dataReader.GetByte(0);
                            byte videoFormat = dataReader.GetByte(1);
                            // A time code is set only when its column is not NULL. Otherwise that
                            // property keeps whatever the factory gave it.
                            if (!dataReader.IsDBNull(2))
                            {
                                primaryTypeForAssetitem.TodTcIn = new TimeCode();
                                primaryTypeForAssetitem.TodTcIn.FromDB((UInt64)dataReader.GetInt64(2));
                            }
                            if (!dataReader.IsDBNull(3))
                            {
                                primaryTypeForAssetitem.UserTcIn = new TimeCode();
                                primaryTypeForAssetitem.UserTcIn.FromDB((UInt64)dataReader.GetInt64(3));
                            }
                        }
                        resCode.ReturnCode = ReturnCode.OK;
                        resCode.ReturnValue = primaryTypeForAssetitem;
                    }
                    else
                        return resCode;

                    // The reader is closed and nulled here, so the finally block skips closing it
                    // a second time.
                    dataReader.Close();
                    dataReader = null;
                }
                else
                    resCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                resCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return resCode;
        }


        /// <summary>
        /// Finds the LOUTH-type asset item with the given ClipLouthID and returns its display LSM
        /// key, LSM serial number, ID and name. The result is OK only when a row was found. No row
        /// leaves NOT_OK with a null value.
        /// </summary>
        public ReturnCodeGeneric<IDAAssetItem> getClipLsmId(string _louthId)
        {
            IInfraRemoteDb remoteDb = null;
            SqlDataReader dataReader = null;

            ReturnCodeGeneric<IDAAssetItem> ret = new ReturnCodeGeneric<IDAAssetItem>(ReturnCode.NOT_OK, null);
            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getClipLsmId", m_LogType);

                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string strSql = "Select AssetItem.DisplayLsmKey, AssetItem.LsmSerialNum, AssetItem.ID, AssetItem.Name  from AssetItem where ClipLouthID = @1 AND Type =@2";

                    // The asset item is created before the query but is returned only if a row is
                    // read.
                    IDAAssetItem assetItem = DAFactory.Instance.CreateIDAAssetItem("getClipLsmId");

                    // @2 restricts the match to asset items of type LOUTH.
                    ReturnCode Status = remoteDb.Select(ref dataReader, strSql, _louthId, CIPRemoteConstants.AssetItemType.LOUTH);
                    if (Status == ReturnCode.OK)
                    {

                        // Only the first matching row is used. Any further rows are ignored.
                        if (dataReader.Read())
                        {
                            if (!dataReader.IsDBNull(0))
                                assetItem.DisplayLsmKey.Value = dataReader.GetString(0);
                            // The serial number is stored in the database as a signed int and cast
                            // to uint here.
                            if (!dataReader.IsDBNull(1))
                                assetItem.LsmSerialNum.Value = (uint)dataReader.GetInt32(1);
                            // ID is read without a NULL check, because the code expects every
                            // matching row to have one.
                            assetItem.ID.Value = dataReader.GetInt32(2);
                            if (!dataReader.IsDBNull(3))
                                assetItem.Name.Value = dataReader.GetString(3);

                            ret.ReturnCode = ReturnCode.OK;
                            ret.ReturnValue = assetItem;
                        }
                    }
                    else
                        ret.ReturnCode = ReturnCode.NOT_OK;
                }
                else
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Searches the given timeline's in-memory Tracks for the first track with the requested
        /// number, without touching the database. A null timeline or no match returns NOT_OK with a
        /// null track.
        /// </summary>
        public ReturnCodeGeneric<IDATimelineTrack> getTrack(IDATimeline _timeline, ushort _number)
        {
            ReturnCodeGeneric<IDATimelineTrack> ret = new ReturnCodeGeneric<IDATimelineTrack>(ReturnCode.NOT_OK, null);

            try
            {
                if (_timeline != null)
                {
                    // A null Tracks collection throws here, which is logged and ends as NOT_OK.
                    foreach (IDATimelineTrack track in _timeline.Tracks)
                    {
                        if (track.TrackNumber.Value == _number)
                        {
                            ret.ReturnCode = ReturnCode.OK;
                            ret.ReturnValue = track;
                            return ret;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                ret.ReturnCode = ReturnCode.NOT_OK;
            }
            return ret;
        }

        /// <summary>
        /// Returns the database ID of the track with the given number in the given timeline. OK is
        /// set whenever the scalar query succeeds.
        /// </summary>
        public ReturnCodeGeneric<int?> getTrackId(int _timelineID, ushort _number)
        {
            IInfraRemoteDb remoteDb = null;

            ReturnCodeGeneric<int?> result = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getSourceId", m_LogType);

                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string strSql = " SELECT ID  FROM TimeLineTrack  WHERE TimeLineID = @1 AND TrackNumber = @2";

                    object scalar = null;
                    // @1 binds the timeline ID and @2 the track number.
                    if (remoteDb.Scalar(ref scalar, strSql, _timelineID, _number) == ReturnCode.OK)
                    {
                        result.ReturnCode = ReturnCode.OK;
                        // Convert.ToInt32 gives 0 for a null scalar, so a missing track can still
                        // come back as OK with ID 0.
                        result.ReturnValue = Convert.ToInt32(scalar);
                    }
                }
                else
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                result.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return result;
        }

        /// <summary>
        /// Forwards to the four-argument getElem with serial number 0 and video format 0.
        /// </summary>
        public ReturnCodeGeneric<IDATimelineElem> getElem(IDATimeline _timeline, int _id)
        {
            return this.getElem(_timeline, _id, 0, 0);
        }

        /// <summary>
        /// Forwards to the four-argument getElem with no timeline object, passing the serial number
        /// and video format through.
        /// </summary>
        public ReturnCodeGeneric<IDATimelineElem> getElem(int _id, uint _serialNumber, byte _videoFormat)
        {
            return this.getElem(null, _id, _serialNumber, _videoFormat);
        }
        #endregion
    }
}
