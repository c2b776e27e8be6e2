/*
 * Builds SQL filter fragments for a grid of MediaItem rows restricted to the clip-list item type.
 * The constructor registers three data classes (media, asset, asset item) and a fixed type
 * condition. CalculateWhere rebuilds the raw WHERE and FROM parts on every call from the offline
 * flag and from the Storage, Online and ID entries of the filter hashtable. The quick-search and
 * combo-search overrides add subqueries that select main-table IDs, either into m_SQLWhere or into
 * a list supplied by the caller. m_Limit is shared by the timecode quick search and its clear
 * method, so at most one timecode-range subquery is built until FilterQuickTextSearchInternalClear
 * resets it.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using System.Data.Entity;
using System.Data.SqlClient;

using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Extension de Plugin pour les MediaManager
    /// </summary>
    internal class PluginMedia: PluginGrid, IDAPluginMedia
    {
        /// <summary>
        /// m_Limit
        /// </summary>
        private bool m_Limit;


        /// <summary>
        /// Constructeur de l'extension de grille de filtre pour les MediaManager.
        /// </summary>
        /// <param name="_datas">Hashtable contenant les filtres à charger</param>
        public PluginMedia(Hashtable _datas)
            : base(CIPRemoteConstants.PluginGridType.MEDIA, DAElementType.MEDIA_ITEM,
                "MediaItem", "ID", "MediaItem.Name", "ASC", (int)CIPRemoteConstants.MediaItemType.MANAGER_CLIP_LIST,
                _datas, false)
        {
            try
            {
                // The three data classes are added in this order, and each factory call gets the
                // matching position value 0, 1 or 2; only the asset-item class gets true as its
                // third argument.
                m_DataClass.Add(FactoryPrivate.Instance.CreateIDADataClassMedia(m_CurrentPlugin, 0, false, 0, m_IsBin));
                m_DataClass.Add(FactoryPrivate.Instance.CreateIDADataClassAsset(m_CurrentPlugin, 1, false, 1, m_IsBin, true));
                m_DataClass.Add(FactoryPrivate.Instance.CreateIDADataClassAssetItem(m_CurrentPlugin, 2, true, 2, m_IsBin));

                // The type restriction is stored under the STATIC origin, while CalculateWhere
                // removes only SQLRAW entries, so the restriction survives every recalculation.
                m_SQLWhere.Add(DAFiltersOrigin.STATIC, "(MediaItem.Type = " + (int)CIPRemoteConstants.MediaItemType.MANAGER_CLIP_LIST + " )");
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so the object can exist with only some of its
                // data classes or without the type condition.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Génération du SQLWhere pour les MediaManagers
        /// </summary>
        /// <param name="_datas">Filtres provenant du gestionnaire de filtres</param>
        public override void CalculateWhere(System.Collections.Hashtable _datas)
        {
            try
            {
                // The base class computes its own filters first; this override then layers the
                // media-specific raw conditions on top.
                base.CalculateWhere(_datas);

                // The removal of old raw filters and the adding of new ones happen under one lock
                // on m_SQLWhere, so other code locking the same object never sees a half-rebuilt
                // filter set.
                lock (m_SQLWhere)
                {
                    // IDGroup is reset on every call so that a directory chosen earlier does not
                    // persist when the new filters carry no ID.
                    IDGroup = -1;

                    // Clearing the SQLRAW entries in both WHERE and FROM drops the joins and
                    // conditions from the previous call; without this, repeated calls would pile
                    // up duplicate Storage or directory joins and conditions.
                    m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.SQLRAW);
                    m_SQLFrom.RemoveFilterAll(DAFiltersOrigin.SQLRAW);
                    // When offline items are hidden, a row must have the SERVER_FILE_EXISTS status
                    // and the ONLINE flag to pass.
                    if (!ShowOffline)
                    {
                        m_SQLWhere.Add(DAFiltersOrigin.SQLRAW, "(MediaItem.Status = " + ((int)CIPRemoteConstants.SQLStatus.SERVER_FILE_EXISTS).ToString() + " )");
                        m_SQLWhere.Add(DAFiltersOrigin.SQLRAW, "(MediaItem.Online = " + ((int)CIPRemoteConstants.OnlineStatus.ONLINE).ToString() + " )");
                    }
                    else
                    {
                        // When offline items are shown, any status value below 128 passes and no
                        // online condition is added.
                        m_SQLWhere.Add(DAFiltersOrigin.SQLRAW, "(MediaItem.Status < 128)");
                    }

                    // Storage filtering applies only when a Storage key exists and its text equals
                    // the LOCAL_TREE enum name. Any other storage value adds nothing, and so does
                    // a LOCAL_TREE entry without an Online key, even if an ID is present.
                    if (_datas != null && _datas.Count > 0)
                        if (_datas.ContainsKey("Storage"))
                        {
                            string storage = _datas["Storage"].ToString();
                            if (storage == CIPRemoteConstants.StorageType.LOCAL_TREE.ToString())
                            {
                                if (_datas.ContainsKey("Online"))
                                {
                                    string Online = _datas["Online"].ToString();
                                    // An ID key takes precedence over the Online value. For
                                    // example, {Storage: LOCAL_TREE, Online: ONLINE, ID: 12} takes
                                    // the directory branch and ignores ONLINE.
                                    if (!_datas.ContainsKey("ID"))
                                    {
                                        // The comparison is exact and case-sensitive; an Online
                                        // value other than ONLINE or OFFLINE adds no join and no
                                        // condition.
                                        if (Online == "ONLINE")
                                        {
                                            // The Storage join is added under SQLRAW in m_SQLFrom,
                                            // so the next call removes it together with the
                                            // conditions that rely on it.
                                            FactoryPrivate.Instance.ColumnFactory.SetJointure("MediaItem", "Storage", DAFiltersOrigin.SQLRAW, m_SQLFrom);

                                            m_SQLWhere.Add(DAFiltersOrigin.SQLRAW, "(Storage.Accessible = 1)");
                                            m_SQLWhere.Add(DAFiltersOrigin.SQLRAW, "(Storage.State = " + ((byte)CIPRemoteConstants.StorageState.READY) + ")");
                                        }
                                        else
                                            if (Online == "OFFLINE")
                                            {
                                                // Offline storage is expressed as not accessible and
                                                // in the NEEDS_RECONSIDERATION state, the
                                                // counterpart of the accessible and READY test
                                                // above.
                                                FactoryPrivate.Instance.ColumnFactory.SetJointure("MediaItem", "Storage", DAFiltersOrigin.SQLRAW, m_SQLFrom);
                                                m_SQLWhere.Add(DAFiltersOrigin.SQLRAW, "(Storage.Accessible = 0)");
                                                m_SQLWhere.Add(DAFiltersOrigin.SQLRAW, "(Storage.State = " + ((byte)CIPRemoteConstants.StorageState.NEEDS_RECONSIDERATION) + ")");
                                            }
                                    }
                                    else
                                    {
                                        // A non-numeric ID throws here. The exception is logged
                                        // below, IDGroup stays -1, and the status conditions added
                                        // earlier in this call remain.
                                        IDGroup = Convert.ToInt32(_datas["ID"].ToString());

                                        FactoryPrivate.Instance.ColumnFactory.SetJointure("MediaItem", "directory", DAFiltersOrigin.SQLRAW, m_SQLFrom);
                                        // Directories are compared by their Left and Right bounds,
                                        // so a row matches when its directory lies inside the
                                        // selected one's range. For example, a selected range of
                                        // 10–20 admits a directory with range 12–15 and rejects
                                        // one starting at 21.
                                        m_SQLWhere.Add(DAFiltersOrigin.SQLRAW, "(Directory.[Left] >= (SELECT Directory.[Left] FROM Directory WHERE Directory.ID = " + IDGroup.ToString() + "))");
                                        m_SQLWhere.Add(DAFiltersOrigin.SQLRAW, "(Directory.[Right] <= (SELECT Directory.[Right] FROM Directory WHERE Directory.ID = " + IDGroup.ToString() + "))");
                                    }
                                }
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Récupère le QuickTextSearchFormatType
        /// </summary>
        public override DADetectFormatType GetQuickTextSearchFormatType()
        {
            // The three detection flags are combined bitwise, so quick text search on this grid
            // recognises combo operators, timecode dates and plain dates.
            return ((DADetectFormatType)(DADetectFormatType.COMBO_OPERATOR | DADetectFormatType.TIMECODE_DATE | DADetectFormatType.DATE));
        }


        /// <summary>
        /// FilterQuickTextSearchInternalClear
        /// </summary>
        protected override void FilterQuickTextSearchInternalClear()
        {
            try
            {
                // Resetting the flag lets the next search build a timecode-range subquery again.
                m_Limit = false;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Sous Fonction de traitement des timecodes
        /// </summary>
        /// <param name="_Elem">Element de recherche</param>
        /// <param name="_Colonne">Colonne à utiliser</param>
        /// <param name="_RequestListUnion">Liste des requetes à fusionner</param>
        /// <returns>IDASQLTokenDetail</returns>
        protected override IDASQLTokenDetail FilterQuickTextSearchTimeCode(IDAToken _Elem, IDAColumn _Colonne, List<String> _RequestListUnion)
        {
            TimeCode OutBandInDate = null;
            String Req = String.Empty;
            IDASQLTokenDetail Det = null;

            try
            {
                // Only columns of origin SPECIAL_LANCASTER are handled; for any other column Req
                // stays empty and the method returns null.
                if (_Colonne.Origin == DAColumnOrigin.SPECIAL_LANCASTER)
                {
                    switch (_Elem.Type)
                    {
                        case DADetectFormatType.TIMECODE_DATE:
                            // For a timecode-date token, only the two outband date columns produce
                            // SQL, and both use the same range test against AssetItemTodLimitIn
                            // and AssetItemTodLimitOut.
                            switch ((int)_Colonne.ColumnName)
                            {
                                case (int)DAColumnName.MEDIA_OUTBAND_FIRST_DATE:
                                case (int)DAColumnName.MEDIA_OUTBAND_LAST_DATE:
                                    // When both outband columns are searched within one search,
                                    // only the first builds the subquery; the second finds m_Limit
                                    // set, leaves Req empty and returns null.
                                    if (!m_Limit)
                                    {
                                        m_Limit = true;
                                        Req = Req + "(SELECT MediaItem.ID FROM MediaItem WHERE " +
                                            TimeCode.GetRequestBetweenAnotherField("MediaItem.AssetItemTodLimitIn", "MediaItem.AssetItemTodLimitOut", (TimeCode)_Elem.Value, false) + ")";
                                    }
                                    break;
                            }
                            break;
                        // A date token is checked for the origin but not for the column name. The
                        // day is turned into a TimeCode and compared by date equality with the
                        // column's first field.
                        case DADetectFormatType.DATE:
                            Req = "(SELECT MediaItem.ID FROM MediaItem WHERE ";
                            OutBandInDate = new TimeCode();
                            // Year, month and day come from the DateTime value; the hour, minute,
                            // second and frame parts are set to zero.
                            OutBandInDate.SetDateTime(Convert.ToUInt32(((DateTime)_Elem.Value).Year),
                                Convert.ToUInt32(((DateTime)_Elem.Value).Month), Convert.ToUInt32(((DateTime)_Elem.Value).Day),
                                (uint)0, (uint)0, (uint)0, (uint)0, false);
                            Req = Req + TimeCode.GetRequestEqualsDate(_Colonne.Field[0].TableField, OutBandInDate) + ")";
                            break;
                    }
                }

                // An empty Req means the column and token type gave no condition, and null is
                // returned.
                if (!String.IsNullOrEmpty(Req))
                {
                    Det = DAFactory.Instance.CreateFilterIDASQLTokenDetail("PluginMedia");
                    Det.Operator = DASQLTokenDetailOperator.AUCUN;
                    Det.SQL = Req;

                    // The same subquery text goes into the returned detail and, when a list is
                    // supplied, into the caller's union list.
                    if (_RequestListUnion != null)
                        _RequestListUnion.Add(Req);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // After any failure the method returns null, even if a detail object had already
                // been created.
                Det = null;
            }
            return Det;
        }


        /// <summary>
        /// Recherche rapide des timecodes
        /// </summary>
        /// <param name="_TC">TimeCode à rechercher</param>
        public override void FilterQuickTCSearch(TimeCode _TC)
        {
            String SQLRequest = String.Empty;

            try
            {
                // Dans tous les cas de requetes
                SQLRequest = TimeCode.GetRequestBetweenAnotherField("MediaItem.AssetItemTodLimitIn", "MediaItem.AssetItemTodLimitOut", _TC, !_TC.IsDateNull());

                // The range test compares the timecode against the In and Out limits of each item.
                // Its last argument is true only when the timecode carries a date part.
                m_SQLWhere.Add(new FilterString(DAFiltersOrigin.SQLRAW_SEARCH, SQLRequest));
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Filtre combo
        /// </summary>
        /// <param name="_Column">Colonne à utiliser</param>
        /// <param name="_Data">Données à utiliser</param>
        public override void FilterComboSearch(IDAColumn _Column, IDAToken _Data)
        {
            String SQLRequest = String.Empty;
            List<String> TableList = new List<String>();
            List<String> RequestTableList = new List<String>();
            List<DAColumnType> TypeList = new List<DAColumnType>();


            try
            {
                // The stored request is cleared first, so the column reports an empty request
                // whenever no condition is built below.
                _Column.FilterData.SQLRequest = String.Empty;
                if (_Column != null && _Data != null)
                    if (_Data.Sons != null && _Data.Sons.Count > 0)
                    {

                        // Only the language and haptics-profile columns are built here; other
                        // columns go to the base implementation, and SQLRequest then stays empty,
                        // so no IN filter is added by this method.
                        switch ((int)_Column.ColumnName)
                        {
                            case (int)DAColumnName.MEDIA_ASSET_LANG_ID:
                                // The child tokens are read in order: an operator token appends
                                // INTERSECT or UNION, and a value token appends one bracketed
                                // subquery. For example, [3, OR, 5] gives "(sub3) UNION (sub5)".
                                // Operators other than AND and OR add nothing.
                                foreach (Token VARIABLE in _Data.Sons)
                                {
                                    // The list is cleared for every token, so it holds at most one
                                    // subquery when the loop below joins its entries.
                                    RequestTableList.Clear();
                                    TypeList.Clear();

                                    if (VARIABLE.Type == DADetectFormatType.COMBO_OPERATOR)
                                    {
                                        switch ((DATokenOperator)VARIABLE.Value)
                                        {
                                            case DATokenOperator.DA_AND:
                                                SQLRequest += " INTERSECT ";
                                                break;
                                            case DATokenOperator.DA_OR:
                                                SQLRequest += " UNION ";
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // The join clauses that reach the column's table from the
                                        // main table are written into TableList and appended after
                                        // the FROM clause.
                                        FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, _Column.Field[0], TableList, false);

                                        // Each subquery selects the main table's primary key, so
                                        // the combined expression can later be used as an IN list
                                        // on that key.
                                        String _TempSQLRequest = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;
                                        foreach (String VARIABLE1 in TableList)
                                        {
                                            _TempSQLRequest = _TempSQLRequest + " " + VARIABLE1;
                                        }
                                        _TempSQLRequest = _TempSQLRequest + " WHERE " + _Column.Field[0].Table + "." + _Column.Field[0].Name;
                                        // The value -1 stands for "no language" and matches null,
                                        // -1 or 0. Any other value is converted to Int64; for
                                        // example 7 yields "...WHERE Table.Field=7)", and a
                                        // non-numeric value throws and is logged.
                                        if (VARIABLE.Value.ToString() != "-1")
                                            _TempSQLRequest = _TempSQLRequest + "=" + Convert.ToInt64(VARIABLE.Value).ToString() + ")";
                                        else
                                            _TempSQLRequest = _TempSQLRequest + " is null OR " + _Column.Field[0].Table + "." + _Column.Field[0].Name + " IN (-1, 0))";

                                        RequestTableList.Add(_TempSQLRequest);

                                        if (RequestTableList.Count > 0)
                                        {
                                            SQLRequest += " (";
                                            for (int I = 0; I < RequestTableList.Count; I++)
                                            {
                                                SQLRequest += RequestTableList[I];
                                                if (I < RequestTableList.Count - 1)
                                                    SQLRequest += " UNION ";
                                            }
                                            SQLRequest += ") ";
                                        }
                                    }
                                }
                                break;

                            // The haptics profile is built the same way as the language, except
                            // that the value 0 rather than -1 selects rows whose field is null, 0
                            // or -1.
                            case (int)DAColumnName.MEDIA_ASSET_HAPTICS_PROFILE_ID:
                                foreach (Token VARIABLE in _Data.Sons)
                                {
                                    RequestTableList.Clear();
                                    TypeList.Clear();

                                    if (VARIABLE.Type == DADetectFormatType.COMBO_OPERATOR)
                                    {
                                        switch ((DATokenOperator)VARIABLE.Value)
                                        {
                                            case DATokenOperator.DA_AND:
                                                SQLRequest += " INTERSECT ";
                                                break;
                                            case DATokenOperator.DA_OR:
                                                SQLRequest += " UNION ";
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, _Column.Field[0], TableList, false);

                                        String _TempSQLRequest = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;
                                        foreach (String VARIABLE1 in TableList)
                                        {
                                            _TempSQLRequest = _TempSQLRequest + " " + VARIABLE1;
                                        }
                                        _TempSQLRequest = _TempSQLRequest + " WHERE " + _Column.Field[0].Table + "." + _Column.Field[0].Name;
                                        // Only the text "0" triggers the empty-profile branch;
                                        // every other value must convert to Int64.
                                        if (VARIABLE.Value.ToString() != "0")
                                            _TempSQLRequest = _TempSQLRequest + "=" + Convert.ToInt64(VARIABLE.Value).ToString() + ")";
                                        else
                                            _TempSQLRequest = _TempSQLRequest + " is null OR " + _Column.Field[0].Table + "." + _Column.Field[0].Name + " = 0 OR " + _Column.Field[0].Table + "." + _Column.Field[0].Name + " IN (-1, 0))";

                                        RequestTableList.Add(_TempSQLRequest);

                                        if (RequestTableList.Count > 0)
                                        {
                                            SQLRequest += " (";
                                            for (int I = 0; I < RequestTableList.Count; I++)
                                            {
                                                SQLRequest += RequestTableList[I];
                                                if (I < RequestTableList.Count - 1)
                                                    SQLRequest += " UNION ";
                                            }
                                            SQLRequest += ") ";
                                        }
                                    }
                                }
                                break;
                            // Columns not listed here are handled entirely by the base class.
                            default:
                                base.FilterComboSearch(_Column, _Data);
                                break;
                        }

                        // A filter is added only when some subquery or operator text was built.
                        if (!String.IsNullOrEmpty(SQLRequest))
                        {
                            // The combined expression becomes "MainTable.PK IN (...)" under the
                            // SQLRAW_LIST origin, and the same text is also stored on the column.
                            m_SQLWhere.Add(DAFiltersOrigin.SQLRAW_LIST, m_MainTableName + "." + m_MainTablePKName + " IN (" + SQLRequest + ")");
                            _Column.FilterData.SQLRequest = SQLRequest;
                        }
                    }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}
