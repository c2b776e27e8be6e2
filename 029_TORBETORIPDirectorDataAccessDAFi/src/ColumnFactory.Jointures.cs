/*
 * Builds SQL join fragments for filter queries, turns user-field definitions into filter columns,
 * and supplies cached choice lists for two predefined columns. GetColumn loads a user-field
 * profile definition from the database and wraps it in a user-field column whose control type
 * follows the stored field type. The GetJointures* and SetJointure overloads all funnel into
 * GetJointureColumnField, which maps a "current#target" table pair to one or more join strings.
 * The wrappers then merge those strings either into a caller-owned list, without duplicates, or
 * into a filter string list tagged with an origin. GroupColumn and MetaProfileColumn each fetch
 * their choices with one SQL query and keep them in a per-class static cache for five minutes
 * under a lock. Errors are logged and swallowed throughout, so callers see null, false or an
 * unchanged list rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    internal sealed partial class ColumnFactory : IDAColumnFactoryPrivate, IDAColumnFactory
    {
        #region Methods

        // Récupère une colonne suivany un identifiant UF et un élément concerné
        #region GetColumn
        public IDAColumn GetColumn(int _UFColumnID, int _Level, DAElementType _Type)
        {
            // Stays null when the definition can't be loaded or any step throws, so every caller
            // must check the result for null.
            IDAColumn Return = null;
            // Keeps UNKNOWN for any field type the switch below does not match, and that value is
            // still passed to the column factory.
            DAFilterUCType UCType = DAFilterUCType.UNKNOWN;
            IDAUFProfileDefinition ufDefinition;

            try
            {
                // Récupérer la définition de l'UF
                ufDefinition = DAFactory.Instance.CreateIDAUFProfileDefinition("ColumnFactory.GetColumn");
                // The ID has to be set before LoadFromDB runs, since the load locates the
                // definition by this value.
                ufDefinition.ID.Value = _UFColumnID;

                // Only a successful load produces a column; a false result leaves Return null and
                // logs nothing here.
                if (ufDefinition.LoadFromDB(false) == true)
                {
                    // Récupérer le type UF de la colonne (UC)
                    switch (ufDefinition.FieldType.Value)
                    {
                        // Each case pairs a stored user-field type with the filter control used to
                        // edit it: a combo list, integer text, string text or a yes/no control.
                        case TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.UFType.COMBO:
                            UCType = DAFilterUCType.CONTROLCOMBO;
                            break;
                        case TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.UFType.INT:
                            UCType = DAFilterUCType.CONTROLTEXTINT;
                            break;
                        case TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.UFType.STRING:
                            UCType = DAFilterUCType.CONTROLTEXTSTRING;
                            break;
                        case TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.UFType.YESNO:
                            UCType = DAFilterUCType.CONTROLBOOL;
                            break;
                    }

                    // Créer la colonne
                    Return = DAFactory.Instance.CreateFilterIDAUserfieldColumn("ColumnFactory", ufDefinition, _Level, _Type, true, UCType);
                    // UFType is cast from the definition's raw field type, so it reflects the
                    // stored type even when UCType stayed UNKNOWN.
                    Return.UFType = (CIPRemoteConstants.UFType)ufDefinition.FieldType;
                }
            }
            catch (Exception x)
            {
                // The exception is logged under this class's log type and not rethrown; the method
                // then returns whatever Return holds at that point.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, x);
            }

            return Return;
        }
        #endregion

        // Récupère les instructions FROM des colonnes visibles
        #region GetJointuresColumnsVisible
        public void GetJointuresColumnsVisible(string _CurrentTable, IDAListColumn _Target, List<string> _From)
        {
            try
            {
                // Each column adds its fragments through GetJointuresColumn, which skips strings
                // already in _From, so a join needed by several visible columns appears once.
                foreach (IDAColumn ThisColumn in _Target)
                {
                    GetJointuresColumn(_CurrentTable, ThisColumn, _From);
                }
            }
            catch (Exception x)
            {
                // An exception ends the loop, but fragments gathered for earlier columns stay in
                // _From.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, x);
            }
        }
        #endregion

        // Récupère les instructions FROM d'une colonne
        #region GetJointuresColumn
        public void GetJointuresColumn(string _CurrentTable, IDAColumn _Target, List<string> _From)
        {
            // This overload allows left joins.
            GetJointuresColumn(_CurrentTable, _Target, _From, true);
        }

        public void GetJointuresColumn(string _CurrentTable, IDAColumn _Target, List<string> _From, bool _AllowLeftJoin)
        {
            try
            {
                // Every field of the column is resolved against _CurrentTable, so a column whose
                // fields live in several tables can add several join chains.
                foreach (IDAColumnField ThisField in _Target.Field)
                {
                    GetJointuresColumnField(_CurrentTable, ThisField, _From, _AllowLeftJoin);
                }
            }
            catch (Exception x)
            {
                // A failure on one field skips the remaining fields of this column; the error is
                // logged and not rethrown.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, x);
            }
        }
        #endregion

        // Récupère l'instruction FROM d'un champ de colonne
        #region GetJointuresColumnField
        public void GetJointuresColumnField(string _CurrentTable, IDAColumnField _Target, List<string> _From)
        {
            // This overload allows left joins.
            GetJointuresColumnField(_CurrentTable, _Target, _From, true);
        }

        public void GetJointuresColumnField(string _CurrentTable, IDAColumnField _Target, List<string> _From, bool _AllowLeftJoin)
        {
            try
            {
                // A null _From makes the call a no-op: nothing is resolved and nothing is logged.
                if (_From != null)
                {
                    // Fragments go to a scratch list first, so a false result contributes nothing
                    // and each string can be checked against _From before it is added.
                    List<string> TempFrom = new List<string>();

                    // The field's table name is trimmed and lower-cased before the lookup, so both
                    // halves of the lookup key are lower case.
                    if (GetJointureColumnField(_CurrentTable, _Target.Table.Trim().ToLower(), TempFrom, _AllowLeftJoin) == true)
                    {
                        foreach (string ThisFrom in TempFrom)
                        {
                            // The check is an exact string comparison. For example, asking for
                            // asset→directory and then asset→storage adds " JOIN AssetItem ON
                            // Asset.ID = AssetItem.AssetID " once, at its first position.
                            if (_From.Contains(ThisFrom) == false)
                            {
                                _From.Add(ThisFrom);
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, x);
            }
        }
        #endregion

        // Gestion de la jointure dans FROM
        #region SetJointure
        public void SetJointure(string _CurrentTable, string _Target, IDAFilterStringList _From)
        {
            // Defaults the origin to ORIGINFROM.
            SetJointure(_CurrentTable, _Target, DAFiltersOrigin.ORIGINFROM, _From);
        }

        public void SetJointure(string _CurrentTable, string _Target, DAFiltersOrigin _Origin, IDAFilterStringList _From)
        {
            // Allows left joins by default.
            SetJointure(_CurrentTable, _Target, _Origin, _From, true);
        }

        public void SetJointure(string _CurrentTable, string _Target, DAFiltersOrigin _Origin, IDAFilterStringList _From, bool _AllowLeftJoin)
        {
            try
            {
                // A null _From makes the call a no-op.
                if (_From != null)
                {
                    List<string> TempFrom = new List<string>();

                    if (GetJointureColumnField(_CurrentTable, _Target.Trim().ToLower(), TempFrom, _AllowLeftJoin) == true)
                    {
                        foreach (string ThisFrom in TempFrom)
                        {
                            // Unlike GetJointuresColumnField, this method appends every fragment
                            // with its origin and does no duplicate check of its own.
                            _From.Add(_Origin, ThisFrom);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, x);
            }
        }

        public bool GetJointureColumnField(string _CurrentTable, string _Target, List<string> _resultFrom)
        {
            // Allows left joins by default.
            return GetJointureColumnField(_CurrentTable, _Target, _resultFrom, true);
        }

        public bool GetJointureColumnField(string _CurrentTable, string _Target, List<string> _resultFrom, bool _AllowLeftJoin)
        {
            // Becomes true only when a case below emits fragments. A same-table pair, an empty
            // target, an unmatched key or an exception all leave it false.
            bool Return = false;
            string currentTable = string.Empty;
            string targetTable = string.Empty;
            string sIndex = string.Empty;
            // The join keywords begin with a space so they can follow earlier FROM text directly.
            string sJoinTypeOuter = " JOIN";
            string sJoinTypeLeft = " LEFT JOIN";
            string sJoinTypeLeftOuter = " LEFT OUTER JOIN";

            try
            {
                currentTable = _CurrentTable.Trim().ToLower();
                targetTable = _Target.Trim().ToLower();

                // With left joins disallowed, both outer forms collapse to " JOIN" (an inner
                // join), so rows with no match in the joined table drop out. For example,
                // "asset#profile" then yields " JOIN Profile ON Asset.ProfileID = Profile.ID ".
                if (_AllowLeftJoin == false)
                {
                    sJoinTypeLeft = sJoinTypeOuter;
                    sJoinTypeLeftOuter = sJoinTypeOuter;
                }

                // Joining a table to itself, or to no table, needs no fragment, so the method
                // returns false and adds nothing.
                if ((currentTable != targetTable) && (targetTable != string.Empty))
                {
                    // The key is "current#target" in lower case; for example, current "Asset" and
                    // target " AssetItem" give "asset#assetitem".
                    sIndex = currentTable + "#" + targetTable;
                    switch (sIndex)
                    {
                        // Fragments are appended in order. In multi-step cases each later ON
                        // clause refers to a table joined by an earlier fragment, so the sequence
                        // must be kept.
                        case "asset#assetitem":
                            _resultFrom.Add(" JOIN AssetItem ON Asset.ID = AssetItem.AssetID ");
                            Return = true;
                            break;
                        case "asset#assetitemaccess":
                            _resultFrom.Add(" JOIN AssetItem ON Asset.ID = AssetItem.AssetID ");
                            // AssetItem is inner-joined first because the AssetItemAccess ON
                            // clause refers to it; only the access join follows the left-join
                            // setting.
                            _resultFrom.Add(sJoinTypeLeftOuter + " AssetItemAccess ON AssetItem.ID = AssetItemAccess.AssetItemID ");
                            Return = true;
                            break;
                        case "asset#binelem":
                            // BinElem is matched on the element ID plus a fixed ElemType literal.
                            // Playlist items, timelines and edits use the same pattern with their
                            // own literals, and each must match the values stored in BinElem.
                            _resultFrom.Add(" JOIN BinElem ON Asset.ID = BinElem.ElemID AND BinElem.ElemType = 0 ");
                            Return = true;
                            break;
                        case "asset#category":
                            _resultFrom.Add(" JOIN Category ON Asset.Category = Category.ID ");
                            Return = true;
                            break;
                        case "asset#directory":
                            _resultFrom.Add(" JOIN AssetItem ON Asset.ID = AssetItem.AssetID ");
                            _resultFrom.Add(" JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID ");
                            // Directory is reached through AssetItem and MediaItem, and all three
                            // steps stay inner joins whatever _AllowLeftJoin says.
                            _resultFrom.Add(" JOIN Directory ON MediaItem.DirectoryID = Directory.ID ");
                            Return = true;
                            break;
                        case "asset#log":
                            _resultFrom.Add(" JOIN LogAsset ON Asset.ID = LogAsset.AssetID ");
                            // Assets reach Log through the LogAsset link table, so an asset
                            // appears once for each linked log.
                            _resultFrom.Add(" JOIN Log ON LogAsset.LogID = Log.ID ");
                            Return = true;
                            break;
                        case "asset#profile":
                            _resultFrom.Add(sJoinTypeLeftOuter + " Profile ON Asset.ProfileID = Profile.ID ");
                            Return = true;
                            break;
                        case "asset#storage":
                            _resultFrom.Add(" JOIN AssetItem ON Asset.ID = AssetItem.AssetID ");
                            // AssetItem is an inner join, while MediaItem and Storage follow
                            // sJoinTypeLeft. With left joins allowed, an asset item without a
                            // media item still appears, with null storage columns.
                            _resultFrom.Add(sJoinTypeLeft + " MediaItem ON AssetItem.MediaItemID = MediaItem.ID ");
                            _resultFrom.Add(sJoinTypeLeft + " Storage ON MediaItem.StorageID = Storage.ID ");
                            Return = true;
                            break;
                        case "asset#targethistoryjob":
                            _resultFrom.Add(" JOIN AssetItem ON Asset.ID = AssetItem.AssetID ");
                            _resultFrom.Add(sJoinTypeLeft + " TargetHistoryJob ON AssetItem.ID = TargetHistoryJob.ElementID ");
                            Return = true;
                            break;

                        case "assetitem#asset":
                            // This is the reverse of asset#assetitem: the same ON clause is used,
                            // with Asset as the joined table.
                            _resultFrom.Add(" JOIN Asset ON Asset.ID = AssetItem.AssetID ");
                            Return = true;
                            break;
                        case "assetitem#assetitemaccess":
                            _resultFrom.Add(sJoinTypeLeftOuter + " AssetItemAccess ON AssetItem.ID = AssetItemAccess.AssetItemID ");
                            Return = true;
                            break;
                        case "assetitem#binelem":
                            // Bin elements are keyed on the asset, so the item's AssetID is
                            // matched rather than its own ID.
                            _resultFrom.Add(" JOIN BinElem ON AssetItem.AssetID = BinElem.ElemID AND BinElem.ElemType = 0 ");
                            Return = true;
                            break;
                        case "binelem#bin":
                            // This pair starts from BinElem, so a filter reaching Bin from an
                            // element table needs the element-to-BinElem join added first.
                            _resultFrom.Add(" JOIN bin ON bin.id = BinElem.binid ");
                            Return = true;
                            break;
                        case "assetitem#directory":
                            _resultFrom.Add(" JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID ");
                            _resultFrom.Add(" JOIN Directory ON MediaItem.DirectoryID = Directory.ID ");
                            Return = true;
                            break;
                        case "assetitem#log":
                            _resultFrom.Add(" JOIN LogAsset ON AssetItem.AssetID = LogAsset.AssetID ");
                            _resultFrom.Add(" JOIN Log ON LogAsset.LogID = Log.ID ");
                            Return = true;
                            break;
                        case "assetitem#mediaitem":
                            _resultFrom.Add(sJoinTypeLeft + " MediaItem ON AssetItem.MediaItemID = MediaItem.ID ");
                            Return = true;
                            break;
                        case "assetitem#profile":
                            _resultFrom.Add(" JOIN Asset ON Asset.ID = AssetItem.AssetID ");
                            // Profile is linked to Asset, so Asset is inner-joined before the
                            // profile join.
                            _resultFrom.Add(sJoinTypeLeftOuter + " Profile ON Asset.ProfileID = Profile.ID ");
                            Return = true;
                            break;
                        case "assetitem#storage":
                            _resultFrom.Add(sJoinTypeLeft + " Storage ON AssetItem.StorageID = Storage.ID ");
                            Return = true;
                            break;
                        case "assetitem#targethistoryjob":
                            _resultFrom.Add(sJoinTypeLeft + " TargetHistoryJob ON AssetItem.ID = TargetHistoryJob.ElementID ");
                            Return = true;
                            break;
                        case "assetitem#storagedirectorynestedview":
                            // One join covers both ways an item is located in the view; each OR
                            // branch pairs an item column with its own rowType literal.
                            _resultFrom.Add("join storageDirectoryNestedView on (storageDirectoryNestedView.id = AssetItem.directoryId and storageDirectoryNestedView.rowType=2) or (storageDirectoryNestedView.id = AssetItem.storageid and storageDirectoryNestedView.rowType=1)");
                            Return = true;
                            break;

                        case "directory#mediaitem":
                            // MediaItem is always an inner join here, so directories with no media
                            // item are excluded.
                            _resultFrom.Add(" JOIN MediaItem ON MediaItem.DirectoryID = Directory.ID ");
                            Return = true;
                            break;

                        case "edit#profile":
                            _resultFrom.Add(sJoinTypeLeftOuter + " Profile ON Edit.ProfileID = Profile.ID ");
                            Return = true;
                            break;

                        case "ipdbasedplaylist#ipdbasedplaylistitem":
                            _resultFrom.Add(sJoinTypeLeft + " IpdBasedPlaylistItem ON IpdBasedPlaylist.ID = IpdBasedPlaylistItem.IpdBasedPlaylistID ");
                            Return = true;
                            break;
                        case "ipdbasedplaylist#profile":
                            _resultFrom.Add(sJoinTypeLeftOuter + " Profile ON IpdBasedPlaylist.ProfileID = Profile.ID ");
                            Return = true;
                            break;

                        case "ipdbasedplaylistitem#binelem":
                            _resultFrom.Add(" JOIN BinElem ON IpdBasedPlaylistItem.ID = BinElem.ElemID AND BinElem.ElemType = 1 ");
                            Return = true;
                            break;
                        case "ipdbasedplaylistitem#ipdbasedplaylist":
                            _resultFrom.Add(sJoinTypeLeft + " IpdBasedPlaylist ON IpdBasedPlaylist.ID = IpdBasedPlaylistItem.IpdBasedPlaylistID ");
                            Return = true;
                            break;
                        case "ipdbasedplaylistitem#ipdbasedplaylistaccess":
                            _resultFrom.Add(sJoinTypeLeftOuter + " IpdBasedPlaylistAccess ON IpdBasedPlaylistItem.ID =  IpdBasedPlaylistAccess.IpdBasedPlayListItemID ");
                            Return = true;
                            break;
                        case "ipdbasedplaylistitem#profile":
                            // The playlist is joined first because Profile links to
                            // IpdBasedPlaylist, not to the item.
                            _resultFrom.Add(sJoinTypeLeft + " IpdBasedPlaylist ON IpdBasedPlaylist.ID = IpdBasedPlaylistItem.IpdBasedPlaylistID ");
                            _resultFrom.Add(sJoinTypeLeftOuter + " Profile ON IpdBasedPlaylist.ProfileID = Profile.ID ");
                            Return = true;
                            break;
                        case "ipdbasedplaylistitem#storage":
                            // Storage is matched on the serial number, not on an ID column.
                            _resultFrom.Add(sJoinTypeLeftOuter + " Storage ON IpdBasedPlaylistItem.LsmSerialNum = Storage.SerialNumber ");
                            Return = true;
                            break;

                        case "log#code":
                            _resultFrom.Add(sJoinTypeLeftOuter + " Code ON Log.CodeID = Code.ID ");
                            Return = true;
                            break;
                        case "log#machine":
                            _resultFrom.Add(sJoinTypeLeftOuter + " Machine ON Log.MachineID = Machine.ID ");
                            Return = true;
                            break;
                        case "log#logaccess":
                            _resultFrom.Add(sJoinTypeLeftOuter + " LogAccess ON Log.ID = LogAccess.LogID ");
                            Return = true;
                            break;
                        case "log#logsheet":
                            _resultFrom.Add(" JOIN Logsheet ON Log.LogsheetID = Logsheet.ID ");
                            Return = true;
                            break;
                        case "log#logsheetaccess":
                            _resultFrom.Add(sJoinTypeLeftOuter + " LogsheetAccess ON Log.LogsheetID = LogsheetAccess.LogsheetID ");
                            Return = true;
                            break;
                        case "log#task":
                            _resultFrom.Add(sJoinTypeLeftOuter + " Task ON Log.TaskID = Task.ID ");
                            Return = true;
                            break;

                        case "log#vlogsheetpublished":
                            // The published-logsheet view is always inner-joined, so logs whose
                            // logsheet has no row in it are excluded.
                            _resultFrom.Add("JOIN VLogsheetPublished ON Log.LogsheetID = VLogsheetPublished.LogsheetID");
                            Return = true;
                            break;

                        case "mediaitem#directory":
                            _resultFrom.Add(sJoinTypeLeft + " Directory ON MediaItem.DirectoryID = Directory.ID ");
                            Return = true;
                            break;
                        case "mediaitem#storage":
                            _resultFrom.Add(sJoinTypeLeft + " Storage ON MediaItem.StorageID = Storage.ID ");
                            Return = true;
                            break;

                        case "task#machine":
                            _resultFrom.Add(" JOIN Machine ON Task.MachineID = Machine.ID ");
                            Return = true;
                            break;
                        case "task#testset":
                            _resultFrom.Add(" JOIN TestSet ON Task.TestSetID = TestSet.ID ");
                            Return = true;
                            break;
                        case "task#workflow":
                            _resultFrom.Add(" JOIN Workflow ON Task.WorkflowID = Workflow.ID ");
                            Return = true;
                            break;

                        case "target#targethistoryjob":
                            // The TargetHistoryJob join is always inner, regardless of
                            // _AllowLeftJoin.
                            _resultFrom.Add(" JOIN TargetHistoryJob ON TargetHistoryJob.TargetID = Target.ID ");
                            Return = true;
                            break;
                        case "targethistoryjob#xmlunit":
                            _resultFrom.Add(sJoinTypeLeftOuter + " XMLUnit ON TargetHistoryJob.XMLUnitID = XMLUnit.ID ");
                            Return = true;
                            break;

                        case "timeline#binelem":
                            _resultFrom.Add(" JOIN BinElem ON Timeline.ID = BinElem.ElemID AND BinElem.ElemType = 2 ");
                            Return = true;
                            break;

                        case "edit#binelem":
                            _resultFrom.Add(" JOIN BinElem ON Edit.ID = BinElem.ElemID AND BinElem.ElemType = 3 ");
                            Return = true;
                            break;
                        case "edit#editaccess":
                            _resultFrom.Add(sJoinTypeLeftOuter + " EditAccess ON Edit.ID = EditAccess.EditID ");
                            Return = true;
                            break;
                        case "timeline#profile":
                            _resultFrom.Add(sJoinTypeLeftOuter + " Profile ON Timeline.ProfileID = Profile.ID ");
                            Return = true;
                            break;
                        case "timeline#storage":
                            // Timelines are matched to storage by serial number, as playlist items
                            // are.
                            _resultFrom.Add(sJoinTypeLeftOuter + " Storage ON Timeline.LsmSerialNum = Storage.SerialNumber ");
                            Return = true;
                            break;
                        case "timeline#timelineaccess":
                            _resultFrom.Add(sJoinTypeLeftOuter + " TimeLineAccess ON TimeLine.ID = TimeLineAccess.TimeLineID ");
                            Return = true;
                            break;

                        default:
                            // Keys not listed above are treated as user-field tables. The first
                            // part of the key picks the source table, and the target name is
                            // tested for a substring and then inserted into the SQL as
                            // lower-cased. For example, "asset#ufasset1" yields " LEFT JOIN
                            // ufasset1 ON Asset.ID = ufasset1.AssetID ".
                            var sTableIndex = sIndex.Split('#');
                            if ((sTableIndex[0] == "asset") && sTableIndex[1].Contains("ufasset"))
                            {
                                _resultFrom.Add(sJoinTypeLeft + " " + sTableIndex[1] + " ON Asset.ID = " + sTableIndex[1] + ".AssetID ");
                                Return = true;
                            }
                            else if ((sTableIndex[0] == "asset") && sTableIndex[1].Contains("uflogsheet"))
                            {
                                // This test comes before the "uflog" test because any name
                                // containing "uflogsheet" also contains "uflog"; in the other
                                // order a logsheet table would be joined on LogID.
                                _resultFrom.Add(" JOIN LogAsset ON Asset.ID = LogAsset.AssetID ");
                                _resultFrom.Add(" JOIN Log ON LogAsset.LogID = Log.ID ");
                                _resultFrom.Add(" JOIN Logsheet ON Log.LogsheetID = Logsheet.ID ");
                                // The user-field table is keyed by LogsheetID taken from Log, so
                                // the inner Logsheet join above only limits rows to logs whose
                                // logsheet exists.
                                _resultFrom.Add(sJoinTypeLeft + " " + sTableIndex[1] + " ON Log.LogsheetID = " + sTableIndex[1] + ".LogsheetID ");
                                Return = true;
                            }
                            else if ((sTableIndex[0] == "asset") && sTableIndex[1].Contains("uflog"))
                            {
                                _resultFrom.Add(" JOIN LogAsset ON Asset.ID = LogAsset.AssetID ");
                                _resultFrom.Add(" JOIN Log ON LogAsset.LogID = Log.ID ");
                                // Asset log user fields are reached through LogAsset and Log, as
                                // in the asset#log case.
                                _resultFrom.Add(sJoinTypeLeft + " " + sTableIndex[1] + " ON Log.ID = " + sTableIndex[1] + ".LogID ");
                                Return = true;
                            }
                            else if ((sTableIndex[0] == "assetitem") && sTableIndex[1].Contains("ufasset"))
                            {
                                // Item-level lookups of asset user fields join directly on
                                // AssetItem.AssetID, with no Asset join needed.
                                _resultFrom.Add(sJoinTypeLeft + " " + sTableIndex[1] + " ON AssetItem.AssetID = " + sTableIndex[1] + ".AssetID ");
                                Return = true;
                            }
                            else if ((sTableIndex[0] == "log") && sTableIndex[1].Contains("uflogsheet"))
                            {
                                // As in the asset branch, "uflogsheet" must be tested before
                                // "uflog" for the same substring reason.
                                _resultFrom.Add(" JOIN Logsheet ON Log.LogsheetID = Logsheet.ID ");
                                _resultFrom.Add(sJoinTypeLeft + " " + sTableIndex[1] + " ON Log.LogsheetID = " + sTableIndex[1] + ".LogsheetID ");
                                Return = true;
                            }
                            else if ((sTableIndex[0] == "log") && sTableIndex[1].Contains("uflog"))
                            {
                                _resultFrom.Add(sJoinTypeLeft + " " + sTableIndex[1] + " ON Log.ID = " + sTableIndex[1] + ".LogID ");
                                Return = true;
                            }
                            else if ((sTableIndex[0] == "ipdbasedplaylist") && sTableIndex[1].Contains("ufplaylist"))
                            {
                                _resultFrom.Add(sJoinTypeLeft + " " + sTableIndex[1] + " ON IpdBasedPlaylist.ID = " + sTableIndex[1] + ".IpdBasedPlaylistID ");
                                Return = true;
                            }
                            else if ((sTableIndex[0] == "ipdbasedplaylistitem") && sTableIndex[1].Contains("ufplaylist"))
                            {
                                // The parent playlist is joined first because playlist user-field
                                // tables are keyed by IpdBasedPlaylistID.
                                _resultFrom.Add(sJoinTypeLeft + " IpdBasedPlaylist ON IpdBasedPlaylist.ID = IpdBasedPlaylistItem.IpdBasedPlaylistID ");
                                _resultFrom.Add(sJoinTypeLeft + " " + sTableIndex[1] + " ON IpdBasedPlaylist.ID = " + sTableIndex[1] + ".IpdBasedPlaylistID ");
                                Return = true;
                            }
                            else if ((sTableIndex[0] == "timeline") && sTableIndex[1].Contains("uftimeline"))
                            {
                                // Timeline user-field tables are keyed by TimelineID.
                                _resultFrom.Add(sJoinTypeLeft + " " + sTableIndex[1] + " ON Timeline.ID = " + sTableIndex[1] + ".TimelineID ");
                                Return = true;
                            }
                            else if ((sTableIndex[0] == "edit") && sTableIndex[1].Contains("ufedit"))
                            {
                                // Edit user-field tables are keyed by EditID.
                                _resultFrom.Add(sJoinTypeLeft + " " + sTableIndex[1] + " ON Edit.ID = " + sTableIndex[1] + ".EditID ");
                                Return = true;
                            }
                            else
                            {
                                // Index non reconnu
                                InfraStaticPublic.Instance.Log.AddException(m_LogType, "ColumnFactory - GetJointureColumnField - Pas de correspondance pour la clé : " + sIndex);
                            }
                            // An unmatched key has been logged by now; it adds nothing and leaves
                            // Return false.
                            break;
                    }
                }
            }
            catch (Exception x)
            {
                // A null _CurrentTable or _Target makes Trim throw. That exception is logged here
                // and the method returns false.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, x);
            }

            return Return;
        }
        #endregion

        #endregion

        #region Enums
        private static Dictionary<CIPRemoteConstants.TargetJobHistoryType, string> s_TargetJobHistoryTransferTypeText = null;
        private static readonly object s_TargetJobHistoryTransferTypeTextLock = new object();

        /// <summary>
        /// Maps each of the five LogColor values to a localized name through its resource key; any
        /// other value returns string.Empty. Errors are logged under the literal "DAFilter" rather
        /// than m_LogType.
        /// </summary>
        private string GetLogColorName(CIPRemoteConstants.LogColor _LogColor)
        {
            string Return = string.Empty;
            try
            {
                switch (_LogColor)
                {
                    case CIPRemoteConstants.LogColor.RED:
                        Return = InfraStaticPublic.Instance.RessourceStringManagement.GetString("LOGGING_NAMECOLOR1");
                        break;
                    case CIPRemoteConstants.LogColor.BLUE:
                        Return = InfraStaticPublic.Instance.RessourceStringManagement.GetString("LOGGING_NAMECOLOR2");
                        break;
                    case CIPRemoteConstants.LogColor.GREEN:
                        Return = InfraStaticPublic.Instance.RessourceStringManagement.GetString("LOGGING_NAMECOLOR3");
                        break;
                    case CIPRemoteConstants.LogColor.YELLOW:
                        Return = InfraStaticPublic.Instance.RessourceStringManagement.GetString("LOGGING_NAMECOLOR4");
                        break;
                    case CIPRemoteConstants.LogColor.WHITE:
                        Return = InfraStaticPublic.Instance.RessourceStringManagement.GetString("LOGGING_NAMECOLOR5");
                        break;
                }
            }
            catch (Exception x)
            {
                InfraStaticPublic.Instance.Log.AddException("DAFilter", x);
            }
            return Return;
        }
        #endregion
    }

    /// <summary>
    /// A predefined hard column whose filter choices are rows read from Users, with the empty
    /// choice first, cached for five minutes across all instances.
    /// </summary>
    internal class GroupColumn : PredefinedColumn, IDAGroupColumn
    {
        /// <summary>
        /// The lock, list and timestamp are static, so every GroupColumn instance shares one cache,
        /// separate from MetaProfileColumn's.
        /// </summary>
        private static readonly object s_PreviousLock = new object();
        private static List<IDAChoiceValue> s_PreviousResult = null;
        /// <summary>
        /// MinValue makes the first call always run the query.
        /// </summary>
        private static DateTime s_PreviousRequest = DateTime.MinValue;

        #region Abstract Properties
        public override List<IDAChoiceValue> FilterChoiceValues
        {
            get
            {
                // Each read goes through the cache check and may return the same list instance
                // that other callers also received.
                return GetGroups();
            }
        }
        #endregion

        #region Constructor
        public GroupColumn(string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable) : base(_DisplayNameDefinition, _Name, _Level, _Type, _Sortable, DAColumnType.PREDEFINED_HARD)
        {
        }
        #endregion

        #region ICloneable
        public override object Clone()
        {
            IDAGroupColumn Return = null;

            try
            {
                // The factory builds a fresh column with the same definition; order, filter data,
                // control type and both field lists are copied onto it afterwards.
                Return = DAFactory.Instance.CreateFilterIDAGroupColumn("GroupColumn", this.DisplayNameDefinition, this.m_columnName, this.Level, this.Type, this.IsSortable);
                Return.Order = this.m_columnOrder;
                Return.OrderName = this.OrderName;
                if (FilterData != null)
                {
                    // FilterData is cloned through ICloneable, not shared with the source column.
                    Return.FilterData = (IDAFilterData)((ICloneable)FilterData).Clone();
                }
                Return.UCFilterType = this.UCFilterType;
                // Clonage des champs internes
                foreach (IDAColumnField ThisField in this.Field)
                {
                    // Each field is cloned individually rather than added by reference.
                    Return.Field.Add((IDAColumnField)((ICloneable)ThisField).Clone());
                }
                // Dont forget the offline fields
                foreach (IDAColumnField ThisField in this.FieldOffline)
                {
                    // The offline fields are copied the same way, so both field lists match the
                    // source.
                    Return.FieldOffline.Add((IDAColumnField)((ICloneable)ThisField).Clone());
                }
            }
            catch (Exception x)
            {
                // Return is already assigned once the factory call succeeds, so a later exception
                // yields a partly copied column; a factory failure yields null.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, x);
            }

            return Return;
        }
        #endregion

        #region GetGroups
        private List<IDAChoiceValue> GetGroups()
        {
            string SQLCommand = string.Empty;
            IInfraRemoteDb MyBase = null;
            SqlDataReader Result = null;
            // This new list is used only on a cache miss; a hit replaces it with the shared cached
            // list.
            List<IDAChoiceValue> Return = new List<IDAChoiceValue>();
            lock (s_PreviousLock)
            {
                // For example, a call three minutes after the last load returns the cached list,
                // and one six minutes after reloads. On the first call MinValue plus five minutes
                // is long past, so it queries.
                if (s_PreviousRequest.AddMinutes(5) > DateTime.Now)
                    Return = s_PreviousResult;
                else
                {
                    try
                    {
                        // The empty choice is always the list's first entry, ahead of the database
                        // rows.
                        Return.Add(DAStatic.IDAChoiceValueEmpty);

                        // Rows with a null Name are skipped, and the rest are sorted by Name; the
                        // [Type] = 0 literal must match the values stored in Users.
                        SQLCommand = "SELECT ID, Name FROM Users WHERE [Type] = 0 AND Name IS NOT NULL ORDER BY Name;";

                        MyBase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GroupColumn", s_LogType);
                        // If Select does not return OK, no rows are added. The timestamp below is
                        // still set, so a list holding only the empty choice is cached for five
                        // minutes.
                        if (MyBase.Select(ref Result, SQLCommand) == ReturnCode.OK)
                        {
                            while (Result.Read())
                            {
                                // Column 0 is read as the int ID and column 1 as the name,
                                // matching the SELECT order; the remaining arguments are fixed at
                                // "" and -1.
                                Return.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("GroupColumn", Result.GetInt32(0), Result.GetString(1), "", -1));
                            }
                        }
                        // These lines run only when nothing above threw. An exception skips them,
                        // so the next call queries again, while this call returns the partial
                        // list.
                        s_PreviousRequest = DateTime.Now;
                        s_PreviousResult = Return;
                    }
                    catch (Exception x)
                    {
                        InfraStaticPublic.Instance.Log.AddException(s_LogType, x);
                    }
                    finally
                    {
                        // The reader is closed before its connection is destroyed, and cleanup
                        // errors are logged here so they don't escape the locked block.
                        try
                        {
                            if (Result != null)
                            {
                                Result.Close();
                                Result = null;
                            }

                            if (MyBase != null)
                            {
                                InfraFactoryDataAccess.Instance.Destroy(MyBase);
                                MyBase = null;
                            }
                        }
                        catch (Exception x)
                        {
                            InfraStaticPublic.Instance.Log.AddException(s_LogType, x);
                        }
                    }
                }
            }
            // Returns the list by reference, so on a cache hit it is the same instance held in
            // s_PreviousResult.
            return Return;
        }
        #endregion
    }

    /// <summary>
    /// Works like GroupColumn, but its choices are the distinct meta-profile names gathered from
    /// two tables, cached for five minutes.
    /// </summary>
    internal class MetaProfileColumn : PredefinedColumn, IDAMetaProfileColumn
    {
        /// <summary>
        /// This static cache is shared by all MetaProfileColumn instances and kept apart from
        /// GroupColumn's.
        /// </summary>
        private static readonly object s_PreviousLock = new object();
        private static List<IDAChoiceValue> s_PreviousResult = null;
        private static DateTime s_PreviousRequest = DateTime.MinValue;

        #region Abstract Properties
        public override List<IDAChoiceValue> FilterChoiceValues
        {
            get
            {
                // Each read of the choices goes through GetProfiles and its five-minute cache.
                return GetProfiles();
            }
        }
        #endregion

        #region Constructor
        public MetaProfileColumn(string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable) : base(_DisplayNameDefinition, _Name, _Level, _Type, _Sortable, DAColumnType.PREDEFINED_HARD)
        {
        }
        #endregion

        #region ICloneable
        public override object Clone()
        {
            IDAMetaProfileColumn Return = null;

            try
            {
                // The clone is built the same way as GroupColumn.Clone, through the factory for
                // this column type.
                Return = DAFactory.Instance.CreateFilterIDAMetaProfileColumn("MetaProfileColumn", this.DisplayNameDefinition, this.m_columnName, this.Level, this.Type, this.IsSortable);
                Return.Order = this.m_columnOrder;
                Return.OrderName = this.OrderName;
                if (FilterData != null)
                {
                    // FilterData is cloned through ICloneable, not shared.
                    Return.FilterData = (IDAFilterData)((ICloneable)FilterData).Clone();
                }
                Return.UCFilterType = this.UCFilterType;
                // Clonage des champs internes
                foreach (IDAColumnField ThisField in this.Field)
                {
                    Return.Field.Add((IDAColumnField)((ICloneable)ThisField).Clone());
                }
                // Dont forget the offline fields
                foreach (IDAColumnField ThisField in this.FieldOffline)
                {
                    // Offline fields are copied so both field lists match the source.
                    Return.FieldOffline.Add((IDAColumnField)((ICloneable)ThisField).Clone());
                }
            }
            catch (Exception x)
            {
                // A failure after the factory call returns a partly copied column; a factory
                // failure returns null.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, x);
            }

            return Return;
        }
        #endregion

        #region GetProfiles
        private List<IDAChoiceValue> GetProfiles()
        {
            string SQLCommand = string.Empty;
            IInfraRemoteDb MyBase = null;
            SqlDataReader Result = null;
            List<IDAChoiceValue> Return = new List<IDAChoiceValue>();
            lock (s_PreviousLock)
            {
                // The same five-minute window applies: a call within five minutes of the last
                // completed load returns the shared cached list.
                if (s_PreviousRequest.AddMinutes(5) > DateTime.Now)
                    Return = s_PreviousResult;
                else
                {
                    try
                    {
                        // The empty choice is always the list's first entry, ahead of the database
                        // rows.
                        Return.Add(DAStatic.IDAChoiceValueEmpty);

                        // UNION merges the names from both tables and removes duplicates. Names
                        // that are null or blank after trimming are excluded, and the trailing
                        // space keeps the concatenated statement valid.
                        SQLCommand = "SELECT DISTINCT MetaProfileName FROM Logsheet WHERE MetaProfileName IS NOT NULL AND LTRIM(RTRIM(MetaProfileName)) != '' UNION ";
                        SQLCommand += "SELECT DISTINCT Name FROM LogsheetMetaProfile WHERE Name IS NOT NULL AND LTRIM(RTRIM(Name)) != ''";


                        MyBase = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetProfiles", s_LogType);
                        // A non-OK result adds no names, but the timestamp is still set below, so
                        // the list holding only the empty choice stays cached.
                        if (MyBase.Select(ref Result, SQLCommand) == ReturnCode.OK)
                        {
                            while (Result.Read())
                            {
                                // Each choice is built from the name alone, with no numeric ID,
                                // since the query returns only names.
                                Return.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("MetaProfileColumn", Result.GetString(0)));
                            }
                        }
                        // Skipped if anything above threw, so the next call retries the query.
                        s_PreviousRequest = DateTime.Now;
                        s_PreviousResult = Return;
                    }
                    catch (Exception x)
                    {
                        InfraStaticPublic.Instance.Log.AddException(s_LogType, x);
                    }
                    finally
                    {
                        try
                        {
                            // The reader is closed before the database object is destroyed; errors
                            // in either step are logged and not rethrown.
                            if (Result != null)
                            {
                                Result.Close();
                                Result = null;
                            }

                            if (MyBase != null)
                            {
                                InfraFactoryDataAccess.Instance.Destroy(MyBase);
                                MyBase = null;
                            }
                        }
                        catch (Exception x)
                        {
                            InfraStaticPublic.Instance.Log.AddException(s_LogType, x);
                        }
                    }
                }
            }
            return Return;
        }
        #endregion
    }
}
