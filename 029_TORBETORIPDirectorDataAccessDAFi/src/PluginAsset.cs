/*
 * Builds and runs the SQL filters behind an asset list grid, keeping every condition in the
 * inherited m_SQLWhere and m_SQLFrom collections tagged by DAFiltersOrigin. That tagging lets one
 * group be removed and rebuilt without touching the others. The constructor sets the permanent
 * parts: the data classes, the user's asset-item restriction and the asset-to-assetitem join. A
 * selection Hashtable of bin, storage, thesaurus page or network keys is later turned into
 * External filters. The id probe and the combo, quick-text and timecode searches turn tokens into
 * Asset ID subqueries. Code that changes the shared m_SQLWhere in place takes a Monitor lock on it
 * first.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Adds asset-specific filters on top of PluginGrid; the two flags below are the only state the
    /// class holds itself, everything else lives in inherited members.
    /// </summary>
    class PluginAsset : PluginGrid, IDAPluginAsset
    {
        /// <summary>
        /// Set once a TC-in range condition has been emitted in the current quick text search, so
        /// later FRAME tokens on the TC-in columns add nothing; cleared by
        /// FilterQuickTextSearchInternalClear.
        /// </summary>
        private Boolean m_TCIn;
        /// <summary>
        /// Set once a limit range condition has been emitted in the current quick text search, so
        /// later FRAME tokens on the limit columns add nothing; cleared by
        /// FilterQuickTextSearchInternalClear.
        /// </summary>
        private Boolean m_Limit;

        /// <summary>
        /// Passes PluginGrid the asset plugin and element types together with the Asset, ID,
        /// Asset.Name and ASC texts, the constant 2, the caller's data and the bin flag.
        /// </summary>
        public PluginAsset(Hashtable _Datas, Boolean _isBin)
            : base(CIPRemoteConstants.PluginGridType.PLUGIN_GRID_ASSET, DAElementType.DA_ELEM_ASSET, "Asset", "ID", "Asset.Name", "ASC", 2, _Datas, _isBin)
        {
            try
            {
                // True when the caller did not ask to hide asset items and either asked to show
                // them or the grid is a bin; e.g. a table holding only VisibleAssetItem gives
                // true, one that also holds NeverDisplaySubDataClassAssetItem gives false.
                Boolean subdataclassassetitem = (!_Datas.Contains("NeverDisplaySubDataClassAssetItem") && ((_Datas != null && _Datas.Contains("VisibleAssetItem")) || this.IsBin));

                // The asset data class is added first, so it is always at index 0, which the casts
                // at the end of the constructor rely on.
                m_DataClass.Add(FactoryPrivate.Instance.CreateIDADataClassAsset(m_CurrentPlugin, 0, false, 0, m_IsBin, false));
                if (subdataclassassetitem)
                {
                    // The asset-item sub class is added second, so it sits at index 1 only when
                    // the flag above is set.
                    m_DataClass.Add((IDADataClass)FactoryPrivate.Instance.CreateIDADataClassAssetItem(m_CurrentPlugin, 1, true, 1, m_IsBin));
                }

                // Check what media the user is allowed to see: Asset item clause
                if (!DAStatic.Instance.UserManager.IsUserAdmin)
                {
                    // Non-admin users get the user manager's asset-item clause under the Others
                    // origin, which the External clean-up in CalculateWhere does not remove, so
                    // the restriction stays in place across every refilter.
                    m_SQLWhere.Add(DAFiltersOrigin.Others, DAStatic.Instance.UserManager.AssetItemClause);
                }

                // The asset-item join is added for every user, since the Others clause and the
                // AssetItem conditions built in CalculateWhere refer to the AssetItem table.
                FactoryPrivate.Instance.ColumnFactory.SetJointure(m_MainTableName, "assetitem", DAFiltersOrigin.Others, m_SQLFrom);

                // Tells the asset data class whether its item sub class was registered, matching
                // the optional Add above.
                if (subdataclassassetitem)
                {
                    ((DataClassAsset)m_DataClass.Get(0)).IsVisibleAssetItem = true;
                }
                else
                {
                    ((DataClassAsset)m_DataClass.Get(0)).IsVisibleAssetItem = false;
                }
            }
            catch (Exception _e)
            {
                // Construction errors are logged and swallowed, so the object can be left with
                // only part of its data classes and filters.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Recomputes the selection filters: base filters first, then the External-origin WHERE and
        /// FROM parts are cleared and rebuilt from the keys in _datas.
        /// </summary>
        public override void CalculateWhere(Hashtable _datas)
        {
            string storage;
            int iTypeBankID;
            int iBankID;
            int iPage;
            UInt32 ipStart;
            UInt32 ipEnd;
            // Monitor.Enter sets this only once the lock is held, so the finally block releases
            // the lock only if it was really taken.
            bool lockTaken = false;
            try
            {
                // The base filters are computed before the lock is taken, so only the External
                // rebuild below is serialised on m_SQLWhere.
                base.CalculateWhere(_datas);
                // WCanBeDisplayed locks the same object while it adds and removes its temporary id
                // filter; holding the lock here keeps the two from interleaving.
                System.Threading.Monitor.Enter(m_SQLWhere, ref lockTaken);
                {

                    // Which assets to show (online, offline or both) ?
                    m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.External);
                    // Both the WHERE and FROM External groups are dropped so that each call starts
                    // from scratch; without this, joins and conditions from the previous selection
                    // would pile up with the new ones.
                    m_SQLFrom.RemoveFilterAll(DAFiltersOrigin.External);

                    // With offline hidden only online asset items qualify; the other branch keeps
                    // the online test and ORs in items matching the Type and Status condition,
                    // whatever their online flag.
                    if (!ShowOffline)  // Show only onp-line asset
                    {
                        m_SQLWhere.Add(DAFiltersOrigin.External, "(AssetItem.Online = " + (byte)CIPRemoteConstants.OnlineStatus.ONLINE + ")");
                    }
                    else  // Show both on-line and off-line assets
                    {
                        m_SQLWhere.Add(DAFiltersOrigin.External, "(AssetItem.Online = " + (byte)CIPRemoteConstants.OnlineStatus.ONLINE + " OR (AssetItem.Type = 2 AND AssetItem.Status < 128))");
                    }

                    // Which assets to show (essence, placeholder or both) ?
                    if (ShowMode != CIPRemoteConstants.Mode.ALL)
                        m_SQLWhere.Add(DAFiltersOrigin.External, string.Format("(AssetItem.Mode IN ({0:d}, {1:d}))", this.ShowMode, CIPRemoteConstants.Mode.ALL));

                    // Check not in playlist
                    if (_datas.ContainsKey("NotInPlaylistItemID"))
                    {
                        // The playlist item ids pass through ToNumericList, so "12, 7" becomes
                        // "12,7", while a non-numeric part throws into the catch below and ends
                        // the rebuild at this point.
                        m_SQLWhere.Add(DAFiltersOrigin.External, "(NOT EXISTS(SELECT 0 FROM IpdBasedPlaylistElem WHERE IpdBasedPlaylistElem.AssetID=AssetItem.AssetID AND IpdBasedPlaylistItemID IN(" + ToNumericList(_datas["NotInPlaylistItemID"]) + ")))");
                    }

                    // Selection filters are built only when _datas holds more than one key; a
                    // single entry leaves just the online, mode and playlist conditions.
                    if (_datas != null && _datas.Count > 1)
                    {
                        // Show only asset inside the current storage or playlist
                        //
                        if (IsBin)
                        {
                            if (_datas.ContainsKey("ID"))
                            {
                                // IDGroup is set as a side effect and keeps the last bin id passed
                                // in, including zero or negative values.
                                IDGroup = Convert.ToInt32(_datas["ID"]);
                                if (IDGroup > 0) // root storage page or bank selected
                                {
                                    // Joins asset to binelem so the BinElem conditions below can
                                    // be evaluated.
                                    FactoryPrivate.Instance.ColumnFactory.SetJointure("asset", "binelem", DAFiltersOrigin.External, this.m_SQLFrom);
                                    
                                    // BinType is compared as text against the integer value of
                                    // DA_BIN, so the key matches whether it holds that number
                                    // boxed as an int or as a string.
                                    if (_datas["BinType"].ToString() == ((int)CIPRemoteConstants.BinType.DA_BIN).ToString())
                                    {
                                        // DA_BIN keeps only assets placed directly in the chosen
                                        // bin, and the BinClause subquery also requires that bin
                                        // to be one the user may see.
                                        m_SQLWhere.Add(DAFiltersOrigin.External, "BinElem.BinID = " + IDGroup.ToString() + " AND " +
                                                                            "BinElem.BinID IN (SELECT ID FROM Bin WHERE " + DAStatic.Instance.UserManager.BinClause + ")");
                                    }
                                    else
                                    {
                                        // Other bin types search a subtree: b1 qualifies when its
                                        // Left/Right interval lies inside b2's, e.g. b2 with Left
                                        // 4 and Right 11 takes rows 4/11, 5/6 and 7/10 but not
                                        // 12/13, so the bin itself and all its descendants count.
                                        m_SQLWhere.Add(DAFiltersOrigin.External, "BinElem.BinID IN (SELECT b1.ID FROM Bin b1 WHERE EXISTS" +
                                                                                "(SELECT 0 FROM Bin b2 WHERE b2.ID = " + IDGroup + " AND " +
                                                                                "b1.[Left]>=b2.[Left] AND b1.[Right]<=b2.[Right])) AND " +
                                                                                "BinElem.BinID IN (SELECT ID FROM Bin WHERE " + DAStatic.Instance.UserManager.BinClause + ")");
                                    }
                                }
                                else  // no bank no page selected
                                {
                                    // With no bin chosen, any asset that is an asset element of
                                    // some bin visible to the user is listed; no binelem join is
                                    // added here, so this is a plain subquery on Asset.ID.
                                    m_SQLWhere.Add(DAFiltersOrigin.External, "(Asset.ID IN (SELECT BinElem.ElemID FROM BinElem WHERE BinElem.ElemType = " + 
                                        ((int)CIPRemoteConstants.BinElemType.DA_ELEM_ASSET).ToString() + " AND BinElem.BinID IN (SELECT ID FROM Bin WHERE " + DAStatic.Instance.UserManager.BinClause + ")))");
                                }
                            }
                        }
                        else
                        {
                            if (_datas.ContainsKey("Storage"))
                            {
                                // Storage is matched against enum member names via ToString, so
                                // the key works whether it holds the enum value itself or its name
                                // as text.
                                storage = _datas["Storage"].ToString();
                                if (storage == CIPRemoteConstants.StorageType.THESAURUS.ToString())
                                {
                                    FactoryPrivate.Instance.ColumnFactory.SetJointure("asset", "assetitem", DAFiltersOrigin.External, this.m_SQLFrom);
                                    // Thesaurus browsing is restricted to EXTERNAL asset items
                                    // before any page or id narrowing.
                                    m_SQLWhere.Add(DAFiltersOrigin.External, "(AssetItem.Type = " + (byte)CIPRemoteConstants.AssetItemType.EXTERNAL + ")");
                                    if (_datas.ContainsKey("Page"))
                                    {
                                        iBankID = -1;
                                        // Page and Bank become a half-open LsmID range from iPage
                                        // up to but excluding iBankID; page 10 maps to a start of
                                        // 0 instead of 1000.
                                        iPage = Convert.ToInt32(_datas["Page"].ToString());
                                        if (iPage == 10)
                                        {
                                            iPage = 0;
                                        }
                                        else
                                        {
                                            iPage = iPage * 100;
                                        }
                                        // e.g. Page 3 with Bank 4 gives iPage 300 + 40 = 340 and
                                        // iBankID 350, so LsmID 340 to 349; Page 3 alone gives 300
                                        // to 399; Page 10 alone gives 0 to 99, from which the
                                        // query then drops LsmID 0.
                                        if (_datas.ContainsKey("Bank"))
                                        {
                                            iPage = iPage + Convert.ToInt32(_datas["Bank"].ToString()) * 10;
                                            iBankID = iPage + 10;
                                        }
                                        else
                                        {
                                            iBankID = iPage + 100;
                                        }
                                        // The storage serial number comes from ID through
                                        // Convert.ToInt64, while iPage and iBankID are
                                        // concatenated into the format text itself since they are
                                        // already integers.
                                        m_SQLWhere.Add(DAFiltersOrigin.External, String.Format("(AssetItem.AssetID IN (SELECT AssetItem.AssetID FROM AssetItem WHERE AssetItem.LsmSerialNum = {0} AND AssetItem.Type = {1} AND AssetItem.LsmID >= " + iPage + " AND AssetItem.LsmID < " + iBankID + " AND AssetItem.LsmID <> 0))", Convert.ToInt64(_datas["ID"]).ToString(), (byte)CIPRemoteConstants.AssetItemType.EXTERNAL));
                                    }
                                    else if (_datas.ContainsKey("ID"))
                                    {
                                        // Without a Page, every external item with that storage
                                        // serial number qualifies, with no LsmID bounds.
                                        m_SQLWhere.Add(DAFiltersOrigin.External, String.Format("(AssetItem.AssetID IN (SELECT AssetItem.AssetID FROM AssetItem WHERE AssetItem.LsmSerialNum = {0} AND AssetItem.Type = {1}))", Convert.ToInt64(_datas["ID"]).ToString(), (byte)CIPRemoteConstants.AssetItemType.EXTERNAL));
                                    }
                                }
                                else if (storage == CIPRemoteConstants.StorageType.FOLDER.ToString() && _datas.ContainsKey("Online"))
                                {
                                    // Reached only when Storage is FOLDER and an Online key is
                                    // present; folder browsing is restricted to INTERNAL asset
                                    // items.
                                    FactoryPrivate.Instance.ColumnFactory.SetJointure("asset", "assetitem", DAFiltersOrigin.External, this.m_SQLFrom);
                                    m_SQLWhere.Add(DAFiltersOrigin.External, "(AssetItem.Type = " + (byte)CIPRemoteConstants.AssetItemType.INTERNAL + ")");
                                    // storage is reused to hold the Online value, which is matched
                                    // against the literal texts ONLINE and OFFLINE; any other
                                    // value leaves only the INTERNAL type condition.
                                    storage = _datas["Online"].ToString();
                                    if (!_datas.ContainsKey("ID"))
                                    {
                                        // With no folder ID, a whole online or offline side is
                                        // shown, selected by both the Accessible flag and the
                                        // storage state.
                                        if (storage == "ONLINE")
                                        {
                                            FactoryPrivate.Instance.ColumnFactory.SetJointure("asset", "storage", DAFiltersOrigin.External, this.m_SQLFrom);
                                            m_SQLWhere.Add(DAFiltersOrigin.External, "(Storage.Accessible = 1)");
                                            m_SQLWhere.Add(DAFiltersOrigin.External, "(Storage.State = " + (byte)CIPRemoteConstants.StorageState.DA_DC_STORAGE_READY + ")");
                                        }
                                        else if (storage == "OFFLINE")
                                        {
                                            FactoryPrivate.Instance.ColumnFactory.SetJointure("asset", "storage", DAFiltersOrigin.External, this.m_SQLFrom);
                                            m_SQLWhere.Add(DAFiltersOrigin.External, "(Storage.Accessible = 0)");
                                            m_SQLWhere.Add(DAFiltersOrigin.External, "(Storage.State = " + (byte)CIPRemoteConstants.StorageState.DA_DC_STORAGE_UNREACHABLE + ")");
                                        }
                                    }
                                    else
                                    {
                                        // With an ID, the directory and all its sub-directories
                                        // are searched: a row passes when its Left/Right pair lies
                                        // within that directory's, e.g. bounds 10 and 20 admit a
                                        // row with Left 12 and Right 13.
                                        FactoryPrivate.Instance.ColumnFactory.SetJointure("asset", "directory", DAFiltersOrigin.External, this.m_SQLFrom);
                                        m_SQLWhere.Add(DAFiltersOrigin.External, "(Directory.[Left] >= (SELECT Directory.[Left] FROM Directory WHERE Directory.ID = " + Convert.ToInt64(_datas["ID"]).ToString() + "))");
                                        m_SQLWhere.Add(DAFiltersOrigin.External, "(Directory.[Right] <= (SELECT Directory.[Right] FROM Directory WHERE Directory.ID = " + Convert.ToInt64(_datas["ID"]).ToString() + "))");
                                    }
                                }
                                else if (storage == "Network")
                                {
                                    // ID holds an unsigned 32-bit network value; how many of its
                                    // low bytes are zero picks the size of the block searched.
                                    ipStart = Convert.ToUInt32(_datas["ID"]);
                                    ipEnd = ipStart;

                                    // e.g. ipStart 50331648 (3 × 16777216) gives ipEnd 67108863,
                                    // 196608 (3 × 65536) gives 262143, 768 gives 1023; the largest
                                    // block is tested first because a multiple of 16777216 is also
                                    // a multiple of 65536 and of 256.
                                    if ((ipStart % (256 * 256 * 256)) == 0)
                                        ipEnd += 16777216;
                                    else if ((ipStart % (256 * 256)) == 0)
                                        ipEnd += 65536;
                                    else if ((ipStart % 256) == 0)
                                        ipEnd += 256;

                                    // Subtracting one makes the end the last value of the block,
                                    // as BETWEEN includes both bounds.
                                    ipEnd -= 1;

                                    FactoryPrivate.Instance.ColumnFactory.SetJointure("asset", "assetitem", DAFiltersOrigin.External, this.m_SQLFrom);
                                    // Keeps assets having an item whose serial number belongs to a
                                    // storage whose NetworkID falls in the computed block.
                                    m_SQLWhere.Add(DAFiltersOrigin.External, "(AssetItem.AssetID IN (SELECT AssetItem.AssetID FROM AssetItem WHERE AssetItem.Type = 1 AND " +
                                                                        " AssetItem.LsmSerialNum IN (SELECT Storage.SerialNumber FROM Storage WHERE" +
                                                                        " Storage.NetworkID BETWEEN " + ipStart.ToString() + " AND " + ipEnd.ToString() + ")))");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                // Any conversion or lookup failure is logged and ends the rebuild with only the
                // External filters added so far; the finally below still releases the lock.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally { if (lockTaken) System.Threading.Monitor.Exit(m_SQLWhere); }
        }

        /// <summary>
        /// Keeps only integer text in a comma-separated id list: each part is trimmed and
        /// round-tripped through Int64, e.g. " 4, 015" becomes "4,15"; an empty part, as from a
        /// null value or a trailing comma, throws FormatException.
        /// </summary>
        private static String ToNumericList(Object _value)
        {
            String[] parts = Convert.ToString(_value).Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = Convert.ToInt64(parts[i].Trim()).ToString();
            }
            return String.Join(",", parts);
        }

        /// <summary>
        /// Tells whether one id passes the grid's current filters by adding a temporary id
        /// condition, generating the request from all filters and checking that the query returns a
        /// row.
        /// </summary>
        public override Boolean WCanBeDisplayed(DAElementType _type, IDAColumn _currentOrderColumn, IDAListColumn _currentSearchListColumn, int _id)
        {
            Boolean Ret = false;
            IInfraRemoteDb db = null;
            string originRequest = String.Empty;
            SqlDataReader reader = null;
            bool lockTaken = false;

            try
            {
                try
                {
                    System.Threading.Monitor.Enter(m_SQLWhere, ref lockTaken);

                    // Clears any leftover Unknown-origin filter first, so the WHERE holds exactly
                    // one id condition.
                    m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.Unknown);
                    // An asset id is matched on the main table key; any other element type is
                    // taken as an asset item id.
                    if (_type == DAElementType.DA_ELEM_ASSET)
                    {
                        m_SQLWhere.Add(DAFiltersOrigin.Unknown, "(" + m_MainTableName + "." + m_MainTablePKName + " = " + _id + ")");
                    }
                    else
                    {
                        m_SQLWhere.Add(DAFiltersOrigin.Unknown, "(AssetItem.ID = " + _id + ")");
                    }

                    // backup le genere la requete
                    originRequest = this.m_SQLRequest;

                    // On genere la requete qui va permettre de determiner la position
                    this.GenerateRequestID(_currentOrderColumn, _currentSearchListColumn, base.UseThesaurus);

                    // On supprime le filtre sur l id ajoute pour etablir la requete ci-dessus
                    m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.Unknown);
                }
                finally
                {
                    // The lock covers only building the request; the query runs after release,
                    // since its text is already held in m_SQLRequest.
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(m_SQLWhere);
                    }
                }

                // Times the probe query for the history entry pushed below.
                m_Counter.StartCounter();

                // A fresh database object is created for each call and destroyed in the finally
                // block.
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DAFilter.PluginAsset", m_LogType);
                db.Select(ref reader, m_SQLRequest);

                // One row is enough: the id exists and passes every filter, e.g. an offline asset
                // hidden by ShowOffline or by the user's clause gives no row and false.
                if (reader.Read())
                {
                    Ret = true;
                }
                else                
                    Ret = false;

                // Push history and increment number of SQL request done
                m_SQLHistoryList.Push(this.m_CurrentPlugin.ToString() + " WCanBeDisplayed", m_SQLRequest, m_Counter.StopCounter());
                // The probe is recorded in the request history and counted like the grid's normal
                // queries, labelled with the plugin name and WCanBeDisplayed.
                m_RequestCount++;

                // Restauration request origin
                m_SQLRequest = originRequest;
            }
            catch (Exception _e)
            {
                // Errors are logged and the result stays false.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        // The reader is closed before the database object is destroyed; clean-up
                        // errors are logged, not rethrown, so the result is still returned.
                        reader.Close();
                        reader = null;
                    }

                    if (db != null)
                    {
                        ((FactoryBase)InfraFactoryDataAccess.Instance).Destroy(db);
                        db = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return Ret;
        }

        /// <summary>
        /// Turns a combo-box selection on the type, in-playlist or keyword column into an ID
        /// subquery added as a Filter-origin condition; other columns go to the base class.
        /// </summary>
        public override void FilterComboSearch(IDAColumn _Column, IDAToken _Data)
        {
            String SQLWhere = String.Empty;
            List<String> joiners = new List<String>();
            List<String> list = new List<String>();
            List<DAColumnType> Sens = new List<DAColumnType>();
            try
            {
                // On vide le filtrage precedent
                _Column.FilterData.SQLRequest = String.Empty;
                // Nothing is added without token sons, so an empty selection leaves the column
                // with an empty SQLRequest.
                if (_Column != null && _Data != null && _Data.Sons != null && _Data.Sons.Count > 0)
                {
                    switch (_Column.ColumnName)
                    {
                        // Used for Asset tree view types
                        case DAColumnName.COL_TYPE:
                            {
                                // Collects the joins needed to reach the Asset table, which are
                                // spliced in after FROM.
                                FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, DAFactory.Instance.CreateFilterIDAColumnField("PluginAsset", "", "Asset", "", false),joiners, false);
                                SQLWhere = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;
                                foreach (String str in joiners)
                                {
                                    SQLWhere += " " + str;
                                }
                                SQLWhere += " WHERE ";

                                // les Elements
                                foreach (IDAToken token in _Data.Sons)
                                {
                                    // Every operator token becomes OR, whatever its value, so the
                                    // selected types are alternatives.
                                    switch (token.Type)
                                    {
                                        case DADetectFormatType.OPERATOR:
                                            SQLWhere += " OR ";
                                            break;
                                        default:

                                            // Tokens with empty text add no condition.
                                            if (token.Value.ToString() != "")
                                            {
                                                // Each value is a bit mask: 6 yields "field & 6 =
                                                // 6", true only when the bits for 2 and 4 are both
                                                // set, since & binds tighter than = in T-SQL; 0
                                                // means no bits and also matches NULL.
                                                int MaskValue = Convert.ToInt32(token.Value.ToString());
                                                if (MaskValue == 0)
                                                {
                                                    SQLWhere += " (" + _Column.Field[0].Function + " = 0" + " OR " + _Column.Field[0].Function + " IS NULL" + ")";
                                                }
                                                else
                                                {
                                                    SQLWhere += " (" + _Column.Field[0].Function + " & " + MaskValue.ToString() + " = " + MaskValue.ToString() + ")";
                                                }
                                            }

                                            break;
                                    }
                                }
                                SQLWhere += ")";
                                break;
                            }
                        case DAColumnName.COL_IN_PLAYLIST:
                            {
                                FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, DAFactory.Instance.CreateFilterIDAColumnField("PluginAsset", "", "Asset", "", false), joiners, false);
                                SQLWhere = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;
                                foreach (String str in joiners)
                                {
                                    SQLWhere += " " + str;
                                }
                                SQLWhere += " WHERE ";

                                // les Elements
                                foreach (IDAToken token in _Data.Sons)
                                {
                                    switch (token.Type)
                                    {
                                        case DADetectFormatType.OPERATOR:
                                            SQLWhere += " OR ";
                                            break;
                                        default:

                                            // Value 1 keeps assets whose MSListID is set, any
                                            // other value those without one; two values joined by
                                            // an operator give both.
                                            if (token.Value.ToString() == "1")
                                            {
                                                SQLWhere += " Asset.MSListID IS NOT NULL";
                                            }
                                            else
                                            {
                                                SQLWhere += " Asset.MSListID IS NULL";
                                            }

                                            break;
                                    }
                                }
                                SQLWhere += ")";
                            }
                            break;
                        // search for keyword on asset with sons (its children)
                        case DAColumnName.COL_KEYWORD:
                            {
                                // Each value token gives one subquery; operator tokens put
                                // INTERSECT for AND or UNION for OR between them, e.g. 5 AND 9
                                // keeps only IDs linked to both values.
                                foreach (IDAToken token in _Data.Sons)
                                {
                                    String temp;
                                    Int32 i;
                                    // list is cleared for each token, so it only ever holds the
                                    // current token's subquery and the loop below emits a single
                                    // parenthesised block.
                                    list.Clear();
                                    Sens.Clear();

                                    switch (token.Type)
                                    {
                                        case DADetectFormatType.OPERATOR:
                                            // Operator values other than AND and OR add nothing
                                            // between the blocks.
                                            switch ((DATokenOperator)token.Value)
                                            {
                                                case DATokenOperator.AND:
                                                    SQLWhere += " INTERSECT ";
                                                    break;
                                                case DATokenOperator.OR:
                                                    SQLWhere += " UNION ";
                                                    break;
                                            }
                                            break;
                                        default:

                                            FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, _Column.Field[0], joiners, false);
                                            temp = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;
                                            foreach (String str in joiners)
                                            {
                                                temp += " " + str;
                                            }
                                            temp += " WHERE " + _Column.Field[0].Table + "." + _Column.Field[0].Name;

                                            // A value whose text equals Int32.MinValue matches
                                            // rows whose field is NULL, -1 or 0; any other value
                                            // is compared for equality.
                                            if (token.Value.ToString() != Int32.MinValue.ToString())
                                            {
                                                temp += "=" + token.Value.ToString() + ")";
                                            }
                                            else
                                            {
                                                temp += " is null OR " + _Column.Field[0].Table + "." + _Column.Field[0].Name + " IN (-1, 0))";
                                            }
                                            list.Add(temp);


                                            if (list.Count > 0)
                                            {
                                                SQLWhere += " (";
                                                for (i = 0; i < list.Count; i++)
                                                {
                                                    SQLWhere += list[i];
                                                    if (i < (list.Count - 1))
                                                    {
                                                        SQLWhere += " UNION ";
                                                    }
                                                }
                                                SQLWhere += ") ";
                                            }
                                            break;
                                    }
                                }
                            }
                            break;

                        default:
                            {
                                // Other columns are handled by PluginGrid; SQLWhere stays empty,
                                // so nothing more is added here.
                                base.FilterComboSearch(_Column, _Data);
                                break;
                            }
                    }

                    if (!String.IsNullOrEmpty(SQLWhere))
                    {
                        // The subquery is added as "main key IN (...)" and also kept on the
                        // column, e.g. keyword values 5 OR 9 give a block for 5, then UNION, then
                        // a block for 9 inside the IN list.
                        m_SQLWhere.Add(DAFiltersOrigin.Filter, m_MainTableName + "." + m_MainTablePKName + " IN (" + SQLWhere + ")");
                        _Column.FilterData.SQLRequest = SQLWhere;
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Resets the once-per-search flags before a new quick text search, so the TC-in and limit
        /// range conditions can be emitted again.
        /// </summary>
        protected override void FilterQuickTextSearchInternalClear()
        {
            try
            {
                m_TCIn = false;
                m_Limit = false;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Builds the subquery for a date or timecode token of a quick text search, returning null
        /// when the token produces no SQL.
        /// </summary>
        protected override IDASQLTokenDetail FilterQuickTextSearchTimeCode(IDAToken _Elem, IDAColumn _Colonne, List<String> _RequestListUnion)
        {
            TimeCode tc = null;
            String SQLElement = String.Empty;
            IDASQLTokenDetail test1 = null;

            try
            {
                // Clip columns select AssetID from the column's own table; other columns go
                // through Asset or AssetItem.
                if (_Colonne.Origin == DAColumnOrigin.CLIP)
                {
                    switch (_Elem.Type)
                    {
                        case DADetectFormatType.DATE:
                            // On recherche le frame a ZERO pour avoir le debut de la journee
                            tc = new TimeCode();
                            tc.SetDateTime((UInt32)((DateTime)_Elem.Value).Year, (UInt32)((DateTime)_Elem.Value).Month, (UInt32)((DateTime)_Elem.Value).Day, (UInt32)0, (UInt32)0, (UInt32)0, (UInt32)0, false);
                            SQLElement += "(SELECT AssetID FROM " + _Colonne.Field[0].Table + " WHERE " + TimeCode.GetRequestEqualsDate(_Colonne.Field[0].TableField, tc) + ")";
                            break;

                        case DADetectFormatType.FRAME:
                            tc = new TimeCode();
                            // Copies the token's date, frame and parity into a new TimeCode, so
                            // the AddDay below leaves the token's own value unchanged.
                            tc.SetDateTime(((TimeCode)_Elem.Value).ToDateTime(), ((TimeCode)_Elem.Value).Frame, ((TimeCode)_Elem.Value).Parity);

                            // The equality test is made against this copy moved forward by one
                            // day.
                            tc.AddDay(1);

                            SQLElement += "(SELECT AssetID FROM " + _Colonne.Field[0].Table + " WHERE " + TimeCode.GetRequestEqualsTC(_Colonne.Field[0].TableField, tc) + ")";
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (_Elem.Type)
                    {
                        case DADetectFormatType.DATE:
                            // Only the asset and assetitem tables are supported; any other table
                            // breaks out with SQLElement empty, so null is returned.
                            if (_Colonne.Field[0].Table.ToLower() == "asset")
                                SQLElement += "(SELECT Asset.ID FROM Asset WHERE ";
                            else if (_Colonne.Field[0].Table.ToLower() == "assetitem")
                                SQLElement += "(SELECT AssetItem.AssetID FROM AssetItem WHERE ";
                            else break;

                            if (!String.IsNullOrEmpty(SQLElement))
                            {
                                tc = new TimeCode();
                                tc.SetDateTime(Convert.ToUInt32(((DateTime)_Elem.Value).Year), Convert.ToUInt32(((DateTime)_Elem.Value).Month), Convert.ToUInt32(((DateTime)_Elem.Value).Day), 0, 0, 0, 0, false);
                                SQLElement += TimeCode.GetRequestEqualsDate(_Colonne.Field[0].TableField, tc) + ")";
                            }
                            break;
                        case DADetectFormatType.FRAME:
                
                        // The TC-in range condition is added only for the first FRAME token on
                        // these columns in a search; m_TCIn then blocks repeats, which return
                        // null, until FilterQuickTextSearchInternalClear runs.
                        if (_Colonne.ColumnName == DAColumnName.COL_TCIN || _Colonne.ColumnName == DAColumnName.COL_SHOWTCIN)
                        {
                            if (!m_TCIn)
                            {
                                m_TCIn = true;
                                SQLElement += "(SELECT Asset.ID FROM Asset WHERE " + TimeCode.GetRequestBetweenAnotherField("Asset.TCIn", "Asset.TCOut", (TimeCode)_Elem.Value, false) + ")";
                            }
                        }
                        else
                        {
                            if (_Colonne.ColumnName == DAColumnName.COL_LIMITIN || _Colonne.ColumnName == DAColumnName.COL_SHOWLIMITIN)
                            {
                                if (!m_Limit)
                                {
                                    m_Limit = true;
                                    // Same once-per-search rule for the limit columns, tracked by
                                    // m_Limit.
                                    SQLElement += "(SELECT Asset.ID FROM Asset WHERE " + TimeCode.GetRequestBetweenAnotherField("Asset.LimitIn", "Asset.LimitOut", (TimeCode)_Elem.Value, false) + ")";
                                }
                            }
                        }
                            break;
                        default:
                            break;
                    }
                }

                // A non-empty subquery is wrapped in a token detail with no operator and also
                // appended to the union list, without the duplicate check the keyword version
                // makes.
                if (!String.IsNullOrEmpty(SQLElement))
                {
                    test1 = DAFactory.Instance.CreateFilterIDASQLTokenDetail("PluginAsset");
                    test1.Operator = DASQLTokenDetailOperator.none;
                    test1.SQL = SQLElement;

                    if (_RequestListUnion != null)
                    {
                        _RequestListUnion.Add(SQLElement);
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // Any partial result is discarded, so an error always yields null.
                test1 = null;
            }
            return test1;
        }

        /// <summary>
        /// Builds the subquery for a keyword token: free text is matched against the two virtual
        /// keyword columns of Asset, while keyword and tree tokens go through AssetKeyword.
        /// </summary>
        protected override IDASQLTokenDetail FilterQuickTextSearchKeyword(IDAToken _Elem, IDAColumn _Colonne, List<String> _RequestListUnion, Boolean _Recursive)
        {
            String Keyword = "";
            String temp = string.Empty;
            String where1 = "";
            String where2 = "";
            IDASQLTokenDetail test1 = null;

            try
            {
                if ((DADetectFormatType.STRING) == _Elem.Type)
                {
                    String s = _Elem.Value.ToString();

                    // Surrounding double and single quotes are stripped and inner single quotes
                    // doubled for the SQL literal before FilterProtectValue, e.g. 'news' becomes
                    // news.
                    Keyword = FactoryPrivate.Instance.Token2SQL.FilterProtectValue(_Elem.Value.ToString().Trim(new Char[] { '"', '\'' }).Replace("'", "''"));
                    if (_Elem.Prefix == DAStringOption.Any)
                    {
                        // Prefix Any adds a leading %, and suffix Any a trailing one, e.g. abc
                        // with both gives LIKE N'%abc%'; & is declared as the escape character of
                        // the pattern.
                        where1 = "Asset.VirtualKeywords LIKE N'%" + Keyword + ((_Elem.Suffix == DAStringOption.Any) ? "%" : "") + "' ESCAPE '&' ";
                        where2 = "Asset.VirtualParticipantKeywords LIKE N'%" + Keyword + ((_Elem.Suffix == DAStringOption.Any) ? "%" : "") + "' ESCAPE '&' ";
                    }
                    else if (_Elem.Prefix == DAStringOption.Exact)
                    {
                        // Exact matches the whole column text, or a tag keyword with that value
                        // linked to the asset: WDTAG for the keyword column, PARTICIPANTTAG for
                        // the participant column.
                        where1 = "Asset.VirtualKeywords = '" + Keyword + "' OR(";
                        where1 += " EXISTS (select 1 from AssetKeyword, Keyword where AssetKeyword.KeywordID = Keyword.ID";
                        where1 += " AND Keyword.Type = " +  (int)CIPRemoteConstants.KeywordType.WDTAG + " AND Keyword.Value = '" + Keyword + "' and AssetKeyword.AssetID = Asset.ID))";

                        where2 = "Asset.VirtualParticipantKeywords = '" + Keyword + "' OR(";
                        where2 += " EXISTS (select 1 from AssetKeyword, Keyword where AssetKeyword.KeywordID = Keyword.ID ";
                        where2 += " AND Keyword.Type = " + (int)CIPRemoteConstants.KeywordType.PARTICIPANTTAG + " AND Keyword.Value = '" + Keyword + "' and AssetKeyword.AssetID = Asset.ID))";
                    }
                    else if (FactoryPrivate.Instance.Token2SQL.ContainsMagicChaf(Keyword))
                    {
                        // Full-text criteria come from SQLHelper using the raw token text s rather
                        // than the escaped Keyword, and pass on the grid's UseThesaurus setting.
                        where1 = SQLHelper.GenerateFullTextCriteriaTrick("VirtualKeywords", s, base.UseThesaurus, _Elem.Suffix == DAStringOption.Any);
                        where2 = SQLHelper.GenerateFullTextCriteriaTrick("VirtualParticipantKeywords", s, base.UseThesaurus, _Elem.Suffix == DAStringOption.Any);
                    }
                    else
                    {
                        if (_Elem.Suffix == DAStringOption.Any)
                        {
                            // A trailing * inside the quoted CONTAINS term makes it a prefix
                            // search, e.g. abc* matches words starting with abc.
                            Keyword += '*';
                        }

                        where1 = "contains(Asset.VirtualKeywords, '\"" + SQLHelper.EncodeFullText(Keyword) + "\"')";
                        where2 = "contains(Asset.VirtualParticipantKeywords, '\"" + SQLHelper.EncodeFullText(Keyword) + "\"')";
                    }

                    // An asset passes when either the keyword column or the participant column
                    // matches.
                    temp = "(SELECT Asset.ID FROM Asset WHERE " + where1 + " OR " + where2 + ") ";
                }
                else
                {
                    if ((_Elem.Type) == DADetectFormatType.KEYWORD)
                    {
                        // A KEYWORD token carries a keyword id and matches the assets linked to
                        // it.
                        temp = "(SELECT AssetKeyword.AssetID FROM AssetKeyword WHERE AssetKeyword.KeywordID = " + ((IDAToken)_Elem).Value + ") ";
                    }
                    else
                    {
                        if ((_Elem.Type) == DADetectFormatType.TREE)
                        {
                            if (_Recursive)
                            {
                                // Recursive search takes every element of the same keyword tree
                                // whose Left/Right interval lies inside the chosen one's, e.g.
                                // element 2/9 covers 3/4 and 5/8, then matches assets linked to
                                // their keyword ids.
                                temp = "(SELECT AssetKeyword.AssetID FROM AssetKeyword WHERE AssetKeyword.KeywordID IN (SELECT KWID FROM KeywordTreeElem " +
                                    "WHERE [Left] >= (SELECT [Left] FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ") AND " +
                                    "[Right] <= (SELECT [Right] FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ") " +
                                    "AND KeywordTreeID = (SELECT KeywordTreeID FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ")))";
                            }
                            else
                            {
                                // Non-recursive search uses only the chosen element's own keyword
                                // id.
                                temp = "(SELECT AssetKeyword.AssetID FROM AssetKeyword WHERE AssetKeyword.KeywordID = (SELECT KWID FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ")) ";
                            }
                        }
                    }
                }

                // Other token types leave temp empty, so null is returned.
                if (temp != String.Empty)
                {
                    test1 = DAFactory.Instance.CreateFilterIDASQLTokenDetail("PluginAsset");
                    test1.Operator = DASQLTokenDetailOperator.none;
                    test1.SQL = temp;

                    // The union list receives each distinct subquery only once.
                    if (_RequestListUnion != null && !_RequestListUnion.Contains(temp))
                    {
                        _RequestListUnion.Add(temp);
                    }
                }
            }
            catch(Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                test1 = null;
            }
            return test1;
        }

        /// <summary>
        /// Adds a Token-origin condition that the timecode lies between Asset.LimitIn and
        /// Asset.LimitOut, passing true as the last argument only when the timecode has a date.
        /// </summary>
        public override void FilterQuickTCSearch(TimeCode _TC)
        {
            String SQLWhere = String.Empty;
            try
            {
                SQLWhere += TimeCode.GetRequestBetweenAnotherField("Asset.LimitIn","Asset.LimitOut", _TC, !_TC.IsDateNull());
                m_SQLWhere.Add(new FilterString(DAFiltersOrigin.Token, SQLWhere));
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
    }
}
