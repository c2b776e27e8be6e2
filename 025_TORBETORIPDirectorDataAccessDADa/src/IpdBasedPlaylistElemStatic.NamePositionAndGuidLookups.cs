/*
 * Most methods here look up rows of IpdBasedPlaylistElem, often joined to IpdBasedPlaylistItem,
 * and return the result wrapped in a ReturnCodeGeneric rather than throwing. Each lookup that
 * queries directly opens its own remote database handle from InfraFactoryDataAccess, runs one
 * parameterized query, and destroys the handle in a finally block, so no connection outlives a
 * call. Exceptions are logged under m_LogType and turned into a NOT_OK code. Two lookups delegate
 * row mapping to SelectFromDB on a temporary element object. The element-type lookup wraps a
 * transaction-taking overload.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.OleDb;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class IpdBasedPlaylistElemStatic : IDAPrivateIpdBasedPlaylistElemStatic, IDAIpdBasedPlaylistElemStatic
    {
        #region Public Methods

        #region Statics
        /// <summary>
        /// Get the playlistelem name 
        /// </summary>
        /// <param name="_playlistElemNum">the id of the playlist elem</param>
        /// <param name="_playlistNum">the id of the playlist</param>
        /// <param name="_plLsmSerialNum">lsm serial num</param>
        /// <returns></returns>
        public ReturnCodeGeneric<string> GetPlaylistElemNameById(int _playlistElemNum, short _playlistNum, uint _plLsmSerialNum)
        {
            // The value starts as an empty string, but the catch below sets it to null, so callers
            // should rely on the code rather than the value to detect failure.
            ReturnCodeGeneric<string> rcg = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, "");
            IInfraRemoteDb iRemoteDb = null;

            try
            {
                // A fresh handle is created for every call and released in the finally block. No
                // Status check is made here, so a disconnected handle is left to Scalar to report.
                iRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistElemNameById", m_LogType);
                // The subquery matches the element number in any playlist item with the given
                // LsmPlaylistNum and LsmSerialNum. Unlike the position lookups below, it does not
                // filter on SQLStatus. The @1..@3 placeholders bind in argument order.
                string sSQLString = "Select ClipName from IpdBasedPlaylistElem where PlaylistElemNum =@1 and IpdBasedPlaylistItemID in (select ID from IpdBasedPlaylistItem where LsmPlaylistNum = @2 and LsmSerialNum = @3)";
                // The whole ReturnCodeGeneric from Scalar replaces rcg, so its code and value
                // reach the caller unchanged.
                rcg = iRemoteDb.Scalar<string>(sSQLString, _playlistElemNum, _playlistNum, _plLsmSerialNum);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                rcg = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                // This nested try makes a failure while destroying the handle only logged, so it
                // cannot replace the result already held in rcg or escape the method.
                try
                {
                    if (iRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iRemoteDb);
                        iRemoteDb = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return rcg;
        }


        /// <summary>
        /// returns the Id of a ipd basedplaylist element by guid and ipdbasedplaylist id
        /// </summary>
        /// <param name="_firstElemGuid"></param>
        /// <param name="_playlistItemID"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<int?> GetIdLoop(Guid _firstElemGuid, int _playlistItemID)
        {
            ReturnCodeGeneric<int?> rcg = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb iRemoteDb = null;

            try
            {
                iRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIdLoop", m_LogType);

                // TOP 1 guards against several rows sharing the same ElemGuid and item ID. With no
                // ORDER BY, which of those rows supplies IDLoop is left to the database.
                string sSQLString = "Select TOP 1 IDLoop from IpdBasedPlaylistElem where ElemGuid = @1 and IpdBasedPlaylistItemID = @2";
                rcg = iRemoteDb.Scalar<int?>(sSQLString, _firstElemGuid, _playlistItemID);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                rcg = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                try
                {
                    if (iRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iRemoteDb);
                        iRemoteDb = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return rcg;
        }


        /// <summary>
        /// Provides list of PlaylistElem associated to clip with _assetItemID as AssetItemID
        /// </summary>
        /// <param name="_assetItemID">ID of the asset</param>
        /// <returns>List of PlaylistElemIdentifiant</returns>
        public ReturnCodeGeneric<List<IDAPlaylistElemIdentifiant>> GetPlaylistElemIdentifiantFromAssetItem(int _assetItemID)
        {
            string sSQLString = string.Empty;
            IInfraRemoteDb iRemoteDb = null;
            // ReturnValue stays null unless the select succeeds. A successful select with no rows
            // yields an empty list instead.
            ReturnCodeGeneric<List<IDAPlaylistElemIdentifiant>> rcg = new ReturnCodeGeneric<List<IDAPlaylistElemIdentifiant>>(ReturnCode.NOT_OK, null);
            SqlDataReader oSQLReader = null;

            try
            {
                iRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistElemIdentifiantFromPlaylistElem", m_LogType);
                // Status is checked before querying. When the handle is not connected, the method
                // returns NONE_DATABASE_CONNECTED with a null list.
                if (iRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The INNER JOIN drops elements that have no IdentifiantPlaylistElem row. It
                    // repeats an element once per matching identifiant row, so the same
                    // PlaylistElemID can appear several times. The select order fixes the ordinals
                    // 0 to 4 read below, so reordering the columns means updating every GetInt32
                    // and GetGuid index.
                    sSQLString = "SELECT IpdBasedPlaylistElem.ID, [Index], IpdBasedPlaylistElem.AssetItemID, IpdBasedPlaylistItemID, IdentifiantPlaylistElem.AssetGuid " +
                                    "FROM IpdBasedPlaylistElem INNER JOIN IdentifiantPlaylistElem ON IdentifiantPlaylistElem.PlaylistElemID = IpdBasedPlaylistElem.ID " +
                                    "WHERE AssetItemID=@1";

                    // Only the code is set here. The list is attached after the reader has been
                    // fully consumed.
                    rcg.ReturnCode = iRemoteDb.Select(out oSQLReader, sSQLString, _assetItemID);
                    if (rcg == ReturnCode.OK)
                    {
                        IDAPlaylistElemIdentifiant playlistElemIdentifiant;

                        List<IDAPlaylistElemIdentifiant> lst = new List<IDAPlaylistElemIdentifiant>();
                        while (oSQLReader.Read())
                        {
                            // A new identifiant object is created for each row. A NULL column
                            // skips its assignment and leaves that property at the object's
                            // default value.
                            playlistElemIdentifiant = FactoryPrivate.Instance.CreatePlaylistElemIdentifiant();

                            if (!oSQLReader.IsDBNull(0))
                            {
                                playlistElemIdentifiant.PlaylistElemID = oSQLReader.GetInt32(0);
                            }
                            if (!oSQLReader.IsDBNull(1))
                            {
                                playlistElemIdentifiant.Index = oSQLReader.GetInt32(1);
                            }
                            if (!oSQLReader.IsDBNull(2))
                            {
                                playlistElemIdentifiant.PlaylistElemAssetItemID = oSQLReader.GetInt32(2);
                            }
                            if (!oSQLReader.IsDBNull(3))
                            {
                                playlistElemIdentifiant.PlaylistItemID = oSQLReader.GetInt32(3);
                            }
                            if (!oSQLReader.IsDBNull(4))
                            {
                                playlistElemIdentifiant.AssetGuid = oSQLReader.GetGuid(4);
                            }
                            lst.Add(playlistElemIdentifiant);
                        }
                        rcg.ReturnValue = lst;
                    }
                    // The reader is closed on the normal path. The finally block closes it again
                    // only when an exception skipped this step.
                    if (oSQLReader != null)
                    {
                        oSQLReader.Close();
                        oSQLReader = null;
                    }
                }
                else
                {
                    rcg.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                // If the failure happens after the list was assigned, the partially built list
                // remains in ReturnValue alongside NOT_OK.
                rcg.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (oSQLReader != null)
                    {
                        oSQLReader.Close();
                        oSQLReader = null;
                    }
                    if (iRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iRemoteDb);
                        iRemoteDb = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return rcg;
        }

        /// <summary>
        /// Method 
        /// </summary>
        /// <param name="_LsmElemPlsNum"> : _LsmElemPlsNum</param>
        /// <param name="_PlstNum">:_PlstNum</param>
        /// <param name="_LsmSerialNumber">: LSM Instance</param>
        /// <returns>Id correspondant à la position du _LsmElemPlsNum dans le PlaylistItem </returns>
        public ReturnCodeGeneric<int?> GetPlayListIdByPosition(int _LsmElemPlsNum, byte _PlstNum, uint _LsmSerialNumber)
        {
            // When the handle is not connected, this method keeps NOT_OK with a null value rather
            // than reporting NONE_DATABASE_CONNECTED.
            ReturnCodeGeneric<int?> rcg = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb iRemoteDb = null;

            try
            {
                iRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
                if (iRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The implicit join links each element to its parent item. It keeps only the
                    // element whose Position equals _LsmElemPlsNum inside an active (SQLStatus ON)
                    // item with the given playlist number and serial number.
                    string sSQLString = "Select TOP 1 IpdBasedPlaylistElem.ID from IpdBasedPlaylistElem, IpdBasedPlaylistItem "
                                        + "where IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID "
                                        + " and IpdBasedPlaylistElem.Position = @1"
                                        + " AND IpdBasedPlaylistItem.LsmPlaylistNum = @2"
                                        + " and LsmSerialNum = @3"
                                        + " AND IpdBasedPlaylistItem.SQLStatus = @4";
                    // The status enum is cast to byte before binding so the parameter is sent as a
                    // number to compare with the SQLStatus column.
                    rcg = iRemoteDb.Scalar<int?>(sSQLString, _LsmElemPlsNum, _PlstNum, _LsmSerialNumber, (byte)CIPRemoteConstants.SQLStatus.ON);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                rcg = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                try
                {
                    if (iRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iRemoteDb);
                        iRemoteDb = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return rcg;
        }

        /// <summary>
        /// Method that returns the id of the last element in the playlist item regarding its position
        /// </summary>
        /// <param name="_PlstNum">playlist item number</param>
        /// <param name="_LsmSerialNumber">Lsm Serial Number</param>
        /// <returns>id of the last element (having the highest position)</returns>
        public ReturnCodeGeneric<int?> GetPlayListIdByLastPosition(byte _PlstNum, uint _LsmSerialNumber)
        {
            ReturnCodeGeneric<int?> rcg = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb iRemoteDb = null;

            try
            {

                iRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
                if (iRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Positions are zero-based, so the last element sits at ClipCount - 1. For
                    // example, ClipCount 5 selects Position 4. ClipCount 0 compares against -1 and
                    // matches no element.
                    string sSQLString = "Select TOP 1 IpdBasedPlaylistElem.ID from IpdBasedPlaylistElem, IpdBasedPlaylistItem "
                                        + "where IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID "
                                        + " and IpdBasedPlaylistElem.Position = (IpdBasedPlaylistItem.ClipCount -1)"
                                        + " AND IpdBasedPlaylistItem.LsmPlaylistNum = @1"
                                        + " and LsmSerialNum = @2"
                                        + " AND IpdBasedPlaylistItem.SQLStatus = @3";

                    // Parameters here start at @1 with the playlist number, because this query has
                    // no position argument.
                    rcg = iRemoteDb.Scalar<int?>(sSQLString, _PlstNum, _LsmSerialNumber, (byte)CIPRemoteConstants.SQLStatus.ON);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                rcg = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                try
                {
                    if (iRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iRemoteDb);
                        iRemoteDb = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return rcg;
        }

        /// <summary>
        /// Method that returns the PlaylistElemNum of the ipdbasedplaylistelem at the given IPD position.
        /// </summary>
        /// <param name="_IpdPosition">position of the element in the VBP playlist</param>
        /// <param name="_numpls">LSm playlist item number</param>
        /// <param name="_LsmSerialNum">LSM serial number</param>
        /// <returns>the PlaylistElemNum of the element</returns>
        public ReturnCodeGeneric<int?> GetPlaylistElemNumByIpdPosition(short _IpdPosition, byte _numpls, uint _LsmSerialNum)
        {
            ReturnCodeGeneric<int?> rcg = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb iRemoteDb = null;

            try
            {
                iRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
                if (iRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // This query filters on IpdPosition, not on the Position column used by the
                    // two lookups above. It returns PlaylistElemNum rather than the row ID.
                    string sSQLString = "Select TOP 1 IpdBasedPlaylistElem.PlaylistElemNum from IpdBasedPlaylistElem, IpdBasedPlaylistItem where (IpdPosition =@1) "
                                        + "and IpdBasedPlaylistItem.LsmPlaylistNum = @2"
                                        + " and IpdBasedPlaylistItem.LsmSerialNum = @3"
                                        + " AND IpdBasedPlaylistItem.SQLStatus = @4"
                                        + " and IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID";

                    // _IpdPosition is a short, matching GetElemIpdPos, which reads IpdPosition
                    // back as a short.
                    rcg = iRemoteDb.Scalar<int?>(sSQLString, _IpdPosition, _numpls, _LsmSerialNum, (byte)CIPRemoteConstants.SQLStatus.ON);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                rcg = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                try
                {
                    if (iRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iRemoteDb);
                        iRemoteDb = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return rcg;
        }

        /// <summary>
        /// Returns the first element, starting at _ElemGuid, that is not a clip of one of the given types
        /// </summary>
        /// <param name="_ElemGuid">reference elem</param>
        /// <param name="_PlNum"> id of the parent playlist item</param>
        /// <param name="_ChannelNum">channel nb</param>
        /// <param name="_UmidOfNotManagedElemType">comma separated ids of the excluded clip types</param>
        /// <returns>the guid of the element found</returns>
        public ReturnCodeGeneric<Guid> FindPlaylistElemIdOnPos(Guid _ElemGuid, int _PlNum, int _ChannelNum, string _UmidOfNotManagedElemType)
        {
            // Guid.Empty with NOT_OK is returned unchanged when no element qualifies or the query
            // fails, so callers cannot tell those cases apart by the code alone.
            ReturnCodeGeneric<Guid> rcg = new ReturnCodeGeneric<Guid>(ReturnCode.NOT_OK, System.Guid.Empty);
            IInfraRemoteDb iRemoteDb = null;
            SqlDataReader oSQLReader = null;

            object result = null;

            try
            {

                iRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("FindPlaylistElemIdOnPos", m_LogType);
                if (iRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The four fixed values occupy @1 to @4 in this order. Any excluded type ids
                    // are appended after them, so their placeholders start at @5.
                    List<object> parameters = new List<object> { _ElemGuid, CIPRemoteConstants.SQLStatus.ON, _PlNum, _ChannelNum };
                    List<string> notManagedParams = new List<string>();
                    // A null input becomes an empty string, and empty entries are dropped. Each
                    // kept entry is trimmed of spaces, then of single quotes. For example, "'A',
                    // 'B',," gives "A" and "B" bound as @5 and @6. An entry made only of spaces
                    // survives the split and is bound as an empty string.
                    foreach (string umid in (_UmidOfNotManagedElemType ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        parameters.Add(umid.Trim().Trim('\''));
                        // parameters.Count after the Add equals the one-based position of the
                        // value just added. The first excluded id, added after the four fixed
                        // values, therefore gets "@5".
                        notManagedParams.Add("@" + parameters.Count);
                    }

                    // The subquery reads the reference element's [Left]. The outer query takes the
                    // first element by ipdposition whose [Left] is at least that value, is active,
                    // is not an excluded type, and is in the same item and channel. Because the
                    // test uses >=, the reference itself is returned when it qualifies. An unknown
                    // guid makes the subquery NULL, so no row matches.
                    if (iRemoteDb.Scalar(out result, "SELECT TOP 1 Guid FROM IpdBasedPlaylistElem WHERE [Left] >= (SELECT " +
                                                                            "[LEFT] from IpdBasedPlaylistElem where " +
                                                                            "Guid = @1) " +
                                                "AND SqlStatus = @2 " +
                                                             (notManagedParams.Count > 0 ? " AND ClipLouthID NOT in " +
                                                             "(" + string.Join(", ", notManagedParams) + ")" : string.Empty) +
                                                " AND IpdBasedPlaylistItemID = @3" +
                                                " AND Channel = @4" +
                                                " order by ipdposition", parameters.ToArray()) == ReturnCode.OK)
                    {
                        // A null or DBNull result means no row matched. In that case rcg keeps
                        // NOT_OK and Guid.Empty.
                        if (result != null && result != DBNull.Value)
                        {
                            rcg.ReturnValue = (Guid)result;
                            rcg.ReturnCode = ReturnCode.OK;
                        }
                    }
                }
                else
                {
                    rcg.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                rcg.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (oSQLReader != null)
                    {
                        oSQLReader.Dispose();
                        oSQLReader = null;
                    }
                    if (iRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iRemoteDb);
                        iRemoteDb = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return rcg;
        }


        /// <summary>
        /// Gets the IPD position of an element
        /// </summary>
        /// <param name="_ElemPlID">Playlist elem ID</param>
        /// <returns>the element position</returns>
        public ReturnCodeGeneric<int> GetElemIpdPos(int _ElemPlID)
        {
            // -1 is the value returned with NOT_OK whenever no position could be read.
            ReturnCodeGeneric<int> rcg = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            IInfraRemoteDb iRemoteDb = null;
            SqlDataReader oSQLReader = null;

            object result = null;

            try
            {

                iRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetElemIpdPos", m_LogType);
                if (iRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    if (iRemoteDb.Scalar(out result, "Select IpdPosition from IpdBasedPlaylistElem where ID = @1", _ElemPlID) == ReturnCode.OK)
                    {
                        // Only a boxed short (a smallint column) is accepted. A NULL, a missing
                        // row or any other type leaves NOT_OK and -1.
                        if (result != null && result != DBNull.Value && result is short)
                        {
                            // The value is unboxed to short before widening. Casting the boxed
                            // object straight to int would throw InvalidCastException.
                            rcg.ReturnValue = (int)(short)result;
                            rcg.ReturnCode = ReturnCode.OK;
                        }
                    }
                }
                else
                {
                    rcg.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                rcg.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (oSQLReader != null)
                    {
                        oSQLReader.Dispose();
                        oSQLReader = null;
                    }
                    if (iRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iRemoteDb);
                        iRemoteDb = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return rcg;
        }


        /// <summary>
        /// Returns the Guid of the element with the given row ID. An ID of zero or less never
        /// reaches the database.
        /// </summary>
        public ReturnCodeGeneric<Guid> GetGuidByID(int _ID)
        {
            // This object is returned as built for IDs of zero or less, and also when an exception
            // occurs before the Scalar result replaces it.
            ReturnCodeGeneric <Guid> rcg = new ReturnCodeGeneric<Guid>(Guid.Empty);
            IInfraRemoteDb iRemoteDb = null;

            try
            {
                if (_ID > 0)
                {
                    // No Status check is made here, so a disconnected handle is left to Scalar to
                    // report through the code it returns.
                    iRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
                    string sSQLString = "SELECT Guid FROM IpdBasedPlaylistElem WHERE ID = @1";
                    rcg = iRemoteDb.Scalar<Guid>(sSQLString, _ID);
                }
            }
            catch (Exception ex)
            {
                // The catch only logs the exception and does not reset rcg, so the caller receives
                // whatever rcg held when the exception was thrown.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (iRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iRemoteDb);
                        iRemoteDb = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return rcg;
        }

        /// <summary>
        /// Returns the Serial Numbers of the elements of the playlist item _IpdBasedPlaylistItemID
        /// </summary>
        /// <param name="_IpdBasedPlaylistItemID">ID of the element playlist item</param>
        /// <returns>list of serial Number</returns>
        public ReturnCodeGeneric<List<uint>> GetPlaylistElemsSerialNumbers(int _IpdBasedPlaylistItemID)
        {
            // ReturnValue stays null unless the select succeeds. When the handle is not connected,
            // the code stays NOT_OK rather than NONE_DATABASE_CONNECTED.
            ReturnCodeGeneric<List<uint>> rcg = new ReturnCodeGeneric<List<uint>>(ReturnCode.NOT_OK, null);
            string sSQLString = string.Empty;
            IInfraRemoteDb iRemoteDb = null;
            ReturnCode rc = ReturnCode.NOT_OK;
            SqlDataReader oSQLReader = null;

            try
            {
                iRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistElemsSerialNumbers", m_LogType);
                if (iRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {

                    // The comma join with AssetItem counts only elements whose AssetItemID points
                    // to an existing asset. DISTINCT makes each serial number appear once.
                    sSQLString = "SELECT DISTINCT IpdBasedPlaylistElem.LsmSerialNum FROM AssetItem" +
                                 ", IpdBasedPlaylistElem" +
                                 "  WHERE AssetItem.ID=IpdBasedPlaylistElem.AssetItemID" +
                                 " AND IpdBasedPlaylistItemID=@1";

                    rc = iRemoteDb.Select(out oSQLReader, sSQLString, _IpdBasedPlaylistItemID);
                    if (rc == ReturnCode.OK)
                    {
                        rcg.ReturnValue = new List<uint>();
                        while (oSQLReader.Read())
                        {
                            if (!oSQLReader.IsDBNull(0))
                            {
                                // The column is read as Int32 and cast to UInt32. In the default
                                // unchecked context a negative stored value wraps, so -1 becomes
                                // 4294967295.
                                rcg.ReturnValue.Add((UInt32)oSQLReader.GetInt32(0));
                            }
                        }
                        // OK is set only after every row has been read. A select that returns no
                        // rows yields OK with an empty list.
                        rcg.ReturnCode = ReturnCode.OK;
                    }

                    if (oSQLReader != null)
                    {
                        oSQLReader.Close();
                        oSQLReader = null;
                    }

                }
            }
            catch (Exception ex)
            {
                // The code is not changed here, so a failure mid-read leaves NOT_OK while
                // ReturnValue may already hold a partially filled list.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (oSQLReader != null)
                    {
                        oSQLReader.Close();
                        oSQLReader = null;
                    }
                    if (iRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iRemoteDb);
                        iRemoteDb = null;
                    }
                }
                catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            }

            return rcg;
        }

        /// <summary>
        /// Returns ipdbasedplaylistelem by guid
        /// </summary>
        /// <param name="_guid"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<IDAIpdBasedPlaylistElem> GetPlaylistElemByGuid(Guid _guid)
        {
            // This temporary element is used only to run SelectFromDB. It is destroyed in the
            // finally block whatever the outcome.
            IDAPrivateIpdBasedPlaylistElem playlistElem = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
            ReturnCodeGeneric<IDAIpdBasedPlaylistElem> rcg = new ReturnCodeGeneric<IDAIpdBasedPlaylistElem>(ReturnCode.NOT_OK, null);

            try
            {
                string where = string.Empty;

                where = "SELECT * FROM IpdBasedPlaylistElem WHERE Guid=@1";

                // The query selects every column, so mapping columns to element properties is left
                // entirely to SelectFromDB.
                ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> rcgPlaylist = playlistElem.SelectFromDB(where, new object[] { _guid }, false);
                // The code comes from the select as is, so a successful select that found no row
                // still reports OK.
                rcg.ReturnCode = rcgPlaylist;
                // Exactly one row is required. Zero or several matches leave ReturnValue null even
                // when the code is OK.
                if (rcgPlaylist && rcgPlaylist.ReturnValue.Count == 1)
                {
                    rcg.ReturnValue = rcgPlaylist.ReturnValue[0];

                    // A failure loading the identifiants does not change the code. The element is
                    // then returned without IdentifiantPlaylistElems set.
                    ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>> rcgIdf = GetIdentifiantPlaylistElem(rcg.ReturnValue);
                    if (rcgIdf)
                    {
                        rcg.ReturnValue.IdentifiantPlaylistElems = rcgIdf.ReturnValue;
                    }
                }
            }
            catch (Exception ex)
            {
                rcg.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                FactoryPrivate.Instance.Destroy(playlistElem);
            }

            return rcg;
        }


        /// <summary>
        /// Returns ipdbasedplaylistelem by elem guid and playlist item id
        /// </summary>
        /// <param name="_ipdBasedPLItemID"></param>
        /// <param name="_guid"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<IDAIpdBasedPlaylistElem> GetPlaylistElemByElemGuid(int _ipdBasedPLItemID, Guid _guid)
        {
            IDAPrivateIpdBasedPlaylistElem playlistElem = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
            ReturnCodeGeneric<IDAIpdBasedPlaylistElem> rcg = new ReturnCodeGeneric<IDAIpdBasedPlaylistElem>(ReturnCode.NOT_OK, null);

            try
            {
                string where = string.Empty;

                where = "SELECT * FROM IpdBasedPlaylistElem WHERE ElemGuid=@1" +
                         " AND IpdBasedPlaylistItemID=@2";

                ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> rcgPlaylist = playlistElem.SelectFromDB(where, new object[] { _guid, _ipdBasedPLItemID }, false);
                rcg.ReturnCode = rcgPlaylist;
                // As in the lookup above, zero or several matches leave ReturnValue null with the
                // select's code. Unlike that lookup, no identifiants are loaded here.
                if (rcgPlaylist && rcgPlaylist.ReturnValue.Count == 1)
                {
                    rcg.ReturnValue = rcgPlaylist.ReturnValue[0];
                }
            }
            catch (Exception ex)
            {
                rcg.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                FactoryPrivate.Instance.Destroy(playlistElem);
            }

            return rcg;
        }

        /// <summary>
        /// return the type of the element guid
        /// </summary>
        /// <param name="_elemGuid"></param>
        /// <param name="_plId"></param>
        /// <returns></returns>
        public CIPRemoteConstants.ElemPlsType GetElemTypeByElemGuid(Guid _elemGuid, int _plId)
        {
            // The `as` cast yields null if the factory returns a different transaction type, and
            // that null is passed to the overload. This wrapper owns the transaction and destroys
            // it in the finally block.
            PrivateDBTransaction dat = DataAccess.DAFactory.Instance.CreateIDADBTransaction("GetElemTypeByElemGuid") as PrivateDBTransaction;
            // Zero is returned whenever the overload does not report OK or throws, so a failed
            // lookup cannot be told apart from a type whose value is zero.
            CIPRemoteConstants.ElemPlsType elemType = 0;
            try
            {
                // The actual lookup runs in the overload that takes a transaction. Only an OK
                // result copies its value into elemType.
                ReturnCodeGeneric<CIPRemoteConstants.ElemPlsType> rcg = GetElemTypeByElemGuid(_elemGuid, _plId, dat);
                if (rcg == ReturnCode.OK)
                {
                    elemType = rcg.ReturnValue;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (dat != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(dat); dat = null;
                }
            }

            return elemType;
        }
        #endregion
        #endregion
    }
}
