/*
 * Runs read-only lookups against a remote SQL database: a timeline's LSM number, a playlist item,
 * the video format of an online train asset, a timeline element ID, and the full details of a
 * clip. Every method follows the same pattern. It gets an IInfraRemoteDb from
 * InfraFactoryDataAccess, checks that its status is CONNECTED, and runs one parameterized query.
 * It maps at most the first row into a ReturnCodeGeneric. In finally it closes any open reader and
 * hands the connection back through Destroy. Results start as NOT_OK with a null value, and
 * exceptions are logged under m_LogType instead of being rethrown.
 */
using System;
using System.Data.SqlClient;
using System.Text;

using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    partial class TimelineStatic : IDATimelineStatic
    {
        #region Getter/setter stub

        #region Lsm timeline

        /// <summary>
        /// Get lsmTimelineNum from timeline id
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int?> GetLsmTimeLineNumFromID(int _id)
        {
            // Starts as null so the finally block only destroys a connection that was actually
            // created.
            TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb l_lRemoteDb = null;
            // Stays NOT_OK with a null value when the query fails or no row matches, so the caller
            // cannot tell these two cases apart.
            ReturnCodeGeneric<int?> l_returncode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            try
            {
                // create a remote db access
                l_lRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getLsmTimeLineNumFromID", m_LogType);
                // When not connected, the code becomes NONE_DATABASE_CONNECTED and the method
                // falls through to the final return; the connection is still destroyed in finally.
                if (l_lRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // request
                    string s_sql = "Select LsmTimeLineNum from TimeLine where ID = @1";
                    // Filled by reference by Scalar, and stays null when the query returns
                    // nothing.
                    object l_value = null;

                    // execute request
                    if (l_lRemoteDb.Scalar(ref l_value, s_sql, _id) == ReturnCode.OK)
                    {
                        // A null value skips both assignments and falls through to the final
                        // return with NOT_OK.
                        if (l_value != null)
                        {
                            // Convert.ToInt32 accepts any boxed numeric type, so a smallint value
                            // of 5 becomes 5; a value it cannot convert throws and is logged by
                            // the catch below.
                            l_returncode.ReturnValue = Convert.ToInt32(l_value);
                            l_returncode.ReturnCode = ReturnCode.OK;
                            // The early return inside try still runs finally, so the connection is
                            // released.
                            return l_returncode;
                        }
                    }
                    else
                        return l_returncode;
                }
                else
                    l_returncode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception ex)
            {
                // The result keeps whatever code it had when the exception hit, which here is
                // NOT_OK or NONE_DATABASE_CONNECTED.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The nested try keeps a failure during cleanup from escaping; it is logged and
                // the computed result is still returned.
                try
                {
                    // release factory
                    if (l_lRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_lRemoteDb);
                        l_lRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Reached after a missing connection, a row with no value, or an exception.
            return l_returncode;
        }
        #endregion


		/// <summary>
        /// Get info about playlist
        /// </summary>
		public ReturnCodeGeneric<IDAIpdBasedPlaylistItem> getPlaylistInfo(int _ID)
        {
            string l_sql = string.Empty;
            TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb l_lRemoteDb = null;
            ReturnCode l_returncode = ReturnCode.NOT_OK;

            // parameters
            SqlDataReader l_sqlDataReader = null;

            // return code
            ReturnCodeGeneric<IDAIpdBasedPlaylistItem> l_return = new ReturnCodeGeneric<IDAIpdBasedPlaylistItem>(ReturnCode.NOT_OK, null);
            // Same acquire, query, release pattern as GetLsmTimeLineNumFromID, but reads several
            // columns through a data reader.
            try
            {
                // create a remote db access
                l_lRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getPlaylistInfo", m_LogType);

                // The item object is created only when connected, and its fields are filled from
                // ordinals 0 to 4 of the select list, so reordering the SQL columns breaks the
                // reads below.
                if (l_lRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // request
                    l_sql = "Select LsmPlaylistNum, LsmSerialNum, Name, VarID, IpdBasedPlaylistID from IpdBasedPlaylistItem where ID = @1";

                    // create the clip
                    IDAIpdBasedPlaylistItem l_IpdBasedPlaylistItem = DataAccess.DAFactory.Instance.CreateIDAIpdBasedPlaylistItem("getPlaylistInfo");

                    // execute request
                    l_returncode = l_lRemoteDb.Select(ref l_sqlDataReader, l_sql, _ID);
                    // When the select succeeds but no row matches, the freshly created item is
                    // still returned with OK and its fields never set.
                    if (l_returncode == ReturnCode.OK)
                    {
                        // Only the first row is read; ID is expected to match at most one row.
                        if (l_sqlDataReader.Read())
                        {
                            // GetInt16 requires a smallint column; any other SQL type throws, and
                            // the exception is caught and logged with the result left NOT_OK.
                            l_IpdBasedPlaylistItem.LsmPlaylistNum.Value = l_sqlDataReader.GetInt16(0);
                            // The int column is cast to uint; in an unchecked context a stored -1
                            // becomes 4294967295.
                            l_IpdBasedPlaylistItem.LsmSerialNum.Value = (uint)l_sqlDataReader.GetInt32(1);
                            ((IDASendTo)l_IpdBasedPlaylistItem).Name.Value = l_sqlDataReader.GetString(2).Trim();
                            // GetString throws on a NULL column, so a NULL Name or VarID makes the
                            // whole lookup fail with NOT_OK.
                            l_IpdBasedPlaylistItem.VarID.Value = l_sqlDataReader.GetString(3).Trim();
                            // IpdBasedPlaylistID is read as the fifth column (ordinal 4).
                            l_IpdBasedPlaylistItem.IpdBasedPlaylistID.Value = l_sqlDataReader.GetInt32(4);
                        }
                    }
                    else
                    {
                        // A failed select is logged with the requested ID; the early return still
                        // runs finally.
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "getPlaylistInfo - Error while getting clip id = " + _ID);
                        return l_return;
                    }

                    // close reader
                    if (l_sqlDataReader != null)
                    {
                        // Setting the reader to null after closing it stops finally from closing
                        // it a second time.
                        l_sqlDataReader.Close();
                        l_sqlDataReader = null;
                    }

                    // OK is set here whether or not a row was read.
                    l_return.ReturnCode = ReturnCode.OK;
                    l_return.ReturnValue = l_IpdBasedPlaylistItem;
                    return l_return;
                }
                else
                {
                    // No item is returned when not connected.
                    l_return.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                // An exception raised while reading leaves the result NOT_OK and null, even though
                // the item was already created.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // close reader
                    if (l_sqlDataReader != null)
                    {
                        // This closes the reader only on paths that left it open, such as an
                        // exception during Read.
                        l_sqlDataReader.Close();
                        l_sqlDataReader = null;
                    }

                    // release if factory
                    if (l_lRemoteDb != null)
                    {
                        // The connection goes back to the factory that created it.
                        InfraFactoryDataAccess.Instance.Destroy(l_lRemoteDb);
                        l_lRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_return;
        }

        /// <summary>
        /// Get VideoFormat for a media
        /// </summary>
        /// <param name="_serialNum">LSM serial</param>
        /// <returns></returns>
        public ReturnCodeGeneric<byte?> getFirstTrainVideoFormat(uint _serialNum)
        {
            IInfraRemoteDb l_lRemoteDb = null;
            SqlDataReader l_resultDataReader = null;
            ReturnCodeGeneric<byte?> l_returncode = new ReturnCodeGeneric<byte?>(ReturnCode.NOT_OK, null);
            // Stays null when no matching row exists, and is then returned with OK.
            byte? l_fileRate = null;

            try
            {
                // create a remote db access
                l_lRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getFirstTrainVideoFormat", m_LogType);

                // The select passes 1 for IsTrain, the serial cast to int, and the ONLINE status.
                // Casting a serial above int.MaxValue wraps to a negative int in an unchecked
                // context.
                if (l_lRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // request
                    string s_sql = " SELECT VideoFormat FROM AssetItem " +
                                " WHERE (IsTrain = @1) " +
                                "   AND (LsmSerialNum = @2) " +
                                "   AND (Online = @3)";

                    // execute request
                    if (l_lRemoteDb.Select(ref l_resultDataReader, s_sql, 1, (int)_serialNum, CIPRemoteConstants.OnlineStatus.ONLINE) == ReturnCode.OK)
                    {
                        // The query has no ORDER BY, so when several online train items share the
                        // serial, which row comes first is up to the database.
                        if (l_resultDataReader.Read())
                        {
                            // GetByte needs a tinyint column and throws on NULL; that exception is
                            // caught, logged, and leaves NOT_OK.
                            l_fileRate = l_resultDataReader.GetByte(0);
                        }

                        // OK with a null value means the query ran but found no online train asset
                        // for this serial.
                        l_returncode.ReturnCode = ReturnCode.OK;
                        l_returncode.ReturnValue = l_fileRate;
                        l_resultDataReader.Close();
                        l_resultDataReader = null;
                    }
                    else
                    {
                        // A failed select is logged with the serial and returns NOT_OK; finally
                        // still releases the connection.
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "getFirstTrainVideoFormat - Error while getting videoformat - serialnum:" + _serialNum);
                        return (l_returncode);
                    }
                }
                else
                {
                    // The value stays null when not connected.
                    l_returncode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and the result keeps its code at that point, normally
                // NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The reader is still open here only if an exception happened between Select
                    // and the explicit close.
                    if (l_resultDataReader != null)
                    {
                        l_resultDataReader.Close();
                        l_resultDataReader = null;
                    }
                    if (l_lRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_lRemoteDb);
                        l_lRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Reached on the success path, when not connected, or after an exception.
            return (l_returncode);
        }

        /// <summary>
        /// Get elem ID from timeline ID, track num and IRQIn
        /// </summary>
        /// <param name="_timelineID">Id of timeline</param>
        /// <param name="_trackNum">Track number</param>
        /// <param name="_IRQIn">IRQ in of the element</param>
        /// <returns></returns>
        public ReturnCodeGeneric<int?>  getElemID(int _timelineID, int _trackNum, uint _IRQIn)
        {
            IInfraRemoteDb l_lRemoteDb = null;
            SqlDataReader l_resultDataReader = null;
            ReturnCodeGeneric<int?> l_returncode = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            // Starts at 0, so when no element matches, the method returns OK with 0 rather than
            // null; callers must treat 0 as not found.
            int l_elemID = 0;

            try
            {
                // create a remote db access
                l_lRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getElemID", m_LogType);

                // The query joins tracks to their elements and reuses parameter @4 for both
                // SQLStatus filters, so only rows marked PRESENT in both tables match.
                if (l_lRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // request
                    string s_sql = "SELECT TimeLineElem.ID FROM (TimeLineTrack INNER JOIN TimeLineElem ON TimeLineTrack.ID = TimeLineElem.TrackID) " +
                                  "  WHERE (TimeLineTrack.TimeLineID = @1) and TimeLineTrack.TrackNumber = @2 and TimeLineElem.IRQIn = @3 and TimeLineTrack.SQLStatus = @4 and TimeLineElem.SQLStatus = @4";

                    // execute request
                    if (l_lRemoteDb.Select(ref l_resultDataReader, s_sql, _timelineID, _trackNum, _IRQIn, CIPRemoteConstants.SQLStatus.PRESENT) == ReturnCode.OK)
                    {
                        // Only the first matching element is taken if several share the same track
                        // and IRQIn.
                        if (l_resultDataReader.Read())
                        {
                            // GetInt32 requires an int ID column.
                            l_elemID = l_resultDataReader.GetInt32(0);
                        }
                    }
                    else
                        return l_returncode;

                    // Set only after a successful select; a failed select returned NOT_OK just
                    // above.
                    l_returncode.ReturnCode = ReturnCode.OK;
                    l_returncode.ReturnValue = l_elemID;
                    // Closing here leaves nothing for finally to close on the normal path.
                    l_resultDataReader.Close();
                    l_resultDataReader=null;
                }
                else
                {
                    // The element ID stays null when not connected.
                    l_returncode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a type mismatch in GetInt32, leaves the result NOT_OK
                // and null.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The reader may still be open only if an exception happened between Select
                    // and the explicit close.
                    if (l_resultDataReader != null)
                    {
                        l_resultDataReader.Close();
                        l_resultDataReader = null;
                    }
                    if (l_lRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_lRemoteDb);
                        l_lRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Returns 0 with OK for no match, the element ID with OK, or a failure code with null.
            return (l_returncode);

        }
		
		
		/// <summary>
		/// Get a single clip Info
		/// </summary>
		/// <param name="_serialNumber"></param>
		/// <param name="_camera"></param>
		/// <param name="_lsmID"></param>
		/// <returns></returns>
		public ReturnCodeGeneric<IDATimelineClipInfo> getClipInfo(uint _serialNumber, char _camera, short _lsmID)
        {
            IInfraRemoteDb l_lRemoteDb = null;
            SqlDataReader l_resultDataReader = null;
            // Stays NOT_OK when the select fails, no row matches, or an exception occurs.
            ReturnCodeGeneric<IDATimelineClipInfo> l_returncode = new ReturnCodeGeneric<IDATimelineClipInfo>(ReturnCode.NOT_OK, null);

            try
            {
                // create a remote db access
                l_lRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getClipInfo", m_LogType);

                // The query joins AssetItem, Asset and Storage in its WHERE clause and keeps only
                // AssetItem.Type = 1. Its 31 columns are read by ordinal below, so any change to
                // the select order must be mirrored in every Get call. The parameters bind serial
                // as @1, LSM ID as @2 and camera as @3.
                if (l_lRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // request
                    string s_sql = " SELECT AssetItem.AssetItemTodLimitIn, AssetItem.AssetItemTodLimitOut, AssetItem.AssetItemTodTCIn, AssetItem.AssetItemTodTCOut,  " +
													"AssetItem.AssetItemUserLimitIn, AssetItem.AssetItemUserLimitOut, AssetItem.AssetItemUserTCIn, AssetItem.AssetItemUserTCOut,  " +
													"AssetItem.Name, AssetItem.ClipLouthID, AssetItem.DisplayLsmKey,  AssetItem.ID, Asset.PrimaryType, AssetItem.Type, AssetItem.Mode, Asset.MSListID, Storage.Type, AssetItem.NbChannelAV,  " +
													"AssetItem.ProtectIn, Storage.TypeMachine, AssetItem.LsmSerialNum, AssetItem.VideoFormat,  AssetItem.BorneIn, AssetItem.BorneOut, AssetItem.VarID, AssetItem.DiffStatus, AssetItem.MediaItemID, " +
													"AssetItem.TCSourceTOD, AssetItem.TCSourceUSR, AssetItem.LsmID, AssetItem.IsLight " +
									" FROM AssetItem, Asset, Storage " +
									" WHERE AssetItem.LsmSerialNum = @1 and LsmID = @2 and Camera = @3 and Asset.ID = AssetItem.AssetID and AssetItem.StorageID = Storage.ID and AssetItem.Type = 1";

                    // create the clip
                    IDATimelineClipInfo l_clipInfo = DataAccess.DAFactory.Instance.CreateIDATimelineClipInfo("getClipInfo");

                    // execute request
                    if (l_lRemoteDb.Select(ref l_resultDataReader, s_sql, _serialNumber, _lsmID, _camera) == ReturnCode.OK)
                    {
                        // A missing row returns NOT_OK, unlike getPlaylistInfo, which returns an
                        // empty item.
                        if (l_resultDataReader.Read())
                        {
                            // read videoformat
                            if (!l_resultDataReader.IsDBNull(21))
                                l_clipInfo.VideoFormat = l_resultDataReader.GetByte(21);

                            // read timecode according to there type
                            byte TCType = l_resultDataReader.GetByte(12);

                            // set default type
                            l_clipInfo.LimitIn.Value = new TimeCode(l_clipInfo.VideoFormat);
                            // The video format is read first because every TimeCode below is built
                            // from it. When column 21 is NULL, the factory default is used.
                            l_clipInfo.LimitOut.Value = new TimeCode(l_clipInfo.VideoFormat);
                            // All six TimeCodes are created before any FromDB call, so a NULL
                            // column leaves a default TimeCode instead of a null reference.
                            l_clipInfo.TCIn.Value = new TimeCode(l_clipInfo.VideoFormat);
                            l_clipInfo.TCOut.Value = new TimeCode(l_clipInfo.VideoFormat);
                            l_clipInfo.TCSourceTOD.Value = new TimeCode(l_clipInfo.VideoFormat);
                            l_clipInfo.TCSourceUSR.Value = new TimeCode(l_clipInfo.VideoFormat);

                            // Column 12 (Asset.PrimaryType) picks the source. A value of 0 reads
                            // the TOD limits and timecodes from columns 0 to 3; any other value,
                            // for example 1, reads the user columns 4 to 7.
                            if (TCType == 0) //TOD
                            {
                                // Each 64-bit value is cast to ulong before FromDB; a negative
                                // stored value becomes a very large unsigned one in an unchecked
                                // context.
                                if (!l_resultDataReader.IsDBNull(0))
                                    l_clipInfo.LimitIn.Value.FromDB((ulong)l_resultDataReader.GetInt64(0));
                                if (!l_resultDataReader.IsDBNull(1))
                                    l_clipInfo.LimitOut.Value.FromDB((ulong)l_resultDataReader.GetInt64(1));
                                if (!l_resultDataReader.IsDBNull(2))
                                    l_clipInfo.TCIn.Value.FromDB((ulong)l_resultDataReader.GetInt64(2));
                                if (!l_resultDataReader.IsDBNull(3))
                                    l_clipInfo.TCOut.Value.FromDB((ulong)l_resultDataReader.GetInt64(3));
                            }
                            else
                            {
                                if (!l_resultDataReader.IsDBNull(4))
                                    l_clipInfo.LimitIn.Value.FromDB((ulong)l_resultDataReader.GetInt64(4));
                                if (!l_resultDataReader.IsDBNull(5))
                                    l_clipInfo.LimitOut.Value.FromDB((ulong)l_resultDataReader.GetInt64(5));
                                if (!l_resultDataReader.IsDBNull(6))
                                    l_clipInfo.TCIn.Value.FromDB((ulong)l_resultDataReader.GetInt64(6));
                                if (!l_resultDataReader.IsDBNull(7))
                                    l_clipInfo.TCOut.Value.FromDB((ulong)l_resultDataReader.GetInt64(7));
                            }
							
							// Read record info
							l_clipInfo.Name = l_resultDataReader.GetString(8);
							// Like Name just above, columns 8 to 14 are read without NULL checks.
							// A NULL in any of them throws, the catch logs it, and the result
							// stays NOT_OK.
							l_clipInfo.ClipLouthID = l_resultDataReader.GetString(9);
							l_clipInfo.DisplayLSMKey = l_resultDataReader.GetString(10);
							l_clipInfo.Id = l_resultDataReader.GetInt32(11);
							// Column 12 is read a second time here, this time as the TC_PRIMARY
							// enum, and matches the raw TCType used above.
							l_clipInfo.PrimaryType = (CIPRemoteConstants.TC_PRIMARY)l_resultDataReader.GetByte(12);
							l_clipInfo.Type = (CIPRemoteConstants.AssetItemType)l_resultDataReader.GetByte(13);
							l_clipInfo.Mode = (CIPRemoteConstants.Mode)l_resultDataReader.GetByte(14);
							// From here on, each nullable column is checked with IsDBNull, and a
							// NULL leaves that property at the default the factory gave it.
							if (!l_resultDataReader.IsDBNull(15))
                                l_clipInfo.MSListID = l_resultDataReader.GetInt32(15);
                            if (!l_resultDataReader.IsDBNull(16))
                                l_clipInfo.StorageType = (CIPRemoteConstants.StorageType)l_resultDataReader.GetByte(16);
                            if (!l_resultDataReader.IsDBNull(17))
								l_clipInfo.NbChannelAV = (CIPRemoteConstants.AssetItemSLSMType)l_resultDataReader.GetByte(17);
							if (!l_resultDataReader.IsDBNull(18))
                                l_clipInfo.ClipProtectIn = l_resultDataReader.GetInt32(18);
                            if (!l_resultDataReader.IsDBNull(19))
                                l_clipInfo.TypeMachine = (CIPRemoteConstants.TypeMachine)l_resultDataReader.GetByte(19);
                            // The signed int serial is cast to uint, matching the cast used in
                            // getPlaylistInfo.
                            if (!l_resultDataReader.IsDBNull(20))
                                l_clipInfo.LsmSerialNum = (uint)l_resultDataReader.GetInt32(20);
                            if (!l_resultDataReader.IsDBNull(22))
                                l_clipInfo.BorneIn = (uint)l_resultDataReader.GetInt32(22);
                            if (!l_resultDataReader.IsDBNull(23))
                                l_clipInfo.BorneOut = (uint)l_resultDataReader.GetInt32(23);
                            if (!l_resultDataReader.IsDBNull(24))
                                l_clipInfo.VarID = l_resultDataReader.GetString(24);
                            if (!l_resultDataReader.IsDBNull(25))
                                l_clipInfo.DiffStatus = l_resultDataReader.GetByte(25);
                            if (!l_resultDataReader.IsDBNull(26))
                                l_clipInfo.MediaItemID = l_resultDataReader.GetInt32(26);
                            // The source timecodes come from their own columns 27 and 28, whatever
                            // the TCType value.
                            if (!l_resultDataReader.IsDBNull(27))
                                l_clipInfo.TCSourceTOD.Value.FromDB((ulong)l_resultDataReader.GetInt64(27));
                            if (!l_resultDataReader.IsDBNull(28))
                                l_clipInfo.TCSourceUSR.Value.FromDB((ulong)l_resultDataReader.GetInt64(28));
                            if (!l_resultDataReader.IsDBNull(29))
                                l_clipInfo.LsmID = l_resultDataReader.GetInt16(29);
                            // GetBoolean requires a bit column.
                            if (!l_resultDataReader.IsDBNull(30))
                                l_clipInfo.IsLight = l_resultDataReader.GetBoolean(30);

                            // Success is recorded only after every field has been read, so an
                            // exception in any read above leaves NOT_OK.
                            l_returncode.ReturnCode = ReturnCode.OK;
                            l_returncode.ReturnValue = l_clipInfo;
                        }
                        else
                            return (l_returncode);

                        // The reader is closed on the success path only; the no-row return leaves
                        // closing to finally.
                        l_resultDataReader.Close();
                        l_resultDataReader = null;
                    }
                    else
                    {
                        // A failed select returns NOT_OK after logging; finally still releases the
                        // connection.
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "getClipInfo - Error while getting clip id");
                        return (l_returncode);
                    }
                }
                else
                {
                    // No clip is returned when not connected.
                    l_returncode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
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
                    // This closes the reader left open by the no-row early return or by an
                    // exception.
                    if (l_resultDataReader != null)
                    {
                        l_resultDataReader.Close();
                        l_resultDataReader = null;
                    }
                    if (l_lRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_lRemoteDb);
                        l_lRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Returns the filled clip with OK, or a failure code with a null value.
            return (l_returncode);
        }
        
        #endregion

    }
}
