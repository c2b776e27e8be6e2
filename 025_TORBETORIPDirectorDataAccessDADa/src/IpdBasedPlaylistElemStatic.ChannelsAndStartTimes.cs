/*
 * Reads and updates playlist element rows in the IpdBasedPlaylistElem table, and in one method the
 * AssetItem and Asset tables. Every method creates its own remote database handle through
 * InfraFactoryDataAccess, runs one statement, and destroys the handle in a finally block, so calls
 * share no connection and can be made in any order. Most results are wrapped in a
 * ReturnCodeGeneric that starts as NOT_OK with a default value and is updated only after the
 * statement runs. Exceptions are logged with m_LogType and not rethrown. Elements are found by
 * database ID, by playlist item ID, or by the LSM serial number and playlist number pair, which is
 * resolved through a subquery on IpdBasedPlaylistItem.
 */
#region using
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;


using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class IpdBasedPlaylistElemStatic : IDAPrivateIpdBasedPlaylistElemStatic,
                                                                 IDAIpdBasedPlaylistElemStatic
    {
        /// <summary>
        /// Load only the first 2 validated clip elements of the playlist on the given channel.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> LoadFirstAndNext(int _PlID, int _ChannelNum, string _UmidOfNotManagedElemType)
        {
            // The wrapper starts as NOT_OK with a null list. On a connected handle it is replaced
            // by the one SelectFromDB returns, so both its code and its list come from that call.
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> retValue = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>>(
                                                                                        ReturnCode.NOT_OK,
                                                                                        null);

            IInfraRemoteDb m_IDB = null;
            List<int> lPlayElemIds = new List<int>();
            SqlDataReader m_dr = null;

            try
            {
                // A new handle is made for each call and released in the finally block, so a
                // handle never outlives the call.
                m_IDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadFirstAndNext", m_LogType);
                // A handle that is not connected is not queried, and the result then reports
                // NONE_DATABASE_CONNECTED instead of NOT_OK.
                if(m_IDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The caller's text is placed straight into the NOT IN list, so it must
                    // already be a valid comma-separated SQL list; an empty string leaves the
                    // NOT IN filter out.
                    string sqlRequest = "SELECT TOP 2 * FROM IpdBasedPlaylistElem WHERE IpdBasedPlaylistItemID = @1 AND ElemType=@2 AND SQLStatus=@3" + (String.IsNullOrEmpty(_UmidOfNotManagedElemType) ? "" : " AND ClipLouthID NOT in ("+_UmidOfNotManagedElemType+")") + " AND Channel = @4 ORDER BY [Left] ASC";
                    // SelectFromDB binds the array in order to @1..@4: the playlist item ID, the
                    // Clip element type as a byte, VALIDATED as a byte, and the channel. TOP 2
                    // with ORDER BY [Left] ASC keeps the two validated clips with the lowest Left,
                    // so the list holds zero, one or two elements.
                    IDAPrivateIpdBasedPlaylistElem MyTable = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
                    retValue = MyTable.SelectFromDB(sqlRequest, new object[] { _PlID, (byte)CIPRemoteConstants.ElemPlsType.Clip, (byte)CIPRemoteConstants.SQLStatus.VALIDATED, _ChannelNum }, false);    

                }
                else
                {
                    retValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
               
            }
            catch (Exception _exc)
            {
                // An exception forces NOT_OK, which overrides any code SelectFromDB had already
                // set.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
                retValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // The cleanup has its own try, so a failing Dispose or Destroy is logged and does
                // not throw out of the finally block in place of the normal return.
                try
                {
                    if (m_dr != null)
                    {
                        m_dr.Dispose();
                        m_dr = null;
                    }

                    if (m_IDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_IDB);
                        m_IDB = null;
                    }
                }
                catch (Exception _exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
                }
            }

            return retValue;
        }

        /// <summary>
        /// Load the channel of each element of the playlist, keyed by element number.
        /// </summary>
        public ReturnCodeGeneric<Dictionary<int, int>> LoadElemPlChannels(UInt32 _LsmSerialNum, UInt16 _PlsNum)
        {
            // Starts with an empty dictionary and NOT_OK, so a failed query or an
            // exception still hands back a usable, empty map.
            ReturnCodeGeneric<Dictionary<int, int>> retValue = new ReturnCodeGeneric<Dictionary<int, int>>(ReturnCode.NOT_OK, new Dictionary<int, int>());

            IInfraRemoteDb m_IDB = null;
            SqlDataReader m_dr = null;

            try
            {
                // The handle's status is not checked here. A Select that does not return OK leaves
                // NOT_OK and the empty map.
                m_IDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadElemPlChannels", m_LogType);

                // @1 is the LSM playlist number and @2 the serial number, in the order of the
                // parameter array. Elements of every playlist item that matches both values are
                // collected into one map.
                string sqlRequest = "SELECT PlaylistElemNum,Channel FROM IpdBasedPlaylistElem WHERE  IpdBasedPlaylistItemID in (select ID from IpdBasedPlaylistItem where LsmPlaylistNum = @1 and LsmSerialNum = @2)";
                
                if (m_IDB.Select(ref m_dr, sqlRequest, new object[] { _PlsNum, _LsmSerialNum }) == ReturnCode.OK)
                {
                    while (m_dr.Read())
                    {
                        // Rows with a null element number are skipped. When the same number
                        // appears again, for example under two matching playlist items, the first
                        // row read is kept and later ones are ignored, so Add never meets a
                        // duplicate key.
                        if (!m_dr.IsDBNull(0) && !retValue.ReturnValue.ContainsKey(m_dr.GetInt32(0)))
                        {
                            if (!m_dr.IsDBNull(1))
                            {
                                retValue.ReturnValue.Add(m_dr.GetInt32(0), m_dr.GetInt32(1));
                            }
                            else
                            {
                                // A null channel is stored as -1, so the element is still listed.
                                // Example: rows (3,2), (3,5) and (4,null) give {3:2, 4:-1}.
                                retValue.ReturnValue.Add(m_dr.GetInt32(0), -1);
                            }
                        }
                    }
                    // OK is set once all rows are read, even when no row matched. OK with an empty
                    // map therefore means the playlist has no elements.
                    retValue.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception _exc)
            {
                // After an exception the code stays NOT_OK, but any entries added before the
                // failure remain in the map.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
            }
            finally
            {
                try
                {
                    if (m_dr != null)
                    {
                        m_dr.Dispose();
                        m_dr = null;
                    }

                    if (m_IDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_IDB);
                        m_IDB = null;
                    }
                }
                catch (Exception _exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
                }
            }

            return retValue;
        }


        /// <summary>
        /// Return true if the element exist in database
        /// </summary>
        public ReturnCodeGeneric<bool> IsElemExist(int _ElemPlID)
        {
            // False with NOT_OK is returned both when no validated element has this ID and when
            // the query fails, so the result alone does not tell these cases apart.
            ReturnCodeGeneric<bool> retValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            IInfraRemoteDb m_IDB = null;

            try
            {
                m_IDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AreEqual", m_LogType);
                // Selecting the constant 0 means only the presence of a matching row matters. The
                // element must also have the VALIDATED status to count.
                string request = @"SELECT 0 FROM IpdBasedPlaylistElem WHERE ID = @1 AND SqlStatus = @2";
                object res = null;
                // A null or DBNull scalar is treated as no matching row. A found row gives a boxed
                // 0, which is neither, so it passes this check.
                if (m_IDB.Scalar(ref res, request, new object[] { _ElemPlID, CIPRemoteConstants.SQLStatus.VALIDATED }) == ReturnCode.OK &&
                    res != null && res != DBNull.Value)
                {
                    retValue = new ReturnCodeGeneric<bool>(ReturnCode.OK, true);
                }
                    
            }
            catch (Exception _exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
            }
            finally
            {
                try
                {
                    if (m_IDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_IDB);
                        m_IDB = null;
                    }
                }
                catch (Exception _exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
                }
            }

            return retValue;
        }


        /// <summary>
        /// Return the BorneOut of this clip in this playlist.
        /// </summary>
        public ReturnCodeGeneric<UInt32> GetVideoBorneOutOfElemPls(int _ElemPlID)
        {
            // The result stays NOT_OK with 0 unless a value is read below.
            ReturnCodeGeneric<UInt32> retValue = new ReturnCodeGeneric<uint>(ReturnCode.NOT_OK, 0);

            IInfraRemoteDb m_IDB = null;
            SqlDataReader m_dr = null;
            object result = null;
            try
            {
                m_IDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetVideoBorneOutOfElemPls", m_LogType);
                if (m_IDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The element is looked up by its database ID with no status filter. A missing
                    // row or a null VideoBorneOut leaves NOT_OK and 0.
                    if (m_IDB.Scalar(ref result, "Select VideoBorneOut from IpdBasedPlaylistElem where ID = @1", new object[] { _ElemPlID }) == ReturnCode.OK
                        && result != null && result != DBNull.Value)
                    {
                        // Only a boxed int is accepted, and any other column type leaves NOT_OK.
                        // The cast then reinterprets the int as UInt32, so in an unchecked context
                        // -1 becomes 4294967295.
                        if (result is int)
                        {
                            retValue.ReturnValue = (UInt32)(int)result;
                            retValue.ReturnCode = ReturnCode.OK;
                        }
                    }
                }
                else
                {
                    retValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
                // An exception always ends as NOT_OK, whatever code was set before it.
                retValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (m_dr != null)
                    {
                        m_dr.Dispose();
                        m_dr = null;
                    }

                    if (m_IDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_IDB);
                        m_IDB = null;
                    }
                }
                catch (Exception _exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
                }
            }

            return retValue;
        }

        /// <summary>
        /// Return the Channel of this clip in this playlist.
        /// </summary>
        public ReturnCodeGeneric<Int32> GetElemChannel(int _PlaylistElemNum, Int16 _LsmPlaylistNum, UInt32 _LsmSerialNum)
        {
            // The default channel of -1 is the same value LoadElemPlChannels stores for a null
            // channel.
            ReturnCodeGeneric<Int32> retValue = new ReturnCodeGeneric<Int32>(ReturnCode.NOT_OK, -1);

            IInfraRemoteDb m_IDB = null;
            SqlDataReader m_dr = null;
            object result = null;
            try
            {
                m_IDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetElemChannel", m_LogType);
                if (m_IDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The element is found by its number within the playlist. Its playlist item
                    // must match both @2, the LSM playlist number, and @3, the serial number. A
                    // missing row or a null channel leaves NOT_OK and -1.
                    if (m_IDB.Scalar(ref result, "Select Channel from IpdBasedPlaylistElem where PlaylistElemNum = @1 and IpdBasedPlaylistItemID in (select ID from IpdBasedPlaylistItem where LsmPlaylistNum = @2 and LsmSerialNum = @3)", new object[] { _PlaylistElemNum, _LsmPlaylistNum, _LsmSerialNum }) == ReturnCode.OK
                        && result != null && result != DBNull.Value)
                    {
                        // A channel that does not come back as a boxed int leaves NOT_OK and -1.
                        if (result is int)
                        {
                            retValue.ReturnValue = (Int32)result;
                            retValue.ReturnCode = ReturnCode.OK;
                        }
                    }
                }
                else
                {
                    retValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
                retValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (m_dr != null)
                    {
                        m_dr.Dispose();
                        m_dr = null;
                    }

                    if (m_IDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_IDB);
                        m_IDB = null;
                    }
                }
                catch (Exception _exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
                }
            }

            return retValue;
        }
        /// <summary>
        /// update the channel of this clip in this playlist.
        /// </summary>
        public ReturnCodeGeneric<Int32> UpdateElemsChannel(List<Int32> _Ids,Int32 _channel,Int16 _LsmPlaylistNum, UInt32 _LsmSerialNum)
        {
            // On a connected handle this wrapper is replaced by the one Update returns, so its
            // code and value come from that call.
            ReturnCodeGeneric<Int32> retValue = new ReturnCodeGeneric<Int32>(ReturnCode.NOT_OK, -1);

            IInfraRemoteDb m_IDB = null;
            try
            {
                m_IDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateElemsChannel", m_LogType);
                if (m_IDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The channel, playlist number and serial number are bound as @1..@3. The
                    // element numbers are written as literal text into the IN list built below.
                    string request = "Update IpdBasedPlaylistElem set Channel = @1 where IpdBasedPlaylistItemID in (select ID from IpdBasedPlaylistItem where LsmPlaylistNum = @2 and LsmSerialNum = @3) and PlaylistElemNum IN(";
                    // The numbers are joined with commas and no spaces. Example: Ids [4,7,9] end
                    // the statement as "PlaylistElemNum IN(4,7,9)".
                    for (int i = 0; i < _Ids.Count;i++ )
                    {
                        if (i>0)
                        {
                            request += ",";
                        }
                        request += _Ids[i].ToString();
                    }
                    request += ")";

                    retValue = m_IDB.Update(request, new object[] { _channel, _LsmPlaylistNum, _LsmSerialNum });
                }
                else
                {
                    retValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _exc)
            {
                // An exception logs and sets NOT_OK. The value keeps what it held, -1 if Update
                // never returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
                retValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (m_IDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_IDB);
                        m_IDB = null;
                    }
                }
                catch (Exception _exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
                }
            }            

            return retValue;
        }
        /// <summary>
        /// Return the List<int> of IpdBasedPlaylistElem pls for specify idSqlPlaylistItem
        /// this method is only for elem pls Clip.     
        /// </summary>
        /// <param name="_IdSqlPls">the playlistItem id.</param>
        /// <returns>the List of IpdBasedPlaylistElem pls id..</returns>
        public List<int> GetAllPlayListElemSQLIDFromPlayListID(int _IdSqlPls)
        {
            IInfraRemoteDb m_IDB = null;
            SqlDataReader m_dr = null;
            // A plain list is returned with no return code, so an empty list can mean either that
            // no clip elements exist or that the query failed.
            List<int> retVal = new List<int>();
            try
            {
                m_IDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllPlayListElemSQLIDFromPlayListID", m_LogType);
                // Only elements of type Clip are returned, whatever their SQLStatus, in the order
                // the server returns them.
                string sqlSelect = @"Select ID from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and ElemType = @2 ";
                if (m_IDB.Select(ref m_dr, sqlSelect, new object[] { _IdSqlPls, CIPRemoteConstants.ElemPlsType.Clip }) == ReturnCode.OK)
                {
                    while (m_dr.Read())
                    {
                        retVal.Add(m_dr.GetInt32(0));
                    }
                    // Closing and clearing the reader here means the finally block finds it null
                    // on the normal path. There it only closes a reader left open by an exception
                    // during Read.
                    m_dr.Close();
                    m_dr = null;
                }
            }
            catch (Exception _exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
            }
            finally
            {
                try
                {
                    if (m_dr != null)
                    {
                        m_dr.Close();
                        m_dr = null;
                    }

                    if (m_IDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_IDB);
                        m_IDB = null;
                    }
                }
                catch (Exception _exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Return the number of elements in the given playlists
        /// </summary>
        public ReturnCodeGeneric<int> GetNbMaxForAllThesePlayLists ( List<int> _IpdPlaylistItemIDs )
        {
            IInfraRemoteDb m_IDB = null;
            object result = null;
            // The count stays -1 with NOT_OK unless the scalar passes the checks below.
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>( ReturnCode.NOT_OK, -1 );
            try
            {
                m_IDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllPlayListElemSQLIDFromPlayListID", m_LogType);
                // The IDs are joined with ", " into literal text, and no parameters are bound.
                // Example: [12, 15] gives "IN (12, 15)". count(0) counts every element row of
                // those items, whatever its type or status.
                string sqlSelect = @"Select count(0) from IpdBasedPlaylistElem where IpdBasedPlaylistItemID in (" + string.Join(", ", _IpdPlaylistItemIDs) + ") ";
                // SQL Server's COUNT returns an int, which matches the unboxing cast. Zero passes
                // the >= 0 test, so playlists without elements give OK with 0.
                if (m_IDB.Scalar(ref result, sqlSelect, new object[] {  }) == ReturnCode.OK && result != DBNull.Value && (int)result >= 0)
                {
                    retVal.ReturnValue = (int)result;
                    retVal.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception _exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
            }
            finally
            {
                try
                {
                    if (m_IDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_IDB);
                        m_IDB = null;
                    }
                }
                catch (Exception _exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Get the asset item identifiers of the clip with this ClipLouthID.
        /// </summary>
        public void GetNewIdentifiantForThisElem(string _clipLouthID, int _LsmSerialNum,out int _assetItemID,out Guid _assetGuid,out string _varID)
        {
            IInfraRemoteDb m_IDB = null;
            SqlDataReader m_dr = null;
            // The out values are given defaults before the query: 0, Guid.Empty and an empty
            // string. They keep these when no asset item matches or when an error is logged first.
            _assetItemID = 0;
            _assetGuid = System.Guid.Empty;
            _varID = "";
            try
            {
                m_IDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNewIdentifiantForThisElem", m_LogType);
                // AssetItem is joined to its Asset through AssetID in the WHERE clause. The clip
                // identifier is bound as @1.
                string sqlSelect = @"Select AssetItem.ID, Asset.Guid, AssetItem.VarID from AssetItem, Asset where AssetItem.AssetID = Asset.ID";
                sqlSelect += @" and AssetItem.ClipLouthID = @1";
                // A serial number of zero or less adds no serial filter, so asset items of that
                // clip under any serial number can match. The serial number and the Clip type are
                // added as literal text.
                if(_LsmSerialNum > 0)
                {
                    sqlSelect += @" and AssetItem.LsmSerialNum = " + _LsmSerialNum;
                }
                sqlSelect += @" and AssetItem.Type = " + (byte)CIPRemoteConstants.AssetItemType.Clip;
                if (m_IDB.Select(ref m_dr, sqlSelect, new object[] { _clipLouthID }) == ReturnCode.OK)
                {
                    // Only the first row is read, and without ORDER BY the server decides which
                    // one it is. The fields are set in order Guid, ID, VarID. If reading VarID
                    // throws, for example on a null, the Guid and ID already set are kept and
                    // VarID stays empty.
                    if (m_dr.Read())
                    {
                        _assetGuid = m_dr.GetGuid(1);
                        _assetItemID = m_dr.GetInt32(0);
                        _varID = m_dr.GetString(2).Trim();
                    }
                }
            }
            catch (Exception _exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
            }
            finally
            {
                try
                {
                    if (m_dr != null)
                    {
                        m_dr.Close();
                        m_dr = null;
                    }

                    if (m_IDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_IDB);
                        m_IDB = null;
                    }
                }
                catch (Exception _exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
                }
            }
        }

        /// <summary>
        /// Return the name of another playlistElem with the same start time.
        /// </summary>
        public ReturnCodeGeneric<string> GetElemWithSameStartTime(TimeCode _startOnTime, IDAIpdBasedPlaylistElem _plElem, IDAIpdBasedPlaylistItem _pl)
        {
            // The result stays NOT_OK with an empty name unless another element's start time
            // matches.
            ReturnCodeGeneric<string> retVal = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, "");
            string request = string.Empty;
            IInfraRemoteDb m_IDB = null;
            ReturnCode result = ReturnCode.NOT_OK;
            SqlDataReader m_dr = null;

            try
            {
                m_IDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetElemWithSameStartTime", m_LogType);
                // If the handle is not connected or the start time is TimeCode.Empty, nothing is
                // queried and NOT_OK is returned. There is no NONE_DATABASE_CONNECTED code here.
                if (m_IDB.Status == InfraEnumStatus.CONNECTED && _startOnTime != TimeCode.Empty)
                {
                    List<StartModeStruct> list = new List<StartModeStruct>();
                    // Other elements of the same playlist item are selected, with the given
                    // element left out by ID. Only start mode OnTime or OnFollow qualifies, and
                    // both modes are bound as bytes.
                    request = "Select StartModeTime, NameVirtual, ClipName from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and ID != @2 and (StartMode = @3 OR StartMode = @4)";
                    result = m_IDB.Select(ref m_dr, request,
                                     new object[]
                                        {
                                            _pl.ID.Value, _plElem.ID.Value, (byte) CIPRemoteConstants.ElemPlsStartMode.OnTime,
                                            (byte) CIPRemoteConstants.ElemPlsStartMode.OnFollow
                                        });

                    if (result == ReturnCode.OK)
                    {
                        while (m_dr.Read())
                        {
                            // Rows with a null StartModeTime are skipped and never take part in
                            // the comparison.
                            if (!m_dr.IsDBNull(0))
                            {
                                TimeCode sotTimeStruct = new TimeCode();
                                // The column is read as Int64 and reinterpreted as UInt64 before
                                // FromDB converts it into the TimeCode.
                                sotTimeStruct.FromDB((UInt64)m_dr.GetInt64(0));

                                StartModeStruct curChannelAndSotTime;
                                curChannelAndSotTime = new StartModeStruct();
                                // The name is taken from NameVirtual when it is set, otherwise
                                // from ClipName. When both are null it keeps the struct's default.
                                if (!m_dr.IsDBNull(1))
                                {
                                    curChannelAndSotTime.name = m_dr.GetString(1);
                                }
                                else if (!m_dr.IsDBNull(2))
                                {
                                    curChannelAndSotTime.name = m_dr.GetString(2);
                                }
                                curChannelAndSotTime.StartModeTime = sotTimeStruct;
                                list.Add(curChannelAndSotTime);
                            }
                        }
                      
                        // The rows are buffered first and compared afterwards. The first entry
                        // that matches, in read order, sets the name and OK, and the loop stops
                        // there.
                        foreach (StartModeStruct curStartModeFromDB in list)
                        {

                            // Equal TimeCodes match at once. Otherwise the ToIRQ values must be
                            // equal, and such a pair is then skipped only when the stored Year and
                            // the given time's ToDateTime().Year both differ from 1970. Example:
                            // equal ToIRQ with years 1970 and 2020 is a match, while years 2019
                            // and 2020 are skipped.
                            if (curStartModeFromDB.StartModeTime != _startOnTime)
                            {
                                if (curStartModeFromDB.StartModeTime.ToIRQ() != _startOnTime.ToIRQ())
                                {
                                    continue;
                                }
                                if (curStartModeFromDB.StartModeTime.Year != 1970)
                                {
                                    if (_startOnTime.ToDateTime().Year != 1970)
                                    {
                                        continue;
                                    }
                                }
                            }
                            retVal.ReturnValue = curStartModeFromDB.name;
                            retVal.ReturnCode = ReturnCode.OK;
                            break;
                        }
                    }
                    // The reader is closed inside the try on the normal path. The finally block
                    // closes it only when an exception left it open.
                    if (m_dr != null)
                    {
                        m_dr.Close();
                        m_dr = null;
                    }
                }
            }
            catch (Exception _exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
            }
            finally
            {
                try
                {
                    if (m_dr != null)
                    {
                        m_dr.Close();
                        m_dr = null;
                    }

                    if (m_IDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_IDB);
                        m_IDB = null;
                    }
                }
                catch (Exception _exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Return a playlistElem with close startTime.
        /// (ranging around our elem : [startTime - sotSecurity ; startTime + sotSecurity] )
        /// </summary>
        public ReturnCodeGeneric<IDAPlaylistElemWithCloseStartMode> GetElemWithCloseStartTime(TimeCode _startTime,Int32 _curElemId,Int32 _plItemId,UInt32 _sotsecurity)
        {
            string request = string.Empty;
            IInfraRemoteDb m_IDB = null;
            ReturnCode result = ReturnCode.NOT_OK;
            SqlDataReader m_dr = null;
            // The result stays NOT_OK with a null object until the query succeeds.
            ReturnCodeGeneric<IDAPlaylistElemWithCloseStartMode> retVal = new ReturnCodeGeneric<IDAPlaylistElemWithCloseStartMode>
                                                                                    (ReturnCode.NOT_OK, null);

            try
            {
                m_IDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetElemWithCloseStartTime", m_LogType);
                if (m_IDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // @4 is the upper bound, start time plus sotsecurity, and @5 the lower bound,
                    // start time minus sotsecurity. Both are encoded with ToDB as long and are
                    // inclusive. Rows with a null StartModeTime fail these comparisons, so column
                    // 1 is never null in the rows read below.
                    request = @"SELECT ClipName, StartModeTime, VideoFormat from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and " +
                              @"(StartMode = @2 or StartMode = @3) and (StartModeTime <= @4 and StartModeTime >= @5) and ID <> @6;";
                    result = m_IDB.Select(ref m_dr, request, new object[] {_plItemId, CIPRemoteConstants.ElemPlsStartMode.OnTime, CIPRemoteConstants.ElemPlsStartMode.OnFollow,
                                                                           (long)(_startTime + _sotsecurity).ToDB(), (long)(_startTime - _sotsecurity).ToDB(),_curElemId});

                    if (result == ReturnCode.OK)
                    {
                        TimeCode sotTimeStruct = TimeCode.Empty;
                        // The object is created before any row is read, so OK is returned with it
                        // even when no element falls inside the window. OK alone does not show
                        // that a close element was found.
                        IDAPlaylistElemWithCloseStartMode dataObject = DAFactory.Instance.CreateIDAPlaylistElemWithCloseStartMode("getelemwithclosedate");
                        // Only the first row is used, because of the break. Without ORDER BY, the
                        // server decides which of several rows in the window that is.
                        while (m_dr.Read())
                        {
                            if (!m_dr.IsDBNull(0))
                            {
                                dataObject.ElemName = m_dr.GetString(0);
                            }
                            // When VideoFormat is present, it is passed to the TimeCode
                            // constructor before FromDB fills in the start time from column 1.
                            if (!m_dr.IsDBNull(2))
                            {
                                sotTimeStruct = new TimeCode(m_dr.GetByte(2));
                            }
                            else
                            {
                                sotTimeStruct = new TimeCode();
                            }
                            sotTimeStruct.FromDB((UInt64)m_dr.GetInt64(1));
                            dataObject.StartModeTime = sotTimeStruct;
                            break;
                        }
                        retVal.ReturnValue = dataObject;
                        retVal.ReturnCode = ReturnCode.OK;
                    }

                    if (m_dr != null)
                    {
                        m_dr.Close();
                        m_dr = null;
                    }
                }
            }
            catch (Exception _exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
            }
            finally
            {
                try
                {
                    if (m_dr != null)
                    {
                        m_dr.Close();
                        m_dr = null;
                    }

                    if (m_IDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_IDB);
                        m_IDB = null;
                    }
                }
                catch (Exception _exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
                }
            }

            return retVal;
        }
        
        /// <summary>
        /// Retrieve the videoformat of the first clip of a playlist.
        /// </summary>
        public ReturnCodeGeneric<byte> GetVideoFormat(int _plID)
        {
            string request = string.Empty;
            IInfraRemoteDb m_IDB = null;
            ReturnCode result = ReturnCode.NOT_OK;
            object videoFormatResult = null;
            // The format stays 0 with NOT_OK unless a connected query runs.
            ReturnCodeGeneric<byte> retVal = new ReturnCodeGeneric<byte>(ReturnCode.NOT_OK, 0);

            try
            {
                m_IDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetVideoFormat", m_LogType);
                if (m_IDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Asset items are joined to the playlist's Clip elements by ClipLouthID. TOP 1
                    // without ORDER BY takes whichever joined row the server returns first.
                    request = @"SELECT TOP 1 AssetItem.VideoFormat FROM AssetItem,IpdBasedPlaylistElem WHERE AssetItem.ClipLouthID = IpdBasedPlaylistElem.ClipLouthID "+
                                @" AND IpdBasedPlaylistElem.ElemType=@1 AND IpdBasedPlaylistElem.IpdBasedPlaylistItemID=@2";
                    result = m_IDB.Scalar(ref videoFormatResult, request, new object[]
                                                                {CIPRemoteConstants.ElemPlsType.Clip,_plID});

                    // Only a boxed byte, a tinyint column, is used. The mask keeps its three low
                    // bits. Example: 13 (binary 1101) gives 5.
                    if (result == ReturnCode.OK && videoFormatResult != null && videoFormatResult is byte)
                    {
                        retVal.ReturnValue = (byte)((byte)videoFormatResult &7);
                    }
                    // The code copies Scalar's result even when no byte was read, so OK can come
                    // with format 0. When the handle is not connected, the result stays NOT_OK.
                    retVal.ReturnCode = result;
                 }
            }
            catch (Exception _exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
            }
            finally
            {
                try
                {
                    if (m_IDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_IDB);
                        m_IDB = null;
                    }
                }
                catch (Exception _exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _exc);
                }
            }

            return retVal;
        }
    }
}
