/*
 * Reads and updates playlist element rows in the remote database. It can rewrite VarID for the
 * elements tied to an asset, fetch a multicam position from a stored procedure, read the in/out
 * bounds of one element, and load the element or elements that follow a given one. Every public
 * method opens its own remote connection through the data-access factory, checks or uses it, runs
 * one statement, and destroys the connection in a finally block, logging exceptions instead of
 * throwing them. Results come back as return-code wrappers, so callers must test the code before
 * using the value. GetPlayListElementInfo falls back on GetFirstElemGuid when given an empty GUID,
 * and the four Load methods share BuildNotManagedElemTypeParameters to turn a comma-separated
 * exclusion list into numbered query parameters.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class IpdBasedPlaylistElemStatic : IDAPrivateIpdBasedPlaylistElemStatic, IDAIpdBasedPlaylistElemStatic
    {
        #region IDAPrivateIpdBasedPlaylistElemStatic Members

        /// <summary>
        /// Sets VarID on each playlist element whose identifier row points at the GUID of the asset
        /// with the given ID, going from Asset to IdentifiantPlaylistElem to IpdBasedPlaylistElem
        /// through nested IN subqueries. The Update result is returned from inside the try. When
        /// the connection is not established, or an exception is logged, control falls through to
        /// NOT_OK with -1, so a missing connection is not told apart from a failure here.
        /// </summary>
        public ReturnCodeGeneric<int> UpdateVarID(int _assetID, string _newVarID)
        {
            IInfraRemoteDb remoteDb = null;

            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateVarID", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The numbered placeholders line up with the Update arguments by position, so
                    // _newVarID must stay before _assetID in the call below.
                    string requete = @"Update IpdBasedPlaylistElem set VarID = @1 where ID in(select PlaylistElemID from IdentifiantPlaylistElem where AssetGuid in(select Asset.Guid from Asset where ID = @2 ))";
                    
                    return remoteDb.Update(requete, _newVarID,_assetID);
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                // This finally runs even after the return inside the try, so the connection is
                // destroyed on every path; a failure while destroying is logged and not rethrown.
                try { if (remoteDb != null) { ((FactoryBase)InfraFactoryDataAccess.Instance).Destroy(remoteDb); remoteDb = null; } }
                catch (Exception exc) { InfraStaticPublic.Instance.Log.AddException(m_LogType, exc); }
            }

            return new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
        }
        /// <summary>
        /// Same update as the asset-ID overload, but it matches the asset GUID stored in
        /// IdentifiantPlaylistElem directly, so the Asset table is not read. Unlike that overload,
        /// a missing connection is reported as NONE_DATABASE_CONNECTED, and an exception leaves the
        /// initial NOT_OK with 0.
        /// </summary>
        public ReturnCodeGeneric<int> UpdateVarID(Guid _guid,string _newVarID)
        {
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb remoteDb = null;
            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateVarID", m_LogType);

                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string requete = @"UPDATE IpdBasedPlaylistElem SET VarID=@1 WHERE ID IN (SELECT PlaylistElemID FROM IdentifiantPlaylistElem WHERE AssetGuid=@2)";

                    retVal = remoteDb.Update(requete, _newVarID, _guid);
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try { if (remoteDb != null) { ((FactoryBase)InfraFactoryDataAccess.Instance).Destroy(remoteDb); remoteDb = null; } }
                catch (Exception exc) { InfraStaticPublic.Instance.Log.AddException(m_LogType, exc); }
            }

            return retVal;
        }

        /// <summary>
        /// Asks the stored procedure for the position of the element with the given GUID, passing
        /// the production status and element type as fixed inputs. The answer is read from the
        /// procedure's return value, not from a result set. OK with 0 comes back both for a real
        /// position 0 and when the return value is null or not an integer, so 0 alone does not
        /// prove a position was found. A missing connection yields NOT_OK with 0, the same as a
        /// failure.
        /// </summary>
        public ReturnCodeGeneric<UInt16> GetMulticamPosOfElemGuid(Guid _Guid)
        {
            ReturnCodeGeneric<UInt16> retVal = new ReturnCodeGeneric<UInt16>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb remoteDb = null;

            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMulticamPosOfElemGuid", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The return-value parameter is kept in its own variable so its Value can be
                    // read after the call; it is also placed in the array so the procedure call
                    // fills it.
                    IInfraParameterData retvalParameter = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType, "@RetVal", System.Data.ParameterDirection.ReturnValue, System.Data.SqlDbType.Int, 0);
                    IInfraParameterData[] parameters = new IInfraParameterData[] {
                        InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,"@PlaylistItemElemGuid" , _Guid , ParameterDirection.Input , SqlDbType.UniqueIdentifier, 0),
                        InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,"@SQLStatus" , (byte)CIPRemoteConstants.SQLStatus.IN_PRODUCTION , ParameterDirection.Input , SqlDbType.TinyInt, 0),
                        InfraFactoryDataAccess.Instance.CreateIInfraParameterData(m_LogType,"@ElemType" , (byte)CIPRemoteConstants.ElemPlsType.ELEMENT , ParameterDirection.Input , SqlDbType.TinyInt, 0),
                        retvalParameter                
                    };

                    ReturnCodeGeneric<int> retval = remoteDb.ExecuteProcedure("TorbetorSp_IpdBasedPlaylist_GetElemPosition", parameters);
                    // Only the call's return code is tested; its integer payload is ignored
                    // because the position is taken from retvalParameter.
                    if ((ReturnCode)retval)
                    {
                        retVal.ReturnCode = ReturnCode.OK;
                        // The type test guards the unboxing cast on the next lines, which would
                        // throw if the value were not a boxed Int32.
                        if (retvalParameter.Value != null && retvalParameter.Value != DBNull.Value && retvalParameter.Value is Int32)
                        {
                            Int32 position = (Int32)retvalParameter.Value;
                            retVal.ReturnValue = (ushort)position;
                        }
                        else
                        {
                            retVal.ReturnValue = 0;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                // Rebuilt here so that an exception raised after ReturnCode was set to OK still
                // reports NOT_OK.
                retVal = new ReturnCodeGeneric<UInt16>(ReturnCode.NOT_OK, 0);
            }
            finally
            {
                try { if (remoteDb != null ) { ((FactoryBase)InfraFactoryDataAccess.Instance).Destroy(remoteDb); remoteDb = null; } }
                catch (Exception exc) { InfraStaticPublic.Instance.Log.AddException(m_LogType, exc); }
            }
            return retVal;
        }

       
        /// <summary>
        /// Finds the production element with the smallest [Right] value among the elements of the
        /// playlist item identified by playlist number and serial number, and returns its GUID.
        /// Guid.Empty comes back when the connection is down, no row matches, the scalar is not a
        /// Guid, or an exception is logged, and callers cannot tell these cases apart.
        /// </summary>
        private Guid GetFirstElemGuid(byte _playListNum, UInt32 _lsmSerialNum)
        {
            string requeteSql = String.Empty;

            IInfraRemoteDb remoteDb = null;
            ReturnCode retcode = ReturnCode.NOT_OK;
            object retVal = null;
            Guid returnValue = Guid.Empty;

            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLastElemGuid", m_LogType);

                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The pieces are joined without separating spaces; the parentheses at each
                    // seam keep the text valid, so any edit must keep a space or bracket at every
                    // join.
                    requeteSql = "SELECT IpdBasedPlaylistElem.Guid from IpdBasedPlaylistElem, IpdBasedPlaylistItem where ";
                    requeteSql += "(IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID ";
                    requeteSql += "and IpdBasedPlaylistItem.LsmPlaylistNum = @1 ";
                    requeteSql += "and IpdBasedPlaylistItem.LsmSerialNum = @2 ";
                    requeteSql += "and IpdBasedPlaylistElem.SQLStatus = @3 )";
                    // The subquery repeats the same join and filters with the same @1 to @3, so
                    // the minimum is taken only over this playlist item's production elements;
                    // changing a filter in one half and not the other would compare against a
                    // different set.
                    requeteSql += "and [right] = (select MIN([Right]) from IpdBasedPlaylistElem, IpdBasedPlaylistItem where";
                    requeteSql += "(IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID ";
                    requeteSql += "and IpdBasedPlaylistItem.LsmPlaylistNum = @1 ";
                    requeteSql += "and IpdBasedPlaylistItem.LsmSerialNum = @2 ";
                    requeteSql += "and IpdBasedPlaylistElem.SQLStatus = @3 ))";

                    // The three arguments bind to @1, @2 and @3 by position; each placeholder
                    // appears twice in the text, and both uses take the same value.
                    retcode = remoteDb.Scalar(ref retVal, requeteSql,
                                   _playListNum,
                                   _lsmSerialNum,
                                   (byte)CIPRemoteConstants.SQLStatus.IN_PRODUCTION
                                   );

                    if (retcode == ReturnCode.OK && retVal != null && retVal is Guid)
                    {
                        // The Guid is rebuilt from its string form, which gives the same value.
                        returnValue = new Guid(retVal.ToString());
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try { if (remoteDb != null) { ((FactoryBase)InfraFactoryDataAccess.Instance).Destroy(remoteDb); remoteDb = null; } }
                catch (Exception exc) { InfraStaticPublic.Instance.Log.AddException(m_LogType, exc); }
            }
            return returnValue;
        }

        /// <summary>
        /// Reads the in/out bounds and out type of one production element of the given playlist
        /// number and serial number. When _elemGuid is empty, it is first replaced through the ref
        /// parameter by the GUID from GetFirstElemGuid, so the caller learns which element was
        /// read. The connection status is not checked here; a failed Select returns its own code. A
        /// query that succeeds but returns no row gives OK with a null value.
        /// </summary>
        public ReturnCodeGeneric<IDAPlayListElementInfo> GetPlayListElementInfo(byte _playListNum, UInt32 _lsmSerialNum, ref Guid _elemGuid)
        {
            IInfraRemoteDb remoteDb = null;
            SqlDataReader sqlDataReader = null;
            ReturnCodeGeneric<IDAPlayListElementInfo> result = new ReturnCodeGeneric<IDAPlayListElementInfo>(ReturnCode.NOT_OK, null);
            try
            {
                // If GetFirstElemGuid also fails, _elemGuid stays Guid.Empty and the select below
                // runs with that value.
                if (_elemGuid == Guid.Empty)
                    _elemGuid = GetFirstElemGuid(_playListNum, _lsmSerialNum);
      
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLinkedChannelLockInfo", m_LogType);
                // TOP 1 takes a single row even if several rows match; the columns are read by
                // ordinal below, so their order here must match the indexes 0 to 7.
                string requeteSql = @"SELECT TOP 1 VideoBorneIn, AudioBorneIn ,VideoBorneOut, AudioBorneOut, TypeBorneOut, ClipLouthID, INVirtual, OUTVirtual FROM IpdBasedPlaylistElem INNER JOIN IpdBasedPlaylistItem ON IpdBasedPlaylistItem.ID = IpdBasedPlaylistElem.IpdBasedPlaylistItemID  WHERE IpdBasedPlaylistElem.Guid = @1 and IpdBasedPlaylistItem.LsmPlaylistNum = @2 and IpdBasedPlaylistItem.LsmSerialNum = @3 and IpdBasedPlaylistElem.SQLStatus = @4 and IpdBasedPlaylistElem.ElemType = @5";
                result.ReturnCode = remoteDb.Select(ref sqlDataReader, requeteSql,
                                        _elemGuid,
                                        _playListNum,
                                        _lsmSerialNum,
                                        (byte)CIPRemoteConstants.SQLStatus.IN_PRODUCTION,
                                        CIPRemoteConstants.ElemPlsType.ELEMENT);

                if (result.ReturnCode == ReturnCode.OK && sqlDataReader.Read())
                {
                    IDAPlayListElementInfo playListElementInfo = FactoryPrivate.Instance.CreateIDAPlayListElementInfo();

                    // Bound columns are read as Int32 and cast to UInt32; a NULL column leaves the
                    // bound null rather than 0.
                    if (sqlDataReader.IsDBNull(0))
                        playListElementInfo.VideoBorneIn = null;
                    else
                        playListElementInfo.VideoBorneIn = (UInt32)sqlDataReader.GetInt32(0);

                    if (sqlDataReader.IsDBNull(1))
                        playListElementInfo.AudioBorneIn = null;
                    else
                        playListElementInfo.AudioBorneIn = (UInt32)sqlDataReader.GetInt32(1);

                    if (sqlDataReader.IsDBNull(2))
                        playListElementInfo.VideoBorneOut = null;
                    else
                        playListElementInfo.VideoBorneOut = (UInt32)sqlDataReader.GetInt32(2);

                    if (sqlDataReader.IsDBNull(3))
                        playListElementInfo.AudioBorneOut = null;
                    else
                        playListElementInfo.AudioBorneOut = (UInt32)sqlDataReader.GetInt32(3);
                    // Column 4 is cast straight from its byte value to the out-type enum.
                    playListElementInfo.TypeBorneOut = (CIPRemoteConstants.ElemPlsTypeBorneOut)sqlDataReader.GetByte(4);

                    // For a virtual multicam clip, whose ClipLouthID equals
                    // MulticamUtilities.VirtualClipLouthID, the stored INVirtual time code
                    // replaces both the video and audio in bounds read above. It is converted by
                    // TimeCode from its database form to the IRQ unit; a NULL INVirtual keeps the
                    // plain bounds.
                    if (!sqlDataReader.IsDBNull(5) && sqlDataReader.GetString(5) == MulticamUtilities.VirtualClipLouthID && !sqlDataReader.IsDBNull(6))
                    {
                        TimeCode pvwInOfMulticam = new TimeCode();
                        pvwInOfMulticam.FromDB((UInt64)sqlDataReader.GetInt64(6));

                        playListElementInfo.VideoBorneIn = (UInt32?)pvwInOfMulticam.ToIRQ();
                        playListElementInfo.AudioBorneIn = (UInt32?)pvwInOfMulticam.ToIRQ();
                    }

                    // Same override for the out bounds from OUTVirtual, tested separately so that
                    // one virtual bound can apply without the other.
                    if (!sqlDataReader.IsDBNull(5) && sqlDataReader.GetString(5) == MulticamUtilities.VirtualClipLouthID && !sqlDataReader.IsDBNull(7))
                    {
                        TimeCode pvwOutOfMulticam = new TimeCode();
                        pvwOutOfMulticam.FromDB((UInt64)sqlDataReader.GetInt64(7));

                        playListElementInfo.VideoBorneOut = (UInt32?)pvwOutOfMulticam.ToIRQ();
                        playListElementInfo.AudioBorneOut = (UInt32?)pvwOutOfMulticam.ToIRQ();
                    }
                    result.ReturnValue = playListElementInfo;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                result = new ReturnCodeGeneric<IDAPlayListElementInfo>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                // The reader is closed before the connection object that produced it is destroyed;
                // each release has its own try, so a failure while closing the reader still lets
                // the connection be destroyed.
                try { if (sqlDataReader != null) { sqlDataReader.Close(); sqlDataReader = null; } }
                catch (Exception exc) { InfraStaticPublic.Instance.Log.AddException(m_LogType, exc); }

                try { if (remoteDb != null) { ((FactoryBase)InfraFactoryDataAccess.Instance).Destroy(remoteDb); remoteDb = null; } }
                catch (Exception exc) { InfraStaticPublic.Instance.Log.AddException(m_LogType, exc); }
            }

            return result;
        }

        /// <summary>
        /// Get the two elements of the ElemPl following the element whit Elem.Guid = _ElemPlGuid
        /// </summary>
        public virtual ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> LoadNextAndNext(Guid _ElemPlGuid, int _ChannelNum, string _UmidOfNotManagedElemType)
        {
            // This stays NOT_OK with a null list unless SelectFromDB returns; after an exception
            // only the code is reset.
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> retVal = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb remoteDb = null;

            try
            {
                // remoteDb only checks that a connection is available; the select itself is run by
                // SelectFromDB on a fresh element object.
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadNextAndNext", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Load in Left order the 2 first elements of the same elempl, after the param elem
                    List<object> parameters = new List<object> { _ElemPlGuid, CIPRemoteConstants.ElemPlsType.ELEMENT, CIPRemoteConstants.SQLStatus.IN_PRODUCTION, _ChannelNum };
                    // EXISTS locates the anchor row ple2 by GUID and keeps rows ple1 of the same
                    // playlist item with a strictly greater [Left]. The other filters apply to
                    // ple1 only, so the anchor need not be on this channel or of the element type.
                    // With matching Left values 10 (anchor), 20, 30 and 40, rows 20 and 30 are
                    // returned; fewer followers give a shorter list. The four base values must
                    // already be in parameters, because the builder numbers its placeholders from
                    // @5.
                    string sqlText = "SELECT TOP 2 * FROM IpdBasedPlaylistElem ple1 WHERE EXISTS(SELECT 0 FROM IpdBasedPlaylistElem ple2 WHERE ple2.Guid = @1 AND ple1.[Left] > ple2.[Left] AND ple1.IpdBasedPlaylistItemID = ple2.IpdBasedPlaylistItemID) AND ElemType=@2 AND SQLStatus=@3 AND ClipLouthID NOT in (" + BuildNotManagedElemTypeParameters(_UmidOfNotManagedElemType, parameters) + ") AND Channel = @4 ORDER BY [Left] ASC";

                    IDAPrivateIpdBasedPlaylistElem idapPlayListsElem = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
                    retVal = ((IDAPrivateDataObject<IDAIpdBasedPlaylistElem>)idapPlayListsElem).SelectFromDB(
                        sqlText,
                        parameters.ToArray(),
                        false
                        );

                }
                else
                {
                    // A missing connection gets its own code, distinct from the NOT_OK of a failed
                    // or thrown select.
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                retVal.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try { if (remoteDb != null) { ((FactoryBase)InfraFactoryDataAccess.Instance).Destroy(remoteDb); remoteDb = null; } }
                catch (Exception exc) { InfraStaticPublic.Instance.Log.AddException(m_LogType, exc); }
            }
            return retVal;
        }

        /// <summary>
        /// Get the element of the ElemPl starting from the element whit Elem.Guid = _ElemPlGuid and next one
        /// </summary>
        public virtual ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> LoadCurrentAndNext(Guid _ElemPlGuid, int _ChannelNum, string _UmidOfNotManagedElemType)
        {
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> retVal = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb remoteDb = null;

            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadCurrentAndNext", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Load in Left order the param elem and the next element of the same elempl
                    List<object> parameters = new List<object> { _ElemPlGuid, CIPRemoteConstants.ElemPlsType.ELEMENT, CIPRemoteConstants.SQLStatus.IN_PRODUCTION, _ChannelNum };
                    // Same query as LoadNextAndNext, except that >= includes the anchor itself
                    // when it passes the type, status, channel and exclusion filters. If it fails
                    // them, the next two matching rows come back instead, so the first row is not
                    // always the anchor.
                    string sqlText = "SELECT TOP 2 * FROM IpdBasedPlaylistElem ple1 WHERE EXISTS(SELECT 0 FROM IpdBasedPlaylistElem ple2 WHERE ple2.Guid = @1 AND ple1.[Left] >= ple2.[Left] AND ple1.IpdBasedPlaylistItemID = ple2.IpdBasedPlaylistItemID) AND ElemType=@2 AND SQLStatus=@3 AND ClipLouthID NOT in (" + BuildNotManagedElemTypeParameters(_UmidOfNotManagedElemType, parameters) + ") AND Channel = @4 ORDER BY [Left] ASC";

                    IDAPrivateIpdBasedPlaylistElem idapPlayListsElem = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
                    retVal = ((IDAPrivateDataObject<IDAIpdBasedPlaylistElem>)idapPlayListsElem).SelectFromDB(
                        sqlText,
                        parameters.ToArray(),
                        false
                        );

                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                retVal.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try { if (remoteDb != null) { ((FactoryBase)InfraFactoryDataAccess.Instance).Destroy(remoteDb); remoteDb = null; } }
                catch (Exception exc) { InfraStaticPublic.Instance.Log.AddException(m_LogType, exc); }
            }
            return retVal;
        }

        /// <summary>
        /// Get the two elements of the ElemPl following the element whit Elem.ID = _ElemPlID
        /// </summary>
        public virtual ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> LoadNextAndNext(int _ElemPlID, int _ChannelNum, string _UmidOfNotManagedElemType)
        {
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> retVal = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb remoteDb = null;

            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadNextAndNext", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Load in Left order the 2 first elements of the same elempl, after the param elem
                    List<object> parameters = new List<object> { _ElemPlID, CIPRemoteConstants.ElemPlsType.ELEMENT, CIPRemoteConstants.SQLStatus.IN_PRODUCTION, _ChannelNum };
                    // Same as the GUID overload, but the anchor row is found by its ID column.
                    string sqlText = "SELECT TOP 2 * FROM IpdBasedPlaylistElem ple1 WHERE EXISTS(SELECT 0 FROM IpdBasedPlaylistElem ple2 WHERE ple2.ID = @1 AND ple1.[Left] > ple2.[Left] AND ple1.IpdBasedPlaylistItemID = ple2.IpdBasedPlaylistItemID) AND ElemType=@2 AND SQLStatus=@3 AND ClipLouthID NOT in (" + BuildNotManagedElemTypeParameters(_UmidOfNotManagedElemType, parameters) + ") AND Channel = @4 ORDER BY [Left] ASC";

                    IDAPrivateIpdBasedPlaylistElem idapPlayListsElem = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
                    retVal = ((IDAPrivateDataObject<IDAIpdBasedPlaylistElem>)idapPlayListsElem).SelectFromDB(
                        sqlText,
                        parameters.ToArray(),
                        false
                        );

                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                retVal.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try { if (remoteDb != null) { ((FactoryBase)InfraFactoryDataAccess.Instance).Destroy(remoteDb); remoteDb = null; } }
                catch (Exception exc) { InfraStaticPublic.Instance.Log.AddException(m_LogType, exc); }
            }

            return retVal;
        }

        /// <summary>
        /// Get the element of the ElemPl starting from the element whit Elem.ID = _ElemPlID and next one
        /// </summary>
        public virtual ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> LoadCurrentAndNext(int _ElemPlID, int _ChannelNum, string _UmidOfNotManagedElemType)
        {
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> retVal = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb remoteDb = null;

            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadCurrentAndNext", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Load in Left order the param elem and the next element of the same elempl
                    List<object> parameters = new List<object> { _ElemPlID, CIPRemoteConstants.ElemPlsType.ELEMENT, CIPRemoteConstants.SQLStatus.IN_PRODUCTION, _ChannelNum };
                    // ID form of LoadCurrentAndNext: >= keeps the anchor row only if it also
                    // passes the filters applied to ple1.
                    string sqlText = "SELECT TOP 2 * FROM IpdBasedPlaylistElem ple1 WHERE EXISTS(SELECT 0 FROM IpdBasedPlaylistElem ple2 WHERE ple2.ID = @1 AND ple1.[Left] >= ple2.[Left] AND ple1.IpdBasedPlaylistItemID = ple2.IpdBasedPlaylistItemID) AND ElemType=@2 AND SQLStatus=@3 AND ClipLouthID NOT in (" + BuildNotManagedElemTypeParameters(_UmidOfNotManagedElemType, parameters) + ") AND Channel = @4 ORDER BY [Left] ASC";

                    IDAPrivateIpdBasedPlaylistElem idapPlayListsElem = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
                    retVal = ((IDAPrivateDataObject<IDAIpdBasedPlaylistElem>)idapPlayListsElem).SelectFromDB(
                        sqlText,
                        parameters.ToArray(),
                        false
                        );

                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                retVal.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try { if (remoteDb != null) { ((FactoryBase)InfraFactoryDataAccess.Instance).Destroy(remoteDb); remoteDb = null; } }
                catch (Exception exc) { InfraStaticPublic.Instance.Log.AddException(m_LogType, exc); }
            }

            return retVal;
        }

        /// <summary>
        /// Add each value of a comma separated list to the parameters and return their placeholders
        /// </summary>
        private static string BuildNotManagedElemTypeParameters(string _values, List<object> _parameters)
        {
            // Each placeholder is numbered from the list's count right after its value is added,
            // so it matches that value's 1-based position in _parameters. With four base values,
            // the input 'A''B', C adds A'B and C and yields "@5, @6".
            List<string> placeholders = new List<string>();
            if (!String.IsNullOrEmpty(_values))
            {
                foreach (string value in _values.Split(','))
                {
                    string trimmed = value.Trim();
                    // Empty pieces, such as those left by a trailing comma, add nothing.
                    if (trimmed.Length == 0)
                        continue;
                    // One pair of surrounding single quotes is removed and doubled quotes are
                    // unescaped, because the value is now sent as a parameter, where quotes would
                    // otherwise become part of the compared text. A lone quote is shorter than 2
                    // characters and is kept as it is.
                    if (trimmed.Length >= 2 && trimmed.StartsWith("'") && trimmed.EndsWith("'"))
                        trimmed = trimmed.Substring(1, trimmed.Length - 2).Replace("''", "'");
                    _parameters.Add(trimmed);
                    placeholders.Add("@" + _parameters.Count);
                }
            }
            // With nothing to exclude, a subquery that returns no rows takes the place of the
            // list, because an empty NOT IN () is not valid SQL. NOT IN over an empty set is true
            // for every row, including one with a NULL ClipLouthID, whereas a non-empty list drops
            // rows whose ClipLouthID is NULL.
            return placeholders.Count == 0 ? "SELECT '' WHERE 1 = 0" : String.Join(", ", placeholders.ToArray());
        }

        #endregion

    }
}
