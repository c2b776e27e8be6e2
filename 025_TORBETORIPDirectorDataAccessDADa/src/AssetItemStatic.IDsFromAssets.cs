/*
 * Looks up asset item rows and related IDs in the remote database: item IDs for lists of asset
 * IDs, asset and item pairs for item IDs, online items of one asset, fill and key partner clips,
 * single item IDs by key fields, the related SD clip of an item, and playlist archive details.
 * Each method creates its own IInfraRemoteDb through InfraFactoryDataAccess, runs one query (or
 * one per input ID), reads the rows into a ReturnCodeGeneric result and destroys the connection in
 * a finally block. Every result starts as NOT_OK, so a caller only sees OK after a query has
 * succeeded. Exceptions are logged under m_LogType and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class AssetItemStatic : IDAAssetItemStatic
    {
        #region Public Methods

        /// <summary>
        /// Returns the distinct IDs of online ItemSD asset items that belong to any asset in
        /// _AssetIDList, optionally limited to one mode. A null or empty list makes no database
        /// call and returns NOT_OK with an empty list.
        /// </summary>
        public ReturnCodeGeneric<List<int>> GetAssetItemIDFromAssetIDList(List<int> _AssetIDList, CIPRemoteConstants.Mode _SelectedMode)
        {
            // Starts as NOT_OK with an empty list, so every early exit and every caught exception
            // still gives the caller a non-null list.
            ReturnCodeGeneric<List<int>> AssetItemIDList = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, new List<int>());

            string SQL = string.Empty;
            IInfraRemoteDb iInfraRemoteDb = null;
            ReturnCode iReturnCode = ReturnCode.NOT_OK;

            SqlDataReader dataReader = null;
            try
            {
                // Without this guard the IN list below would be empty and the SQL invalid.
                if (_AssetIDList != null && _AssetIDList.Count > 0)
                {
                    iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDFromAssetIDList", m_LogType);
                    // When the connection is not up, no query is built and the caller gets
                    // NONE_DATABASE_CONNECTED.
                    if(iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        //Create the query.
                        SQL = "SELECT DISTINCT ID FROM AssetItem WHERE Type=" + (byte)CIPRemoteConstants.AssetItemType.ItemSD + " AND Online="+ (byte)CIPRemoteConstants.OnlineStatus.Online
                            +" AND AssetID IN (";
                        // The asset IDs are ints, so each one is written straight into the SQL
                        // text, followed by a comma and a space.
                        foreach(int itemIndex in _AssetIDList)
                        {
                            SQL += itemIndex + ", ";
                        }
                        // Cuts the last ", " and closes the list; for IDs 5 and 9 the text ends in
                        // "AssetID IN (5, 9)".
                        SQL = SQL.Substring(0 , SQL.Length-2) + ")";

                        // Mode ALL means no mode filter; any other mode adds its byte value as an
                        // extra condition.
                        if (_SelectedMode != CIPRemoteConstants.Mode.ALL)
                        {
                            SQL += " AND Mode=" + (byte)_SelectedMode;
                        }

                        iReturnCode = iInfraRemoteDb.Select(out dataReader, SQL);
                        // The Select code is copied even when it is not OK, so the caller sees why
                        // the query failed.
                        AssetItemIDList.ReturnCode = iReturnCode;

                        if (iReturnCode == ReturnCode.OK)
                        {
                            while(dataReader.Read())
                            {
                                AssetItemIDList.ReturnValue.Add(dataReader.GetInt32(0));
                            }

                            // Closing and nulling the reader here keeps the finally block from
                            // closing it a second time.
                            dataReader.Close();
                            dataReader = null;
                        }
                    }
                    else
                    {
                        AssetItemIDList.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception exception)
            {
                // If an exception is thrown while rows are read, the code already set to OK stays,
                // together with the IDs added so far.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                // Cleanup has its own try so that a failure while closing the reader or destroying
                // the connection is logged and does not replace the result.
                try
                {
                    if(dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if(iInfraRemoteDb != null)
                    {
                        // Each call creates its own connection through the factory and hands it
                        // back here, so no connection outlives the method.
                        InfraFactoryDataAccess.Instance.Destroy(iInfraRemoteDb);
                        iInfraRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                }
            }

            return AssetItemIDList;
        }

        /// <summary>
        /// Returns the distinct IDs of TECHNICAL mode asset items of the given assets, limited to
        /// ItemSD when _XT is set and to ProxyVideo when _Stream is set. If neither flag is set,
        /// nothing is queried and the result stays NOT_OK with an empty list.
        /// </summary>
        public ReturnCodeGeneric<List <int>> GetAssetItemIDsFromAssetIDs(List<int> _AssetIDs ,bool _XT, bool _Stream)
        {
            ReturnCodeGeneric<List<int>> AssetItemIDList = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, new List<int>()); ;

            string SQL = string.Empty;
            IInfraRemoteDb iInfraRemoteDb = null;
            ReturnCode iReturnCode = ReturnCode.NOT_OK;

            SqlDataReader dataReader = null;
            try
            {
                if(_XT || _Stream)
                {
                    // An empty asset list is a success with no IDs, and no connection is created;
                    // the finally block still runs, but it has nothing to release.
                    if (_AssetIDs.Count == 0)
                    {
                        AssetItemIDList.ReturnCode = ReturnCode.OK;
                        return AssetItemIDList;
                    }
                    iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemIDsFromAssetIDs", m_LogType);

                    //Create the query.
                    SQL = "SELECT DISTINCT ID FROM AssetItem WHERE Mode = @1 AND AssetID IN ( ";
                    foreach(int itemIndex in _AssetIDs)
                    {
                        SQL += itemIndex + ", ";
                    }
                    // Closes the asset list the same way as above and opens the list of item
                    // types.
                    SQL = SQL.Substring(0, SQL.Length - 2) + ") AND [Type] IN (";

                    // The type list holds ItemSD, ProxyVideo, or both, joined by " , " only when
                    // both flags are set; the check on _XT above keeps the list from ever being
                    // empty.
                    if (_XT)
                    {
                        SQL += (byte)CIPRemoteConstants.AssetItemType.ItemSD;
                    }
                    if (_Stream)
                    {
                        if (_XT)
                        {
                            SQL += " , ";
                        }
                        SQL += (byte)CIPRemoteConstants.AssetItemType.ProxyVideo;
                    }
                    SQL += ")";

                    // The one value passed here binds to @1 in the query, so this method only ever
                    // returns TECHNICAL mode items.
                    iReturnCode = iInfraRemoteDb.Select(out dataReader, SQL, CIPRemoteConstants.Mode.TECHNICAL);
                    AssetItemIDList.ReturnCode = iReturnCode;

                    if (iReturnCode == ReturnCode.OK)
                    {
                        // Replaces the starting list with a fresh one before rows are added.
                        AssetItemIDList.ReturnValue = new List<int>();
                        while(dataReader.Read())
                        {
                            AssetItemIDList.ReturnValue.Add(dataReader.GetInt32(0));
                        }

                        dataReader.Close();
                        dataReader = null;
                    }
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if(dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if(iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iInfraRemoteDb);
                        iInfraRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                }
            }

            return AssetItemIDList;
        }

        /// <summary>
        /// Maps item IDs to asset items carrying both AssetID and ID, with one item per row found;
        /// IDs that match no row are left out and the order follows the database. A null or empty
        /// list returns NOT_OK with an empty list.
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItem>> GetAssetItemAssetIDFromAssetItemIDList(List<int> _AssetItemIDList)
        {
            ReturnCodeGeneric<List<IDAAssetItem>> AssetIDItemIDList = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, new List<IDAAssetItem>());

            string SQL = string.Empty;
            IInfraRemoteDb iInfraRemoteDb = null;
            ReturnCode iReturnCode = ReturnCode.NOT_OK;

            SqlDataReader dataReader = null;
            IDAAssetItem assetItem = null;
            try
            {
                if (_AssetItemIDList != null && _AssetItemIDList.Count > 0)
                {
                    iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemAssetIDFromAssetItemIDList", m_LogType);
                    if(iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        //Create the query.
                        string idList = String.Join(",", _AssetItemIDList);
                        SQL = "SELECT AssetID, ID FROM AssetItem WHERE ID IN ("+ idList +")";

                        iReturnCode = iInfraRemoteDb.Select(out dataReader, SQL);
                        AssetIDItemIDList.ReturnCode = iReturnCode;

                        if (iReturnCode == ReturnCode.OK)
                        {
                            while(dataReader.Read())
                            {
                                // A new item is created for every row, so no two entries in the
                                // list share the same object.
                                assetItem = DataAccess.DAFactory.Instance.CreateIDAAssetItem("GetAssetItemAssetIDFromAssetItemIDList");
                                // A NULL column leaves that property at whatever value the factory
                                // gave the new item.
                                if(!dataReader.IsDBNull(0))
                                {
                                    assetItem.AssetID.Value = dataReader.GetInt32(0);
                                }
                                if(!dataReader.IsDBNull(1))
                                {
                                    assetItem.ID.Value = dataReader.GetInt32(1);
                                }
                                AssetIDItemIDList.ReturnValue.Add(assetItem);
                            }
                            dataReader.Close();
                            dataReader = null;
                        }
                    }
                    else
                    {
                        AssetIDItemIDList.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                try
                {
                    if(dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if(iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iInfraRemoteDb);
                        iInfraRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                }
            }
            return AssetIDItemIDList;
        }

        /// <summary>
        /// Returns the online items of one asset in one mode, either of a single type or of every
        /// type sorted by type in descending order. It can also leave out HD items whose remote
        /// master copy is still growing. The query runs through SelectFromDB on a private asset
        /// item, so this method opens no connection itself.
        /// </summary>
        public ReturnCodeGeneric<List<IDAAssetItem>> GetOnlineAssetItemsFromAsset (int _AssetID, CIPRemoteConstants.Mode _Mode, CIPRemoteConstants.AssetItemType _AssetItemType, bool _TakeCareOfType, bool _excludeGrowingFiles)
        {
            // The list starts as null here, unlike in the ID lookups above, so a caller must check
            // for null when an exception is caught.
            ReturnCodeGeneric<List<IDAAssetItem>> assetItemList = new ReturnCodeGeneric<List<IDAAssetItem>>(ReturnCode.NOT_OK, null);

            string SQL = string.Empty;

            try
            {
                IDAPrivateAssetItem assetItem = FactoryPrivate.Instance.CreateAssetItem();

                // The outer join pulls in, for each item, any online remote master item that
                // shares its MediaItemID; ToString("D") writes the enum's number rather than its
                // name.
                SQL = "SELECT AI1.* FROM AssetItem AI1 "
                    + "LEFT OUTER JOIN AssetItem AI2 ON AI1.MediaItemID=AI2.MediaItemID AND AI2.Online=@2"
                    + " AND AI2.IsMaster=" + CIPRemoteConstants.AssetItemMaster.Remote.ToString("D");
                // @2 is used both in the join and in the WHERE clause, so one online value
                // controls both.
                SQL += " WHERE AI1.AssetID=@1 AND AI1.Online=@2 AND AI1.Mode=@3";

                // An item is kept when it is not ItemHD, or when it has no matching remote master
                // (DiffStatus NULL), or when the master's DiffStatus is neither Copying nor
                // Deleting. An HD item whose master is still copying is dropped.
                if (_excludeGrowingFiles)
                {
                    SQL += string.Format(
                        " AND (AI1.Type <> {0:D} OR AI2.DiffStatus IS NULL OR (AI2.DiffStatus <> {1:D} AND AI2.DiffStatus <> {2:D}))",
                        CIPRemoteConstants.AssetItemType.ItemHD,
                        CIPRemoteConstants.LsmClipStatus.Copying,
                        CIPRemoteConstants.LsmClipStatus.Deleting);
                }
                // The type filter and the ORDER BY go last, after the optional exclusion clause,
                // because ORDER BY must close the statement.
                if(_TakeCareOfType)
                {
                    SQL += " AND AI1.Type=" + (byte)_AssetItemType;
                }
                else
                {
                    SQL += " ORDER BY AI1.Type DESC";
                }

                // The array fills @1, @2 and @3 in that order: asset ID, the Online byte and the
                // mode byte.
                assetItemList = assetItem.SelectFromDB(SQL, new object[] { _AssetID, (byte)CIPRemoteConstants.OnlineStatus.Online, (byte)_Mode }, true);
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }

            return assetItemList;
        }

        /// <summary>
        /// Expands a list of item IDs with their fill and key partners: for each ID it adds the ID
        /// itself and then every other item whose asset shares the same FillAndKeyID, without
        /// adding any ID twice. For IDs [10] where item 10's asset has FillAndKeyID 4 and items 11
        /// and 12 share it, the result is [10, 11, 12].
        /// </summary>
        public ReturnCodeGeneric<List<int>> GetFillKeyClips(List<int> _assetItemIDs)
        {
            ReturnCodeGeneric<List<int>> assetItemList = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);

            string SQL = string.Empty;
            IInfraRemoteDb iInfraRemoteDb = null;
            ReturnCode iReturnCode = ReturnCode.NOT_OK;

            SqlDataReader dataReader = null;
            try
            {
                iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFillKeyClips", m_LogType);
                if (iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    List<int> returnValue = new List<int>();
                    // The inner query finds the FillAndKeyID of the asset that owns item @1, and
                    // the outer query returns the other items of every asset with that value. A
                    // NULL FillAndKeyID matches nothing, so that item comes back alone.
                    SQL = "SELECT AI1.ID FROM AssetItem AI1, Asset A1, " 
                        + "(SELECT Asset.FillAndKeyID FROM AssetItem INNER JOIN Asset ON Asset.ID=AssetItem.AssetID "
                            + "WHERE AssetItem.ID = @1) As A2 "
                        + "WHERE AI1.AssetID=A1.ID AND A1.FillAndKeyID = A2.FillAndKeyID AND AI1.ID != @1";

                    // The same SQL runs once per input ID, reusing one connection for the whole
                    // loop.
                    int assetItemCount = _assetItemIDs.Count;

                    for (int i = 0; i < assetItemCount; i++)
                    {
                        iReturnCode = iInfraRemoteDb.Select(out dataReader, SQL, _assetItemIDs[i]);
                        if (iReturnCode != ReturnCode.OK)
                        {
                            // The first failed query stops the loop; the check after it then
                            // leaves the result as NOT_OK with a null list and no partial IDs.
                            break;
                        }
                        
                        // The input ID is added even when no partner is found, so every ID
                        // processed stays in the result.
                        if (!returnValue.Contains(_assetItemIDs[i]))//used for fill key select
                        {
                            returnValue.Add(_assetItemIDs[i]);
                        }

                        while (dataReader.Read())
                        {
                            int returnClipId = dataReader.GetInt32(0);
                            // Contains keeps the list free of duplicates when two input IDs share
                            // the same partners, and keeps the order in which IDs were first seen.
                            if (!returnValue.Contains(returnClipId))
                            {
                                returnValue.Add(returnClipId);
                            }
                        }
                        dataReader.Close();
                        dataReader = null;
                    }

                    // With an empty input list the loop never runs, so the code stays NOT_OK and
                    // the list stays null even though the database is connected.
                    if (iReturnCode == ReturnCode.OK)
                    {
                        assetItemList.ReturnValue = returnValue;
                        assetItemList.ReturnCode = ReturnCode.OK;
                    }
                }
                else
                {
                    assetItemList.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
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
                    if (iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iInfraRemoteDb);
                        iInfraRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                }
            }
            return assetItemList;
        }

        /// <summary>
        /// Returns the ID of one item that matches an LSM number, clip ID and camera, or null when
        /// none matches. The query has no ORDER BY, so when several rows match, the query does not
        /// fix which one comes back.
        /// </summary>
        public ReturnCodeGeneric<int?> GetAssetItemByLsmNumLsmIdCamera(int _LsmNumUser, short _ClipID, char _Camera)
        {
            ReturnCodeGeneric<int?> toReturn = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            toReturn.ReturnCode = ReturnCode.NOT_OK;

            string SQL = string.Empty;
            IInfraRemoteDb iInfraRemoteDb = null;
            try
            {
                iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetRelatedClip", m_LogType);
                if (iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    SQL = "SELECT TOP 1 AssetItem.ID FROM AssetItem WHERE LsmNum = @1 and LsmID = @2 and Camera=@3";
                    // Scalar returns a complete ReturnCodeGeneric, which replaces the starting
                    // result along with its code and value.
                    toReturn = iInfraRemoteDb.Scalar<int?>(SQL, _LsmNumUser, _ClipID, _Camera);
                }
                else
                {
                    toReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                // After an exception the result is reset to NOT_OK and null, so no value set by
                // Scalar before the failure is passed on.
                toReturn = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                try
                {
                    if (iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iInfraRemoteDb);
                        iInfraRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Returns the ID of one item of the asset with the given role and mode, or null when none
        /// matches.
        /// </summary>
        public ReturnCodeGeneric<int?> GetAssetItemId(int _AssetID, CIPRemoteConstants.Mode _mode, CIPRemoteConstants.Role _role)
        {
            ReturnCodeGeneric<int?> toReturn = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            toReturn.ReturnCode = ReturnCode.NOT_OK;

            string SQL = string.Empty;
            IInfraRemoteDb iInfraRemoteDb = null;
            try
            {
                iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetRelatedClip", m_LogType);
                if (iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    SQL = "SELECT Top 1 Assetitem.ID FROM Assetitem WHERE Assetitem.AssetID = @1"
                            + " AND AssetItem.Role = @2 AND AssetItem.Mode = @3";

                    // The argument order (asset, role, mode) has to match @1, @2 and @3 in the
                    // SQL, not the order of the method's parameters.
                    toReturn = iInfraRemoteDb.Scalar<int?>(SQL, _AssetID, _role, _mode);
                }
                else
                {
                    toReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                toReturn = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                try
                {
                    if (iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iInfraRemoteDb);
                        iInfraRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                }
            }
            return toReturn;
        }

        public ReturnCodeGeneric<int?> GetAssetItemId(int _AssetID, CIPRemoteConstants.Mode _mode,
            CIPRemoteConstants.Role _role, CIPRemoteConstants.AssetItemType _type)
        {
            ReturnCodeGeneric<int?> toReturn = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            toReturn.ReturnCode = ReturnCode.NOT_OK;

            string SQL = string.Empty;
            IInfraRemoteDb iInfraRemoteDb = null;
            try
            {
                iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetRelatedClip", m_LogType);
                if (iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    SQL = "SELECT Top 1 Assetitem.ID FROM Assetitem WHERE Assetitem.AssetID = @1"
                        + " AND AssetItem.Role = @2 AND AssetItem.Mode = @3 AND AssetItem.Type = @4";

                    toReturn = iInfraRemoteDb.Scalar<int?>(SQL, _AssetID, _role, _mode, _type);
                }
                else
                {
                    toReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                toReturn = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            }
            finally
            {
                try
                {
                    if (iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iInfraRemoteDb);
                        iInfraRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Returns the ID of an online ItemSD item in the given mode that belongs to the same asset
        /// as _assetItemID. It gives NOT_OK and -1 when no row matches or the ID column is NULL.
        /// The given item itself can be returned when it meets these conditions.
        /// </summary>
        public ReturnCodeGeneric<int> GetRelatedClip(int _assetItemID, CIPRemoteConstants.Mode _mode)
        {
            ReturnCodeGeneric<int> toReturn = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);

            string SQL = string.Empty;
            IInfraRemoteDb iInfraRemoteDb = null;
            ReturnCode iReturnCode = ReturnCode.NOT_OK;
            SqlDataReader dataReader = null;

            try
            {
                iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetRelatedClip", m_LogType);
                if (iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The inner query turns the item ID into its AssetID, and the outer query
                    // looks for a matching item of that asset.
                    SQL = "SELECT AI2.ID "
                        + "FROM AssetItem AI2,(SELECT AssetID FROM AssetItem WHERE ID = @1) AI1 "
                        + "WHERE AI1.AssetID = AI2.AssetID AND AI2.Type = @2 AND AI2.Online = @3 AND AI2.Status = @4 "
                        + "AND AI2.Mode = @5";

                    iReturnCode = iInfraRemoteDb.Select(out dataReader, SQL, _assetItemID, CIPRemoteConstants.AssetItemType.ItemSD,
                        CIPRemoteConstants.OnlineStatus.Online, CIPRemoteConstants.SQLStatus.Online, _mode);

                    // Only the first row is read; short-circuiting means Read is only called when
                    // the query succeeded.
                    if ((iReturnCode == ReturnCode.OK) && dataReader.Read() && !dataReader.IsDBNull(0))
                    {
                        toReturn.ReturnValue = dataReader.GetInt32(0);

                        toReturn.ReturnCode = ReturnCode.OK;
                    }

                    // The reader may be null when Select did not succeed, so it is only closed
                    // when it exists.
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                else
                {
                    toReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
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

                    if (iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iInfraRemoteDb);
                        iInfraRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Reads the user number, LSM playlist number, audio output count and storage serial number
        /// of one playlist item and wraps them in a playlist archive info object. The inner join on
        /// the serial number means a playlist whose storage is not found returns NOT_OK with a null
        /// value.
        /// </summary>
        public ReturnCodeGeneric<IDAPlaylistArchiveInfo> GetPlaylistInfoArchive(int _playlistID)
        {
            ReturnCodeGeneric<IDAPlaylistArchiveInfo> toReturn =
                new ReturnCodeGeneric<IDAPlaylistArchiveInfo>(ReturnCode.NOT_OK, null);

            string SQL = string.Empty;
            IInfraRemoteDb iInfraRemoteDb = null;
            ReturnCode iReturnCode = ReturnCode.NOT_OK;
            SqlDataReader dataReader = null;

            try
            {
                iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(
                    "GetPlaylistInfoArchive", m_LogType);
                if (iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    SQL = "SELECT NumUser,LsmPlaylistNum, NbOutputAudio, SerialNumber "
                        + "FROM IpdBasedPlaylistItem "
                        + "INNER JOIN Storage ON IpdBasedPlaylistItem.LsmSerialNum = Storage.SerialNumber "
                        + "WHERE IpdBasedPlaylistItem.ID = @1";

                    iReturnCode = iInfraRemoteDb.Select(out dataReader, SQL, _playlistID);

                    if ((iReturnCode == ReturnCode.OK) && dataReader.Read())
                    {
                        // NumUser and LsmPlaylistNum are read with no NULL check, so those columns
                        // must hold a byte and a short.
                        byte NumUser = dataReader.GetByte(0);
                        short LsmPlaylistNum = dataReader.GetInt16(1);
                        // -1 and 0 are the values passed on when the audio count or the serial
                        // number is NULL.
                        short NbOutputAudio = -1;
                        int LsmSerialNumber = 0;
                        if (!dataReader.IsDBNull(2))
                        {
                            NbOutputAudio = dataReader.GetInt16(2);
                        }
                        if (!dataReader.IsDBNull(3))
                        {
                            LsmSerialNumber = dataReader.GetInt32(3);
                        }

                        // The four values go to the factory in the same order as the SELECT
                        // columns.
                        toReturn.ReturnValue = FactoryPrivate.Instance.CreatePlaylistArchiveInfo(NumUser, LsmPlaylistNum, NbOutputAudio, LsmSerialNumber);

                        toReturn.ReturnCode = ReturnCode.OK;
                    }

                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                else
                {
                    toReturn.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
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

                    if (iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(iInfraRemoteDb);
                        iInfraRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                }
            }
            return toReturn;
        }

        #endregion
    }
}
