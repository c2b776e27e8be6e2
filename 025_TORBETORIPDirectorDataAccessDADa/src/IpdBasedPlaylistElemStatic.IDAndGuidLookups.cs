/*
 * Reads playlist element rows from the IpdBasedPlaylistElem table, either as element objects or as
 * single ID, Guid or count values. The list methods open a remote database handle from the
 * infrastructure factory and read rows into playlist element objects. They then attach related
 * data to those objects: identifiant rows, tags, or a grouping by parent playlist item. The scalar
 * lookups each open their own handle and run one parameterised query. They turn a miss, a null
 * result or an exception into a marker value such as int.MinValue or Guid.Empty instead of
 * throwing. Every method releases its handle in a finally block through the same factory that
 * created it, and exceptions raised while querying are logged under m_LogType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class IpdBasedPlaylistElemStatic : IDAPrivateIpdBasedPlaylistElemStatic, IDAIpdBasedPlaylistElemStatic
    {
        #region metods
        /// <summary>
        /// Method used to return the elements of a playlist
        /// </summary>
        /// <param name="_plId">The id of the playlist</param>
        /// <returns>a list of IDAIpdBasedPlaylistElem</returns>
        public ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetElemsFromPlaylistID(int _plId)
        {
            // Starts as NOT_OK with an empty list, so every path that does not reach the read loop
            // still hands callers a non-null list.
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> ret = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>>(ReturnCode.NOT_OK, new List<IDAIpdBasedPlaylistElem>());

            // These NOT_OK/null starting values are replaced for every row before they are read,
            // so they only matter if the loop never runs.
            ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>> returnCodeIPE = new ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>>(ReturnCode.NOT_OK, null);
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>> returnCodeTags = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>>(ReturnCode.NOT_OK, null);

            string request = string.Empty;
            IInfraRemoteDb infraRemoteDb = null;
            IDAPrivateIpdBasedPlaylistElem daIpdPlaylistElem = null;
            SqlDataReader dataReader = null;

            try
            {
                // The handle is released in the finally block whatever happens below.
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("PlaylistElemStatic", m_LogType);

                // Only a connected handle is queried; otherwise the result is
                // NONE_DATABASE_CONNECTED with the empty list from the start.
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Selection to the DB
                    request = "SELECT * FROM IpdBasedPlaylistElem WHERE Sqlstatus = 1 and  IpdBasedPlaylistItemID = @1  ORDER BY [Left]";

                    // The playlist ID binds to @1, only rows with Sqlstatus 1 are read, and
                    // sorting on Left gives the returned list its order. The Select's own code
                    // becomes the method's code, so a failed query returns that code with the
                    // empty list.
                    ret.ReturnCode = infraRemoteDb.Select(out dataReader, request, _plId);

                    if (ret.ReturnCode == ReturnCode.OK)
                    {
                        ret.ReturnValue = new List<IDAIpdBasedPlaylistElem>();

                        while (dataReader.Read())
                        {
                            daIpdPlaylistElem = (IDAPrivateIpdBasedPlaylistElem)FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
                            // Fills the new element from the reader's current row before its
                            // related rows are looked up, since those lookups take the element
                            // itself.
                            daIpdPlaylistElem.SetFieldValue(dataReader, false);

                            // Get for each element its list of identifiant
                            returnCodeIPE = new ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>>(ReturnCode.NOT_OK, null);
                            // Passes this method's open handle to the identifiant lookup instead
                            // of opening a new one, while the reader is still positioned on this
                            // row.
                            returnCodeIPE = ((IDAPrivateIpdBasedPlaylistElemStatic)DAStatic.Instance.IpdBasedPlaylistElemStatic).GetIdentifiantPlaylistElem(infraRemoteDb, (IDAIpdBasedPlaylistElem)daIpdPlaylistElem);
                            // On success the element's identifiants are replaced rather than
                            // appended; on failure the element keeps its existing list and is
                            // still added.
                            if (returnCodeIPE == ReturnCode.OK)
                            {
                                daIpdPlaylistElem.IdentifiantPlaylistElems.Clear();
                                daIpdPlaylistElem.IdentifiantPlaylistElems.AddRange(returnCodeIPE.ReturnValue);
                            }
                            // Get for each item its list of tags
                            ((IDAPrivateIpdBasedPlaylistElemStatic)DAStatic.Instance.IpdBasedPlaylistElemStatic).GetPlaylistTag((IDAIpdBasedPlaylistElem)daIpdPlaylistElem);

                            returnCodeTags = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>>(ReturnCode.NOT_OK, null);
                            // Unlike the identifiant lookup, no handle is passed for tags. A
                            // successful result replaces the element's tag list in the same
                            // clear-then-add way.
                            returnCodeTags = ((IDAPrivateIpdBasedPlaylistElemStatic)DAStatic.Instance.IpdBasedPlaylistElemStatic).GetPlaylistTag((IDAIpdBasedPlaylistElem)daIpdPlaylistElem);
                            if (returnCodeTags == ReturnCode.OK)
                            {
                                daIpdPlaylistElem.Tags.Clear();
                                daIpdPlaylistElem.Tags.AddRange(returnCodeTags.ReturnValue);
                            }

                            // Elements are added even when their identifiant or tag lookup failed,
                            // so the result can hold elements without related rows while the code
                            // stays OK.
                            ret.ReturnValue.Add((IDAIpdBasedPlaylistElem)daIpdPlaylistElem);
                        }
                    }
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                // An exception part-way through leaves the elements already added in ReturnValue,
                // now paired with NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // The reader is closed before the handle is destroyed because it reads through
                // that handle. Unlike the scalar lookups, neither call here is wrapped in its own
                // try, so an exception from them leaves the method.
                if (dataReader != null) { dataReader.Close(); dataReader.Dispose(); dataReader = null; }
                if (infraRemoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb); infraRemoteDb = null; }
            }

            return ret;
        }

        /// <summary>
        /// Loads the elements whose IDs are in _ids, each with its identifiant rows, using two
        /// queries in total rather than one per element.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetElems(int[] _ids)
        {
            // Starts with a null list. If the handle is not connected, nothing replaces this value
            // and it is returned as built here.
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> ret = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>>((List<IDAIpdBasedPlaylistElem>)null);
            string request = string.Empty;
            IInfraRemoteDb infraRemoteDb = null;

            try
            {
                // This handle is only used to check the connection; both queries below run through
                // SelectFromDB on data objects.
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetElems", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The IDs are joined with " , " inside IN(...), so {4, 9} becomes "ID IN(4 ,
                    // 9)". There is no Sqlstatus filter and no ORDER BY, so rows of any status
                    // come back in database order.
                    request = "SELECT * FROM IpdBasedPlaylistElem where ID IN(" + String.Join<int>(" , ", _ids) + ")";

                    IDAPrivateIpdBasedPlaylistElem eltDb = (DAFactory.Instance.CreateIDAIpdBasedPlaylistElem(m_LogType) as IDAPrivateIpdBasedPlaylistElem);
                    // ret takes both the code and the list from SelectFromDB, so a failed element
                    // query is returned as is, without identifiants.
                    ret = eltDb.SelectFromDB(request, new object[] { }, false);
                    if (ret == ReturnCode.OK)
                    {
                        // Uses the same ID set, matched on PlaylistElemID. Ordering by Index means
                        // each element receives its identifiants in Index order.
                        request = "SELECT * FROM IdentifiantPlaylistElem where PlaylistElemID IN(" + String.Join<int>(" , ", _ids) + ") ORDER BY [Index]";

                        IDAPrivateIdentifiantPlaylistElem bddIpe = (DAFactory.Instance.CreateIDAIdentifiantPlaylistElem(m_LogType) as IDAPrivateIdentifiantPlaylistElem);
                        ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>> lIpe = bddIpe.SelectFromDB(request, new object[] { }, false);
                        if (lIpe == ReturnCode.OK)
                        {
                            // Attaches each identifiant to the element with the same ID. For
                            // elements 5 and 7 and identifiant rows (5,a), (7,b), (5,c): element 5
                            // takes a and c, leaving [(7,b)]. Element 7 then takes b.
                            for (int i = 0; i < ret.ReturnValue.Count; i++)
                            {
                                for (int p = 0; p < lIpe.ReturnValue.Count; p++)
                                {
                                    if (ret.ReturnValue[i].ID.Value == lIpe.ReturnValue[p].PlaylistElemID.Value)
                                    {
                                        ret.ReturnValue[i].IdentifiantPlaylistElems.Add(lIpe.ReturnValue[p]);
                                        // A matched identifiant is removed so later elements scan
                                        // fewer rows. p-- re-examines the index that the next row
                                        // has shifted into.
                                        lIpe.ReturnValue.RemoveAt(p);
                                        p--;
                                    }
                                }
                            }
                        }
                    }


                }

            }
            catch (Exception e)
            {
                // The code is set on whatever ret holds at this point, which may already be the
                // SelectFromDB result.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // Releasing the handle has its own try so that a failure is logged and the result
                // already built is still returned.
                try
                {
                    if (infraRemoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb); infraRemoteDb = null; }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return ret;
        }

        /// <summary>
        /// Selec from dbb all elems associated to a playlist Item
        /// </summary>
        /// <returns>
        /// It returns a list of lists ( list of elements grouped by playlist Item) of  IDAIpdBasedPlaylistElem .
        /// </returns>
        public ReturnCodeGeneric<List<List<IDAIpdBasedPlaylistElem>>> GetAllElemsOrderByPlaylist()
        {
            // Holds the playlist item ID of the group being filled. The "< 0" test below makes the
            // first row always open a group.
            int _currIpdBasedPlaylistItemID = -1; // Sentinel value for start of loop
            List<IDAIpdBasedPlaylistElem> _ipdBasedPlaylistElemI = null;
            // Filled completely before being copied into ret, so an exception during the read loop
            // leaves ret's list empty.
            List<List<IDAIpdBasedPlaylistElem>> _returnIpdPlElemList = null;

            string request = string.Empty;
            IInfraRemoteDb infraRemoteDb = null;
            IDAPrivateIpdBasedPlaylistElem daIpdPlaylistElem = null;
            SqlDataReader dataReader = null;

            ReturnCodeGeneric<List<List<IDAIpdBasedPlaylistElem>>> ret = new ReturnCodeGeneric<List<List<IDAIpdBasedPlaylistElem>>>(ReturnCode.NOT_OK, new List<List<IDAIpdBasedPlaylistElem>>());
            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("PlaylistElemStatic", m_LogType);

                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Selection to the DB
                    request =   "SELECT * FROM IpdBasedPlaylistElem "
                              + "WHERE IpdBasedPlaylistItemID IN (" 
                              +     "SELECT IpdBasedPlaylistItem.ID "
                              +     "FROM IpdBasedPlaylistItem LEFT OUTER JOIN Storage ON IpdBasedPlaylistItem.LsmSerialNum = Storage.SerialNumber "
                              + "WHERE IpdBasedPlaylistItem.SQLStatus = 1 AND (Storage.State != 0 OR IpdBasedPlaylistItem.LsmSerialNum IS NULL)) "
                              + "ORDER BY IpdBasedPlaylistItemID,[Left] ";
                    
                    // Keeps elements whose parent item has SQLStatus 1 and either joins a Storage
                    // row with State not 0 or has no LsmSerialNum. Because the join is a LEFT
                    // OUTER JOIN, an item whose serial matches no Storage row gets a NULL State,
                    // which fails "!= 0", so its elements are dropped. Element rows are not
                    // filtered on their own status. Sorting by item ID, then Left, keeps each
                    // item's rows contiguous, which the grouping relies on.
                    ret.ReturnCode = infraRemoteDb.Select(out dataReader, request);

                    if (ret.ReturnCode == ReturnCode.OK)
                    {
                        // Replaced as soon as the first row opens a group; only lists created in
                        // the loop are added to the result.
                        _ipdBasedPlaylistElemI = new List<IDAIpdBasedPlaylistElem>();
                        _returnIpdPlElemList = new List<List<IDAIpdBasedPlaylistElem>>();
                        while (dataReader.Read())
                        {
                            daIpdPlaylistElem = (IDAPrivateIpdBasedPlaylistElem)FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
                            daIpdPlaylistElem.SetFieldValue(dataReader, false);

                            // A new inner list starts whenever the item ID changes. Rows with item
                            // IDs 3, 3 and 8 give [[first, second], [third]], each inner list in
                            // Left order.
                            if (_currIpdBasedPlaylistItemID < 0 || _currIpdBasedPlaylistItemID != daIpdPlaylistElem.IpdBasedPlaylistItemID.Value)
                            {
                                _currIpdBasedPlaylistItemID = daIpdPlaylistElem.IpdBasedPlaylistItemID.Value;
                                _ipdBasedPlaylistElemI = new List<IDAIpdBasedPlaylistElem>();
                                _returnIpdPlElemList.Add(_ipdBasedPlaylistElemI);
                            }
                            _ipdBasedPlaylistElemI.Add((IDAIpdBasedPlaylistElem)daIpdPlaylistElem);
                        }
                        // With no matching rows the result is OK with an empty outer list. Items
                        // without elements produce no inner list at all.
                        ret.ReturnValue.AddRange(_returnIpdPlElemList);
                    }
                    
                }
                else
                {
                    ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                // Any exception in the read loop occurs before the AddRange, so NOT_OK comes with
                // an empty list and no partial groups.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (dataReader != null) { dataReader.Close(); dataReader.Dispose(); dataReader = null; }
                if (infraRemoteDb != null) { InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb); infraRemoteDb = null; }
            }

            return ret;
        }
        
        /// <summary>
        /// Finds an element's ID by PlaylistElemNum within the playlist items that have the given
        /// LsmPlaylistNum and LsmSerialNum. Returns int.MinValue in four cases: _playlistElemNum is
        /// 0 or less (no query runs), no row matches, Scalar fails, or an exception is logged.
        /// </summary>
        public int GetIDByPlaylistElemNum(int _playlistElemNum, short _lsmPlaylistNum, uint _lsmSerialNum)
        {
            object _oRet = null;
            int ret = int.MinValue;
			IInfraRemoteDb iRemoteDbLocal = null;

            try
            {
                if (_playlistElemNum > 0)
                {
                    // Unlike the list methods, the handle's Status is not checked before querying.
                    // A non-OK Scalar leaves int.MinValue and logs nothing.
                    iRemoteDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);
                    if (iRemoteDbLocal.Scalar(out _oRet, "SELECT ID " +
                                                         "FROM IpdBasedPlaylistElem " +
                                                         "WHERE PlaylistElemNum = @1 and IpdBasedPlaylistItemID in " +
                                                         "(select ID " +
                                                             "from IpdBasedPlaylistItem " +
                                                             "where LsmPlaylistNum = @2 and LsmSerialNum = @3)",
                                              _playlistElemNum, _lsmPlaylistNum, _lsmSerialNum) == ReturnCode.OK)
                    {

                        // A null or DBNull result means no row matched and is logged as an error.
                        // Any other value is converted through its string form.
                        if (_oRet != DBNull.Value && _oRet != null)
                        { ret = Convert.ToInt32(_oRet.ToString()); }
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "GetIDByPlaylistElemNum> _playlistElemNum " + _playlistElemNum.ToString() + " not found in the DB !!!!!");
                        }
                    }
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
                    if (iRemoteDbLocal != null) { InfraFactoryDataAccess.Instance.Destroy(iRemoteDbLocal); iRemoteDbLocal = null; }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns the ID of the element with the given Guid, or int.MinValue. Guid.Empty
        /// short-circuits with no query and no log entry.
        /// </summary>
        public int GetIDByGuid(Guid _Guid)
        {
            object _oRet = null;
            int ret = int.MinValue;
            IInfraRemoteDb iRemoteDbLocal = null;

            try
            {
                if (_Guid != Guid.Empty)
                {
                    iRemoteDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);
                    // The match is on Guid alone, with no playlist item or Sqlstatus condition.
                    if (iRemoteDbLocal.Scalar(out _oRet, "SELECT ID FROM IpdBasedPlaylistElem WHERE Guid = @1", _Guid) == ReturnCode.OK)
                    {
                        if (_oRet != DBNull.Value && _oRet != null)
                        { ret = Convert.ToInt32(_oRet.ToString()); }
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "PlaylistElem.GetIDByGuid> The Guid " + _Guid.ToString() + " not found in the DB !!!!!");
                        }
                    }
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
                    if (iRemoteDbLocal != null) { InfraFactoryDataAccess.Instance.Destroy(iRemoteDbLocal); iRemoteDbLocal = null; }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return ret;
        }
        /// <summary>
        /// Like GetIDByGuid, but matches ElemGuid only within playlist item _plItemID, so the same
        /// ElemGuid under another item is not found.
        /// </summary>
        public int GetIDByElemGuid(Guid _ElemGuid, int _plItemID)
        {
            object _oRet = null;
            int ret = int.MinValue;
            IInfraRemoteDb iRemoteDbLocal = null;

            try
            {
                if (_ElemGuid != Guid.Empty)
                {
                    iRemoteDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);
                    if (iRemoteDbLocal.Scalar(out _oRet, "SELECT ID FROM IpdBasedPlaylistElem WHERE ElemGuid = @1 and IpdBasedPlaylistItemId=@2", _ElemGuid, _plItemID) == ReturnCode.OK)
                    {
                        if (_oRet != DBNull.Value && _oRet != null)
                        { ret = Convert.ToInt32(_oRet.ToString()); }
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "PlaylistElem.GetIDByGuid> The ElemGuid " + _ElemGuid.ToString() + " not found in the DB !!!!!");
                        }
                    }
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
                    if (iRemoteDbLocal != null) { InfraFactoryDataAccess.Instance.Destroy(iRemoteDbLocal); iRemoteDbLocal = null; }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return ret;
        }
        /// <summary>
        /// Returns the Guid of the element with PlaylistElemNum _PlaylistElemNum under a playlist
        /// item whose LsmSerialNum is _SerialNum. Unlike GetIDByPlaylistElemNum, 0 is accepted as
        /// the element number, LsmPlaylistNum is not matched, and a miss returns Guid.Empty without
        /// logging.
        /// </summary>
        public Guid GetGuidByID(int _PlaylistElemNum, int _SerialNum)
        {
            object _oRet = null;
            Guid ret = Guid.Empty;
            IInfraRemoteDb iRemoteDbLocal = null;

            try
            {
                if (_PlaylistElemNum >= 0 && _SerialNum > 0)
                {
                    iRemoteDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
                    if (iRemoteDbLocal.Scalar(out _oRet, "SELECT Guid "+
                                                         "FROM IpdBasedPlaylistElem " +
                                                         "WHERE PlaylistElemNum = @1 AND EXISTS "+
                                                             "(SELECT  0 "+
                                                             "FROM IpdBasedPlaylistItem "+
                                                             "WHERE LsmSerialNum=@2 AND IpdBasedPlaylistItemID =ID)" , _PlaylistElemNum, _SerialNum) == ReturnCode.OK
                        && _oRet != null && _oRet != DBNull.Value)
                    {
                        // The scalar is read back through its string form. A value that does not
                        // parse as a Guid throws, and that is caught, logged and returned as
                        // Guid.Empty.
                        ret = new Guid(_oRet.ToString());
                    }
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
                    if (iRemoteDbLocal != null) { InfraFactoryDataAccess.Instance.Destroy(iRemoteDbLocal); iRemoteDbLocal = null; }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return ret;
        }
        /// <summary>
        /// Returns the parent playlist item ID of the element with ID _ID. It gives int.MinValue
        /// when _ID is 0 or less, no row matches, or the query fails; none of these is logged.
        /// </summary>
        public int GetPLIDByID(int _ID)
        {
            object _oRet = null;
            int ret = int.MinValue;
            IInfraRemoteDb iRemoteDbLocal = null;

            try
            {
                if (_ID > 0)
                {
                    iRemoteDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);
                    if (iRemoteDbLocal.
                        Scalar(out _oRet, "SELECT IpdBasedPlaylistItemID FROM IpdBasedPlaylistElem WHERE ID = @1", _ID) == ReturnCode.OK && _oRet != null && _oRet != DBNull.Value)
                    {
                        ret = Convert.ToInt32(_oRet.ToString());
                    }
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
                    if (iRemoteDbLocal != null) { InfraFactoryDataAccess.Instance.Destroy(iRemoteDbLocal); iRemoteDbLocal = null; }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return ret;
        }

        /// <summary>
        /// Maps an element's Guid to its ElemGuid, giving Guid.Empty for an empty input, a miss, a
        /// NULL column or an exception.
        /// </summary>
        public Guid GetElemGuidByGuid(Guid _Guid)
        {
            object _oRet = null;
            Guid ret = Guid.Empty;
            IInfraRemoteDb iRemoteDbLocal = null;

            try
            {
                if (_Guid != Guid.Empty)
                {
                    iRemoteDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
                    if (iRemoteDbLocal.Scalar(out _oRet, "SELECT ElemGuid FROM IpdBasedPlaylistElem WHERE Guid = @1", _Guid) == ReturnCode.OK
                        && _oRet != null && _oRet != DBNull.Value)
                    {
                        ret = new Guid(_oRet.ToString());
                    }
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
                    if (iRemoteDbLocal != null) { InfraFactoryDataAccess.Instance.Destroy(iRemoteDbLocal); iRemoteDbLocal = null; }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return ret;
        }
        /// <summary>
        /// Looks up the ElemGuid of the element at _IpdPosition within playlist item
        /// _playlistItemID. Neither input is checked before the query runs.
        /// </summary>
        public ReturnCodeGeneric<Guid> GetElemGuid(int _IpdPosition, int _playlistItemID)
        {
            ReturnCodeGeneric<Guid> ret = new ReturnCodeGeneric<Guid>(ReturnCode.NOT_OK, Guid.Empty);
            IInfraRemoteDb iRemoteDbLocal = null;

            try
            {
                iRemoteDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
                ReturnCodeGeneric<string> retGuid = iRemoteDbLocal.Scalar<string>("Select ElemGuid from ipdBasedPlaylistElem where IpdPosition =@1 and IpdBasedPlaylistItemID = @2",
                                                                _IpdPosition, _playlistItemID);
                // The scalar call's code is copied first. An OK result with a null value therefore
                // returns OK with Guid.Empty, so callers need to check both parts.
                ret.ReturnCode = retGuid;
                if (retGuid == ReturnCode.OK && retGuid.ReturnValue != null)
                {
                    // new Guid throws FormatException on a string that is not a Guid. The catch
                    // turns that into NOT_OK with Guid.Empty.
                    ret.ReturnValue = new Guid(retGuid.ReturnValue);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Resets both the code and the value, so a Guid parsed before the failure is not
                // returned.
                ret = new ReturnCodeGeneric<Guid>(ReturnCode.NOT_OK, Guid.Empty);
            }
            finally
            {
                try
                {
                    if (iRemoteDbLocal != null) { InfraFactoryDataAccess.Instance.Destroy(iRemoteDbLocal); iRemoteDbLocal = null; }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return ret;

        }
        /// <summary>
        /// Counts the elements of playlist item _playlistItemID that carry _ElemGuid. The Scalar
        /// result is returned unchanged, so 0 means none and 2 or more means the ElemGuid repeats
        /// under that item.
        /// </summary>
        public ReturnCodeGeneric<int> CountByElemGuidPlaylistItemID(Guid _ElemGuid, int _playlistItemID)
        {
            ReturnCodeGeneric<int> ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb iRemoteDbLocal = null;

            try
            {
                iRemoteDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
                ret = iRemoteDbLocal.Scalar<int>("Select count(0) from IpdBasedPlaylistElem where ElemGuid =@1 and IpdBasedPlaylistItemID = @2",
                                                                _ElemGuid, _playlistItemID);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // On an exception the count is reported as 0 with NOT_OK, so callers have to check
                // the code to tell a failure from an absent ElemGuid.
                ret = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            }
            finally
            {
                try
                {
                    if (iRemoteDbLocal != null) { InfraFactoryDataAccess.Instance.Destroy(iRemoteDbLocal); iRemoteDbLocal = null; }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return ret;

        }
        /// <summary>
        /// Finds an element ID by ElemGuid, element type and playlist item. The nullable return
        /// type leaves room for a result with no ID.
        /// </summary>
        public ReturnCodeGeneric<int?> GetPlaylistElemId(Guid _GroupGuid, CIPRemoteConstants.ElemPlsType _ElemPlsType, int _playlistItemID)
        {
            ReturnCodeGeneric<int?> ret = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb iRemoteDbLocal = null;

            try
            {
                iRemoteDbLocal = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
                // TOP 1 without ORDER BY returns one matching row, and SQL Server does not fix
                // which one when several rows match.
                string request = "Select TOP 1 ID from IpdBasedPlaylistElem where ElemGuid =@1 and ElemType = @2 and IpdBasedPlaylistItemID = @3";
                ret = iRemoteDbLocal.Scalar<int?>(request, _GroupGuid, _ElemPlsType,  _playlistItemID);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // On an exception the result is NOT_OK with a null ID, replacing anything Scalar
                // had returned.
                ret = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                try
                {
                    if (iRemoteDbLocal != null) { InfraFactoryDataAccess.Instance.Destroy(iRemoteDbLocal); iRemoteDbLocal = null; }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return ret;

        }
        #endregion metods
    }
}
