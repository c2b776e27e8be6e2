/*
 * Turns a requested column name into a column object for grids and filters. GetColumn switches on
 * the DAColumnName and asks the DAFactory singleton for the right kind of column: predefined,
 * category, profile, meta-profile, group, status, user or codec-data, sometimes with a fixed list
 * of numeric codes and labels. It then attaches one or more field descriptors, each naming a
 * database field, its table and, where needed, a SQL expression or subquery that yields the value.
 * Several names share one case body, so short names and GRIDCTRL_ names can resolve to the same
 * definition, and after the switch a column whose filter control is still Automatic gets one
 * picked from its column type. An unknown name, or any exception while building, is logged through
 * m_LogType and returns null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORBETOR.IPDirector.Infrastructure.InfraLog;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    internal sealed partial class ColumnFactory : IDAColumnFactoryPrivate
    {
        /// <summary>
        /// Passed as the first argument of every DAFactory call in GetColumn, so each column, field
        /// and choice value built here is created under this one name. Because it is const, it is
        /// fixed at compile time and is the same for every call.
        /// </summary>
        private const string c_FactoryName = "ColumnFactory";

        /// <summary>
        /// Maps one DAColumnName to a fully built column: its title key, its display and filter
        /// kind, its choice list and the database fields it reads. _Level and _Type are passed
        /// through to the column factory unchanged. The result is null when no case matches or when
        /// any step throws. Both outcomes are logged, so callers must handle a null column.
        /// </summary>
        public IDAColumn GetColumn(DAColumnName _Column, int _Level, DAElementType _Type)
        {
            // Stays null unless a case assigns it. The checks after the switch rely on this to
            // tell "no definition" apart from a built column.
            IDAColumn col = null;
            // One list is shared across the switch and is re-created inside each case that needs
            // it. A case without a choice list never reads it, so a list built by another case
            // cannot leak into it.
            List<IDAChoiceValue> listVal = null;
            // The try covers the whole switch and the control-mapping block after it. An exception
            // from any factory call, from a label lookup, or from one of the IDAPredefinedColumn
            // casts in the system-log and task cases ends in the single catch at the bottom. That
            // catch returns null, so a half-built column is never handed back.
            try
            {
                // Each case runs in the same order: create the column, set optional properties
                // such as OrderName, then add fields to col.Field. Adding a field before col is
                // assigned would throw. The catch below would turn that into a null column.
                switch (_Column)
                {
                    #region Asset management elements
                    // Asset section. Most cases read fields of the Asset table, a few read
                    // AssetItem, and several compute their value with a per-asset SQL function.
                    // Every case passes _Column, _Level and _Type to the factory unchanged, so one
                    // definition serves all levels and element types. Nothing in this method
                    // checks whether that pair suits the requested column.
                    case DAColumnName.GRIDCTRL_COLUMN_ASSETITEM:
                        // An icon column. If the factory leaves its filter control as Automatic,
                        // the block after the switch turns it into a plain text box.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_ASSETITEM", _Column, _Level, _Type, true, DAColumnType.ColumnTypeIcon);
                        // AssetItemResume is named with the Asset table and an empty expression.
                        // The icon column has no choice list, so it uses the shorter factory
                        // overload that takes neither a list nor a control type.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemResume", "Asset", "", false));
                        // Every case ends in break because C# does not let one non-empty case
                        // section fall into the next. Shared definitions are therefore written as
                        // stacked labels with nothing between them, as in the category case just
                        // below.
                        break;
                    // Two labels share one body. The factory still receives the _Column the caller
                    // passed, so a column built for ASSET_CATEGORY and one built for
                    // GRIDCTRL_COLUMN_CATEGORY differ only in that value, not in title, type or
                    // field.
                    case DAColumnName.GRIDCTRL_COLUMN_CATEGORY:
                    // the asset data class (DataClassAsset) asks for the asset's own columns under its names
                    case DAColumnName.ASSET_CATEGORY:
                        // Built by the category-column factory rather than the predefined one. It
                        // is a translation column and no list is passed, so its choices can only
                        // come from that factory. If the factory leaves the control Automatic, the
                        // Translation case after the switch makes it a combo box.
                        col = DAFactory.Instance.CreateFilterIDACategoryColumn(c_FactoryName, "GRIDCTRL_COLUMN_CATEGORY", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation);
                        // Filtering and display use the SQL function result, not the raw
                        // Asset.Category value. So the stored value is a category id, while the
                        // grid shows the name the function returns.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Category", "Asset", "dbo.TorbetorFct_GetCategoryName(Asset.Category)", false));
                        break;
                    // Asset-level view of the created-in-edit flag. The asset-item case further
                    // down uses the same title key and the same two codes, but reads
                    // CreatedForTimeLine from AssetItem instead of the Virtual field of Asset used
                    // here.
                    case DAColumnName.GRIDCTRL_COLUMN_CREATEDINIPEDIT:
                        // Value 1 is listed before 0. The list's insertion order is the order of
                        // entries, and the numeric value is what gets matched against the field.
                        listVal = new List<IDAChoiceValue>();
                        // The arguments are the numeric code, the label, an empty string and -1.
                        // Every choice value built in this method passes that same empty string
                        // and -1 as its last two arguments, so only the code and the label vary
                        // from entry to entry.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "YES", "", -1));
                        // Only 1 and 0 are offered. A row holding any other number in this field
                        // has no entry to match in the list.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "NO", "", -1));
                        // A choice list with an explicit ComboBox control. Because the control is
                        // not Automatic, the block after the switch leaves it as it is.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_CREATEDINIPEDIT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VirtualCreatedForTimeLine", "Asset", "", false));
                        break;
                    // Worked example of the mapping after the switch. This call passes
                    // ColumnTypeDate and no control type. If the factory leaves the control
                    // Automatic, the Date case there sets FilterUCTypeDateTimePicker, and the
                    // column filters Asset.CreationDate with a date-time picker.
                    case DAColumnName.GRIDCTRL_COLUMN_CREATIONDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_CREATIONDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDate);
                        // Asset.CreationDate. The asset-item and media creation-date columns share
                        // this title key but read MaterialCreationDate from their own tables.
                        // Playlists, timelines, edits and jobs read a CreationDate field of their
                        // own, and every one of these creation-date columns is ColumnTypeDate.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "CreationDate", "Asset", "", false));
                        break;
                    // Asset-level LSM id. The asset-item, playlist and timeline id columns follow
                    // the same pattern: a display field plus a separate OrderName sort key, each
                    // with its own table, column type and detection mode. The job-history id
                    // columns use TokenOperatorEqual instead and set no sort key.
                    case DAColumnName.GRIDCTRL_COLUMN_LSMID:
                        // LSM ids are matched with LIKE and format detection, so a partial id
                        // typed by the user can still match.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LSMID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeLsmId, DADetectFormatType.DetectFormatTypeLsmClip, DATokenOperator.TokenOperatorLike);
                        // The grid sorts on a separate sort-key column rather than the display
                        // string. A text sort of the display key would not give the order this
                        // sort key gives. Change both together if the key format changes.
                        col.OrderName = "Asset.VirtualSortLsmKey1";
                        // The display value comes from a different column than the sort order set
                        // just above.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VirtualDisplayLsmKey", "Asset", "", false));
                        break;
                    // Two-state ganged flag with codes 0 and 1. The playlist ganged column below
                    // builds the same two entries but reads MSListID and MSListPos from
                    // IpdBasedPlaylist rather than from Asset.
                    case DAColumnName.GRIDCTRL_COLUMN_GANGED:
                        listVal = new List<IDAChoiceValue>();
                        // 0 means not ganged and 1 means ganged. The column carries both MSListID
                        // and MSListPos, so both values arrive with each row.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "None", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "Ganged", "", -1));
                        // The list is filled completely before this call. Every choice case in
                        // this method follows that order, so the factory receives all entries in
                        // one list object.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_GANGED", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // The first of two fields. Any code that reads this column's fields by
                        // position depends on MSListID coming before MSListPos.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "MSListID", "Asset", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "MSListPos", "Asset", "", false));
                        break;
                    // Reads GangGuid from Asset as a single field. No list or control type is
                    // passed and the type is Other, which has no case in the mapping block, so the
                    // control stays exactly as the factory created it.
                    case DAColumnName.GRIDCTRL_COLUMN_GANGGUID:
                        // Reads GangGuid as an opaque value of type Other, with no choice list.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_GANGED", _Column, _Level, _Type, true, DAColumnType.ColumnTypeOther);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "GangGuid", "Asset", "", false));
                        break;
                    // Fill-and-key type on Asset. The playlist type column offers the same Normal,
                    // Fill and Key codes 0 to 2. It reads three IpdBasedPlaylist fields (type, id
                    // and position) rather than these two Asset fields.
                    case DAColumnName.GRIDCTRL_COLUMN_TYPE:
                        listVal = new List<IDAChoiceValue>();
                        // The 0/1/2 codes must match the stored FillAndKeyType values.
                        // FillAndKeyPos is loaded next to it.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "Normal", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "Fill", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "Key", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TYPE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "FillAndKeyType", "Asset", "", false));
                        // FillAndKeyPos is loaded second, after FillAndKeyType. The key-thumbnail
                        // and thumbnail columns also load Asset.FillAndKeyType among their display
                        // fields, but not this position field.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "FillAndKeyPos", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_INBINS:
                        // Passes true for the flag after _Type and uses type Other. Other has no
                        // case in the mapping block, so this column keeps whatever control the
                        // factory chose. The playlist bins column passes false for that flag
                        // instead.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_INBINS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeOther);
                        // The bin membership is computed per row by a SQL function on Asset.ID.
                        // Every grid row that shows this column pays for one function call.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "InBins", "Asset", "[dbo].[TorbetorFct_GetAssetInBin](Asset.ID)", false));
                        break;
                    // Interest level on Asset. The log and edit level cases build an identical
                    // four-entry list and differ only in the table they name for InterestLevel.
                    case DAColumnName.GRIDCTRL_COLUMN_LEVEL:
                        listVal = new List<IDAChoiceValue>();
                        // Interest levels run from 0 to 3, and 0 is an explicit "No Level" entry
                        // rather than an empty value. The same four entries are repeated for logs
                        // and edits, so a new level has to be added in each place.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "No Level", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "Level 1", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "Level 2", "", -1));
                        // Level 3 is the highest code offered. A stored value above 3, or a
                        // negative one, matches no entry.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 3, "Level 3", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LEVEL", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // Explicit combo box with the list just built, so the mapping block after
                        // the switch leaves this control alone even though the type is
                        // Translation.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "InterestLevel", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_KW:
                        // Keyword columns use LIKE matching. The block after the switch gives them
                        // the keyword filter control.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_KW", _Column, _Level, _Type, true, DAColumnType.ColumnTypeKeyword, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // VirtualKeywords is read from Asset with no expression. The log,
                        // playlist, timeline and edit keyword columns compute their text with a
                        // concatenation function instead. The asset and edit keyword columns pass
                        // true for the flag after _Type, while the log, playlist and timeline ones
                        // pass false.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VirtualKeywords", "Asset", "", true));
                        break;
                    // The ..._DATE variants below read the same field with ColumnTypeTCDate. One
                    // stored timecode therefore backs two columns: a plain timecode and a
                    // date-time view.
                    case DAColumnName.GRIDCTRL_COLUMN_LIMITIN:
                        // Plain timecode view of Asset.LimitIn. With an Automatic control, the TC
                        // case of the mapping block gives it a TC text box. The LIMITIN_DATE cases
                        // read the same field as TCDate and get a date-time picker.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LIMITIN", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "LimitIn", "Asset", "", false));
                        break;
                    // Same field as LIMITIN. Only the column type differs, so it gets a date-time
                    // picker instead of a timecode text box.
                    case DAColumnName.GRIDCTRL_COLUMN_LIMITIN_DATE:
                    // Short name for the same definition. Both labels use the
                    // GRIDCTRL_COLUMN_LIMITIN_DATE title key; only the _Column value passed to the
                    // factory differs.
                    case DAColumnName.LIMITIN_DATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LIMITIN_DATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "LimitIn", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LIMITOUT:
                        // Mirror of LIMITIN for the out point: ColumnTypeTC over Asset.LimitOut.
                        // The two LIMITOUT_DATE labels just below read the same field as a date.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LIMITOUT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "LimitOut", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LIMITOUT_DATE:
                    case DAColumnName.LIMITOUT_DATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LIMITOUT_DATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "LimitOut", "Asset", "", false));
                        break;
                    // Duration columns get the duration text box when their control is Automatic.
                    case DAColumnName.GRIDCTRL_COLUMN_LIMITDURATION:
                        // LimitDuration is read directly from Asset. It is not derived here from
                        // LimitIn and LimitOut.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LIMITDURATION", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDuration);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "LimitDuration", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TODTCIN:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODTCIN", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        // Field from the AssetItem table even though this is an asset-level
                        // column. The query must join AssetItem for this column to resolve.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodTCIn", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TODTCINDATE:
                        // Date-time view of the same AssetItemTodTCIn field as the case above. The
                        // pattern repeats for TC out, limit in and limit out: one ColumnTypeTC
                        // case and one ColumnTypeTCDate case per field.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODTCINDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodTCIn", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TODTCOUT:
                        // Out point of the time-of-day timecode, also on AssetItem. Like the in
                        // point, it only resolves when the asset query provides the AssetItem
                        // table.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODTCOUT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodTCOut", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TODTCOUTDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODTCOUTDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodTCOut", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TODLIMITIN:
                        // Time-of-day limit in, read from AssetItem. The asset-item section has
                        // cases with identical title keys, fields and types
                        // (GRIDCTRL_COLUMN_AI_TODLIMITIN and the rest). They differ from these
                        // only in the DAColumnName handed to the factory.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODLIMITIN", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodLimitIn", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TODLIMITINDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODLIMITINDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodLimitIn", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TODLIMITOUT:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODLIMITOUT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodLimitOut", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TODLIMITOUTDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODLIMITOUTDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodLimitOut", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_NAME:
                    // GRIDCTRL_COLUMN_NAME and ASSET_NAME share one body. The asset-item, target
                    // element, timeline, playlist and edit name columns reuse the
                    // GRIDCTRL_COLUMN_NAME title key, each with its own table.
                    case DAColumnName.ASSET_NAME:
                        // Free-text name match through LIKE, with no format detection.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_NAME", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Asset.Name is read with true as the last CreateFilterIDAColumnField
                        // argument. The thumbnail columns load Asset.Name again with false, as one
                        // of their display fields.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Name", "Asset", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PARTICIPANTS:
                        // Participants have a column type of their own but share the keyword
                        // control. If the control is Automatic, the mapping block gives
                        // participant and keyword columns the same FilterUCTypeKeyword.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_PARTICIPANTS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeParticipant, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // VirtualParticipantKeywords comes straight from Asset. The log, playlist,
                        // timeline and edit participant columns compute theirs with a
                        // concatenation function called with selector 2.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VirtualParticipantKeywords", "Asset", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PRIMARYTYPE:
                        listVal = new List<IDAChoiceValue>();
                        // 255 stands for NONE, so 0 is free to mean TOD. Any code that treats 0 as
                        // "no type" would misread these rows.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 255, "NONE", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "TOD", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "USR", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TYPE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // Entries are added in the order NONE, TOD, USR. Code 255, the largest, is
                        // therefore the first entry of the list.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "PrimaryType", "Asset", "", false));
                        break;
                    // Asset profile column. The playlist, timeline and edit profile cases have the
                    // same body apart from the DAColumnName. All of them read Profile.Name through
                    // a field called ProfileName on the Profile table.
                    case DAColumnName.GRIDCTRL_COLUMN_PROFILE:
                        // A profile column built by its own factory method. The display value is
                        // the joined Profile.Name, so the query must include Profile.
                        col = DAFactory.Instance.CreateFilterIDAProfileColumn(c_FactoryName, "GRIDCTRL_COLUMN_PROFILE", _Column, _Level, _Type, true);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ProfileName", "Profile", "Profile.Name", false));
                        break;
                    // Five protection states. Not Protected is 0, and the other four codes are 16
                    // to the power 0, 1, 2 and 3.
                    case DAColumnName.GRIDCTRL_COLUMN_PROTECTED:
                        listVal = new List<IDAChoiceValue>();
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "Not Protected", "", -1));
                        // Protection values are separate codes per resolution and operator: 1 and
                        // 16 for HiRes, 256 and 4096 for LoRes. The asset-item column below scales
                        // its values into this same range.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "HiRes Protected (by an IP Director operator)", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 16, "HiRes Protected (by an XT operator)", "", -1));
                        // Each LoRes code is its HiRes counterpart times 256: 1 × 256 = 256 and 16
                        // × 256 = 4096.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 256, "LoRes Protected (by an IP Director operator)", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 4096, "LoRes Protected (by an XT operator)", "", -1));
                        // An explicit ComboBox with the five-entry list, so the mapping block
                        // after the switch never changes this column's control.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_PROTECTED", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // The status is computed by a SQL function on Asset.ID rather than read
                        // from a stored column.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetProtectedStatus", "AssetItem", "dbo.TorbetorFct_AssetProtected(Asset.ID)", false));
                        break;
                    // Published groups of an asset. Group columns come from their own factory,
                    // with no list. The asset-item, playlist, timeline and edit variants each call
                    // a published function keyed on their own id, and the log variant reads a view
                    // instead.
                    case DAColumnName.GRIDCTRL_COLUMN_PUBLISHED:
                        // A group column. The value is the published-groups result of a SQL
                        // function, not a stored field.
                        col = DAFactory.Instance.CreateFilterIDAGroupColumn(c_FactoryName, "GRIDCTRL_COLUMN_PUBLISHED", _Column, _Level, _Type, true);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Published", "Asset", "[dbo].[GetAssetPublished](Asset.ID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_SOURCENAME:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_SOURCENAME", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // The source name is a Virtual field of Asset. The asset-item variant
                        // reads SourceName from AssetItem under the same title key.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VirtualSourceName", "Asset", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_STATUS:
                        // A status column whose value comes from a per-asset SQL function.
                        // ColumnTypeStatus has no case in the block after the switch, so its
                        // control is whatever the factory set.
                        col = DAFactory.Instance.CreateFilterIDAStatusColumn(c_FactoryName, "GRIDCTRL_COLUMN_STATUS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeStatus);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ColumnStatus", "Asset", "dbo.TorbetorFct_GetStatusAsset(Asset.ID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_STORAGE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_STORAGE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // The online storage name goes in Field and the offline one in
                        // FieldOffline. The column therefore keeps two sources, kept in separate
                        // lists.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "StorageNameOnline", "Asset", "", true));
                        col.FieldOffline.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "StorageNameOffline", "Asset", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TAPEID:
                    // VIDEOTAPEID and the grid name share one body, both reading Asset.TapeID with
                    // LIKE. The log, edit and playlist tape-id columns read TapeID from Log, Edit
                    // and IpdBasedPlaylist.
                    case DAColumnName.VIDEOTAPEID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TAPEID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TapeID", "Asset", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TCIN:
                        // Asset.TCIn as a timecode. The thumbnail columns also load TCIn among
                        // their display fields, and the TCIN_DATE labels below read it again as a
                        // date.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TCIN", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TCIn", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TCIN_DATE:
                    case DAColumnName.TCIN_DATE:
                        // Date view of Asset.TCIn, reached by both the grid name and the short
                        // TCIN_DATE name.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TCIN_DATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TCIn", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TCOUT:
                        // Out timecode over Asset.TCOut, with the same TC and TCDate pairing as
                        // TCIn.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TCOUT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TCOut", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TCOUT_DATE:
                    case DAColumnName.TCOUT_DATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TCOUT_DATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TCOut", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_DURATION:
                        // Duration type, so an Automatic control becomes the duration text box.
                        // TCDuration is also loaded by the thumbnail columns. LimitDuration, used
                        // by the limit-duration column above, is a separate field.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_DURATION", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDuration);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TCDuration", "Asset", "", false));
                        break;
                    // Asset thumbnail: false for the flag after _Type, type Other, and a single
                    // field. The asset-item and timeline thumbnail columns load the same
                    // ThumbnailTCRefPath plus six more Asset display fields.
                    case DAColumnName.GRIDCTRL_COLUMN_THUMBNAIL:
                        // Not filterable: the flag is false. The thumbnail is shown from a stored
                        // path.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_THUMBNAIL", _Column, _Level, _Type, false, DAColumnType.ColumnTypeOther);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ThumbnailTCRefPath", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_UMID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_UMID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // VirtualUmid is read from Asset. Under the same GRIDCTRL_COLUMN_UMID
                        // title, the asset-item case reads AssetItem.ClipLouthID and the playlist
                        // case reads IpdBasedPlaylistItem.UmID.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VirtualUmid", "Asset", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_VARID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_VARID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Asset VarID comes from a Virtual field. The asset-item, playlist,
                        // timeline and edit VarID columns read a plain VarID of their own table,
                        // and the job-history one computes it with a function.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VirtualVarID", "Asset", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_3D:
                        listVal = new List<IDAChoiceValue>();
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "No", "", -1));
                        // No (0) comes before Yes (1) here, while the created-in-edit lists put
                        // YES (1) before NO (0). The list order, not the code, decides the entry
                        // order.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "Yes", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_3D", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // VirtualIs3D on Asset. The asset-item 3D case builds the same No/Yes list
                        // but reads Is3D from AssetItem.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VirtualIs3D", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_SLSM:
                        listVal = new List<IDAChoiceValue>();
                        // In this list 1 stands for "None", and 2 and 3 for the 2x and 3x entries.
                        // 0 is not offered as a choice.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "None", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "2x", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 3, "3x", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_SLSM", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // Reads the Virtual channel field of Asset. The asset-item SLSM case has
                        // the same three entries and title but reads NbChannelAV from AssetItem.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VirtualNbChannelAV", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_OWNER:
                        // Owner columns use the user-column factory, which supplies its own filter
                        // behaviour.
                        col = DAFactory.Instance.CreateFilterIDAUserColumn(c_FactoryName, "GRIDCTRL_COLUMN_OWNER", _Column, _Level, _Type, true);
                        // The asset owner is a plain Asset field. By contrast, the asset-item
                        // owner is computed by a function, and the log and edit owners come from
                        // access-table subqueries that keep only the IsProprio = 1 row.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Owner", "Asset", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EXCLUDEASSOCIATIONLOG:
                        // These three exclusion columns are built as not filterable, with type
                        // Other.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_EXCLUDEASSOCIATIONLOG", _Column, _Level, _Type, false, DAColumnType.ColumnTypeOther);
                        // Each exclusion column reads one Asset field under its own title key.
                        // Their type is Other, so none of the three reaches a case of the mapping
                        // block after the switch.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ExcludeAssociationLog", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EXCLUDEBINRULES:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_EXCLUDEBINRULES", _Column, _Level, _Type, false, DAColumnType.ColumnTypeOther);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ExcludeBinRules", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EXCLUDEASSOCIATIONVARID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_EXCLUDEASSOCIATIONVARID", _Column, _Level, _Type, false, DAColumnType.ColumnTypeOther);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ExcludeAssociationVarID", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_CONTENTTYPE:
                        // A choice column whose entries come from codec-manager data keyed by the
                        // enum value, not from a list built here.
                        col = DAFactory.Instance.CreateFilterIDACodecManagerIIDataColumn(c_FactoryName, DAFilterCodecManagerIIDataEnum.ContentType, "GRIDCTRL_COLUMN_CONTENTTYPE", _Column, _Level, _Type, true);
                        // The field read is Asset.ContentType. The other codec-data columns name
                        // fields of AssetItem or MediaItem instead.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ContentType", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PROGRESS:
                        // ColumnTypeNum, so an Automatic control becomes the numeric text box. The
                        // job-history percentage column reads a stored ProgressPCT rather than
                        // calling a function.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_PROGRESS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeNum);
                        // Progress is computed per row by a SQL function and handled as a number.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Asset_ProgressPCT", "Asset", "dbo.TorbetorFct_GetAssetTransfertProgress(Asset.ID)", false));
                        break;
                    #endregion

                    #region Asset item elements
                    case DAColumnName.GRIDCTRL_COLUMN_AI_ASPECTRATIO:
                        // The asset-item columns below read the AssetItem table, or MediaItem
                        // where noted. Many reuse the title keys of the asset-level columns.
                        col = DAFactory.Instance.CreateFilterIDACodecManagerIIDataColumn(c_FactoryName, DAFilterCodecManagerIIDataEnum.AspectRatio, "GRIDCTRL_COLUMN_ASPECTRATIO", _Column, _Level, _Type, true);
                        // AssetItem.AspectRatio, with choices from codec data. The media aspect
                        // column lists codes 0 to 3 by hand, and the edit aspect column offers
                        // only 0 to 2.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AspectRatio", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_GUID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_GANGED", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Guid is read from the Asset table, although this case sits among the
                        // asset-item elements. It is a LIKE string with no format detection, so
                        // part of a guid can match.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Guid", "Asset", "", false));
                        break;
                    // Built with false for the flag after _Type and with no field. Its type is
                    // Translation, so an Automatic control still becomes a combo box in the
                    // mapping block.
                    case DAColumnName.GRIDCTRL_COLUMN_AI_AUDIOCOMPRESS:
                        // No field is added, so this column has nothing to read from the database.
                        // It is also not filterable.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_AUDIOCOMPRESS", _Column, _Level, _Type, false, DAColumnType.ColumnTypeTranslation);
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_AUDIONFREQ:
                        // Same as the case above: no field and not filterable.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_AUDIONFREQ", _Column, _Level, _Type, false, DAColumnType.ColumnTypeOther);
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_AUDIOTYPE:
                        col = DAFactory.Instance.CreateFilterIDACodecManagerIIDataColumn(c_FactoryName, DAFilterCodecManagerIIDataEnum.AudioType, "GRIDCTRL_COLUMN_AUDIOTYPE", _Column, _Level, _Type, true);
                        // AssetItem.AudioType with choices from codec data. The media case passes
                        // the same enum member but names MediaItem.AudioType.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AudioType", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_CAMPREF:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_CAMPREF", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // CameraPref is filtered as a LIKE string under the CAMPREF title. The
                        // next case reuses both this field and this title key for a combo-box
                        // view.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "CameraPref", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_CAMPREFTYPE:
                        listVal = new List<IDAChoiceValue>();
                        // 0 None, 1 Principal, 2 Secondary. Any other stored value matches no
                        // entry.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "None", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "Principal", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "Secondary", "", -1));
                        // CameraPref is read here as a 0/1/2 choice, while the case above reads
                        // the same field as a LIKE string.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_CAMPREF", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "CameraPref", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_UMID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_UMID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // The UMID title is shown over the ClipLouthID field.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ClipLouthID", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_IDMATERIAL:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_IDMATERIAL", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // ClipMaterialID of AssetItem, matched with LIKE and no format detection.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ClipMaterialID", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_CREATEDINIPEDIT:
                        listVal = new List<IDAChoiceValue>();
                        // Same YES-first list as the asset-level created-in-edit case. This one
                        // reads AssetItem.CreatedForTimeLine.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "YES", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "NO", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_CREATEDINIPEDIT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "CreatedForTimeLine", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_LSMID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LSMID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeLsmId, DADetectFormatType.DetectFormatTypeLsmClip, DATokenOperator.TokenOperatorLike);
                        // Here both the sort key and the display field come from AssetItem,
                        // without the Virtual prefix that the asset-level LSM column uses on
                        // Asset.
                        col.OrderName = "AssetItem.SortLsmKey1";
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "DisplayLsmKey", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_FILENAME:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_FILENAME", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // FileName and FullPath come from MediaItem, so the query for asset items
                        // must join MediaItem.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "FileName", "MediaItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_FULLPATH:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_FULLPATH", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // FullPath, like FileName, is a MediaItem field. The media section reads
                        // both fields again under the same title keys.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "FullPath", "MediaItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_KEYLOUTHID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_KEYLOUTHID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // FillAndKeyLouthID of AssetItem. The bin key-thumbnail column passes this
                        // same field to the thumbnail function.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "FillAndKeyLouthID", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_INBINS:
                        // Same title key and bin function as the asset-level bins column. The
                        // argument is AssetItem.AssetID, so every item of one asset passes the
                        // same value to the function.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_INBINS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeOther);
                        // Same bin function as the asset-level column, but keyed through
                        // AssetItem.AssetID.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "InBins", "AssetItem", "[dbo].[TorbetorFct_GetAssetInBin](AssetItem.AssetID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_MODE:
                        listVal = new List<IDAChoiceValue>();
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "Hi", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "Lo", "", -1));
                        // Only the third label comes from the resource strings. "Hi" and "Lo" are
                        // literal strings.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, InfraStaticPublic.Instance.RessourceStringManagement.GetString("GRIDCTRL_COLUMN_MODE_BOTH"), "", -1));
                        // Explicit combo box over AssetItem.Mode. The media mode case uses the
                        // same codes with a literal Both label and a computed value. The playlist
                        // mode case reads a stored Mode.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_MODE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // Mode 0 is Hi and 1 is Lo. The protected-status expression below relies
                        // on that same 0 value.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Mode", "AssetItem", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_KEYTTHUMBNAIL:
                        // Asset-item key thumbnail with false for the flag after _Type and type
                        // Other. Neither value reaches a case of the mapping block, so its control
                        // is left as the factory made it.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_KEYTTHUMBNAIL", _Column, _Level, _Type, false, DAColumnType.ColumnTypeOther);
                        // The thumbnail comes from a SQL function. The Asset fields after it are
                        // loaded alongside, in this order, for whatever draws the cell.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "KeyThumbnail", "AssetItem", "dbo.TorbetorFct_GetFillAndKeyThumbnail(AssetItem.AssetID)", false));
                        // From here on the fields name the Asset table, so an asset-item query
                        // must also provide Asset. The asset-item and timeline thumbnail columns
                        // repeat the same six Asset fields in the same order.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Name", "Asset", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "InterestLevel", "Asset", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "FillAndKeyType", "Asset", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TCIn", "Asset", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TCDuration", "Asset", "", false));
                        // VirtualDisplayLsmKey is the last field, as in both thumbnail columns
                        // that repeat this list.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VirtualDisplayLsmKey", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_LSM_SN:
                        // A serial number treated as a number, so it gets the numeric text box.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LSM_SN", _Column, _Level, _Type, true, DAColumnType.ColumnTypeNum);
                        // LsmSerialNum of AssetItem. The timeline case reads a field of the same
                        // name from TimeLine, and the job-history source serial number reuses this
                        // LSM_SN title key.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "LsmSerialNum", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_TODTCIN:
                        // Asset-item copy of the time-of-day columns in the asset section, with
                        // the same title keys, AssetItem fields and types. Only the DAColumnName
                        // differs, so requests from either section resolve to the same data.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODTCIN", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodTCIn", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_TODTCINDATE:
                        // Date view of AssetItemTodTCIn. The TC and TCDate pairs continue below
                        // for out, limit in and limit out.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODTCINDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodTCIn", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_TODTCOUT:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODTCOUT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodTCOut", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_TODTCOUTDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODTCOUTDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodTCOut", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_TODLIMITIN:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODLIMITIN", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodLimitIn", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_TODLIMITINDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODLIMITINDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodLimitIn", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_TODLIMITOUT:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODLIMITOUT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodLimitOut", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_TODLIMITOUTDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODLIMITOUTDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodLimitOut", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_CREATIONDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_CREATIONDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDate);
                        // MaterialCreationDate rather than CreationDate, under the shared
                        // creation-date title. The media case reads a field of the same name from
                        // MediaItem.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "MaterialCreationDate", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_MASTERAI:
                        listVal = new List<IDAChoiceValue>();
                        // Three states, with N/A as 0 ahead of NO (1) and YES (2). Unlike the
                        // created-in-edit lists, NO here is not 0.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "N/A", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "NO", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "YES", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_MASTERAI", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // Master status uses three states. 0 means not applicable, which is not
                        // the same as NO (1).
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "IsMaster", "AssetItem", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_NAME:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_NAME", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // AssetItem.Name with LIKE. The thumbnail columns load Asset.Name, not
                        // this field.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Name", "AssetItem", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_SLSM:
                        listVal = new List<IDAChoiceValue>();
                        // Same 1, 2, 3 entries and title as the asset-level SLSM list. Only the
                        // field and the table change.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "None", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "2x", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 3, "3x", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_SLSM", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "NbChannelAV", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_OWNER:
                        // Owner from the user-column factory. The last CreateFilterIDAColumnField
                        // argument is false here and true for the asset-level owner.
                        col = DAFactory.Instance.CreateFilterIDAUserColumn(c_FactoryName, "GRIDCTRL_COLUMN_OWNER", _Column, _Level, _Type, true);
                        // The owner is resolved by a SQL function on the item id rather than read
                        // from AssetItem.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Owner", "AssetItem", "[dbo].[GetAssetItemOwner](AssetItem.ID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_PROTECTED:
                        listVal = new List<IDAChoiceValue>();
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "Not Protected", "", -1));
                        // The lo-res case of these codes is not listed here, because the field
                        // expression scales them.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "Ipd Protected", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 16, "Lsm Protected", "", -1));
                        // The CASE expression below can yield 0, 1, 16, 256 or 4096. This list
                        // names 0, 1 and 16, while the asset-level protected list names all five.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_PROTECTED", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // When Mode is not 0, the stored value is multiplied by 256. That puts
                        // lo-res protection into the same code range as the asset column. For
                        // example, a stored 1 becomes 256 and a stored 16 becomes 4096. A Hi item
                        // (Mode 0) keeps 1 or 16.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ProtectedStatus", "AssetItem", "CASE WHEN AssetItem.Mode = 0 THEN AssetItem.ProtectedStatus ELSE AssetItem.ProtectedStatus * 256 END", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_PUBLISHED:
                        col = DAFactory.Instance.CreateFilterIDAGroupColumn(c_FactoryName, "GRIDCTRL_COLUMN_PUBLISHED", _Column, _Level, _Type, true);
                        // The published group list of an asset item comes from a function on
                        // AssetItem.ID. The field is named PublishedGroupList, where the other
                        // published columns use Published.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "PublishedGroupList", "AssetItem", "[dbo].[GetAssetItemPublished](AssetItem.ID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_PURGEDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_PURGEDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDate);
                        // PurgeDate of AssetItem as ColumnTypeDate, so an Automatic control
                        // becomes the date-time picker.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "PurgeDate", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_ROLE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_ROLE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeOther);
                        // AssetItem.Role as type Other with no list. The playlist role column
                        // instead offers Main (0) and Backup (1) in a combo box.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Role", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_SOURCENAME:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_SOURCENAME", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // SourceName of AssetItem. The asset-level source-name column reads a
                        // Virtual field of Asset under the same title.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "SourceName", "AssetItem", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_STATUS:
                        // Not filterable, unlike the asset-level status column.
                        col = DAFactory.Instance.CreateFilterIDAStatusColumn(c_FactoryName, "GRIDCTRL_COLUMN_STATUS", _Column, _Level, _Type, false, DAColumnType.ColumnTypeStatus);
                        // The value comes entirely from the SQL expression, called with a first
                        // argument of 0 and the item id.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItem", "TargetHistoryJob", "dbo.TorbetorFct_GetStatus(0, AssetItem.ID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_STORAGE:
                        // Storage name through the Storage table. The asset-level storage column
                        // instead keeps separate online and offline fields on Asset.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_STORAGE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // The displayed storage name is the joined Storage.Name, so the Storage
                        // table must be in the query.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "StorageName", "Storage", "Storage.Name", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_THUMBNAIL:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_THUMBNAIL", _Column, _Level, _Type, false, DAColumnType.ColumnTypeOther);
                        // Reads Asset fields from an asset-item context, together with the display
                        // fields that go with the thumbnail.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ThumbnailTCRefPath", "Asset", "", false));
                        // The display fields that follow the thumbnail path are the same six Asset
                        // fields, in the same order, as in the key-thumbnail and timeline
                        // thumbnail columns.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Name", "Asset", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "InterestLevel", "Asset", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "FillAndKeyType", "Asset", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TCIn", "Asset", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TCDuration", "Asset", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VirtualDisplayLsmKey", "Asset", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_ELEMENT:
                        listVal = new List<IDAChoiceValue>();
                        // Element type: 1 is XT and 2 is File. 0 is not offered as a choice.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "XT", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "File", "", -1));
                        // Element type as a combo box over AssetItem.Type. The bin element column
                        // uses the same title key but is numeric and has no field.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_ELEMENT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Type", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_USERTCIN:
                        // User timecode in. The asset-item section repeats the TC and TCDate pairs
                        // for user in, user out, user limit in and user limit out, all on
                        // AssetItem.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_USERTCIN", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemUserTCIn", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_USERTCINDATE:
                        // TCDate view of AssetItemUserTCIn. An Automatic control becomes a
                        // date-time picker, while the TC twin above gets a TC text box.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_USERTCINDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemUserTCIn", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_USERTCOUT:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_USERTCOUT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemUserTCOut", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_USERTCOUTDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_USERTCOUTDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemUserTCOut", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_USERLIMITIN:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_USERLIMITIN", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemUserLimitIn", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_USERLIMITINDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_USERLIMITINDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemUserLimitIn", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_USERLIMITOUT:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_USERLIMITOUT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemUserLimitOut", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_USERLIMITOUTDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_USERLIMITOUTDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemUserLimitOut", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_VARID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_VARID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // VarID of AssetItem, with false as the last field argument, where the
                        // asset-level VarID passes true.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VarID", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_VBI:
                        listVal = new List<IDAChoiceValue>();
                        // VBI off is 0 and on is 1. The explicit combo box keeps the mapping block
                        // away from this column.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "OFF", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "ON", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_VBI", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VBI", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_VIDEOCOMPRESSTYPE:
                        col = DAFactory.Instance.CreateFilterIDACodecManagerIIDataColumn(c_FactoryName, DAFilterCodecManagerIIDataEnum.VideoCompressionType, "GRIDCTRL_COLUMN_VIDEOCOMPRESSTYPE", _Column, _Level, _Type, true);
                        // Codec-data column over AssetItem.VideoCompressionType. The media variant
                        // passes the same enum member and names MediaItem.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VideoCompressionType", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_VIDEOCOMPRESSRATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_VIDEOCOMPRESSRATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeNum);
                        // Numeric with true for the flag after _Type. It gets the numeric text box
                        // if the factory leaves the control Automatic.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VideoCompressionRate", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_VIDEOFORMAT:
                        col = DAFactory.Instance.CreateFilterIDACodecManagerIIDataColumn(c_FactoryName, DAFilterCodecManagerIIDataEnum.VideoFormat, "GRIDCTRL_COLUMN_VIDEOFORMAT", _Column, _Level, _Type, true);
                        // Two fields. The format choice is built from the codec data, and the
                        // frequency is loaded alongside it.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "IpdVideoFormat", "AssetItem", "", false));
                        // VideoFrequency is the second field. The media video-format case loads
                        // only IpdVideoFormat.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VideoFrequency", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_XFILESTATUS:
                        // A translation column with no choice list. With an Automatic control it
                        // still becomes a combo box after the switch.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_STATUS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "XFileStatus", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_3D:
                        listVal = new List<IDAChoiceValue>();
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "No", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "Yes", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_3D", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // Is3D of AssetItem with the same No/Yes list as the asset-level 3D
                        // column.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Is3D", "AssetItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_AI_ISLIGHT:
                        // IsLight is loaded as type Other with false for the flag after _Type. The
                        // mapping block assigns no control for Other.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_ISLIGHT", _Column, _Level, _Type, false, DAColumnType.ColumnTypeOther);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "IsLight", "AssetItem", "", false));
                        break;
                    #endregion

                    #region Bin elements
                    case DAColumnName.GRIDCTRL_COLUMN_BIN_NAME:
                        // No field is added for these two bin columns. They have only a title and
                        // a type.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_NAME", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation);
                        // Translation type with no list and no field. If the factory leaves the
                        // control Automatic, it still becomes a combo box.
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_BIN_ELEMENT:
                        // Numeric with no field. With an Automatic control it gets the numeric
                        // text box, even though this definition names nothing to load.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_ELEMENT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeNum);
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_BIN_POSITION:
                        // Type Other with true for the flag after _Type. Other keeps the factory's
                        // control after the switch.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_POSITION", _Column, _Level, _Type, true, DAColumnType.ColumnTypeOther);
                        // The bin position is the user-defined order stored on BinElem.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "UserOrder", "BinElem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_BIN_KEYTTHUMBNAIL:
                        // False for the flag after _Type, type Other and a single thumbnail field.
                        // The asset-item key thumbnail also loads six Asset display fields.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_KEYTTHUMBNAIL", _Column, _Level, _Type, false, DAColumnType.ColumnTypeOther);
                        // Unlike the asset-item key thumbnail, this one passes FillAndKeyLouthID
                        // to the function instead of AssetID.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "KeyThumbnail", "AssetItem", "dbo.TorbetorFct_GetFillAndKeyThumbnail(AssetItem.FillAndKeyLouthID)", false));
                        break;
                    #endregion

                    #region Log elements
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_ASSOCIATEDCLIPS:
                        // A per-log count from a SQL function. It is numeric and not filterable.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LOG_ASSOCIATEDCLIPS", _Column, _Level, _Type, false, DAColumnType.ColumnTypeNum);
                        // The number of associated clips is computed per log by a function on
                        // Log.ID. The type is numeric, so an Automatic control becomes the numeric
                        // text box.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssociatedClips", "Log", "dbo.TorbetorFct_NbLogAssociatedClips(Log.ID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_COLOR:
                    // the log data class (DataClassLog) asks for the logs' own columns under its names
                    case DAColumnName.LogHighlightColor:
                        listVal = new List<IDAChoiceValue>();
                        // 0 is a literal "No Color". Codes 1 to 5 take their labels from
                        // GetLogColorName, so the stored numbers and the colour order must stay
                        // aligned.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "No Color", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, GetLogColorName(CIPRemoteConstants.LogColor.Red), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, GetLogColorName(CIPRemoteConstants.LogColor.Green), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 3, GetLogColorName(CIPRemoteConstants.LogColor.Blue), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 4, GetLogColorName(CIPRemoteConstants.LogColor.Yellow), "", -1));
                        // Purple is code 5, the last entry. A stored value above 5 matches no
                        // entry.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 5, GetLogColorName(CIPRemoteConstants.LogColor.Purple), "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_COLOR", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // HighlightColor is a Log field, read by both the grid name and
                        // LogHighlightColor.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "HighlightColor", "Log", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_LOGDATE:
                        // The log date and the log timecode columns below read the same
                        // TimeCodePrimary field, with a date type and a timecode type.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LOGDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        // TimeCodePrimary of Log. The LOGTC case below reads the same field as
                        // ColumnTypeTC.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TimeCodePrimary", "Log", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_TODTCDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LOGTODTCDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        // Time-of-day timecode of the log, shown as a date. LOG_TODTC below reads
                        // TimeCodeTod as a plain timecode.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TimeCodeTod", "Log", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_USERTCDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LOGUSERTCDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTCDate);
                        // User timecode of the log shown as a date. Its TC twin is LOG_USERTC
                        // below.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TimeCodeUser", "Log", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_DESC:
                    case DAColumnName.LogDescription:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_DESC", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Log.Description with LIKE, reached by the grid name and by
                        // LogDescription.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Description", "Log", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_LEVEL:
                        listVal = new List<IDAChoiceValue>();
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "No Level", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "Level 1", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "Level 2", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 3, "Level 3", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LEVEL", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // Same four levels as the asset list, read from Log.InterestLevel.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "InterestLevel", "Log", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_KW:
                        // Keyword type with false for the flag after _Type. The mapping block
                        // checks only the control type, not that flag, so an Automatic control
                        // still becomes FilterUCTypeKeyword.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_KW", _Column, _Level, _Type, false, DAColumnType.ColumnTypeKeyword, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // The table name is empty. The value comes only from the expression, where
                        // 1 selects keywords and 2 selects participants, as in the case below.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Keyword", "", "dbo.TorbetorFct_GetLogKWsConcat(Log.ID, 1)", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_PARTICIPANTS:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_PARTICIPANTS", _Column, _Level, _Type, false, DAColumnType.ColumnTypeParticipant, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Selector 2 picks participants from the same log function that the
                        // keyword column calls with 1. The table name is empty here too.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "KeywordParticipant", "", "dbo.TorbetorFct_GetLogKWsConcat(Log.ID, 2)", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_PROFILEAK:
                        // Profile factory with false for the flag after _Type. The value comes
                        // from a subquery rather than the Profile table named on a field, so no
                        // Profile table needs to be provided for logs.
                        col = DAFactory.Instance.CreateFilterIDAProfileColumn(c_FactoryName, "GRIDCTRL_COLUMN_LOG_PROFILEAK", _Column, _Level, _Type, false);
                        // A correlated subquery per row. It resolves the profile through the log's
                        // logsheet.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ProfileAK", "", "(SELECT Profile.Name FROM Profile, Logsheet WHERE Profile.ID = Logsheet.AKProfileID AND Logsheet.ID = Log.LogsheetID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_TAPEID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TAPEID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // TapeID of Log, matched with LIKE.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TapeID", "Log", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_LOGTC:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LOGTC", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        // Plain timecode view of TimeCodePrimary. The LOGDATE case above reads the
                        // same field as a date.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TimeCodePrimary", "Log", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_TODTC:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LOGTODTC", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        // TimeCodeTod as a TC. Its date twin is LOG_TODTCDATE.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TimeCodeTod", "Log", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_USERTC:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LOGUSERTC", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        // TimeCodeUser as a TC. Its date twin is LOG_USERTCDATE.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TimeCodeUser", "Log", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_THUMBNAIL:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_THUMBNAIL", _Column, _Level, _Type, false, DAColumnType.ColumnTypeOther);
                        // Log thumbnail path: one field, false for the flag after _Type, type
                        // Other.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ThumbnailTCRefPath", "Log", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_EVENTDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_EVENTDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDate);
                        // The event fields come from Logsheet, so log queries must join the parent
                        // logsheet.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Date", "Logsheet", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_EVENTDESCRIPTION:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_EVENTDESCRIPTION", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // rtrim strips trailing spaces, so LIKE patterns anchored at the end still
                        // match padded values.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "EventDescription", "Logsheet", "rtrim(Logsheet.Description)", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_PARENTKEYWORDS:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_PARENTKEYWORDS", _Column, _Level, _Type, false, DAColumnType.ColumnTypeKeyword, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Keywords of the parent logsheet come from a logsheet function on
                        // Log.LogsheetID with selector 1. Selector 2 gives the parent participants
                        // below.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ParentKeyword", "", "dbo.TorbetorFct_GetLogsheetKWsConcat(Log.LogsheetID, 1)", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_EVENT:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_EVENT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // rtrim is applied to Logsheet.Name, as for the event description, so
                        // trailing spaces are gone from the value that LIKE compares.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Name", "Logsheet", "rtrim(Logsheet.Name)", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_OWNER:
                    case DAColumnName.LogOwner:
                        col = DAFactory.Instance.CreateFilterIDAUserColumn(c_FactoryName, "GRIDCTRL_COLUMN_OWNER", _Column, _Level, _Type, true);
                        // The first expression displays the owner login. The second expression is
                        // used for filtering: its {0} placeholder takes a condition on Users, and
                        // the last argument names the Users.Login column that the condition
                        // targets. Only the access row with IsProprio = 1 counts as the owner.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Owner", "Log", "(SELECT Users.Login FROM Users, LogAccess WHERE Users.ID = LogAccess.UserID AND LogAccess.LogID = Log.ID AND LogAccess.IsProprio = 1)", "(SELECT Log.ID From LogAccess WHERE LogAccess.LogID = Log.ID AND LogAccess.UserID IN (SELECT ID From Users WHERE {0}) AND LogAccess.IsProprio = 1)", "Users.Login"));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_PARENTPARTICIPANTS:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_PARENTPARTICIPANTS", _Column, _Level, _Type, false, DAColumnType.ColumnTypeParticipant, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Parent participants: selector 2 of the logsheet function, an empty table
                        // name, and false for the flag after _Type.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ParentParticipant", "", "dbo.TorbetorFct_GetLogsheetKWsConcat(Log.LogsheetID, 2)", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_PROFILE:
                        // This is the only call to the meta-profile factory in the method. The
                        // other profile columns use CreateFilterIDAProfileColumn.
                        col = DAFactory.Instance.CreateFilterIDAMetaProfileColumn(c_FactoryName, "GRIDCTRL_COLUMN_PROFILE", _Column, _Level, _Type, true);
                        // MetaProfileName is a Logsheet field, with true as the last field
                        // argument.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "MetaProfileName", "Logsheet", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_EVENT_PROFILEUF:
                        col = DAFactory.Instance.CreateFilterIDAProfileColumn(c_FactoryName, "GRIDCTRL_COLUMN_EVENT_PROFILEUF", _Column, _Level, _Type, false);
                        // Profile of the parent logsheet through ProfileID, whereas PROFILEAK
                        // above goes through AKProfileID. Both are correlated subqueries with an
                        // empty table name.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ProfileUF", "", "(SELECT Profile.Name FROM Profile, Logsheet WHERE Profile.ID = Logsheet.ProfileID AND Logsheet.ID = Log.LogsheetID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_LOG_PUBLISHED:
                        col = DAFactory.Instance.CreateFilterIDAGroupColumn(c_FactoryName, "GRIDCTRL_COLUMN_PUBLISHED", _Column, _Level, _Type, true);
                        // Reads a view instead of calling a function, so the query must include
                        // VLogsheetPublished.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Published", "VLogsheetPublished", string.Empty, false));
                        break;
                    #endregion

                    #region Media elements
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_ASPECTRATIO:
                    // the media data class (DataClassMedia) asks for the media's own columns under its names
                    case DAColumnName.MediaAspectRatio:
                        listVal = new List<IDAChoiceValue>();
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "N/A", "", -1));
                        // The values are not in ascending order. 3 (Crop) comes before 2 (16:9),
                        // and the list order is the entry order.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "4:3 Letter Box", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 3, "4:3 Crop", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "16:9", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_ASPECTRATIO", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // MediaItem.AspectRatio. Both the grid name and MediaAspectRatio reach
                        // this body.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AspectRatio", "MediaItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_AUDIOTYPE:
                        col = DAFactory.Instance.CreateFilterIDACodecManagerIIDataColumn(c_FactoryName, DAFilterCodecManagerIIDataEnum.AudioType, "GRIDCTRL_COLUMN_AUDIOTYPE", _Column, _Level, _Type, true);
                        // AudioType of MediaItem, with choices from codec data.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AudioType", "MediaItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_CREATIONDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_CREATIONDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDate);
                        // MaterialCreationDate of MediaItem as ColumnTypeDate.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "MaterialCreationDate", "MediaItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_ERRORMESSAGE:
                    case DAColumnName.MediaFileErrorCode:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_ERRORMESSAGE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeOther);
                        // Shows an error code rather than text. The type is Other, so no filter
                        // control is mapped.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ErrorCode", "MediaItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_FILENAME:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_FILENAME", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // MediaItem.FileName with LIKE and true as the last field argument, where
                        // the asset-item file-name case passes false.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "FileName", "MediaItem", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_FILESIZE:
                    case DAColumnName.MediaSize:
                        // FileSize as a number. The grid name and MediaSize share this body, and
                        // an Automatic control becomes the numeric text box.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_FILESIZE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeNum);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "FileSize", "MediaItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_FILEWRAPPER:
                        col = DAFactory.Instance.CreateFilterIDACodecManagerIIDataColumn(c_FactoryName, DAFilterCodecManagerIIDataEnum.FileWrapper, "GRIDCTRL_COLUMN_FILERAPPER", _Column, _Level, _Type, true);
                        // FileWrapper of MediaItem, with choices from codec data selected by the
                        // FileWrapper enum member.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "FileWrapper", "MediaItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_FULLPATH:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_FULLPATH", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // FullPath of MediaItem, with true as the last field argument, unlike the
                        // asset-item FullPath case.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "FullPath", "MediaItem", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_IMPORTSTATUS:
                    case DAColumnName.MediaImportStatus:
                        listVal = new List<IDAChoiceValue>();
                        // 1 means successful and 0 means unsuccessful, listed with 1 first.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "Successful", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "Unsuccessful", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_IMPORTSTATUS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ImportStatus", "MediaItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_TODLIMITIN:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODLIMITIN", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        // MediaItem columns that carry the AssetItem-style names. The media query
                        // must provide them.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodLimitIn", "MediaItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_TODLIMITOUT:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TODLIMITOUT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        // Limit-out twin of the case above, on MediaItem.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AssetItemTodLimitOut", "MediaItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_METADATASOURCE:
                    case DAColumnName.MediaMetadataSource:
                        listVal = new List<IDAChoiceValue>();
                        // Three metadata sources with codes 0, 1 and 2. Any other stored code has
                        // no entry.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "None", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "TorbetorMXF", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "XML", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_METADATASOURCE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "MetadataSource", "MediaItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_MODE:
                        listVal = new List<IDAChoiceValue>();
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "Hi", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "Lo", "", -1));
                        // Both is a literal label here. The asset-item mode list takes its third
                        // label from the resource strings.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "Both", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_MODE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // The mode is computed by a SQL function on the media item, with the same
                        // 0/1/2 codes as the asset-item mode.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Mode", "MediaItem", "dbo.GetMediaItemMode(MediaItem.ID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_VIDEOCOMPRESSTYPE:
                        col = DAFactory.Instance.CreateFilterIDACodecManagerIIDataColumn(c_FactoryName, DAFilterCodecManagerIIDataEnum.VideoCompressionType, "GRIDCTRL_COLUMN_VIDEOCOMPRESSTYPE", _Column, _Level, _Type, true);
                        // Codec-data compression type over MediaItem.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VideoCompressionType", "MediaItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_VIDEOCOMPRESSRATE:
                        // Not filterable here, while the asset-item compression rate is
                        // filterable. It also reads VideoCompressionRatio, not ...Rate.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_VIDEOCOMPRESSRATE", _Column, _Level, _Type, false, DAColumnType.ColumnTypeNum);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VideoCompressionRatio", "MediaItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_VIDEOFORMAT:
                        col = DAFactory.Instance.CreateFilterIDACodecManagerIIDataColumn(c_FactoryName, DAFilterCodecManagerIIDataEnum.VideoFormat, "GRIDCTRL_COLUMN_VIDEOFORMAT", _Column, _Level, _Type, true);
                        // Only IpdVideoFormat is loaded. The asset-item video-format column also
                        // loads VideoFrequency.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "IpdVideoFormat", "MediaItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_UPDATESTATUS:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_UPDATESTATUS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeOther);
                        // The error code and its argument are loaded together.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "XMLUpdateErrorCode", "MediaItem", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "XMLUpdateErrorCodeArg", "MediaItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_MEDIA_UPDATERETRYLEFT:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_UPDATERETRYLEFT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeNum);
                        // Retries left as a number, so an Automatic control becomes the numeric
                        // text box.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "XMLUpdateRetryLeft", "MediaItem", "", false));
                        break;
                    #endregion

                    #region Playlist elements
                    case DAColumnName.GRIDCTRL_COLUMN_PL_AUXTRACKID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_AUXTRACKID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // AuxTrackID of the playlist item as a LIKE string, with false as the last
                        // field argument.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AuxTrackID", "IpdBasedPlaylistItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_CLIP_COUNT:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_CLIP_COUNT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeNum);
                        // A clip count per playlist from a SQL function. The trailing space inside
                        // the expression is part of the SQL text.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ClipCount", "IpdBasedPlaylistItem", "dbo.TorbetorFct_GetPaylistClipCount(IpdBasedPlaylistItem.ID , 1, 0) ", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_CREATIONDATE:
                    // the playlist data class (DataClassPlaylist) asks for the playlists' own columns under its names
                    case DAColumnName.PlaylistCreationTimestamp:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_CREATIONDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDate);
                        // CreationDate of IpdBasedPlaylistItem. The grid name and
                        // PlaylistCreationTimestamp share this body.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "CreationDate", "IpdBasedPlaylistItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_DESC:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_DESC", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Playlist description with LIKE and true as the last field argument.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Description", "IpdBasedPlaylistItem", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_LSMID:
                        // Playlist ids use their own column type and the list format detection,
                        // with a dedicated sort key.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LSMID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeLsmPlaylistId, DADetectFormatType.DetectFormatTypeLsmList, DATokenOperator.TokenOperatorLike);
                        col.OrderName = "IpdBasedPlaylistItem.SortLsmPlaylistNum";
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "DisplayLsmPlaylistNum", "IpdBasedPlaylistItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_DURATION:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_DURATION", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDuration);
                        // The total duration is computed per playlist by a function rather than
                        // stored.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Duration", "IpdBasedPlaylistItem", "dbo.TorbetorFct_GetPlaylistTotalVideoDuration(IpdBasedPlaylistItem.ID,1,1)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_TYPE:
                        listVal = new List<IDAChoiceValue>();
                        // Normal, Fill and Key with codes 0 to 2, the same as the asset
                        // fill-and-key list.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "Normal", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "Fill", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "Key", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TYPE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // These fields come from IpdBasedPlaylist, while most playlist columns use
                        // IpdBasedPlaylistItem. Both tables must be in the query.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "FillKeyType", "IpdBasedPlaylist", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "FillKeyID", "IpdBasedPlaylist", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "FillKeyPos", "IpdBasedPlaylist", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_GANGED:
                        listVal = new List<IDAChoiceValue>();
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "None", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "Ganged", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_GANGED", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // Same MSListID-then-MSListPos order as the asset ganged column, on
                        // IpdBasedPlaylist.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "MSListID", "IpdBasedPlaylist", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "MSListPos", "IpdBasedPlaylist", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_INBINS:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_INBINS", _Column, _Level, _Type, false, DAColumnType.ColumnTypeOther);
                        // The expression writes the table name with a lowercase i. This relies on
                        // the database resolving identifiers without regard to case.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "InBins", "IpdBasedPlaylistItem", "[dbo].[TorbetorFct_GetPlaylistInBin](ipdBasedPlaylistItem.ID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_KW:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_KW", _Column, _Level, _Type, false, DAColumnType.ColumnTypeKeyword, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // 1 selects keywords and 2 selects participants. The third argument, 5, is
                        // passed the same way by both playlist columns.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Keyword", "IpdBasedPlaylist", "dbo.TorbetorFct_GetPlaylistKWsConcat(IpdBasedPlaylist.ID, 1, 5)", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_NAME:
                    case DAColumnName.PlaylistName:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_NAME", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Name of the playlist item. PlaylistName reaches the same body.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Name", "IpdBasedPlaylistItem", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_OWNER:
                    case DAColumnName.PlaylistOwner:
                        col = DAFactory.Instance.CreateFilterIDAUserColumn(c_FactoryName, "GRIDCTRL_COLUMN_OWNER", _Column, _Level, _Type, true);
                        // Owner stored on the playlist item and read directly. PlaylistOwner
                        // shares this body.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Owner", "IpdBasedPlaylistItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_PARTICIPANTS:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_PARTICIPANTS", _Column, _Level, _Type, false, DAColumnType.ColumnTypeParticipant, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Selector 2 with the trailing 5, table IpdBasedPlaylist, and false for
                        // the flag after _Type.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Participant", "IpdBasedPlaylist", "dbo.TorbetorFct_GetPlaylistKWsConcat(IpdBasedPlaylist.ID, 2, 5)", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_PROFILE:
                        col = DAFactory.Instance.CreateFilterIDAProfileColumn(c_FactoryName, "GRIDCTRL_COLUMN_PROFILE", _Column, _Level, _Type, true);
                        // Profile.Name through the Profile table, as for assets.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ProfileName", "Profile", "Profile.Name", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_PUBLISHED:
                        col = DAFactory.Instance.CreateFilterIDAGroupColumn(c_FactoryName, "GRIDCTRL_COLUMN_PUBLISHED", _Column, _Level, _Type, true);
                        // Published groups via a function on the playlist item id.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Published", "IpdBasedPlaylistItem", "[dbo].[TorbetorFct_GetPlaylistPublished](IpdBasedPlaylistItem.ID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_TAPEID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TAPEID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // TapeID from IpdBasedPlaylist, not from the item table.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TapeID", "IpdBasedPlaylist", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_UMID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_UMID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // UmID of the playlist item.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "UmID", "IpdBasedPlaylistItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_VARID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_VARID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // VarID of the playlist item.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VarID", "IpdBasedPlaylistItem", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_MODE:
                        listVal = new List<IDAChoiceValue>();
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "Hi", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "Lo", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "Both", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_MODE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // Mode stored on the playlist item, with the Hi, Lo, Both list.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Mode", "IpdBasedPlaylistItem", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_PL_ROLE:
                        listVal = new List<IDAChoiceValue>();
                        // Role: 0 is Main and 1 is Backup.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "Main", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "Backup", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_ROLE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Role", "IpdBasedPlaylistItem", "", true));
                        break;
                    #endregion

                    #region Target history elements
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_CREATIONDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_CREATIONDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDate);
                        // Job creation date as ColumnTypeDate. With an Automatic control, the Date
                        // case after the switch gives it the date-time picker, like every
                        // creation-date column here.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "CreationDate", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_DESTINATION:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_DESTINATION", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Destination text of the job, matched with LIKE.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Destination", "TargetHistoryJob", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_DESTINATIONSERIALNUM:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_DESTINATIONSERIALNUM", _Column, _Level, _Type, true, DAColumnType.ColumnTypeNum);
                        // Destination serial number as a number, so an Automatic control becomes
                        // the numeric text box.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "DestinationSerialNum", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_DESTINATIONNUMUSER:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_DESTINATIONNUMUSER", _Column, _Level, _Type, true, DAColumnType.ColumnTypeNum);
                        // Destination user number as a number.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "DestinationNumUser", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_DESTINATIONCAMERA:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_DESTINATIONCAMERA", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Destination camera as a LIKE string.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "DestinationCamera", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_DESTINATIONLSMID:
                        // LSM ids in job history are matched with Equal, not LIKE, so a partial id
                        // finds nothing.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_DESTINATIONLSMID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeLsmId, DADetectFormatType.DetectFormatTypeLsmClip, DATokenOperator.TokenOperatorEqual);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "DestinationLsmID", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_ELEMENTTYPE:
                        listVal = new List<IDAChoiceValue>();
                        // The element type codes are not contiguous: 0, 2, 7, 8, 9 and 10. Only
                        // these values can be chosen.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "Clip", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "Playlist", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 8, "Timeline", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 9, "File", "", -1));
                        // Code 7 is added after 9, so the entries run 0, 2, 8, 9, 7, 10.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 7, "Playlist elem.", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 10, "Edit", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TYPE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ElementType", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_ELEMENTNAME:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_NAME", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // ElementName of the job with LIKE, under the shared name title key.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ElementName", "TargetHistoryJob", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_VARID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_VARID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // VarID is resolved through a SQL function on the job id.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VarID", "TargetHistoryJob", "[dbo].[TorbetorFct_GetVarIdInTargetHistoryJob](TargetHistoryJob.ID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_ENDTIME:
                    // the transfer data class (DataClassTransfertMonitoring) asks for the transfer jobs' own columns under its names
                    case DAColumnName.EndTime:
                        // EndTime as a date. The grid name and the EndTime label share this body.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_ENDTIME", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDate);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "EndTime", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_MESSAGE:
                    case DAColumnName.ErrorCode:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_MESSAGE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeOther);
                        // The message is a code plus its argument. The description column below
                        // does the same with the Desc fields.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ErrorCode", "TargetHistoryJob", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ErrorCodeArg", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_MESSAGE_DESC:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_MESSAGE_DESC", _Column, _Level, _Type, true, DAColumnType.ColumnTypeOther);
                        // ErrorCodeDesc and then ErrorCodeDescArg, the same code-plus-argument
                        // shape as the message column.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ErrorCodeDesc", "TargetHistoryJob", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ErrorCodeDescArg", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_LASTUPDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LASTUPDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDate);
                        // LastUpdate as ColumnTypeDate.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "LastUpdate", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_SOURCETYPE:
                    case DAColumnName.SourceType:
                        listVal = new List<IDAChoiceValue>();
                        // The label for code 1 is the enum name of TargetSourceType.File, so
                        // renaming that enum member changes the label shown.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, CIPRemoteConstants.TargetSourceType.File.ToString(), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 9, "Edit", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 7, "IP Edit Timeline", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 6, "XT Recorder", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "XT Clip", "", -1));
                        // The six codes are added in the order 1, 9, 7, 6, 0, 8, not in numeric
                        // order. Codes 2 to 5 have no entry.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 8, "Playlist", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_SOURCETYPE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "SourceType", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_SOURCEDESC:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_SOURCEDESC", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // SourceDescription with LIKE and true as the last field argument.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "SourceDescription", "TargetHistoryJob", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_SOURCESERIALNUM:
                        // The source serial number reuses the LSM_SN title key of the asset-item
                        // and timeline serial-number columns.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LSM_SN", _Column, _Level, _Type, true, DAColumnType.ColumnTypeNum);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "SourceSerialNum", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_SOURCENUMUSER:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_SOURCENUMUSER", _Column, _Level, _Type, true, DAColumnType.ColumnTypeNum);
                        // Source user number as a number.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "SourceNumUser", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_SOURCECAMERA:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_SOURCECAMERA", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Source camera as a LIKE string.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "SourceCamera", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_SOURCELSMID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_SOURCELSMID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeLsmId, DADetectFormatType.DetectFormatTypeLsmClip, DATokenOperator.TokenOperatorEqual);
                        // Source LSM id matched with TokenOperatorEqual, like the destination id,
                        // so only a whole id matches.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "SourceLsmID", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_SOURCELOUTHID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_SOURCELOUTHID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // SourceLouthID as a LIKE string.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "SourceLouthID", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_SOURCEMATERIALID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_SOURCEMATERIALID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // SourceMaterialID as a LIKE string.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "SourceMaterialID", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_STARTTIME:
                    case DAColumnName.StartTime:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_STARTTIME", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDate);
                        // StartTime as a date. The grid name and the StartTime label share this
                        // body.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "StartTime", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_STATUS:
                        listVal = new List<IDAChoiceValue>();
                        // The labels are enum names, while the codes are literal numbers. Renaming
                        // an enum member changes the label, and reordering the enum does not
                        // change the code.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, CIPRemoteConstants.TargetJobHistoryStatus.Running.ToString(), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 5, CIPRemoteConstants.TargetJobHistoryStatus.Paused.ToString(), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, CIPRemoteConstants.TargetJobHistoryStatus.Waiting.ToString(), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 3, CIPRemoteConstants.TargetJobHistoryStatus.Completed.ToString(), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 4, CIPRemoteConstants.TargetJobHistoryStatus.Error.ToString(), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 6, CIPRemoteConstants.TargetJobHistoryStatus.Aborted.ToString(), "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_STATUS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Status", "TargetHistoryJob", "", false));
                        // Progress is loaded with the status.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ProgressPCT", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_TARGETNAME:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TARGETNAME", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // TargetName with LIKE.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TargetName", "TargetHistoryJob", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_TARGETTYPE:
                        listVal = new List<IDAChoiceValue>();
                        // Some labels are enum names and some are literal strings. Each code is
                        // fixed by hand.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, CIPRemoteConstants.XFileBackupType.Braveren.ToString(), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "Clean Edit", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 3, "Final Cut Pro", "", -1));
                        // File is code 0 but is added fourth.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "File", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 5, CIPRemoteConstants.XFileBackupType.Edius.ToString(), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 4, CIPRemoteConstants.XFileBackupType.Premiere.ToString(), "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TARGETTYPE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TargetType", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_DURATION:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_DURATION", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDuration);
                        // Job duration field. An Automatic control becomes the duration text box.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Duration", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_TRANSFERTTYPE:
                    case DAColumnName.TransferType:
                        listVal = new List<IDAChoiceValue>();
                        // Labels come from s_TargetJobHistoryTransferTypeText. A failed lookup
                        // throws, the catch below turns it into a null column, and the grid loses
                        // this column. Codes 3 and 8 are not offered.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, s_TargetJobHistoryTransferTypeText[CIPRemoteConstants.TargetJobHistoryType.Copy], "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 4, s_TargetJobHistoryTransferTypeText[CIPRemoteConstants.TargetJobHistoryType.Backup], "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, s_TargetJobHistoryTransferTypeText[CIPRemoteConstants.TargetJobHistoryType.Move], "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 5, s_TargetJobHistoryTransferTypeText[CIPRemoteConstants.TargetJobHistoryType.Restore], "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 6, s_TargetJobHistoryTransferTypeText[CIPRemoteConstants.TargetJobHistoryType.Export], "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 7, s_TargetJobHistoryTransferTypeText[CIPRemoteConstants.TargetJobHistoryType.Import], "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 9, s_TargetJobHistoryTransferTypeText[CIPRemoteConstants.TargetJobHistoryType.Transcode], "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TRANSFERTTYPE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TransfertType", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_PROCESSINGDEVICE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_PROCESSINGDEVICE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // ProcessingDevice as a LIKE string.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ProcessingDevice", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_PROGRESSDTC:
                        // The same title key is used for three progress columns: timecode,
                        // percentage and a numeric TC value.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_PROGRESS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ProgressDTC", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_PROGRESSPCT:
                    case DAColumnName.ProgressPercent:
                        // Percentage as a number. The grid name and ProgressPercent share this
                        // body.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_PROGRESS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeNum);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ProgressPCT", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_PROGRESSTC:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_PROGRESS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeNum);
                        // ProgressTC is typed Num, not TC, so it gets the numeric text box, while
                        // PROGRESSDTC above gets a TC text box.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ProgressTC", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_USER:
                        col = DAFactory.Instance.CreateFilterIDAUserColumn(c_FactoryName, "GRIDCTRL_COLUMN_USER", _Column, _Level, _Type, true);
                        // The login is shown through a subquery on Users, keyed by the stored
                        // UserID.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "UserID", "TargetHistoryJob", "(SELECT Users.Login FROM Users WHERE Users.ID = TargetHistoryJob.UserID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_XMLFILESENT:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_XMLFILESENT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Name of the XML file sent, as a LIKE string.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "XMLFileSent", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TARGET_XMLFILERECEIVED:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_XMLFILERECEIVED", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Name of the XML file received, as a LIKE string.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "XMLFileReceived", "TargetHistoryJob", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_XMLUNIT_NAME:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_XMLUNIT", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Name of the XMLUnit table entry, as a LIKE string.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Name", "XMLUnit", "", false));
                        break;
                    #endregion

                    #region System log elements
                    // The braces give this case its own scope for applicationNames. In C# all case
                    // sections of one switch share a single scope, so a local declared without
                    // braces would clash with a local of the same name in another case.
                    case DAColumnName.GRIDCTRL_COLUMN_SYSLOG_APPLICATION:
                        {
                            listVal = new List<IDAChoiceValue>();
                            // Each code is the name's position plus 1. This holds only if
                            // InfraLogApplication's values run 1, 2, 3… in declaration order. For
                            // example, the third name gets code 3. Reordering or inserting members
                            // shifts every code. The Type column below parses real values instead.
                            string[] applicationNames = Enum.GetNames(typeof(InfraLogApplication));
                            // Enum.GetNames orders names by their underlying values. Example: for
                            // values 1, 2 and 5, the third name gets code 3, not 5. An enum with
                            // no members gives an empty list, and the column is still built.
                            for (int i = 0; i < applicationNames.Length; i++)
                            {
                                // Names are shown as they are. The column below is marked
                                // non-multilingual so that they are not looked up as resource
                                // keys.
                                listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, i + 1, applicationNames[i], "", -1));
                            }
                            // System-log and task columns pass plain titles such as "Application"
                            // rather than GRIDCTRL_ keys, and each clears IsMultiling just after
                            // it is created. The cast holds because the column was made by
                            // CreateFilterIDAPredefinedColumn. If it failed, the catch would
                            // return null.
                            col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "Application", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                            ((IDAPredefinedColumn)col).IsMultiling = false;
                            // Application field of Log. Because IsMultiling was cleared, the plain
                            // title Application is shown as it is.
                            col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Application", "Log", "", false));
                        }
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_SYSLOG_CODE:
                        // Code text comes from Code.Text through the Code table. Clearing
                        // IsMultiling keeps the plain title Code.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "Code", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        ((IDAPredefinedColumn)col).IsMultiling = false;
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "CodeText", "Code", "Code.Text", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_SYSLOG_DATE:
                        // System log date as ColumnTypeDate, so an Automatic control becomes a
                        // date-time picker.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "Date", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDate);
                        ((IDAPredefinedColumn)col).IsMultiling = false;
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Date", "Log", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_SYSLOG_LEVEL:
                        {
                            listVal = new List<IDAChoiceValue>();
                            // Same 1-based position rule as the application list. InfraLogCategory
                            // values must start at 1 and be contiguous in declaration order.
                            string[] categoryNames = Enum.GetNames(typeof(InfraLogCategory));
                            // Example: with three category names, the codes are 1, 2 and 3 in the
                            // order GetNames returns them.
                            for (int i = 0; i < categoryNames.Length; i++)
                            {
                                listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, i + 1, categoryNames[i], "", -1));
                            }
                            col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "Level", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                            ((IDAPredefinedColumn)col).IsMultiling = false;
                            // Level field of Log, filtered through the category list built above.
                            col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Level", "Log", "", false));
                        }
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_SYSLOG_MACHINE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "Machine", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        ((IDAPredefinedColumn)col).IsMultiling = false;
                        // Machine.Name through the Machine table. The task machine column uses the
                        // same title, field and expression.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "MachineName", "Machine", "Machine.Name", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_SYSLOG_PATH:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "Path", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        ((IDAPredefinedColumn)col).IsMultiling = false;
                        // The stored path is turned into text by a SQL function before display and
                        // LIKE filtering.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "LogPath", "Log", "dbo.Path2Text(Log.Path)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_SYSLOG_TASK:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "Task", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        ((IDAPredefinedColumn)col).IsMultiling = false;
                        // Task.Name through the Task table, with the plain title Task.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TaskName", "Task", "Task.Name", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_SYSLOG_DESCRIPTION:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "Description", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        ((IDAPredefinedColumn)col).IsMultiling = false;
                        // Log.Text through an explicit expression, under the plain title
                        // Description.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "LogText", "Log", "Log.Text", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_SYSLOG_TYPE:
                        {
                            // The names are sorted alphabetically for display only. Each code is
                            // parsed back from its name, so it is the real enum value whatever the
                            // sort order.
                            List<string> sortedNames = new List<string>();
                            listVal = new List<IDAChoiceValue>();
                            // AddRange then Sort gives an ordinal-by-culture string sort, so
                            // entries appear in alphabetical order, not in declaration order.
                            sortedNames.AddRange(Enum.GetNames(typeof(InfraLogApplication)));
                            sortedNames.Sort();
                            // Example: if a member with value 4 sorts first alphabetically, the
                            // first entry has code 4. The Application loop above would give that
                            // first position code 1.
                            for (int i = 0; i < sortedNames.Count; i++)
                            {
                                // Enum.Parse cannot fail here, because every name came from
                                // Enum.GetNames of the same type.
                                listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, (int)(InfraLogApplication)Enum.Parse(typeof(InfraLogApplication), sortedNames[i]), sortedNames[i], "", -1));
                            }
                            col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "Type", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                            ((IDAPredefinedColumn)col).IsMultiling = false;
                            // Type field of Log. Its codes are parsed enum values, not positions.
                            col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Type", "Log", "", false));
                        }
                        break;
                    #endregion

                    #region Task elements
                    case DAColumnName.GRIDCTRL_COLUMN_TASK_NAME:
                        // Task name with the plain title Name, read from Task.Name.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "Name", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        ((IDAPredefinedColumn)col).IsMultiling = false;
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Name", "Task", "Task.Name", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TASK_MACHINE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "Machine", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        ((IDAPredefinedColumn)col).IsMultiling = false;
                        // Same Machine.Name field and expression as the system-log machine column.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "MachineName", "Machine", "Machine.Name", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TASK_REALSTARTTIME:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "Real start time", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDate);
                        ((IDAPredefinedColumn)col).IsMultiling = false;
                        // RealStartTime of Task as ColumnTypeDate, with a plain title.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "RealStartTime", "Task", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TASK_REALSTOPTIME:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "Real stop time", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDate);
                        ((IDAPredefinedColumn)col).IsMultiling = false;
                        // RealStopTime of Task as ColumnTypeDate, with a plain title.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "RealStopTime", "Task", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TASK_TESTSET:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "TestSet", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        ((IDAPredefinedColumn)col).IsMultiling = false;
                        // TestSet.Name through the TestSet table.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TestSetName", "TestSet", "TestSet.Name", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TASK_WORKFLOW:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "Workflow", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        ((IDAPredefinedColumn)col).IsMultiling = false;
                        // Workflow.Name through the Workflow table.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "WorkflowName", "Workflow", "Workflow.Name", false));
                        break;
                    #endregion

                    #region Timeline elements
                    case DAColumnName.GRIDCTRL_COLUMN_TL_AUDIOCONFIGURATION:
                        listVal = new List<IDAChoiceValue>();
                        // The codes are fixed numbers, and the labels come from resource strings.
                        // The list order groups entries by record count, not by code.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 3, InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_8REC_1_TRACK_8_MONO"), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 6, InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_8REC_2_TRACK_4_MONO"), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 8, InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_8REC_2_TRACK_62_MONO"), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 11, InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_8REC_4_TRACK_2_MONO"), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_4REC_1_TRACK_4_MONO"), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 5, InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_4REC_2_TRACK_2_MONO"), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 9, InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_4REC_4_TRACK_1_MONO"), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 10, InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_4REC_4_TRACK_2_MONO"), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 17, InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_16REC_1_TRACK_16_MONO"), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 18, InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_16REC_2_TRACK_8_MONO"), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 19, InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_16REC_4_TRACK_2266_MONO"), "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 16, InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_16REC_4_TRACK_2626_MONO"), "", -1));
                        // Twelve entries in an explicit combo box. Codes 1, 4, 7 and 12 to 15 have
                        // no entry.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_AUDIOCONFIGURATION", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AudioConfiguration", "TimeLine", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TL_CREATIONDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_CREATIONDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDate);
                        // TimeLine.CreationDate as ColumnTypeDate.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "CreationDate", "TimeLine", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TL_DESC:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_DESC", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Timeline description with LIKE and true as the last field argument.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Description", "TimeLine", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TL_VARID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_VARID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // VarID of TimeLine.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VarID", "TimeLine", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TL_DURATION:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_DURATION", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDuration);
                        // Shows EffectiveDuration, not a raw stored duration.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "EffectiveDuration", "TimeLine", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TL_INBINS:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_INBINS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeOther);
                        // Bins of a timeline via a function on TimeLine.ID. The type is Other and
                        // the flag after _Type is true.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "InBins", "TimeLine", "[dbo].[TorbetorFct_GetTimeLineInBin](TimeLine.ID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TL_TC:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TC", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        // InitialTC of TimeLine as a timecode. The edit TC column reads InitialTC
                        // from Edit.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "InitialTC", "TimeLine", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TL_KW:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_KW", _Column, _Level, _Type, false, DAColumnType.ColumnTypeKeyword, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Same argument pattern as the playlist keyword function: 1 or 2 selects
                        // the kind, then 5.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Keyword", "TimeLine", "dbo.[TorbetorFct_GetTimeLineKWsConcat](TimeLine.ID, 1, 5)", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TL_LSM_SN:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LSM_SN", _Column, _Level, _Type, true, DAColumnType.ColumnTypeNum);
                        // LsmSerialNum of TimeLine as a number.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "LsmSerialNum", "TimeLine", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TL_LSMID:
                        // Timeline ids have their own column type and sort key, and use the list
                        // format detection.
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LSMID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeLsmTimeLineId, DADetectFormatType.DetectFormatTypeLsmList, DATokenOperator.TokenOperatorLike);
                        col.OrderName = "TimeLine.SortLsmTimeLineNum";
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "DisplayLsmTimeLineNum", "TimeLine", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TL_NAME:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_NAME", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Timeline name with LIKE, under the shared name title.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Name", "TimeLine", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TL_NBRTRACKS:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_NBRTRACKS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeNum);
                        // NumberOfTracks as a number. The edit track-count column reads the same
                        // field name from Edit.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "NumberOfTracks", "TimeLine", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TL_OWNER:
                        col = DAFactory.Instance.CreateFilterIDAUserColumn(c_FactoryName, "GRIDCTRL_COLUMN_OWNER", _Column, _Level, _Type, true);
                        // Owner stored on TimeLine and read directly.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Owner", "TimeLine", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TL_PARTICIPANTS:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_PARTICIPANTS", _Column, _Level, _Type, false, DAColumnType.ColumnTypeParticipant, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Selector 2 with the trailing 5 gives participants, and the flag after
                        // _Type is false.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Participant", "TimeLine", "dbo.[TorbetorFct_GetTimeLineKWsConcat](TimeLine.ID, 2, 5)", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TL_PROFILE:
                        col = DAFactory.Instance.CreateFilterIDAProfileColumn(c_FactoryName, "GRIDCTRL_COLUMN_PROFILE", _Column, _Level, _Type, true);
                        // Profile.Name through the Profile table, as for assets and playlists.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ProfileName", "Profile", "Profile.Name", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TL_PUBLISHED:
                        col = DAFactory.Instance.CreateFilterIDAGroupColumn(c_FactoryName, "GRIDCTRL_COLUMN_PUBLISHED", _Column, _Level, _Type, true);
                        // Published groups via a function on TimeLine.ID.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Published", "TimeLine", "[dbo].[TorbetorFct_GetTimeLinePublished](TimeLine.ID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_TL_THUMBNAIL:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_THUMBNAIL", _Column, _Level, _Type, false, DAColumnType.ColumnTypeOther);
                        // Only this thumbnail column sets the flag, so code that looks for it
                        // finds only timelines. It still reads Asset fields.
                        col.IsSpecialThumbnailColumn = true;
                        // The display fields name Asset, as in the asset-item thumbnail, in the
                        // same order.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ThumbnailTCRefPath", "Asset", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Name", "Asset", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "InterestLevel", "Asset", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "FillAndKeyType", "Asset", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TCIn", "Asset", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TCDuration", "Asset", "", false));
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VirtualDisplayLsmKey", "Asset", "", false));
                        break;
                    #endregion

                    #region Edit elements
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_NAME:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_NAME", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Edit name with LIKE and true as the last field argument.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Name", "Edit", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_DESC:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_DESC", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Edit description with LIKE.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Description", "Edit", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_VARID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_VARID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // VarID of Edit.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VarID", "Edit", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_TAPEID:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TAPEID", _Column, _Level, _Type, true, DAColumnType.ColumnTypeString, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // TapeID of Edit with LIKE.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "TapeID", "Edit", "", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_LEVEL:
                        listVal = new List<IDAChoiceValue>();
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "No Level", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "Level 1", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "Level 2", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 3, "Level 3", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_LEVEL", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // Same four levels as the asset list, read from Edit.InterestLevel.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "InterestLevel", "Edit", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_NBRTRACKS:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_NBRTRACKS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeNum);
                        // NumberOfTracks of Edit as a number.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "NumberOfTracks", "Edit", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_AUDIOOUTPUTTYPE:
                        listVal = new List<IDAChoiceValue>();
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "N/A", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "All stereo", "", -1));
                        // Audio output layouts use fixed codes 0 to 3, and 0 means not applicable.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "5.1 + 5x Stereo", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 3, "2x 5.1 + 2x Stereo", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_AudioOutputType", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // AudioOutputType of Edit, with the four-entry list and an explicit combo
                        // box.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AudioOutputType", "Edit", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_KW:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_KW", _Column, _Level, _Type, true, DAColumnType.ColumnTypeKeyword, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Same keyword/participant selector as logs: 1 or 2, with no table name.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Keyword", "", "dbo.TorbetorFct_GetEditKWsConcat(Edit.ID, 1)", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_PARTICIPANTS:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_PARTICIPANTS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeParticipant, DADetectFormatType.DetectFormatTypeNone, DATokenOperator.TokenOperatorLike);
                        // Selector 2 of the edit function gives participants, with an empty table
                        // name and true as the last field argument.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ParticipantKeywords", "", "dbo.TorbetorFct_GetEditKWsConcat(Edit.ID, 2)", true));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_TC:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_TC", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTC);
                        // InitialTC of Edit as a timecode.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "InitialTC", "Edit", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_DURATION:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_DURATION", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDuration);
                        // Duration of Edit, so an Automatic control becomes the duration text box.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Duration", "Edit", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_VIDEOSTANDARD:
                        listVal = new List<IDAChoiceValue>();
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "N/A", "", -1));
                        // Video standard codes 1 to 6 are grouped PAL first, then NTSC, each as
                        // SD, 720p, 1080i.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "PAL SD 625i", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "PAL HD 720p", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 3, "PAL HD 1080i", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 4, "NTSC SD 525i", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 5, "NTSC HD 720p", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 6, "NTSC HD 1080i", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_VideoStandard", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // VideoStandard of Edit. Codes above 6 have no entry.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "VideoStandard", "Edit", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_ASPECTRATIO:
                        listVal = new List<IDAChoiceValue>();
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "N/A", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "4:3 Letter Box", "", -1));
                        // Only three ratios are offered here. The media list also has code 3.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "16:9", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_ASPECTRATIO", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // AspectRatio of Edit, with codes 0 to 2 only.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "AspectRatio", "Edit", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_CONVERSIONTYPE:
                        listVal = new List<IDAChoiceValue>();
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 0, "N/A", "", -1));
                        // PS and LB appear in both directions. Each direction and method has its
                        // own code from 1 to 4.
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 1, "4/3 --> 16/9 (PS)", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 2, "4/3 --> 16/9 (LB)", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 3, "16/9 --> 4/3 (LB)", "", -1));
                        listVal.Add(DAFactory.Instance.CreateFilterIDAChoiceValue(c_FactoryName, 4, "16/9 --> 4/3 (PS)", "", -1));
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_ConversionType", _Column, _Level, _Type, true, DAColumnType.ColumnTypeTranslation, DAFilterUCType.FilterUCTypeComboBox, listVal);
                        // ConversionType of Edit. The expression is string.Empty, the same as the
                        // empty literal used elsewhere.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ConversionType", "Edit", string.Empty, false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_CREATIONDATE:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_CREATIONDATE", _Column, _Level, _Type, true, DAColumnType.ColumnTypeDate);
                        // Edit.CreationDate as ColumnTypeDate.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "CreationDate", "Edit", "", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_OWNER:
                        col = DAFactory.Instance.CreateFilterIDAUserColumn(c_FactoryName, "GRIDCTRL_COLUMN_OWNER", _Column, _Level, _Type, true);
                        // The owner is the login from the EditAccess row with IsProprio = 1, found
                        // through a correlated subquery per row.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Owner", "Edit", "(SELECT Users.Login FROM Users, EditAccess WHERE Users.ID = EditAccess.UserID AND EditAccess.EditID = Edit.ID AND EditAccess.IsProprio = 1)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_PUBLISHED:
                        col = DAFactory.Instance.CreateFilterIDAGroupColumn(c_FactoryName, "GRIDCTRL_COLUMN_PUBLISHED", _Column, _Level, _Type, true);
                        // Published groups via a function on Edit.ID.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "Published", "Edit", "[dbo].[TorbetorFct_GetEditPublished](Edit.ID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_STATUS:
                        col = DAFactory.Instance.CreateFilterIDAStatusColumn(c_FactoryName, "GRIDCTRL_COLUMN_STATUS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeStatus);
                        // Status is computed per edit by a SQL function, as for assets.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ColumnStatus", "Edit", "dbo.TorbetorFct_GetStatusEdit(Edit.ID)", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_PROFILE:
                        col = DAFactory.Instance.CreateFilterIDAProfileColumn(c_FactoryName, "GRIDCTRL_COLUMN_PROFILE", _Column, _Level, _Type, true);
                        // Profile.Name through the Profile table.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "ProfileName", "Profile", "Profile.Name", false));
                        break;
                    case DAColumnName.GRIDCTRL_COLUMN_EDIT_INBINS:
                        col = DAFactory.Instance.CreateFilterIDAPredefinedColumn(c_FactoryName, "GRIDCTRL_COLUMN_INBINS", _Column, _Level, _Type, true, DAColumnType.ColumnTypeOther);
                        // Bins of an edit via a function on Edit.ID.
                        col.Field.Add(DAFactory.Instance.CreateFilterIDAColumnField(c_FactoryName, "InBins", "Edit", "[dbo].[TorbetorFct_GetEditInBin](Edit.ID)", false));
                        break;
                    #endregion
                }
                #region Fix for biteranger.
                // Fills in a filter control only when the factory left it Automatic. An explicit
                // choice, such as the ComboBox lists above, is never overridden. This must run
                // after the switch, once col holds its final type.
                if (col != null
                    && col.UCFilterType == DAFilterUCType.FilterUCTypeAutomatic)
                {
                    // Date and TC-date share the date-time picker. Keyword and participant share
                    // the keyword control. Status, String and Other fall to default and keep
                    // Automatic.
                    switch (col.ColumnType)
                    {
                        // Example: the asset creation-date column passes ColumnTypeDate without a
                        // control type. If the factory leaves it Automatic, it lands here and
                        // becomes a date-time picker.
                        case DAColumnType.ColumnTypeDate:
                        case DAColumnType.ColumnTypeTCDate:
                            col.UCFilterType = DAFilterUCType.FilterUCTypeDateTimePicker;
                            break;
                        // Reached by numeric columns such as file size, progress percent and
                        // serial numbers.
                        case DAColumnType.ColumnTypeNum:
                            col.UCFilterType = DAFilterUCType.FilterUCTypeNumTextBox;
                            break;
                        // Plain timecode columns, such as TCIn or the log timecodes, get the TC
                        // text box.
                        case DAColumnType.ColumnTypeTC:
                            col.UCFilterType = DAFilterUCType.FilterUCTypeTCTextBox;
                            break;
                        // Duration columns, such as asset, playlist, timeline, edit and job
                        // durations.
                        case DAColumnType.ColumnTypeDuration:
                            col.UCFilterType = DAFilterUCType.FilterUCTypeDurationTextBox;
                            break;
                        // Keyword columns, whatever the flag after _Type was.
                        case DAColumnType.ColumnTypeKeyword:
                            col.UCFilterType = DAFilterUCType.FilterUCTypeKeyword;
                            break;
                        // Participant columns get the same keyword control as keyword columns.
                        case DAColumnType.ColumnTypeParticipant:
                            col.UCFilterType = DAFilterUCType.FilterUCTypeKeyword;
                            break;
                        // Translation columns built without an explicit control, such as the bin
                        // name or the asset-item XFileStatus column. The choice lists built with
                        // an explicit ComboBox never get here, because the outer if excludes them.
                        case DAColumnType.ColumnTypeTranslation:
                            col.UCFilterType = DAFilterUCType.FilterUCTypeComboBox;
                            break;
                        // Icon columns are filtered as plain text.
                        case DAColumnType.ColumnTypeIcon:
                            // Icon columns end with a plain text box.
                            col.UCFilterType = DAFilterUCType.FilterUCTypeTextBox;
                            break;
                        // String, Other, Status and the three LSM id types have no case here.
                        // Their control stays Automatic.
                        default:
                            break;
                    }
                }
                #endregion
                // A null here means no case matched the requested name. It is logged with the
                // column name, level and element type, and null is returned.
                if (col == null)
                {
                    // Enum.GetName returns null for a value with no named member, and
                    // string.Format prints null as an empty string. An undefined _Column therefore
                    // shows as an empty first slot, such as "(, 2, X)".
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("Column defininition not found: GetColumn(DAColumnName _Column, int _Level, DAElementType _Type) -->({0}, {1}, {2})",
                                                                                           Enum.GetName(typeof(DAColumnName), _Column),
                                                                                           _Level,
                                                                                           Enum.GetName(typeof(DAElementType), _Type)));
                }
            }
            catch (Exception e)
            {
                // Any failure while building a column is logged and turns into a null result
                // rather than a partly built column.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Clearing col discards any column assigned before the throw, for example one
                // whose second field failed to be added.
                col = null;
            }
            // Single return point: a built column, or null after either logging path.
            return col;
        }
    }
}
