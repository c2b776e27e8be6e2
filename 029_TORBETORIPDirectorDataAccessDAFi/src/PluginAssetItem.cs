/*
 * Builds the SQL filter state for an asset-item grid: the main table and key, the default and
 * policy WHERE clauses, and user filters from combo boxes, quick text and time-code searches. The
 * constructor registers one first-level data class and adds the user manager's asset-item clause
 * as the default filter. It then calls CalculateWhere, which clears and rebuilds every BY_POLICY
 * clause, and every BY_POLICY join in m_SQLFrom, from the options in the given hashtable.
 * FilterComboSearch turns a column's token list into an "AssetItem.ID IN (...)" BY_USER clause,
 * the FilterQuickTextSearch overrides return subqueries for the base class to combine, and
 * FilterQuickTCSearch adds a BY_QUICKSEARCH clause. The m_TCIn and m_Limit flags carry state
 * across the time-code tokens of one quick search until FilterQuickTextSearchInternalClear resets
 * them, and each method other than the two ToSqlId helpers logs its own exceptions instead of
 * throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Liste d'éléments du plugin Asset.
    /// </summary>
    internal class PluginAssetItem : PluginGrid, IDAPluginAssetItem
    {
        #region Champs

        /// <summary>
        /// Set once a TCIn/TCOut range query has been emitted in the current quick text search, so
        /// later TCIn or TCOut tokens add no second query; cleared by
        /// FilterQuickTextSearchInternalClear.
        /// </summary>
        private bool m_TCIn;
        /// <summary>
        /// Same role as m_TCIn, for the LimitIn/LimitOut pair of columns.
        /// </summary>
        private bool m_Limit;

        #endregion

        #region Constructeurs - Destructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="_Datas">Liste d'attributs de regroupements</param>
        public PluginAssetItem(Hashtable _Datas)
            : base( CIPRemoteConstants.PluginGridType.ONLY_TABLE_ASSET_ITEM, DAElementType.ASSET_ITEM, "AssetItem", "ID", "AssetItem.SortLsmKey1", "ASC", 1, _Datas, false )
        {
            // Order matters here: m_NbDefaultWhere is read only after the BY_DEFAULT clause is
            // added, so its count includes that clause, and CalculateWhere runs last to put the
            // policy filters on top. If a step throws, the later steps are skipped and the
            // exception is only logged.
            try
            {
                m_AcceptClipIDLSM = true;

                //Définition des accès.
                IDADataClassAssetItem DataClass = FactoryPrivate.Instance.CreateIDADataClassAssetItem( m_CurrentPlugin, 0, true, 0, m_IsBin );
                // The single data class of this grid, flagged as first level before it goes into
                // the inherited m_DataClass list.
                DataClass.IsFirstLevel = true;
                m_DataClass.Add( DataClass );

                //Définition de la table principale.
                m_MainTablePKName = "ID";
                // FilterComboSearch builds its subqueries from these two fields, e.g. "(SELECT
                // AssetItem.ID FROM AssetItem ...".
                m_MainTableName = "AssetItem";

                //Ajout de filtre by default
                m_SQLWhere.Add(DAFiltersOrigin.BY_DEFAULT, DAStatic.Instance.UserManager.AssetItemClause);

                //Définition du nombre de filtres par défaut
                m_NbDefaultWhere = m_SQLWhere.Count;

                //Calcul des filtres des données courantes.
                CalculateWhere(_Datas);
            }
            catch (Exception exception) { InfraStaticPublic.Instance.Log.AddException(m_LogType, exception); }
        }

        #endregion

        #region Méthodes Internal - PluginGrid : gestion des données

        /// <summary>
        /// Utiliser alors que les droits d'accès ont été mis à jour.
        /// </summary>
        public override void CalculateWhere(Hashtable _datas)
        {
            // The base calculation runs first, then this class replaces its own policy filters. An
            // exception such as a FormatException from a non-numeric ID or Page is logged, and the
            // filters added up to that point stay.
            try
            {
                //Première partie.
                base.CalculateWhere(_datas);

                // The rebuild happens under the lock on m_SQLWhere in this order: online state,
                // mode, playlist exclusion, then storage filters. With ShowOffline false only
                // online items pass; with it true, items of Type 2 with Status below 128 also
                // pass. ShowMode ALL adds no mode clause.
                lock (m_SQLWhere)
                {
                    //Suppression des filtres
                    m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.BY_POLICY);
                    // Policy joins are cleared along with policy clauses because the storage
                    // branches below add their joins to m_SQLFrom under BY_POLICY; without both
                    // removals, repeated calls would stack duplicate clauses and joins.
                    m_SQLFrom.RemoveFilterAll(DAFiltersOrigin.BY_POLICY);

                    //Filtre pour les AssetItem Offline non valables.
                    if (!ShowOffline)
                        m_SQLWhere.Add(DAFiltersOrigin.BY_POLICY, "(AssetItem.Online = " + ((byte)CIPRemoteConstants.Online.ONLINE) + ")");
                    else
                        m_SQLWhere.Add(DAFiltersOrigin.BY_POLICY, "(AssetItem.Online = " + ((byte)CIPRemoteConstants.Online.ONLINE) + " OR (AssetItem.Type = 2 AND AssetItem.Status < 128))");

                    //Filtre sur le mode.
                    if (ShowMode != CIPRemoteConstants.Mode.ALL)
                        m_SQLWhere.Add( DAFiltersOrigin.BY_POLICY, "(AssetItem.Mode = " + (int)ShowMode + ")" );

                    //Filtre sur les AssetItem déjà associés à des playlist.
                    if ( _datas.ContainsKey( "NotInPlaylistItemID" ) )
                    {
                        // Excludes asset items whose AssetID already appears in
                        // IpdBasedPlaylistElem for any of the given playlist items; the value is a
                        // comma-separated list, e.g. "12, 15" becomes IN(12,15).
                        m_SQLWhere.Add( DAFiltersOrigin.BY_POLICY, "(NOT EXISTS(SELECT 0 FROM IpdBasedPlaylistElem WHERE IpdBasedPlaylistElem.AssetID=AssetItem.AssetID AND IpdBasedPlaylistItemID IN(" + ToSqlIdList(_datas["NotInPlaylistItemID"]) + ")))" );
                    }

                    //Filtre de l'AssetItem Disk en particulier
                    if ((_datas != null) && (_datas.Count > 1) && (m_CurrentPlugin == CIPRemoteConstants.PluginGridType.ONLY_TABLE_ASSET_ITEM) && _datas.ContainsKey("Storage"))
                    {
                        // Storage filters apply only when the hashtable holds Storage plus at
                        // least one other key and the grid is the asset-item-only type; Storage is
                        // compared as text against enum names and the literal "Network".
                        string storageType = _datas["Storage"].ToString();

                        #region Device LSM
                        // EXTERNAL storage: keeps external items only, optionally those of one
                        // serial number (ID) and of one Page/Bank range of LsmID.
                        if (storageType == CIPRemoteConstants.AssetItemType.EXTERNAL.ToString())
                        {
                            //Dans la vue des devices, les disques LSM ne doivent pas être mélangés avec ceux des réseaux.
                            m_SQLWhere.Add(DAFiltersOrigin.BY_POLICY, "(AssetItem.Type = " + (byte)CIPRemoteConstants.AssetItemType.EXTERNAL + ")");

                            //Filtre sur les AssetItem d'un storage particulier.
                            if (_datas.ContainsKey("ID"))
                            {
                                // Passing ID through ToSqlId means only an integer reaches the SQL
                                // text.
                                m_SQLWhere.Add(DAFiltersOrigin.BY_POLICY, "(AssetItem.LsmSerialNum = " + ToSqlId(_datas["ID"]) + ")");
                            }

                            //Filtre sur les AssetItem d'une Page en particulier pour les disques LSM (Online).
                            if (_datas.ContainsKey("Page"))
                            {
                                // Page selects a block of 100 LsmID values and the optional Bank
                                // narrows it to 10; max is the exclusive upper bound.
                                int max = -1;

                                //Calcul puis filtre sur la plage d'AssetItemAccess.
                                int upper = Convert.ToInt32(_datas["Page"].ToString());
                                // Page 10 maps to the block starting at 0 rather than 1000; any
                                // other page p starts at p * 100.
                                if (upper == 10)
                                    upper = 0;
                                else
                                    upper *= 100;

                                if (_datas.ContainsKey("Bank"))
                                {
                                    // Bank adds bank * 10 to the start; e.g. Page 3 and Bank 4
                                    // give upper = 300 + 40 = 340 and max = 350.
                                    upper += Convert.ToInt32(_datas["Bank"].ToString()) * 10;
                                    max = upper + 10;
                                }
                                else
                                    max = upper + 100;

                                // The range is half-open and LsmID 0 is always excluded; e.g. Page
                                // 10 without Bank gives [0, 100), which in effect keeps LsmID 1 to
                                // 99.
                                m_SQLWhere.Add(DAFiltersOrigin.BY_POLICY, "(AssetItem.LsmID >= " + upper + " AND AssetItem.LsmID < " + max + " AND AssetItem.LsmID <> 0)");
                            }
                        }

                        #endregion

                        #region Device Network
                        else if (storageType == "Network")
                        {
                            //On récupère l'ID du device.
                            uint idDevice = Convert.ToUInt32(_datas["ID"]);
                            // The lowest zero byte boundary of the network ID sets the range size:
                            // a multiple of 256^3 spans 256^3 IDs, a multiple of 65536 spans
                            // 65536, and a multiple of 256 spans 256. E.g. 512 gives 512 + 256 =
                            // 768, and 0 gives 16777216.
                            uint idMax = idDevice;

                            //Recherche de la valeur max du réseau.
                            if ((idDevice % (256 * 256 * 256)) == 0)
                                idMax += 256 * 256 * 256;
                            else if ((idDevice % (256 * 256)) == 0)
                                idMax += 256 * 256;
                            else if ((idDevice % 256) == 0)
                                idMax += 256;

                            // Turns the exclusive bound into the inclusive one BETWEEN needs, e.g.
                            // 768 becomes 767. For an ID not divisible by 256, no branch ran and
                            // idMax becomes idDevice - 1, so the BETWEEN range holds no value.
                            idMax--;

                            //Filtre sur les AssetItem qui appartiennent aux device du réseau.
                            m_SQLWhere.Add(DAFiltersOrigin.BY_POLICY, "(AssetItem.Type = 1)");
                            // Keeps items of Type 1 whose LsmSerialNum belongs to a Storage row
                            // whose NetworkID lies in [idDevice, idMax].
                            m_SQLWhere.Add(DAFiltersOrigin.BY_POLICY, "(AssetItem.LsmSerialNum IN (SELECT Storage.SerialNumber FROM Storage WHERE Storage.NetworkID BETWEEN " + idDevice + " AND " + idMax + "))");
                        }

                        #endregion

                        #region Device Folder Online
                        else if (storageType == CIPRemoteConstants.StorageType.EDITING.ToString() && _datas.ContainsKey("Online"))
                        {
                            // EDITING storage with an Online key: keeps file items, then filters
                            // either by storage state (no ID) or by directory subtree (ID given).
                            m_SQLWhere.Add(DAFiltersOrigin.BY_POLICY, "(AssetItem.Type = " + (byte)CIPRemoteConstants.AssetItemType.FILE + ")");

                            //On récupère le type des éléments à afficher online/offline.
                            string online = _datas["Online"].ToString();

                            // Without ID, the Online value picks the storage state; a value other
                            // than "ONLINE" or "OFFLINE" adds no storage clause and leaves only
                            // the file-type filter.
                            if (!_datas.ContainsKey("ID"))
                            {
                                if (online == "ONLINE")
                                {
                                    // The AssetItem-to-Storage join is registered in m_SQLFrom
                                    // under BY_POLICY so the Storage conditions below resolve, and
                                    // it is removed with them on the next CalculateWhere.
                                    FactoryPrivate.Instance.ColumnFactory.SetJointure("assetitem", "storage", DAFiltersOrigin.BY_POLICY, m_SQLFrom);
                                    m_SQLWhere.Add(DAFiltersOrigin.BY_POLICY, "(Storage.Accessible = 1)");
                                    m_SQLWhere.Add(DAFiltersOrigin.BY_POLICY, "(Storage.State = " + (byte)CIPRemoteConstants.StorageState.READY_TO_PROCESS + ")");
                                }
                                else if (online == "OFFLINE")
                                {
                                    FactoryPrivate.Instance.ColumnFactory.SetJointure("assetitem", "storage", DAFiltersOrigin.BY_POLICY, m_SQLFrom);
                                    m_SQLWhere.Add(DAFiltersOrigin.BY_POLICY, "(Storage.Accessible = 0)");
                                    m_SQLWhere.Add(DAFiltersOrigin.BY_POLICY, "(Storage.State = " + (byte)CIPRemoteConstants.StorageState.NOT_READY_TO_PROCESS + ")");
                                }
                            }
                            else
                            {
                                // With an ID, the Directory join lets the two conditions below
                                // keep items whose directory's [Left]/[Right] interval lies within
                                // the given directory's interval; the bounds are inclusive, so
                                // that directory itself matches.
                                FactoryPrivate.Instance.ColumnFactory.SetJointure( "assetitem", "directory", DAFiltersOrigin.BY_POLICY, m_SQLFrom );
                                m_SQLWhere.Add( DAFiltersOrigin.BY_POLICY, "(Directory.[Left] >= (SELECT Directory.[Left] FROM Directory WHERE Directory.ID = " + ToSqlId(_datas["ID"]) + "))" );
                                m_SQLWhere.Add( DAFiltersOrigin.BY_POLICY, "(Directory.[Right] <= (SELECT Directory.[Right] FROM Directory WHERE Directory.ID = " + ToSqlId(_datas["ID"]) + "))" );
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception exception) { InfraStaticPublic.Instance.Log.AddException(m_LogType, exception); }
        }

        /// <summary>
        /// Convertit un identifiant en valeur numérique SQL.
        /// </summary>
        private static string ToSqlId(object _value)
        {
            // Parses with the invariant culture and prints back a plain integer, so only digits
            // and an optional minus sign reach the SQL, e.g. "007" gives "7". A null value yields
            // "0", while non-numeric text throws a FormatException that aborts the calling filter
            // build.
            return Convert.ToInt64(_value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Convertit une liste d'identifiants séparés par des virgules en liste numérique SQL.
        /// </summary>
        private static string ToSqlIdList(object _value)
        {
            // Each comma-separated part is trimmed and converted, e.g. "3, 5,7" becomes "3,5,7";
            // an empty part such as the one in "3,,5" throws a FormatException.
            List<string> ids = new List<string>();
            foreach (string part in _value.ToString().Split(','))
                ids.Add(ToSqlId(part.Trim()));
            return string.Join(",", ids.ToArray());
        }

        #endregion

        #region Méthodes Internal - PluginGrid : gestion des filtres

        /// <summary>
        /// Gestion des filtres combobox.
        /// </summary>
        /// <param name="_Column">Colonne concernée par le filtre.</param>
        /// <param name="_Data">Enfants concernés par le filtre.</param>
        public override void FilterComboSearch(IDAColumn _Column, IDAToken _Data)
        {
            // Each branch below builds one subquery into request; at the end a non-empty request
            // becomes the BY_USER clause "AssetItem.ID IN (request)".
            string request = string.Empty;
            List<string> lstGuidUser = new List<string> ();
            List<string> lstRequest = new List<string> ();
            List<string> lstLeftJoin = new List<string> ();
            List<DAColumnType> lstType = new List<DAColumnType> ();

            try
            {
                // Nothing is filtered when the column, the token or its child list is null or
                // empty; _Data.Sons holds value tokens separated by operator tokens.
                if ((_Column != null) && (_Data != null) && (_Data.Sons != null) && (_Data.Sons.Count > 0))
                {
                    #region Filtre sur le propriétaire.
                    if (_Column.ColumnName == DAColumnName.ASSET_ITEM_PROPRIETAIRE)
                    {
                        // Owner filter: keeps asset items that have an AssetItemAccess row with
                        // IsProprio = 1 for the chosen users or for members of the chosen groups,
                        // and optionally items with no such row at all.
                        request = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;

                        FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, DAFactory.Instance.CreateFilterIDAColumnField("PluginAssetItem", string.Empty, "AssetItemAccess", string.Empty, false), lstLeftJoin, false);
                        foreach (string jointure in lstLeftJoin)
                            request += " " + jointure;

                        request += " WHERE ";

                        // User 0 is seeded into the IN list so the list is never empty, even when
                        // only groups or the XT generic user are chosen.
                        request += " IsProprio = 1 AND (UserID IN (0,";

                        bool XTGenericUser = false;

                        // Tokens with Param 0 are collected as groups; other values are appended
                        // as user IDs, and the "XT Generic User" label, matched on Value or
                        // OriginalValue, only sets the flag.
                        foreach (Token elem in _Data.Sons)
                        {
                            if (elem.Type != DADetectFormatType.OPERATOR)
                            {
                                // Si il s'agit d'un user generique XT
                                if (elem.Value.ToString() == "XT Generic User" || elem.OriginalValue.ToString() == "XT Generic User")
                                    XTGenericUser = true;
                                else if (elem.Param == 0)
                                    lstGuidUser.Add(ToSqlId(elem.Value));
                                else
                                    request += ToSqlId(elem.Value) + ",";
                            }
                        }
                        // Drops the last comma and closes the user list; e.g. users 5 and 7 give
                        // "(UserID IN (0,5,7)".
                        request = request.TrimEnd(',') + ")";

                        //Si il y a des groupes en recherche, ajout du ou avec select sur les users des groupes en question.
                        if (lstGuidUser.Count > 0)
                        {
                            // For group 9 this appends " OR (UserID IN (SELECT ChildID FROM
                            // UserTree WHERE ParentID IN (9)))", matching users listed under that
                            // parent in UserTree.
                            request += " OR (UserID IN (SELECT ChildID FROM UserTree WHERE ParentID IN (";

                            for (int i = 0; i < lstGuidUser.Count; i++)
                                request += lstGuidUser[i] + ",";
                            request = request.TrimEnd(',') + ")))";
                        }
                        // Closes the parenthesis opened after "IsProprio = 1 AND", keeping the OR
                        // inside the owner condition.
                        request += ")";

                        //Si il y a XT Generic User en recherche, ajout du ou avec tout ce qui n'est pas dans la table AssetItemAccess
                        if (XTGenericUser)
                            request += " UNION SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName + " WHERE NOT EXISTS (SELECT 0 FROM AssetItemAccess  WHERE AssetItem.ID = AssetItemAccess.AssetItemID AND AssetItemAccess.IsProprio = 1)";

                        // Closes the subquery opened at the start; the optional UNION above sits
                        // inside it.
                        request += ")";
                    }
                    #endregion

                    #region Filtre sur l'indicateur liste de diffusion.
                    else if (_Column.ColumnName == DAColumnName.FIELD_DISTRIBUTION)
                    {
                        // Distribution flag: the value "1" keeps items whose Asset has an
                        // MSListID, and any other value keeps items without one; every operator
                        // token becomes OR, whatever its kind.
                        FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, DAFactory.Instance.CreateFilterIDAColumnField("PluginAssetItem", string.Empty, "Asset", string.Empty, false), lstLeftJoin, false);
                        request = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;

                        foreach (string jointure in lstLeftJoin)
                            request += " " + jointure;

                        request += " WHERE ";

                        foreach (Token elem in _Data.Sons)
                        {
                            if (elem.Type != DADetectFormatType.OPERATOR)
                            {
                                if (elem.Value.ToString() == "1")
                                    request += " Asset.MSListID IS NOT NULL";
                                else
                                    request += " Asset.MSListID IS NULL";
                            }
                            else
                                request += " OR ";
                        }

                        request += ")";
                    }
                    #endregion

                    #region Filtre sur l'indicateur profile.
                    else if (_Column is ProfileColumn)
                    {
                        // Profile filter: a null token value matches a NULL ProfileID, other
                        // values are gathered into one IN list, and the two parts are joined with
                        // OR.
                        request = "(SELECT AssetItem.ID FROM AssetItem, Asset WHERE Asset.ID = AssetItem.AssetID AND ";

                        bool isFicheNULL = false;
                        List<string> lstFicheValue = new List<string>();

                        foreach (Token elem in _Data.Sons)
                        {
                            if (elem.Type != DADetectFormatType.OPERATOR)
                            {
                                if (elem.Value == null)
                                    isFicheNULL = true;
                                else
                                    lstFicheValue.Add(ToSqlId(elem.Value));
                            }
                        }

                        List<string> lstTamp = new List<string>();

                        if (isFicheNULL)
                            lstTamp.Add("(" + "ProfileID" + " IS NULL)");
                        if (lstFicheValue.Count > 0)
                            lstTamp.Add("(" + "ProfileID" + " IN (" + string.Join(",", lstFicheValue.ToArray()) + "))");

                        if (lstTamp.Count > 0)
                            request += string.Join(" OR ", lstTamp.ToArray());

                        request += ")";
                    }
                    #endregion

                    #region Filtre sur les bits de protection.
                    else if (_Column.ColumnName == DAColumnName.STATUS_PROTECTION)
                    {
                        // Protection bits: the value 0 matches a ProtectedStatus of 0 or NULL, and
                        // any other value v needs every bit of v set, e.g. 6 matches 6, 7 or 14
                        // but not 2. Empty values add nothing, and operator tokens become OR.
                        FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, DAFactory.Instance.CreateFilterIDAColumnField("PluginAssetItem", string.Empty, "AssetItem", string.Empty, false), lstLeftJoin, false);
                        request = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;

                        foreach (string jointure in lstLeftJoin)
                            request += " " + jointure;

                        request += " WHERE ";

                        foreach (Token elem in _Data.Sons)
                        {
                            if (elem.Type != DADetectFormatType.OPERATOR)
                            {
                                if (elem.Value.ToString() != "")
                                {
                                    int value = Convert.ToInt32(elem.Value.ToString());
                                    if (value == 0)
                                    {
                                        request += " (AssetItem.ProtectedStatus = 0 OR AssetItem.ProtectedStatus IS NULL)";
                                    }
                                    else
                                    {
                                        request += " (AssetItem.ProtectedStatus & " + value.ToString(CultureInfo.InvariantCulture) + " = " + value.ToString(CultureInfo.InvariantCulture) + ")";
                                    }
                                }
                            }
                            else
                                request += " OR ";
                        }

                        request += ")";
                    }
                    #endregion

                    #region Filtre sur une catégorie.
                    else if (_Column is CategoryColumn)
                    {
                        // Category filter on the column's first field: null values match NULL, -1
                        // or 0 in that field, other values go into one IN list, and the two parts
                        // are ORed inside the extra parenthesis.
                        request = "(SELECT AssetItem.ID FROM AssetItem, Asset WHERE Asset.ID = AssetItem.AssetID AND (";

                        bool isCategorieNULL = false;
                        List<string> lstCategorieValue = new List<string>();

                        foreach (Token elem in _Data.Sons)
                        {
                            if (elem.Type != DADetectFormatType.OPERATOR)
                            {
                                if (elem.Value == null)
                                    isCategorieNULL = true;
                                else
                                    lstCategorieValue.Add(ToSqlId(elem.Value));
                            }
                        }

                        List<string> lstTamp = new List<string>();

                        if (isCategorieNULL)
                            lstTamp.Add(string.Format("({0}.{1} IS NULL OR {0}.{1} IN (-1, 0))", _Column.Field[0].Table, _Column.Field[0].Name));

                        if (lstCategorieValue.Count > 0)
                            lstTamp.Add(string.Format("({0}.{1} IN ({2}))", _Column.Field[0].Table, _Column.Field[0].Name, string.Join(",", lstCategorieValue.ToArray())));

                        if (lstTamp.Count > 0)
                            request += string.Join(" OR ", lstTamp.ToArray());

                        request += "))";
                    }
                    #endregion

                    #region Filtre sur les user comments.
                    else if (_Column.ColumnName == DAColumnName.CMT_USER_COMMENTS)
                    {
                        // The base class handles user comments entirely; request stays empty here,
                        // so this method adds no BY_USER clause for them.
                        base.FilterComboSearch(_Column, _Data);
                    }
                    #endregion

                    #region Autres filtres.
                    else
                    {
                        // Generic columns: each value token becomes a parenthesised subquery and
                        // each operator a set keyword, so the tokens a, OR, b give " (subquery a)
                        // UNION  (subquery b) ".
                        foreach (Token elem in _Data.Sons)
                        {
                            // Cleared for every token, so lstRequest holds at most the one
                            // subquery built for the current token.
                            lstRequest.Clear();
                            lstType.Clear();

                            if (elem.Type == DADetectFormatType.OPERATOR)
                            {
                                switch (((DATokenOperator)elem.Value))
                                {
                                    case DATokenOperator.AND:
                                        request += " INTERSECT ";
                                        break;

                                    case DATokenOperator.OR:
                                        request += " UNION ";
                                        break;
                                }

                                // Operator tokens add only their keyword; an operator other than
                                // AND or OR adds nothing.
                                continue;
                            }

                            // Predefined column: joins from AssetItem to the field's table, then
                            // compares the field to the token text as a quoted string with its
                            // single quotes doubled.
                            if (_Column is PredefinedColumn)
                            {
                                //Requête sur les champs pré-définis.
                                FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, _Column.Field[0], lstLeftJoin, false);
                                string subRequest = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;

                                foreach (string jointure in lstLeftJoin)
                                    subRequest += " " + jointure;

                                subRequest += " WHERE ";
                                subRequest += _Column.Field[0].Table + "." + _Column.Field[0].Name + "='" + elem.Value.ToString().Replace("'", "''") + "')";
                                lstRequest.Add(subRequest);
                            }
                            else if (_Column is UserfieldColumn)
                            {
                                //Requête sur les champs des fiches.
                                string subRequest = "(SELECT AssetItem.ID " +
                                                 " FROM AssetItem LEFT JOIN " + ((UserfieldColumn)_Column).UFDefinition.AssetTableName.Value + " ON AssetItem.AssetID = " + ((UserfieldColumn)_Column).UFDefinition.AssetTableName.Value + "." + DAStaticInternal.Instance.MetadataStatic.GetFKName(CIPRemoteConstants.ProfileType.ASSET_ITEM) + " ";

                                // Userfield column: the field's asset table is left-joined on
                                // AssetItem.AssetID through the profile foreign key name; a null
                                // value or "None" matches NULL or blank text, and any other value
                                // needs an exact quoted match.
                                subRequest += " WHERE (" + (string)((UserfieldColumn)_Column).UFDefinition.ColumnName;

                                if (elem.Value != null && elem.Value.ToString() != "None")
                                    subRequest += "='" + elem.Value.ToString().Replace("'", "''") + "' ))";
                                else
                                    subRequest += "  is null OR ltrim(rtrim(" + (string)((UserfieldColumn)_Column).UFDefinition.ColumnName + ")) = '' ))";

                                lstRequest.Add(subRequest);
                            }

                            // Wraps the token's subquery in parentheses; several entries would be
                            // UNIONed inside the same group.
                            if (lstRequest.Count > 0)
                            {
                                request += " (";

                                for (int i = 0; i < lstRequest.Count; i++)
                                {
                                    request += lstRequest[i];

                                    if (i < lstRequest.Count - 1)
                                        request += " UNION ";
                                }

                                request += ") ";
                            }
                        }
                    }
                    #endregion

                    // Only a non-empty request becomes a BY_USER filter, e.g. "AssetItem.ID IN
                    // ((SELECT AssetItem.ID FROM ...))".
                    if (request != string.Empty)
                        m_SQLWhere.Add(DAFiltersOrigin.BY_USER, m_MainTableName + "." + m_MainTablePKName + " IN (" + request + ")");

                    // The column keeps the generated subquery text, which is empty when no branch
                    // produced one.
                    _Column.FilterData.SQLRequest = request;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }

        #endregion

        #region Méthodes : utilisation spécifique de la Top Bar directement avec IDAPluginGrid.

        /// <summary>
        /// Réinitialise la vérification des dates seules sur les Asset.
        /// </summary>
        protected override void FilterQuickTextSearchInternalClear()
        {
            // Clearing both flags lets the next TCIn/TCOut and LimitIn/LimitOut tokens emit their
            // range queries again.
            try
            {
                m_TCIn = false;
                m_Limit = false;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }
        
        /// <summary>
        /// Ajout d'une requête liée aux recherches par TC.
        /// </summary>
        /// <param name="_Elem">Valeur</param>
        /// <param name="_Colonne">Colonne</param>
        /// <param name="_RequestListUnion">Liste des requêtes à unir</param>
        protected override IDASQLTokenDetail FilterQuickTextSearchTimeCode(IDAToken _Elem, IDAColumn _Colonne, List<string> _RequestListUnion)
        {
            // Returns a token detail that carries a subquery of AssetItem IDs, or null when the
            // token type or column gives no query or an exception occurs; when _RequestListUnion
            // is given, the same SQL is appended to it.
            TimeCode timeCode = null;

            string finalRequest = string.Empty;
            string id_assetCRT = "AssetID";
            IDASQLTokenDetail tokenFinalRequest = null;

            try
            {
                // ENTITY columns: asset IDs are read from the column's own table through its
                // AssetID column.
                if (_Colonne.Origin == DAColumnOrigin.ENTITY)
                {
                    switch (_Elem.Type)
                    {
                        case DADetectFormatType.DATE:
                            timeCode = new TimeCode();
                            // The date becomes a time code at midnight, and
                            // TimeCode.GetRequestEqualsDate builds the equality test on the field.
                            timeCode.SetDateTime(Convert.ToUInt32(((DateTime)_Elem.Value).Year), Convert.ToUInt32(((DateTime)_Elem.Value).Month), Convert.ToUInt32(((DateTime)_Elem.Value).Day), 0, 0, 0, 0, false);
                            finalRequest += "(SELECT ID FROM AssetItem WHERE AssetID IN" + " (SELECT " + id_assetCRT + " FROM " + _Colonne.Field[0].Table + " WHERE " + TimeCode.GetRequestEqualsDate(_Colonne.Field[0].TableField, timeCode) + "))";
                            break;

                        case DADetectFormatType.TIMECODE:
                            timeCode = new TimeCode();
                            timeCode.SetDateTime(((TimeCode)_Elem.Value).ToDateTime(), ((TimeCode)_Elem.Value).Frame, ((TimeCode)_Elem.Value).Parity);
                            // The copied time code is moved forward one day before the equality
                            // test against the field.
                            timeCode.AddDay(1);
                            finalRequest += "(SELECT ID FROM AssetItem WHERE AssetID IN" + " (SELECT " + id_assetCRT + " FROM " + _Colonne.Field[0].Table + " WHERE " + TimeCode.GetRequestEqualsTC(_Colonne.Field[0].TableField, timeCode) + "))";
                            break;
                    }
                }
                else
                {
                    switch (_Elem.Type)
                    {
                        case DADetectFormatType.DATE:
                            // For non-entity columns, dates apply only to the asset and assetitem
                            // tables; for any other table finalRequest stays empty and the method
                            // returns null.
                            if (_Colonne.Field[0].Table.ToLower() == "asset")
                            {
                                finalRequest += "(SELECT ID FROM AssetItem WHERE AssetID IN" + " (SELECT Asset.ID FROM Asset WHERE ";
                            }
                            else if (_Colonne.Field[0].Table.ToLower() == "assetitem")
                            {
                                finalRequest += "(SELECT ID FROM AssetItem WHERE AssetID IN" + " (SELECT AssetItem.AssetID FROM AssetItem WHERE ";
                            }

                            if (!string.IsNullOrEmpty(finalRequest))
                            {
                                timeCode = new TimeCode();
                                timeCode.SetDateTime(Convert.ToUInt32(((DateTime)_Elem.Value).Year), Convert.ToUInt32(((DateTime)_Elem.Value).Month), Convert.ToUInt32(((DateTime)_Elem.Value).Day), 0, 0, 0, 0, false);
                                finalRequest += TimeCode.GetRequestEqualsDate(_Colonne.Field[0].TableField, timeCode) + "))";
                            }
                            break;

                        case DADetectFormatType.TIMECODE:
                            // TCIn and TCOut share one range query over Asset.TCIn to Asset.TCOut,
                            // so only the first such token since the last clear emits it; LimitIn
                            // and LimitOut work the same way with m_Limit.
                            if ((_Colonne.ColumnName == DAColumnName.FIELD_TCIN || _Colonne.ColumnName == DAColumnName.FIELD_TCOUT) && !m_TCIn)
                            {
                                m_TCIn = true;
                                finalRequest += "(SELECT ID FROM AssetItem WHERE AssetID IN" + " (SELECT Asset.ID FROM Asset WHERE " + TimeCode.GetRequestBetweenAnotherField("Asset.TCIn", "Asset.TCOut", (TimeCode)_Elem.Value, false) + "))";
                            }
                            else if ((_Colonne.ColumnName == DAColumnName.FIELD_LIMITIN || _Colonne.ColumnName == DAColumnName.FIELD_LIMITOUT) && !m_Limit)
                            {
                                m_Limit = true;
                                finalRequest += "(SELECT ID FROM AssetItem WHERE AssetID IN" + " (SELECT Asset.ID FROM Asset WHERE " + TimeCode.GetRequestBetweenAnotherField("Asset.LimitIn", "Asset.LimitOut", (TimeCode)_Elem.Value, false) + "))";
                            }
                            break;
                    }
                }

                // Unlike the keyword method, this one can add the same SQL to _RequestListUnion
                // more than once.
                if (!string.IsNullOrEmpty(finalRequest))
                {
                    tokenFinalRequest = DAFactory.Instance.CreateFilterIDASQLTokenDetail("PluginAssetItem");
                    tokenFinalRequest.Operator = DASQLTokenDetailOperator.EQUAL;
                    tokenFinalRequest.SQL = finalRequest;

                    if (_RequestListUnion != null)
                        _RequestListUnion.Add(finalRequest);
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                // On failure the caller gets null, the same as when no query applies.
                tokenFinalRequest = null;
            }

            return tokenFinalRequest;
        }

        /// <summary>
        /// Ajout d'une requête liée aux recherches par mot-clé.
        /// </summary>
        /// <param name="_Elem">Valeur</param>
        /// <param name="_Colonne">Colonne</param>
        /// <param name="_RequestListUnion">Liste des requêtes à unir</param>
        /// <param name="_Recursive">Recherche dans les sous-éléments de l'arbre des mots-clés</param>
        protected override IDASQLTokenDetail FilterQuickTextSearchKeyword(IDAToken _Elem, IDAColumn _Colonne,
                                                                          List<string> _RequestListUnion, bool _Recursive)
        {
            // Each case yields the AssetItem IDs whose asset is linked in AssetKeyword to matching
            // keywords; the token types differ only in how the keywords are matched.
            string keyword = string.Empty;
            string finalRequest = string.Empty;
            IDASQLTokenDetail tokenFinalRequest = null;

            try
            {
                switch (_Elem.Type)
                {
                    case DADetectFormatType.CHAINE:
                        // Surrounding quotes are stripped and inner single quotes doubled before
                        // FilterProtectValue, e.g. l'eau becomes l''eau.
                        keyword = _Elem.Value.ToString().Trim(new char[] { '"', '\'' }).Replace("'", "''");
                        keyword = FactoryPrivate.Instance.Token2SQL.FilterProtectValue(keyword);

                        if (_Elem.Prefix == DAStringOption.STAR)
                        {
                            // Leading star: LIKE with a leading %, plus a trailing % when the
                            // suffix is also a star; '&' is declared as the escape character.
                            finalRequest = "Value LIKE N'%" + keyword + (_Elem.Suffix == DAStringOption.STAR ? "%" : "") + "' ESCAPE '&' ";
                        }
                        // Recherche mot exact
                        else if (_Elem.Prefix == DAStringOption.UNIQUE)
                        {
                            finalRequest = "Value = '" + keyword + "'";
                        }
                        else
                        {
                            // Otherwise a full-text contains() is used, with a trailing * added
                            // for a suffix star. When ContainsMagicChaf reports a match,
                            // SQLHelper.GenerateFullTextCriteriaTrick builds the criterion from
                            // the raw value, without FilterProtectValue.
                            if (FactoryPrivate.Instance.Token2SQL.ContainsMagicChaf(keyword))
                            {
                                finalRequest = SQLHelper.GenerateFullTextCriteriaTrick("Value", _Elem.Value.ToString().Trim(new char[] { '"', '\'' }).Replace("'", "''"), UseThesaurus, (_Elem.Suffix == DAStringOption.STAR));
                            }
                            else
                            {
                                if (_Elem.Suffix == DAStringOption.STAR)
                                {
                                    keyword += "*";
                                }
                                finalRequest = "contains(Value, '\"" + SQLHelper.EncodeFullText(keyword) + "\"')";
                            }
                        }

                        // Wraps whichever keyword condition was chosen into the AssetItem-ID
                        // subquery.
                        finalRequest = "(SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.AssetID IN (SELECT AssetKeyword.AssetID FROM AssetKeyword WHERE AssetKeyword.KeywordID IN (SELECT ID FROM Keyword WHERE " + finalRequest + "))) ";
                        break;

                    case DADetectFormatType.CHIFFRE:
                        // A number is taken directly as a KeywordID.
                        finalRequest = "(SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.AssetID IN (SELECT AssetKeyword.AssetID FROM AssetKeyword WHERE AssetKeyword.KeywordID = " + _Elem.Value + ")) ";
                        break;

                    case DADetectFormatType.KEYWORD:
                        // Keyword-tree element: the non-recursive form matches its own KWID only,
                        // while the recursive form matches every element of the same tree whose
                        // [Left]/[Right] interval lies within the chosen element's, the element
                        // included.
                        if (_Recursive)
                        {
                            finalRequest = "(SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.AssetID IN " + "(SELECT AssetKeyword.AssetID FROM AssetKeyword WHERE AssetKeyword.KeywordID IN " + "(SELECT KWID FROM KeywordTreeElem WHERE [Left] >= (SELECT [Left] FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ") " + "AND [Right] <= (SELECT [Right] FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ") " + "AND KeywordTreeID = (SELECT KeywordTreeID FROM KeywordTreeElem WHERE ID = " + _Elem.Value + "))))";
                        }
                        else
                        {
                            finalRequest = "(SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.AssetID IN (SELECT AssetKeyword.AssetID FROM AssetKeyword WHERE AssetKeyword.KeywordID = (SELECT KWID FROM KeywordTreeElem WHERE ID = " + _Elem.Value + "))) ";
                        }
                        break;
                }

                if (finalRequest != string.Empty)
                {
                    tokenFinalRequest = DAFactory.Instance.CreateFilterIDASQLTokenDetail("PluginAssetItem");
                    tokenFinalRequest.Operator = DASQLTokenDetailOperator.EQUAL;
                    tokenFinalRequest.SQL = finalRequest;

                    // Identical SQL is added to the union list only once.
                    if ((_RequestListUnion != null) && !_RequestListUnion.Contains(finalRequest))
                        _RequestListUnion.Add(finalRequest);
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                tokenFinalRequest = null;
            }

            return tokenFinalRequest;
        }
        
        #region Filtres Quick TC
        /// <summary>
        /// Choisir une recherche dans le Top Bar.
        /// </summary>
        public override void FilterQuickTCSearch(TimeCode _Tc)
        {
            // Resets the edit filters, then keeps items whose limit-in/limit-out interval contains
            // the time code, both ends inclusive.
            string request = string.Empty;

            try
            {
                //Remet tous les filtres à zero.
                IPEditFiltersReset();

                // Without a date part, both stored limits are reduced as (value / 16) %
                // 51788160000 and compared with _Tc.ToIRQUnit(); with a date, the raw stored
                // limits are compared with _Tc.ToDB().
                if (_Tc.IsDateNull())
                {
                    request += " (((AssetItem.AssetItemTodLimitIn / 16) % 51788160000) <= " + _Tc.ToIRQUnit().ToString() + " AND ((AssetItem.AssetItemTodLimitOut / 16) % 51788160000) >= " + _Tc.ToIRQUnit().ToString() + ")";
                }
                else
                {
                    request += " (AssetItem.AssetItemTodLimitIn <= " + _Tc.ToDB().ToString() + " AND AssetItem.AssetItemTodLimitOut >= " + _Tc.ToDB().ToString() + ")";
                }

                m_SQLWhere.Add(DAFiltersOrigin.BY_QUICKSEARCH, request);
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }


        #endregion
        #endregion
    }
}
