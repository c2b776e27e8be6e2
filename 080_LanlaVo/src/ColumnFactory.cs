/*
 * Builds the column definitions of a database-backed grid and works out the SQL JOIN fragments
 * those columns need. A column comes either from a ColumnName or from a user-field definition
 * loaded from the database by ID. For a ColumnName, a large switch fixes the subclass, header key,
 * width, alignment, ColumnType, choice list and ColumnField entries. GetColumn(ColumnSaved) picks
 * between the two paths from stored settings and restores layout and filter XML, and after
 * construction a filter control type is derived from ColumnType when none was given. The join
 * methods pair the grid's current table with each field's table and append the fragments
 * GetJointureColumnField returns. The only shared state is a label map that the static constructor
 * fills once; failures are logged under s_LogType, not thrown.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Xml;
using JallaDex;
using RenlaNix;
using IpdDataObject;
using LorviDor;
using CLog = Log.CLog;
using KeywordManager;

namespace LanlaVo
{
    /// <summary>
    /// Static holder for column construction and join lookup, with no instance state beyond the
    /// three static fields below. Each public method either wraps its body in try/catch or forwards
    /// to an overload that does. Callers therefore see null, false or an unchanged list where an
    /// exception would otherwise escape, and must check for those results rather than catch
    /// anything.
    /// </summary>
    public static class ColumnFactory
    {
        /// <summary>
        /// Width that the four-argument user-field overload forwards when the caller gives none.
        /// The ColumnSaved path never reads it, because it passes the saved width straight into the
        /// five-argument overload. Changing it alters only columns created fresh through that short
        /// overload, not columns restored from saved settings.
        /// </summary>
        private static int s_DefaultWidthUFColumn = 100;
        /// <summary>
        /// Category code passed as the first argument of every CLog.Log.AddException call in this
        /// class, so all failures raised here are logged under one type. Its value is not
        /// interpreted anywhere in this file; it only groups the log entries.
        /// </summary>
        private static int s_LogType = 121;

        /// <summary>
        /// Maps each transfer type to its localized label. The static constructor fills it once
        /// with twelve entries, and only the TargetJobHistory_TransfertType case reads it, through
        /// the indexer, for seven of those keys. A key missing from the map makes that indexer
        /// throw, which the surrounding catch turns into a null column.
        /// </summary>
        private static Dictionary<RenlaNix.CIPRemoteConstants.TargetJobHistoryType, string> s_TargetJobHistoryTransferTypeText = null;

        /// <summary>
        /// Runs once, before the first use of ColumnFactory, and fills the transfer-type label map
        /// from the resource manager. Each key is added exactly once; Dictionary.Add would throw on
        /// a repeated key. If a lookup or an Add throws, the catch logs it and the map keeps only
        /// the entries added before that point. A later indexer read of a missing key then throws
        /// inside GetColumn, whose catch makes that call return null.
        /// </summary>
        static ColumnFactory()
        {
            try
            {
                // The dictionary is created before any Add, so even when filling stops part way
                // the field is a usable, possibly partial map rather than null.
                s_TargetJobHistoryTransferTypeText = new Dictionary<RenlaNix.CIPRemoteConstants.TargetJobHistoryType, string>();
                // Labels are fetched once here and nothing in this class refreshes the map
                // afterwards, so every TargetJobHistory_TransfertType column built later reuses
                // these exact strings for its choice texts.
                s_TargetJobHistoryTransferTypeText.Add(RenlaNix.CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_Empty, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_TARGETJOB_EMPTY"));
                s_TargetJobHistoryTransferTypeText.Add(RenlaNix.CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_Backup, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_TARGETJOB_BCKP"));
                s_TargetJobHistoryTransferTypeText.Add(RenlaNix.CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_Restoration, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_TARGETJOB_RESTORE"));
                s_TargetJobHistoryTransferTypeText.Add(RenlaNix.CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_LoResCreation, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_TARGETJOB_LORES_CREATION"));
                s_TargetJobHistoryTransferTypeText.Add(RenlaNix.CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_C2OTransfer, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_TARGETJOB_FILE_TRANSFER"));
                s_TargetJobHistoryTransferTypeText.Add(RenlaNix.CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_SDTILocalCopy, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_TARGETJOB_SDTI_COPY"));
                s_TargetJobHistoryTransferTypeText.Add(RenlaNix.CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_SDTILocalMove, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_TARGETJOB_SDTI_MOVE"));
                s_TargetJobHistoryTransferTypeText.Add(RenlaNix.CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_GigELocalCopy, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_TARGETJOB_GIGE_COPY"));
                s_TargetJobHistoryTransferTypeText.Add(RenlaNix.CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_FileImport, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_TARGETJOB_FILE_IMPORT"));
                s_TargetJobHistoryTransferTypeText.Add(RenlaNix.CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_SDTITL, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_TARGETJOB_SDTI_TL_COPY"));
                s_TargetJobHistoryTransferTypeText.Add(RenlaNix.CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_C2OFileCopy, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_TARGETJOB_FILE_COPY"));
                s_TargetJobHistoryTransferTypeText.Add(RenlaNix.CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_C2OFileMove, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_TARGETJOB_FILE_MOVE"));
            }
            catch (Exception e)
            {
                // Logging instead of rethrowing keeps the type usable. An exception leaving a
                // static constructor would turn every later access to ColumnFactory into a
                // TypeInitializationException, disabling all column building and join lookup for
                // the rest of the process.
                CLog.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Rebuilds a column from stored settings. The saved Type chooses between the predefined
        /// and user-field overloads, saved layout values are copied onto the result, and any stored
        /// filter XML is parsed into a new FilterData. The method returns null when the saved Type
        /// matches neither case or when building fails. An exception while reading the filter is
        /// logged, but the column already built is still returned, possibly without its filter.
        /// </summary>
        public static Column GetColumn(ColumnSaved _ColumnSaved)
        {
            // Stays null for any saved Type other than Predefined or UF, because the switch below
            // has no default branch.
            Column result = null;
            try
            {
                // Only FilterData is tested with IsNull in this method; Type, TypeID, Level,
                // GridElementType, Visible, Position, Order and Width are read directly through
                // .Value.
                switch (_ColumnSaved.Type.Value)
                {
                    #region Predefined
                    case RenlaNix.CIPRemoteConstants.ColumnSavedType.Predefined:
                        // TypeID is stored as an int and cast back to ColumnName, so it must hold
                        // a value of that enum for the predefined switch to build anything.
                        // Position, Order and Width then replace the defaults the factory set: a
                        // saved Width of 220, for example, replaces the 170 given to Asset_Name.
                        result = ColumnFactory.GetColumn((ColumnName)_ColumnSaved.TypeID.Value, _ColumnSaved.Level.Value, _ColumnSaved.GridElementType.Value, _ColumnSaved.Visible.Value);
                        result.Position = _ColumnSaved.Position.Value;
                        result.Order = _ColumnSaved.Order.Value;
                        result.Width = _ColumnSaved.Width.Value;
                        break;
                    #endregion
                    case RenlaNix.CIPRemoteConstants.ColumnSavedType.UF:
                        #region UF
                        // For user fields TypeID is the UFProfileDefinition ID. The saved Width
                        // goes straight into the constructor, and only Position is copied
                        // afterwards, so Order keeps whatever value the UserfieldColumn starts
                        // with.
                        result = ColumnFactory.GetColumn(_ColumnSaved.TypeID.Value, _ColumnSaved.Level.Value, _ColumnSaved.GridElementType.Value, _ColumnSaved.Width.Value, _ColumnSaved.Visible.Value);
                        // The null check covers a user field whose definition LoadFromDB did not
                        // return, for which the five-argument overload yields null.
                        if (result != null)
                            result.Position = _ColumnSaved.Position.Value;
                        break;
                    #endregion
                }

                // The filter is restored only when a column was built and FilterData holds a
                // non-empty string. A null or empty value leaves result.FilterData exactly as
                // construction left it.
                if (result != null
                    && (!_ColumnSaved.FilterData.IsNull) && _ColumnSaved.FilterData.Value != "")
                {
                    // LoadXml throws on malformed text before FilterData is assigned. A bad string
                    // therefore leaves the column without a restored filter, and the catch below
                    // logs the error.
                    XmlDocument Doc = new XmlDocument();
                    Doc.LoadXml(_ColumnSaved.FilterData.Value);
                    result.FilterData = new FilterData();

                    // The document's first child node is handed to UnSerialize. The second
                    // argument says whether the column is a UserColumn, which in this file means
                    // the Owner columns and TargetJobHistory_User.
                    result.FilterData.UnSerialize(Doc.ChildNodes[0], result as UserColumn != null);
                }
            }
            catch (Exception e)
            {
                // An exception here does not clear result. A column that was built before a filter
                // failure is still returned to the caller.
                CLog.Log.AddException(s_LogType, e);
            }

            return result;
        }

        /// <summary>
        /// Builds one predefined column. The switch picks the subclass, header resource key,
        /// default width, alignment and ColumnType for the name, and adds the ColumnField entries
        /// that name a database column, its table and an optional SQL expression. The filter step
        /// then sets UCFilterType from ColumnType when the column has none. The table named in each
        /// ColumnField is what the join methods below pair with the grid's current table. Any
        /// exception, including one for a name with no case, is logged and null is returned.
        /// </summary>
        public static Column GetColumn(ColumnName _Column, int _Level, RenlaNix.CIPRemoteConstants.GridElementType _Type, bool _Visible)
        {
            Column result = null;
            // Choice lists are created fresh inside each case on every call, so two columns of the
            // same name never share one list instance.
            List<ChoiceValue> ChoiceValues = null;

            try
            {
                #region Predefined
                switch (_Column)
                {
                    #region Asset
                    case ColumnName.Asset_AssetItemResume:
                        // The only column in this file built with ColumnType.AssetItem, which the
                        // filter step maps to UCFilterAssetItem. Its single field is on table
                        // Asset with no expression.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_ASSETITEM", _Column, _Level, _Type, 90, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.AssetItem);
                        result.Field.Add(new ColumnField("AssetItemResume", "Asset", ""));
                        break;
                    case ColumnName.Asset_Category:
                        // Built as a CategoryColumn with ColumnType.Combobox but without an
                        // explicit filter type or choice list. If UCFilterType is still null after
                        // construction, the filter step gives it UCFilterCombo.
                        result = new CategoryColumn("GRIDCTRL_COLUMN_CATEGORY", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox);
                        // The field keeps the name Category on table Asset but carries an SQL
                        // expression, dbo.TorbetorFct_GetCategoryName applied to Asset.Category.
                        // When the grid's table is Asset no join is added, since the join lookup
                        // returns false for equal tables.
                        result.Field.Add(new ColumnField("Category", "Asset", "dbo.TorbetorFct_GetCategoryName(Asset.Category)"));
                        break;
                    case ColumnName.Asset_CreateInIPEdit:
                        ChoiceValues = new List<ChoiceValue>();
                        // Choice values are the integer forms of the Bool enum members, so the
                        // filter compares stored numbers while showing the YES and NO labels. This
                        // case uses the two-argument ChoiceValue constructor, whereas the
                        // AssetItem version also passes null and ChoiceValueDisplay.Text.
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.Bool.True, "YES"));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.Bool.False, "NO"));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_CREATEDINIPEDIT", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        // Reads VirtualCreatedForTimeLine from Asset; the AssetItem counterpart
                        // reads CreatedForTimeLine from AssetItem instead.
                        result.Field.Add(new ColumnField("VirtualCreatedForTimeLine", "Asset", ""));
                        break;
                    case ColumnName.Asset_CreationDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_CREATIONDATE", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Date);
                        result.Field.Add(new ColumnField("CreationDate", "Asset", ""));
                        break;
                    case ColumnName.Asset_DisplayLsmKey:
                        // LSM-ID columns pass DetectFormatType.ClipLsmID and allow the Not, Or and
                        // And token operators, combined as bit flags into one TokenOperator value.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LSMID", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.LsmID, DetectFormatType.ClipLsmID, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        // Ordering goes through OrderName, a different column from the displayed
                        // VirtualDisplayLsmKey, so rows can be ordered by one key while another
                        // text is shown.
                        result.OrderName = "Asset.VirtualSortLsmKey1";
                        result.Field.Add(new ColumnField("VirtualDisplayLsmKey", "Asset", ""));
                        break;
                    case ColumnName.Asset_Ganged:
                        ChoiceValues = new List<ChoiceValue>();
                        ChoiceValues.Add(new ChoiceValue(0, "NONE", null, ChoiceValueDisplay.Icon));
                        // Value 0 has no image, and value 1 takes an entry from the 24x24 list.
                        // The index depends on that list's layout, so reordering the image list
                        // changes which icon this column shows.
                        ChoiceValues.Add(new ChoiceValue(1, "GANGED", LorviDor.IpdImages.ipdImage.ImageList24x24.Images[3], ChoiceValueDisplay.Icon));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_GANGED", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        // Two fields, MSListID and MSListPos, both on Asset, are attached; the
                        // join walk visits ColumnField entries in the order they are added here.
                        result.Field.Add(new ColumnField("MSListID", "Asset", ""));
                        result.Field.Add(new ColumnField("MSListPos", "Asset", ""));
                        break;
                    case ColumnName.Asset_GangGuid:
                        // Reuses the GANGED header key but builds a text column over GangGuid,
                        // with false as the field's fourth argument.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_GANGED", _Column, _Level, _Type, 170, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("GangGuid", "Asset", "", false));
                        break;
                    case ColumnName.Asset_FillAndKeyType:
                        ChoiceValues = new List<ChoiceValue>();
                        // Normal maps to FillAndKeyType.None with no image; Fill and Key take
                        // entries from the 16x16 list. All three use icon display.
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.FillAndKeyType.None, "Normal", null, ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.FillAndKeyType.Fill, "Fill", LorviDor.IpdImages.ipdImage.ImageList16x16.Images[278], ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.FillAndKeyType.Key, "Key", LorviDor.IpdImages.ipdImage.ImageList16x16.Images[279], ChoiceValueDisplay.Icon));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TYPE", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        // Two Asset fields are attached, FillAndKeyType and FillAndKeyPos. The
                        // Playlist version of this column reads three Playlist fields instead.
                        result.Field.Add(new ColumnField("FillAndKeyType", "Asset", ""));
                        result.Field.Add(new ColumnField("FillAndKeyPos", "Asset", ""));
                        break;
                    case ColumnName.Asset_InBins:
                        // ColumnType.None has no case in the filter step, so this column is left
                        // without a filter control.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_INBINS", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.None);
                        // The bin list is computed by [dbo].[TorbetorFct_GetAssetInBin] for each
                        // Asset.ID, not read from a stored column.
                        result.Field.Add(new ColumnField("InBins", "Asset", "[dbo].[TorbetorFct_GetAssetInBin](Asset.ID)"));
                        break;
                    case ColumnName.Asset_InterestLevel:
                        ChoiceValues = new List<ChoiceValue>();
                        // NonSelected has no image, while the three selected levels take entries
                        // from the 32x32 list. The same four values are built again for
                        // Log_InterestLevel.
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.InterestLevel.NonSelected, "No Level", null, ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.InterestLevel.Selected1, "Level 1", LorviDor.IpdImages.ipdImage.ImageList32x32.Images[29], ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.InterestLevel.Selected2, "Level 2", LorviDor.IpdImages.ipdImage.ImageList32x32.Images[31], ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.InterestLevel.Selected3, "Level 3", LorviDor.IpdImages.ipdImage.ImageList32x32.Images[33], ChoiceValueDisplay.Icon));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LEVEL", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("InterestLevel", "Asset", ""));
                        break;
                    case ColumnName.Asset_Keyword:
                        // ColumnType.Keywork, spelled as the enum declares it, sends this column
                        // to ucKeywordFilter in the filter step, the same control used by
                        // Participant columns.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_KW", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Keywork);
                        result.Field.Add(new ColumnField("VirtualKeywords", "Asset", "", true));
                        break;
                    case ColumnName.Asset_LimitIn:
                        // LimitIn appears twice: as Timecode here, which the filter step maps to
                        // UCFilterTimeCode, and as TimecodeDate in the next case, which maps to
                        // UCFilterDate. Both read the same LimitIn field.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LIMITIN", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("LimitIn", "Asset", ""));
                        break;
                    case ColumnName.Asset_LimitInDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LIMITIN_DATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("LimitIn", "Asset", ""));
                        break;
                    case ColumnName.Asset_LimitOut:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LIMITOUT", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("LimitOut", "Asset", ""));
                        break;
                    case ColumnName.Asset_LimitOutDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LIMITOUT_DATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("LimitOut", "Asset", ""));
                        break;
                    case ColumnName.Asset_LimitDuration:
                        // Duration columns get UCFilterDuration from the filter step.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LIMITDURATION", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Duration);
                        result.Field.Add(new ColumnField("LimitDuration", "Asset", ""));
                        break;
                    case ColumnName.Asset_LTCIn:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODTCIN", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        // Although this is an Asset column, its field names the AssetItem table.
                        // When the grid's current table is Asset, the join lookup takes the
                        // asset#assetitem path and adds the JOIN on Asset.ID = AssetItem.AssetID.
                        result.Field.Add(new ColumnField("AssetItemTodTCIn", "AssetItem", ""));
                        break;
                    case ColumnName.Asset_LTCINDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODTCINDATE", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("AssetItemTodTCIn", "AssetItem", ""));
                        break;
                    case ColumnName.Asset_LTCOut:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODTCOUT", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("AssetItemTodTCOut", "AssetItem", ""));
                        break;
                    case ColumnName.Asset_LTCOutDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODTCOUTDATE", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("AssetItemTodTCOut", "AssetItem", ""));
                        break;
                    case ColumnName.Asset_LTCLimitIN:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODLIMITIN", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("AssetItemTodLimitIn", "AssetItem", ""));
                        break;
                    case ColumnName.Asset_LTCLimitINDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODLIMITINDATE", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("AssetItemTodLimitIn", "AssetItem", ""));
                        break;
                    case ColumnName.Asset_LTCLimitOut:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODLIMITOUT", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("AssetItemTodLimitOut", "AssetItem", ""));
                        break;
                    case ColumnName.Asset_LTCLimitOutDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODLIMITOUTDATE", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("AssetItemTodLimitOut", "AssetItem", ""));
                        break;
                    case ColumnName.Asset_Name:
                        // Text columns in this file pair DetectFormatType.None with the Not, Or
                        // and And operators. The exceptions are Asset_Storage, AssetItem_Storage
                        // and MediaItem_UpdateStatus, which use the short constructor without
                        // them.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_NAME", _Column, _Level, _Type, 170, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("Name", "Asset", "", true));
                        break;
                    case ColumnName.Asset_Participant:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_PARTICIPANTS", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Participant);
                        // Participants are read from VirtualParticipantKeywords on Asset, and the
                        // column is filtered through ucKeywordFilter like the keyword column.
                        result.Field.Add(new ColumnField("VirtualParticipantKeywords", "Asset", "", true));
                        break;
                    case ColumnName.Asset_PrimaryType:
                        ChoiceValues = new List<ChoiceValue>();
                        // Choice labels are short codes, NONE, TOD and USR, mapped to the integer
                        // values of the PrimaryType enum members.
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.PrimaryType.NONE, "NONE"));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.PrimaryType.TOD, "TOD"));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.PrimaryType.USER, "USR"));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TYPE", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("PrimaryType", "Asset", "", false));
                        break;
                    case ColumnName.Asset_Profile:
                        // Built as a ProfileColumn from the short constructor, which takes no
                        // ColumnType argument here.
                        result = new ProfileColumn("GRIDCTRL_COLUMN_PROFILE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true);
                        // The field's table is Profile. On an Asset grid the join lookup returns
                        // asset#profile, a LEFT OUTER JOIN on Asset.ProfileID that keeps assets
                        // without a profile, or a plain JOIN when left joins are disallowed.
                        result.Field.Add(new ColumnField("ProfileName", "Profile", "Profile.Name", false));
                        break;
                    case ColumnName.Asset_ProtectedStatus:
                        ChoiceValues = new List<ChoiceValue>();
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.ProtectStatus.NotProtected, "Not Protected", null, ChoiceValueDisplay.Icon));
                        // HiRes and LoRes states of the same kind of operator share an image
                        // index, so the icon alone does not tell them apart; the label text does.
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.ProtectStatus.IpDirectorProtected, "HiRes Protected (by an IP Director operator)", LorviDor.IpdImages.ipdImage.ImageList20x20.Images[12], ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.ProtectStatus.XTProtected, "HiRes Protected (by an XT operator)", LorviDor.IpdImages.ipdImage.ImageList20x20.Images[13], ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.ProtectStatus.LoResIpDirectorProtected, "LoRes Protected (by an IP Director operator)", LorviDor.IpdImages.ipdImage.ImageList20x20.Images[12], ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.ProtectStatus.LoResXTProtected, "LoRes Protected (by an XT operator)", LorviDor.IpdImages.ipdImage.ImageList20x20.Images[13], ChoiceValueDisplay.Icon));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_PROTECTED", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        // The field's table is AssetItem, although its expression is
                        // dbo.TorbetorFct_AssetProtected applied to Asset.ID. On an Asset grid
                        // this table still triggers the asset#assetitem join.
                        result.Field.Add(new ColumnField("AssetProtectedStatus", "AssetItem", "dbo.TorbetorFct_AssetProtected(Asset.ID)", false));
                        break;
                    case ColumnName.Asset_Published:
                        // Built as a GroupColumn from the short constructor.
                        result = new GroupColumn("GRIDCTRL_COLUMN_PUBLISHED", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true);
                        // The field's value is computed by [dbo].[GetAssetPublished] for each
                        // Asset.ID.
                        result.Field.Add(new ColumnField("Published", "Asset", "[dbo].[GetAssetPublished](Asset.ID)"));
                        break;
                    case ColumnName.Asset_SourceName:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_SOURCENAME", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("VirtualSourceName", "Asset", "", true));
                        break;
                    case ColumnName.Asset_Status:
                        // ColumnType.Status has no case in the filter step, so this column gets a
                        // filter control only if StatusColumn sets one itself.
                        result = new StatusColumn("GRIDCTRL_COLUMN_STATUS", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Status);
                        // The status is computed by dbo.TorbetorFct_GetStatusAsset for each
                        // Asset.ID, with false as the field's fourth argument.
                        result.Field.Add(new ColumnField("Status", "Asset", "dbo.TorbetorFct_GetStatusAsset(Asset.ID)", false));
                        break;
                    case ColumnName.Asset_Storage:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_STORAGE", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text);
                        // This is the only case here that fills FieldOffline as well as Field. The
                        // join methods walk Field alone, so StorageNameOffline never causes a
                        // join.
                        result.Field.Add(new ColumnField("StorageNameOnline", "Asset", "", true));
                        result.FieldOffline.Add(new ColumnField("StorageNameOffline", "Asset", "", true));
                        break;
                    case ColumnName.Asset_TapeID:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TAPEID", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        // TapeID is read from Asset, centre-aligned at 200 wide; Log_TapeID and
                        // Playlist_TapeID read the same field name from their own tables.
                        result.Field.Add(new ColumnField("TapeID", "Asset", "", true));
                        break;
                    case ColumnName.Asset_TCIn:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TCIN", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("TCIn", "Asset", ""));
                        break;
                    case ColumnName.Asset_TCInDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TCIN_DATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("TCIn", "Asset", ""));
                        break;
                    case ColumnName.Asset_TCOut:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TCOUT", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("TCOut", "Asset", ""));
                        break;
                    case ColumnName.Asset_TCOutDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TCOUT_DATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("TCOut", "Asset", ""));
                        break;
                    case ColumnName.Asset_TCDuration:
                        // TCDuration is a Duration column and gets UCFilterDuration from the
                        // filter step.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_DURATION", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Duration);
                        result.Field.Add(new ColumnField("TCDuration", "Asset", ""));
                        break;
                    case ColumnName.Asset_Thumbnail:
                        // Like the other thumbnail and image columns, this passes false for the
                        // flag after _Visible, and its ColumnType.None gives it no filter control.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_THUMBNAIL", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.None);
                        result.Field.Add(new ColumnField("ThumbnailTCRefPath", "Asset", ""));
                        break;
                    case ColumnName.Asset_UmID:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_UMID", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("VirtualUmid", "Asset", "", true));
                        break;
                    case ColumnName.Asset_VarID:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_VARID", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("VirtualVarID", "Asset", "", true));
                        break;
                    case ColumnName.Asset_3D:
                        ChoiceValues = new List<ChoiceValue>();
                        ChoiceValues.Add(new ChoiceValue(0, "No", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue(1, "Yes", null, ChoiceValueDisplay.Text));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_3D", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("VirtualIs3D", "Asset", ""));
                        break;
                    case ColumnName.Asset_Owner:
                        // UserColumn is the type that GetColumn(ColumnSaved) tests with "as
                        // UserColumn" before unserializing a stored filter.
                        result = new UserColumn("GRIDCTRL_COLUMN_OWNER", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true);
                        result.Field.Add(new ColumnField("Owner", "Asset", "", true));
                        break;
                    #endregion
                    #region Asset Item
                    case ColumnName.AssetItem_AspectRatio:
                        // Codec columns pass the CodecManagerIIDataEnum member that selects which
                        // codec datum is shown. AspectRatio is left-aligned here but centred in
                        // the MediaItem version.
                        result = new CodecManagerIIDataColumn(CodecManagerIIDataColumn.CodecManagerIIDataEnum.AspectRatio, "GRIDCTRL_COLUMN_ASPECTRATIO", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true);
                        result.Field.Add(new ColumnField("AspectRatio", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_AssetID:
                        // Shows Asset.Guid under the GANGED header key. On an AssetItem grid, the
                        // Asset table in the field makes the join lookup add assetitem#asset.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_GANGED", _Column, _Level, _Type, 170, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("Guid", "Asset", "", false));
                        break;
                    case ColumnName.AssetItem_AudioCompression:
                        // This case and AudioFrequency attach no ColumnField, so they contribute
                        // nothing to the join walk.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_AUDIOCOMPRESS", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.Combobox);
                        break;
                    case ColumnName.AssetItem_AudioFrequency:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_AUDIONFREQ", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, false, ColumnType.None);
                        break;
                    case ColumnName.AssetItem_AudioType:
                        result = new CodecManagerIIDataColumn(CodecManagerIIDataColumn.CodecManagerIIDataEnum.AudioType, "GRIDCTRL_COLUMN_AUDIOTYPE", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true);
                        result.Field.Add(new ColumnField("AudioType", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_Camera:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_CAMPREF", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        // AssetItem_Camera and AssetItem_CameraPref both read CameraPref; the
                        // first shows it as searchable text, the second as a three-value combo.
                        result.Field.Add(new ColumnField("CameraPref", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_CameraPref:
                        ChoiceValues = new List<ChoiceValue>();
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.CamPref.None, "NONE", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.CamPref.Principal, "Principal", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.CamPref.Secondary, "Secondary", null, ChoiceValueDisplay.Text));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_CAMPREF", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("CameraPref", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_ClipLouthID:
                        // Reuses the UMID header key for the ClipLouthID field.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_UMID", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("ClipLouthID", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_ClipMaterialID:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_IDMATERIAL", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("ClipMaterialID", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_CreateInIPEdit:
                        ChoiceValues = new List<ChoiceValue>();
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.Bool.True, "YES", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.Bool.False, "NO", null, ChoiceValueDisplay.Text));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_CREATEDINIPEDIT", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("CreatedForTimeLine", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_DisplayLsmKey:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LSMID", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.LsmID, DetectFormatType.ClipLsmID, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        // Here OrderName points at AssetItem.SortLsmKey1, whereas the Asset
                        // version orders by Asset.VirtualSortLsmKey1.
                        result.OrderName = "AssetItem.SortLsmKey1";
                        result.Field.Add(new ColumnField("DisplayLsmKey", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_FileName:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_FILENAME", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        // The field's table is MediaItem. On an AssetItem grid the join lookup
                        // adds the assetitem#mediaitem LEFT JOIN, or a plain JOIN when left joins
                        // are disallowed.
                        result.Field.Add(new ColumnField("FileName", "MediaItem", ""));
                        break;
                    case ColumnName.AssetItem_FilePath:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_FULLPATH", _Column, _Level, _Type, 400, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("FullPath", "MediaItem", ""));
                        break;
                    case ColumnName.AssetItem_FillAndKeyLouthID:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_KEYLOUTHID", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("FillAndKeyLouthID", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_InBins:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_INBINS", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.None);
                        // Uses the same bin function as Asset_InBins but feeds it
                        // AssetItem.AssetID, and is 200 wide instead of 150.
                        result.Field.Add(new ColumnField("InBins", "AssetItem", "[dbo].[TorbetorFct_GetAssetInBin](AssetItem.AssetID)"));
                        break;
                    case ColumnName.AssetItem_Mode:
                        ChoiceValues = new List<ChoiceValue>();
                        // Hi and Lo images come from the 32x32 list; the same pair is rebuilt for
                        // MediaItem_Mode and PlaylistItem_Mode.
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.ProxyMode.Hi, "Hi", LorviDor.IpdImages.ipdImage.ImageList32x32.Images[61], ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.ProxyMode.Lo, "Lo", LorviDor.IpdImages.ipdImage.ImageList32x32.Images[62], ChoiceValueDisplay.Icon));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_MODE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("Mode", "AssetItem", "", true));
                        break;
                    case ColumnName.AssetItem_KeyThumbnail:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_KEYTTHUMBNAIL", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.None);
                        // Besides the thumbnail expression, this column pulls six Asset fields. On
                        // an AssetItem grid each asks for the assetitem#asset join, but
                        // GetJointuresColumnField keeps that fragment only once because it skips
                        // strings already in the list.
                        result.Field.Add(new ColumnField("KeyThumbnail", "AssetItem", "dbo.TorbetorFct_GetFillAndKeyThumbnail(AssetItem.AssetID)"));
                        result.Field.Add(new ColumnField("Name", "Asset", ""));
                        result.Field.Add(new ColumnField("InterestLevel", "Asset", ""));
                        result.Field.Add(new ColumnField("FillAndKeyType", "Asset", ""));
                        result.Field.Add(new ColumnField("TCIn", "Asset", ""));
                        result.Field.Add(new ColumnField("TCDuration", "Asset", ""));
                        result.Field.Add(new ColumnField("VirtualDisplayLsmKey", "Asset", ""));
                        break;
                    case ColumnName.AssetItem_LsmSerialNumber:
                        // Number columns get UCFilterNumber from the filter step.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LSM_SN", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Number);
                        result.Field.Add(new ColumnField("LsmSerialNum", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_LTCIn:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODTCIN", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("AssetItemTodTCIn", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_LTCInDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODTCINDATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("AssetItemTodTCIn", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_LTCOut:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODTCOUT", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("AssetItemTodTCOut", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_LTCOutDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODTCOUTDATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("AssetItemTodTCOut", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_LTCLimitIN:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODLIMITIN", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("AssetItemTodLimitIn", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_LTCLimitINDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODLIMITINDATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("AssetItemTodLimitIn", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_LTCLimitOut:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODLIMITOUT", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("AssetItemTodLimitOut", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_LTCLimitOutDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODLIMITOUTDATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("AssetItemTodLimitOut", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_MaterialCreationDate:
                        // Date columns get UCFilterDate from the filter step, the same control
                        // used for TimecodeDate.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_CREATIONDATE", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Date);
                        result.Field.Add(new ColumnField("MaterialCreationDate", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_IsMaster:
                        ChoiceValues = new List<ChoiceValue>();
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.AItemType.UnknownType, string.Empty, null, ChoiceValueDisplay.Text));
                        // Duplicate maps to the NO label and Master to YES, with UnknownType
                        // listed first.
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.AItemType.AIType_Duplicate, "NO", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.AItemType.AIType_Master, "YES", null, ChoiceValueDisplay.Text));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_MASTERAI", _Column, _Level, _Type, 50, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("IsMaster", "AssetItem", "", true));
                        break;
                    case ColumnName.AssetItem_Name:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_NAME", _Column, _Level, _Type, 170, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("Name", "AssetItem", "", true));
                        break;
                    case ColumnName.AssetItem_NbChannelAV:
                        ChoiceValues = new List<ChoiceValue>();
                        // Only None, Two and Three track counts are offered here, whereas the
                        // MediaItem version lists the plain numbers 0, 1, 2, 4 and 8.
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.NbOfAudioTrack.None, "", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.NbOfAudioTrack.Two, "2x", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.NbOfAudioTrack.Three, "3x", null, ChoiceValueDisplay.Text));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_SLSM", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("NbChannelAV", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_Owner:
                        result = new UserColumn("GRIDCTRL_COLUMN_OWNER", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true);
                        // The owner is computed by [dbo].[GetAssetItemOwner] from AssetItem.ID
                        // instead of being read from a stored column.
                        result.Field.Add(new ColumnField("Owner", "AssetItem", "[dbo].[GetAssetItemOwner](AssetItem.ID)"));
                        break;
                    case ColumnName.AssetItem_ProtectedStatus:
                        ChoiceValues = new List<ChoiceValue>();
                        // This AssetItem list has three states, labelled Ipd and Lsm, while
                        // Asset_ProtectedStatus lists five, including the LoRes states.
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.ProtectStatus.NotProtected, "Not Protected", null, ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.ProtectStatus.IpDirectorProtected, "Ipd Protected", LorviDor.IpdImages.ipdImage.ImageList20x20.Images[12], ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.ProtectStatus.XTProtected, "Lsm Protected", LorviDor.IpdImages.ipdImage.ImageList20x20.Images[13], ChoiceValueDisplay.Icon));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_PROTECTED", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("ProtectedStatus", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_Published:
                        result = new GroupColumn("GRIDCTRL_COLUMN_PUBLISHED", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true);
                        // The published group list is computed by [dbo].[GetAssetItemPublished]
                        // for each AssetItem.ID.
                        result.Field.Add(new ColumnField("PublishedGroupList", "AssetItem", "[dbo].[GetAssetItemPublished](AssetItem.ID)"));
                        break;
                    case ColumnName.AssetItem_PurgeDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_PURGEDATE", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Date);
                        result.Field.Add(new ColumnField("PurgeDate", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_Role:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_ROLE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.None);
                        result.Field.Add(new ColumnField("Role", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_SourceName:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_SOURCENAME", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("SourceName", "AssetItem", "", true));
                        break;
                    case ColumnName.AssetItem_Status:
                        result = new StatusColumn("GRIDCTRL_COLUMN_STATUS", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.Status);
                        // The field is named AssetItem on table TargetHistoryJob, so an AssetItem
                        // grid gets the LEFT JOIN on TargetHistoryJob.TargetID =
                        // AssetItem.AssetID. The shown value itself comes from
                        // dbo.TorbetorFct_GetStatus on AssetItem.ID.
                        result.Field.Add(new ColumnField("AssetItem", "TargetHistoryJob", "dbo.TorbetorFct_GetStatus(0, AssetItem.ID)", false));
                        break;
                    case ColumnName.AssetItem_Storage:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_STORAGE", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text);
                        // The table Storage makes an AssetItem grid add the assetitem#storage LEFT
                        // JOIN on AssetItem.StorageID; the expression Storage.Name is read from
                        // that joined table.
                        result.Field.Add(new ColumnField("StorageName", "Storage", "Storage.Name"));
                        break;
                    case ColumnName.AssetItem_Thumbnail:
                        // The column is created under ColumnName.Thumbnail instead of _Column, so
                        // the returned object reports the generic name. Unlike the
                        // ColumnName.Thumbnail case, it does not set m_IsSpecialThumbnailColumn.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_THUMBNAIL", ColumnName.Thumbnail, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.None);
                        result.Field.Add(new ColumnField("ThumbnailTCRefPath", "Asset", ""));
                        result.Field.Add(new ColumnField("Name", "Asset", ""));
                        result.Field.Add(new ColumnField("InterestLevel", "Asset", ""));
                        result.Field.Add(new ColumnField("FillAndKeyType", "Asset", ""));
                        result.Field.Add(new ColumnField("TCIn", "Asset", ""));
                        result.Field.Add(new ColumnField("TCDuration", "Asset", ""));
                        result.Field.Add(new ColumnField("VirtualDisplayLsmKey", "Asset", ""));
                        break;
                    case ColumnName.AssetItem_Type:
                        ChoiceValues = new List<ChoiceValue>();
                        // Two media kinds are offered, labelled XT and FILE, with the integer
                        // values of the MediaType members.
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.MediaType.LSMSP, "XT", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.MediaType.File, "FILE", null, ChoiceValueDisplay.Text));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_ELEMENT", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("Type", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_USERIn:
                        // The USER timecode columns mirror the LTC ones: each field is offered
                        // once as Timecode and once as TimecodeDate, each with its own header key.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_USERTCIN", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("AssetItemUserTCIn", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_USERInDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_USERTCINDATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("AssetItemUserTCIn", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_USEROut:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_USERTCOUT", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("AssetItemUserTCOut", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_USEROutDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_USERTCOUTDATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("AssetItemUserTCOut", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_USERLimitIN:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_USERLIMITIN", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("AssetItemUserLimitIn", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_USERLimitINDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_USERLIMITINDATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("AssetItemUserLimitIn", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_USERLimitOut:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_USERLIMITOUT", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("AssetItemUserLimitOut", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_USERLimitOutDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_USERLIMITOUTDATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("AssetItemUserLimitOut", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_VarID:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_VARID", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("VarID", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_VBI:
                        ChoiceValues = new List<ChoiceValue>();
                        // VBI uses literal values 0 and 1 labelled OFF and ON, shown as text.
                        ChoiceValues.Add(new ChoiceValue(0, "OFF", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue(1, "ON", null, ChoiceValueDisplay.Text));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_VBI", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("VBI", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_VideoCompressionType:
                        // Video codec values are displayed through CodecManagerIIDataColumn with
                        // the VideoCodec selector.
                        result = new CodecManagerIIDataColumn(CodecManagerIIDataColumn.CodecManagerIIDataEnum.VideoCodec, "GRIDCTRL_COLUMN_VIDEOCOMPRESSTYPE", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true);
                        result.Field.Add(new ColumnField("VideoCompressionType", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_VideoCompressionRate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_VIDEOCOMPRESSRATE", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Number);
                        result.Field.Add(new ColumnField("VideoCompressionRate", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_VideoFormat:
                        result = new CodecManagerIIDataColumn(CodecManagerIIDataColumn.CodecManagerIIDataEnum.IpdVideoFormat, "GRIDCTRL_COLUMN_VIDEOFORMAT", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true);
                        // Two fields, IpdVideoFormat and VideoFrequency, are attached here, while
                        // the MediaItem version attaches only IpdVideoFormat.
                        result.Field.Add(new ColumnField("IpdVideoFormat", "AssetItem", ""));
                        result.Field.Add(new ColumnField("VideoFrequency", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_XFileStatus:
                        // A Combobox column built without a choice list or filter type; the filter
                        // step supplies UCFilterCombo if none was set.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_STATUS", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox);
                        result.Field.Add(new ColumnField("XFileStatus", "AssetItem", ""));
                        break;
                    case ColumnName.AssetItem_3D:
                        ChoiceValues = new List<ChoiceValue>();
                        ChoiceValues.Add(new ChoiceValue(0, "No", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue(1, "Yes", null, ChoiceValueDisplay.Text));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_3D", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("Is3D", "AssetItem", ""));
                        break;
                    #endregion
                    #region Bin
                    case ColumnName.Bin_Type:
                        // Bin columns attach no ColumnField, so they add nothing to the join walk.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_NAME", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Combobox);
                        break;
                    #endregion
                    #region Bin Element
                    case ColumnName.Bin_Count:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_ELEMENT", _Column, _Level, _Type, 400, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Number);
                        break;
                    case ColumnName.BinElem_UserOrder:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_POSITION", _Column, _Level, _Type, 53, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.None);
                        // This is the only case that sets IsMovable to false. The five-argument
                        // overload sets IsMovable again afterwards, so a caller passing true
                        // overrides it.
                        result.IsMovable = false;
                        result.Field.Add(new ColumnField("UserOrder", "BinElem", ""));
                        break;
                    #endregion
                    #region Key Thumbnail
                    case ColumnName.KeyThumbnail:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_KEYTTHUMBNAIL", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.None);
                        // Unlike AssetItem_KeyThumbnail, this gives the thumbnail function
                        // AssetItem.FillAndKeyLouthID and adds no Asset fields.
                        result.Field.Add(new ColumnField("KeyThumbnail", "AssetItem", "dbo.TorbetorFct_GetFillAndKeyThumbnail(AssetItem.FillAndKeyLouthID)"));
                        break;
                    #endregion
                    #region Log
                    case ColumnName.Log_AssociatedClips:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LOG_ASSOCIATEDCLIPS", _Column, _Level, _Type, 50, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, false, ColumnType.Number);
                        // The count is computed by dbo.TorbetorFct_NbLogAssociatedClips for each
                        // Log.ID.
                        result.Field.Add(new ColumnField("AssociatedClips", "Log", "dbo.TorbetorFct_NbLogAssociatedClips(Log.ID)", false));
                        break;
                    case ColumnName.Log_Color:
                        ChoiceValues = new List<ChoiceValue>();
                        // No color shows as an icon with no image, while the five colours show
                        // text names taken from RenlaNix.IpdColors.GetLogColorName.
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.LogColor.None, "No color", null, ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.LogColor.Red, RenlaNix.IpdColors.GetLogColorName(CIPRemoteConstants.LogColor.Red), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.LogColor.Green, RenlaNix.IpdColors.GetLogColorName(CIPRemoteConstants.LogColor.Green), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.LogColor.Blue, RenlaNix.IpdColors.GetLogColorName(CIPRemoteConstants.LogColor.Blue), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.LogColor.White, RenlaNix.IpdColors.GetLogColorName(CIPRemoteConstants.LogColor.White), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.LogColor.Black, RenlaNix.IpdColors.GetLogColorName(CIPRemoteConstants.LogColor.Black), null, ChoiceValueDisplay.Text));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_COLOR", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("HighlightColor", "Log", ""));
                        break;
                    case ColumnName.Log_Date:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LOGDATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        // Log_Date and Log_TimeCode read the same TimeCodePrimary field, once
                        // filtered as a date and once as a timecode; the Tod and User pairs follow
                        // the same pattern.
                        result.Field.Add(new ColumnField("TimeCodePrimary", "Log", ""));
                        break;
                    case ColumnName.Log_Date_Tod:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LOGTODTCDATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("TimeCodeTod", "Log", ""));
                        break;
                    case ColumnName.Log_Date_User:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LOGUSERTCDATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimecodeDate);
                        result.Field.Add(new ColumnField("TimeCodeUser", "Log", ""));
                        break;
                    case ColumnName.Log_Description:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_DESC", _Column, _Level, _Type, 300, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("Description", "Log", "", true));
                        break;
                    case ColumnName.Log_InterestLevel:
                        ChoiceValues = new List<ChoiceValue>();
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.InterestLevel.NonSelected, "No Level", null, ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.InterestLevel.Selected1, "Level 1", LorviDor.IpdImages.ipdImage.ImageList32x32.Images[29], ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.InterestLevel.Selected2, "Level 2", LorviDor.IpdImages.ipdImage.ImageList32x32.Images[31], ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.InterestLevel.Selected3, "Level 3", LorviDor.IpdImages.ipdImage.ImageList32x32.Images[33], ChoiceValueDisplay.Icon));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LEVEL", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("InterestLevel", "Log", ""));
                        break;
                    case ColumnName.Log_Keyword:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_KW", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.Keywork);
                        // The table argument is empty, so the join lookup sees an empty target and
                        // adds nothing; the SQL expression refers to Log.ID directly. The cast to
                        // byte before ToString writes the enum's numeric value, not its name, into
                        // the SQL text.
                        result.Field.Add(new ColumnField("Keyword", "", "dbo.TorbetorFct_GetLogKWsConcat(Log.ID, " + ((byte)RenlaNix.CIPRemoteConstants.KeywordType.Keyword).ToString() + ")", true));
                        break;
                    case ColumnName.Log_Participant:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_PARTICIPANTS", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.Participant);
                        // Same function as the keyword column, but with the Participant member's
                        // numeric value as its second argument.
                        result.Field.Add(new ColumnField("KeywordParticipant", "", "dbo.TorbetorFct_GetLogKWsConcat(Log.ID, " + ((byte)RenlaNix.CIPRemoteConstants.KeywordType.Participant).ToString() + ")", true));
                        break;
                    case ColumnName.Log_ProfileAK:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LOG_PROFILEAK", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.None);
                        // The profile name comes from a correlated subquery on Profile and
                        // Logsheet, and the empty table argument means no join is added for it.
                        result.Field.Add(new ColumnField("ProfileAK", "", "(SELECT Profile.Name FROM Profile, Logsheet WHERE Profile.ID = Logsheet.AKProfileID AND Logsheet.ID = Log.LogsheetID)", false));
                        break;
                    case ColumnName.Log_TapeID:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TAPEID", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("TapeID", "Log", "", true));
                        break;
                    case ColumnName.Log_TimeCode:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LOGTC", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        // TimeCodePrimary is shown as a plain Timecode here, filtered through
                        // UCFilterTimeCode.
                        result.Field.Add(new ColumnField("TimeCodePrimary", "Log", ""));
                        break;
                    case ColumnName.Log_Timecode_Tod:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LOGTODTC", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("TimeCodeTod", "Log", ""));
                        break;
                    case ColumnName.Log_Timecode_User:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LOGUSERTC", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("TimeCodeUser", "Log", ""));
                        break;
                    case ColumnName.Log_Thumbnail:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_THUMBNAIL", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.None);
                        result.Field.Add(new ColumnField("ThumbnailTCRefPath", "Log", ""));
                        break;
                    case ColumnName.COL_TC_IN:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TCIN", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        // COL_TC_IN reads the same Log.TimeCodePrimary field as Log_TimeCode,
                        // under the TCIN header key.
                        result.Field.Add(new ColumnField("TimeCodePrimary", "Log", ""));
                        break;
                    case ColumnName.COL_UPDATE_USER:
                    case ColumnName.COL_ID_UPDATE_USER:
                        // The Log table keeps no user or time of a log's update, so these add no field.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_USER", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.None);
                        break;
                    case ColumnName.COL_UPDATE_TIMESTAMP:
                    case ColumnName.COL_UPDATE_TIMESTAMP_2:
                        // Both timestamp names map to one column definition with no field, like
                        // the update-user columns above.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LASTUPDATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.None);
                        break;
                    #endregion
                    #region Logsheet
                    case ColumnName.Logsheet_Date:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_EVENTDATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Date);
                        // Logsheet fields on a Log grid join through log#logsheet, a plain JOIN,
                        // so logs whose LogsheetID matches no Logsheet row are left out while such
                        // a column is shown.
                        result.Field.Add(new ColumnField("Date", "Logsheet", ""));
                        break;
                    case ColumnName.Logsheet_Description:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_EVENTDESCRIPTION", _Column, _Level, _Type, 300, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        // The expression rtrim(Logsheet.Description) strips trailing spaces before
                        // display.
                        result.Field.Add(new ColumnField("EventDescription", "Logsheet", "rtrim(Logsheet.Description)", true));
                        break;
                    case ColumnName.Logsheet_Keyword:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_PARENTKEYWORDS", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.Keywork);
                        // The table argument is empty and the expression reads Log.LogsheetID, so
                        // no join is added for this column.
                        result.Field.Add(new ColumnField("ParentKeyword", "", "dbo.TorbetorFct_GetLogsheetKWsConcat(Log.LogsheetID, 1)", true));
                        break;
                    case ColumnName.Logsheet_Name:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_EVENT", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("Name", "Logsheet", "rtrim(Logsheet.Name)", true));
                        break;
                    case ColumnName.Logsheet_Owner:
                        result = new UserColumn("GRIDCTRL_COLUMN_OWNER", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true);
                        // The owner is the login found through LogAccess rows with IsProprio = 1
                        // for each Log.ID, fetched by a correlated subquery.
                        result.Field.Add(new ColumnField("Owner", "Log", "(SELECT Users.Login FROM Users, LogAccess WHERE Users.ID = LogAccess.UserID AND LogAccess.LogID = Log.ID AND LogAccess.IsProprio = 1)"));
                        break;
                    case ColumnName.Logsheet_Participant:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_PARENTPARTICIPANTS", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.Participant);
                        result.Field.Add(new ColumnField("ParentParticipant", "", "dbo.TorbetorFct_GetLogsheetKWsConcat(Log.LogsheetID, 2)", true));
                        break;
                    case ColumnName.Logsheet_Profile:
                        // Built as a MetaProfileColumn, reading MetaProfileName on Logsheet.
                        result = new MetaProfileColumn("GRIDCTRL_COLUMN_PROFILE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true);
                        result.Field.Add(new ColumnField("MetaProfileName", "Logsheet", "", false));
                        break;
                    case ColumnName.Logsheet_ProfileUF:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_EVENT_PROFILEUF", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.None);
                        // The name comes from a correlated subquery on Logsheet.ProfileID; the
                        // empty table argument means no join is added.
                        result.Field.Add(new ColumnField("ProfileUF", "", "(SELECT Profile.Name FROM Profile, Logsheet WHERE Profile.ID = Logsheet.ProfileID AND Logsheet.ID = Log.LogsheetID)", false));
                        break;
                    case ColumnName.Logsheet_Published:
                        result = new GroupColumn("GRIDCTRL_COLUMN_PUBLISHED", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true);
                        // The published list is computed by
                        // [dbo].[TorbetorFct_GetLogsheetPublished] for each Logsheet.ID.
                        result.Field.Add(new ColumnField("Published", "Logsheet", "[dbo].[TorbetorFct_GetLogsheetPublished](Logsheet.ID)"));
                        break;
                    #endregion
                    #region Media Item
                    case ColumnName.MediaItem_AspectRatio:
                        result = new CodecManagerIIDataColumn(CodecManagerIIDataColumn.CodecManagerIIDataEnum.AspectRatio, "GRIDCTRL_COLUMN_ASPECTRATIO", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true);
                        result.Field.Add(new ColumnField("AspectRatio", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_AudioType:
                        result = new CodecManagerIIDataColumn(CodecManagerIIDataColumn.CodecManagerIIDataEnum.AudioType, "GRIDCTRL_COLUMN_AUDIOTYPE", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true);
                        result.Field.Add(new ColumnField("AudioType", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_Codec:
                        // A Combobox column with no choice list; the filter step supplies
                        // UCFilterCombo if none was set.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_CODEC", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Combobox);
                        result.Field.Add(new ColumnField("Codec", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_CreationDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_CREATIONDATE", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Date);
                        result.Field.Add(new ColumnField("MaterialCreationDate", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_ErrorMessage:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_ERRORMESSAGE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.None);
                        // The error message column reads the ErrorCode field of MediaItem.
                        result.Field.Add(new ColumnField("ErrorCode", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_FileName:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_FILENAME", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("FileName", "MediaItem", "", true));
                        break;
                    case ColumnName.MediaItem_FileSize:
                        // The only right-aligned column in this file.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_FILESIZE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_RIGHT, _Visible, true, ColumnType.Number);
                        result.Field.Add(new ColumnField("FileSize", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_FileWrapper:
                        result = new CodecManagerIIDataColumn(CodecManagerIIDataColumn.CodecManagerIIDataEnum.VideoWrapper, "GRIDCTRL_COLUMN_FILERAPPER", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true);
                        result.Field.Add(new ColumnField("FileWrapper", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_FullPath:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_FULLPATH", _Column, _Level, _Type, 400, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("FullPath", "MediaItem", "", true));
                        break;
                    case ColumnName.MediaItem_ImportStatus:
                        ChoiceValues = new List<ChoiceValue>();
                        // The Bool enum's True and False values are labelled Successful and
                        // Unsuccessful.
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.Bool.True, "Successful", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.Bool.False, "Unsuccessful", null, ChoiceValueDisplay.Text));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_IMPORTSTATUS", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("ImportStatus", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_LTCLimitIn:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODLIMITIN", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        // The field names keep the AssetItemTod prefix but are read from
                        // MediaItem.
                        result.Field.Add(new ColumnField("AssetItemTodLimitIn", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_LTCLimitOut:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TODLIMITOUT", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("AssetItemTodLimitOut", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_MetadataSource:
                        ChoiceValues = new List<ChoiceValue>();
                        // Three metadata sources are offered, with the integer values of the
                        // MetaDataSource members.
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.MetaDataSource.NONE, "NONE"));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.MetaDataSource.EVSMXF, "Torbetor MXF"));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.MetaDataSource.XML, "XML"));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_METADATASOURCE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("MetadataSource", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_Mode:
                        ChoiceValues = new List<ChoiceValue>();
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.ProxyMode.Hi, "Hi", LorviDor.IpdImages.ipdImage.ImageList32x32.Images[61], ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.ProxyMode.Lo, "Lo", LorviDor.IpdImages.ipdImage.ImageList32x32.Images[62], ChoiceValueDisplay.Icon));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_MODE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        // The mode is computed by dbo.GetMediaItemMode for each MediaItem.ID.
                        result.Field.Add(new ColumnField("Mode", "MediaItem", "dbo.GetMediaItemMode(MediaItem.ID)"));
                        break;
                    case ColumnName.MediaItem_Name:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_NAME", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("Name", "MediaItem", "", true));
                        break;
                    case ColumnName.MediaItem_NbChannelAV:
                        ChoiceValues = new List<ChoiceValue>();
                        // Values are literal track counts and the labels are the same numbers as
                        // text.
                        ChoiceValues.Add(new ChoiceValue(0, "0", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue(1, "1", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue(2, "2", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue(4, "4", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue(8, "8", null, ChoiceValueDisplay.Text));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_NBAUDIOTRACKS", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("NbChannelAV", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_Role:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_ROLE", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Combobox);
                        result.Field.Add(new ColumnField("Role", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_Type:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TYPE", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Combobox);
                        result.Field.Add(new ColumnField("Type", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_VideoCompressionType:
                        result = new CodecManagerIIDataColumn(CodecManagerIIDataColumn.CodecManagerIIDataEnum.VideoCodec, "GRIDCTRL_COLUMN_VIDEOCOMPRESSTYPE", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true);
                        result.Field.Add(new ColumnField("VideoCompressionType", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_VideoCompressionRatio:
                        // Reuses the VIDEOCOMPRESSRATE header key and passes false for the flag
                        // after _Visible.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_VIDEOCOMPRESSRATE", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.Combobox);
                        result.Field.Add(new ColumnField("VideoCompressionRatio", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_VideoFormat:
                        result = new CodecManagerIIDataColumn(CodecManagerIIDataColumn.CodecManagerIIDataEnum.IpdVideoFormat, "GRIDCTRL_COLUMN_VIDEOFORMAT", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true);
                        result.Field.Add(new ColumnField("IpdVideoFormat", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_UpdateStatus:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_UPDATESTATUS", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text);
                        // Two fields, the error code and its argument, feed one status column.
                        result.Field.Add(new ColumnField("XMLUpdateErrorCode", "MediaItem", ""));
                        result.Field.Add(new ColumnField("XMLUpdateErrorCodeArg", "MediaItem", ""));
                        break;
                    case ColumnName.MediaItem_UpdateRetryLeft:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_UPDATERETRYLEFT", _Column, _Level, _Type, 50, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Number);
                        // A Number column, so the filter step gives it UCFilterNumber.
                        result.Field.Add(new ColumnField("XMLUpdateRetryLeft", "MediaItem", ""));
                        break;
                    #endregion
                    #region Playlist
                    case ColumnName.Playlist_AuxTrackID:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_AUXTRACKID", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("AuxTrackID", "PlaylistItem", "", false));
                        break;
                    case ColumnName.Playlist_ClipCount:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_CLIP_COUNT", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Number);
                        // The SQL call is assembled from two enum members cast to byte, so their
                        // numeric values are embedded in the expression text.
                        result.Field.Add(new ColumnField("ClipCount", "PlaylistItem", "dbo.TorbetorFct_GetPaylistClipCount(PlaylistItem.ID , " + ((byte)CIPRemoteConstants.CountMode.All).ToString() + ", " + ((byte)CIPRemoteConstants.MEStatus.NoCheck).ToString() + ") "));
                        break;
                    case ColumnName.Playlist_CreationDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_CREATIONDATE", _Column, _Level, _Type, 120, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Date);
                        result.Field.Add(new ColumnField("CreationDate", "PlaylistItem", ""));
                        break;
                    case ColumnName.Playlist_Description:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_DESC", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("Description", "PlaylistItem", "", true));
                        break;
                    case ColumnName.Playlist_DisplayLsmPlaylistNum:
                        // ColumnType.PlaylistID has no case in the filter step, so this column
                        // gets no filter control from it; detection uses PlaylistLsmID.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LSMID", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.PlaylistID, DetectFormatType.PlaylistLsmID, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        // Ordering uses PlaylistItem.SortLsmPlaylistNum, while
                        // DisplayLsmPlaylistNum is shown.
                        result.OrderName = "PlaylistItem.SortLsmPlaylistNum";
                        result.Field.Add(new ColumnField("DisplayLsmPlaylistNum", "PlaylistItem", ""));
                        break;
                    case ColumnName.Playlist_Duration:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_DURATION", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Duration);
                        // The duration is computed by dbo.TorbetorFct_GetPLTotalVideoDuration for
                        // each PlaylistItem.ID.
                        result.Field.Add(new ColumnField("Duration", "PlaylistItem", "dbo.TorbetorFct_GetPLTotalVideoDuration(PlaylistItem.ID)"));
                        break;
                    case ColumnName.Playlist_FillAndKeyType:
                        ChoiceValues = new List<ChoiceValue>();
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.FillAndKeyType.None, "Normal", null, ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.FillAndKeyType.Fill, "Fill", LorviDor.IpdImages.ipdImage.ImageList16x16.Images[278], ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.FillAndKeyType.Key, "Key", LorviDor.IpdImages.ipdImage.ImageList16x16.Images[279], ChoiceValueDisplay.Icon));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TYPE", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        // Three Playlist fields are attached. On a PlaylistItem grid they trigger
                        // playlistitem#playlist, a LEFT JOIN on Playlist.ID =
                        // PlaylistItem.PlaylistID, which is kept once in a deduplicated list.
                        result.Field.Add(new ColumnField("FillKeyType", "Playlist", ""));
                        result.Field.Add(new ColumnField("FillKeyID", "Playlist", ""));
                        result.Field.Add(new ColumnField("FillKeyPos", "Playlist", ""));
                        break;
                    case ColumnName.Playlist_Ganged:
                        ChoiceValues = new List<ChoiceValue>();
                        ChoiceValues.Add(new ChoiceValue(0, "NONE", null, ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue(1, "GANGED", LorviDor.IpdImages.ipdImage.ImageList24x24.Images[3], ChoiceValueDisplay.Icon));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_GANGED", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("MSListID", "Playlist", ""));
                        result.Field.Add(new ColumnField("MSListPos", "Playlist", ""));
                        break;
                    case ColumnName.Playlist_InBins:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_INBINS", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, false, ColumnType.None);
                        // Passes false for the flag after _Visible, and ColumnType.None gives it
                        // no filter control.
                        result.Field.Add(new ColumnField("InBins", "PlaylistItem", "[dbo].[TorbetorFct_GetPlaylistInBin](PlaylistItem.ID)"));
                        break;
                    case ColumnName.Playlist_Keyword:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_KW", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.Keywork);
                        // The function gets three arguments, Playlist.ID and two enum numeric
                        // values; the table argument Playlist triggers the playlistitem#playlist
                        // join on a PlaylistItem grid.
                        result.Field.Add(new ColumnField("Keyword", "Playlist", "dbo.TorbetorFct_GetPlaylistKWsConcat(Playlist.ID, " + ((byte)CIPRemoteConstants.KeywordType.Keyword).ToString() + ", " + ((byte)CIPRemoteConstants.TCType.ExitTC).ToString() + ")", true));
                        break;
                    case ColumnName.Playlist_Name:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_NAME", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("Name", "PlaylistItem", "", true));
                        break;
                    case ColumnName.Playlist_Owner:
                        result = new UserColumn("GRIDCTRL_COLUMN_OWNER", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true);
                        // Owner is read directly from PlaylistItem.
                        result.Field.Add(new ColumnField("Owner", "PlaylistItem", ""));
                        break;
                    case ColumnName.Playlist_Participant:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_PARTICIPANTS", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.Participant);
                        result.Field.Add(new ColumnField("Participant", "Playlist", "dbo.TorbetorFct_GetPlaylistKWsConcat(Playlist.ID, " + ((byte)CIPRemoteConstants.KeywordType.Participant).ToString() + ", " + ((byte)CIPRemoteConstants.TCType.ExitTC).ToString() + ")", true));
                        break;
                    case ColumnName.Playlist_Profile:
                        result = new ProfileColumn("GRIDCTRL_COLUMN_PROFILE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true);
                        // On a PlaylistItem grid the table Profile yields two fragments in order,
                        // the LEFT JOIN to Playlist and then the LEFT OUTER JOIN to Profile on
                        // Playlist.ProfileID.
                        result.Field.Add(new ColumnField("ProfileName", "Profile", "Profile.Name", false));
                        break;
                    case ColumnName.PlaylistItem_Published:
                        result = new GroupColumn("GRIDCTRL_COLUMN_PUBLISHED", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true);
                        // The published list is computed by
                        // [dbo].[TorbetorFct_GetPlaylistPublished] for each PlaylistItem.ID.
                        result.Field.Add(new ColumnField("Published", "PlaylistItem", "[dbo].[TorbetorFct_GetPlaylistPublished](PlaylistItem.ID)"));
                        break;
                    case ColumnName.Playlist_TapeID:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TAPEID", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("TapeID", "Playlist", "", true));
                        break;
                    case ColumnName.PlaylistItem_UmID:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_UMID", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("UmID", "PlaylistItem", ""));
                        break;
                    case ColumnName.PlaylistItem_VarID:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_VARID", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("VarID", "PlaylistItem", "", false));
                        break;
                    case ColumnName.PlaylistItem_Mode:
                        ChoiceValues = new List<ChoiceValue>();
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.ProxyMode.Hi, "Hi", LorviDor.IpdImages.ipdImage.ImageList32x32.Images[61], ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.ProxyMode.Lo, "Lo", LorviDor.IpdImages.ipdImage.ImageList32x32.Images[62], ChoiceValueDisplay.Icon));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_MODE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("Mode", "PlaylistItem", "", true));
                        break;
                    case ColumnName.PlaylistItem_Role:
                        ChoiceValues = new List<ChoiceValue>();
                        // PlaylistItemRole.None is labelled Main and Backup keeps its name; the
                        // MODE header key is reused.
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.PlaylistItemRole.None, "Main", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.PlaylistItemRole.Backup, "Backup", null, ChoiceValueDisplay.Text));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_MODE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("Role", "PlaylistItem", "", true));
                        break;
                    case ColumnName.PlaylistItemSequenceStatusIn:
                    case ColumnName.PlaylistItemSequenceStatusOut:
                        // The In and Out sequence statuses share one definition reading SQLStatus,
                        // as a Number column.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_STATUS", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Number);
                        result.Field.Add(new ColumnField("SQLStatus", "PlaylistItem", ""));
                        break;
                    #endregion
                    #region Target Job History
                    case ColumnName.TargetJobHistory_CreationDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_CREATIONDATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Date);
                        // TargetJobHistory fields all name the TargetHistoryJob table, so they
                        // cause a join only on grids whose table differs, such as assetitem or
                        // target.
                        result.Field.Add(new ColumnField("CreationDate", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_Destination:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_DESTINATION", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("Destination", "TargetHistoryJob", "", true));
                        break;
                    case ColumnName.TargetJobHistory_DestinationSerialNum:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_DESTINATIONSERIALNUM", _Column, _Level, _Type, 50, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Number);
                        result.Field.Add(new ColumnField("DestinationSerialNum", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_DestinationNumUser:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_DESTINATIONNUMUSER", _Column, _Level, _Type, 50, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Number);
                        result.Field.Add(new ColumnField("DestinationNumUser", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_DestinationCamera:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_DESTINATIONCAMERA", _Column, _Level, _Type, 50, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("DestinationCamera", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_DestinationLsmID:
                        // Unlike the other LSM-ID columns, the source and destination IDs here
                        // pass TokenOperator.None.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_DESTINATIONLSMID", _Column, _Level, _Type, 50, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.LsmID, DetectFormatType.ClipLsmID, TokenOperator.None);
                        result.Field.Add(new ColumnField("DestinationLsmID", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_ElementType:
                        ChoiceValues = new List<ChoiceValue>();
                        // Five reference types are offered, each with an icon from the 16x16 list.
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.TargetJobHistoryRefType.LSM, "Clip", LorviDor.IpdImages.ipdImage.ImageList16x16.Images[72], ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.TargetJobHistoryRefType.Playlist, "Playlist", LorviDor.IpdImages.ipdImage.ImageList16x16.Images[74], ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.TargetJobHistoryRefType.Timeline, "Timeline", LorviDor.IpdImages.ipdImage.ImageList16x16.Images[289], ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.TargetJobHistoryRefType.File, "File", LorviDor.IpdImages.ipdImage.ImageList16x16.Images[226], ChoiceValueDisplay.Icon));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.TargetJobHistoryRefType.PlaylistItem, "Playlist elem.", LorviDor.IpdImages.ipdImage.ImageList16x16.Images[277], ChoiceValueDisplay.Icon));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TYPE", _Column, _Level, _Type, 50, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("ElementType", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_ElementName:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_NAME", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("ElementName", "TargetHistoryJob", "", true));
                        break;
                    case ColumnName.TargetJobHistory_VarID:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_VARID", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        // The VarID is computed by [dbo].[TorbetorFct_GetVarIdInTargetHistoryJob]
                        // for each TargetHistoryJob.ID.
                        result.Field.Add(new ColumnField("VarID", "TargetHistoryJob", "[dbo].[TorbetorFct_GetVarIdInTargetHistoryJob](TargetHistoryJob.ID)"));
                        break;
                    case ColumnName.TargetJobHistory_EndTime:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_ENDTIME", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Date);
                        result.Field.Add(new ColumnField("EndTime", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_ErrorMsg:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_MESSAGE", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.None);
                        // The message column reads both ErrorCode and ErrorCodeArg; the
                        // description column reads their Desc counterparts.
                        result.Field.Add(new ColumnField("ErrorCode", "TargetHistoryJob", "", false));
                        result.Field.Add(new ColumnField("ErrorCodeArg", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_ErrorMsgDesc:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_MESSAGE_DESC", _Column, _Level, _Type, 300, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.None);
                        result.Field.Add(new ColumnField("ErrorCodeDesc", "TargetHistoryJob", "", false));
                        result.Field.Add(new ColumnField("ErrorCodeDescArg", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_LastUpdate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LASTUPDATE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Date);
                        result.Field.Add(new ColumnField("LastUpdate", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_SourceType:
                        ChoiceValues = new List<ChoiceValue>();
                        // File is labelled with its enum name through ToString, while the other
                        // source types use literal labels.
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetSourceType.File, CIPRemoteConstants.TargetSourceType.File.ToString(), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetSourceType.IPEdit, "IP Edit Timeline", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetSourceType.XTRecorder, "XT Recorder", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetSourceType.XTClip, "XT Clip", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetSourceType.IPDChronology, "Playlist", null, ChoiceValueDisplay.Text));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_SOURCETYPE", _Column, _Level, _Type, 100, CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("SourceType", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_SourceDescription:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_SOURCEDESC", _Column, _Level, _Type, 200, CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("SourceDescription", "TargetHistoryJob", "", true));
                        break;
                    case ColumnName.TargetJobHistory_SourceSerialNum:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LSM_SN", _Column, _Level, _Type, 50, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Number);
                        result.Field.Add(new ColumnField("SourceSerialNum", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_SourceNumUser:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_SOURCENUMUSER", _Column, _Level, _Type, 50, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Number);
                        result.Field.Add(new ColumnField("SourceNumUser", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_SourceCamera:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_SOURCECAMERA", _Column, _Level, _Type, 50, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("SourceCamera", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_SourceLsmID:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_SOURCELSMID", _Column, _Level, _Type, 50, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.LsmID, DetectFormatType.ClipLsmID, TokenOperator.None);
                        result.Field.Add(new ColumnField("SourceLsmID", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_SourceLouthID:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_SOURCELOUTHID", _Column, _Level, _Type, 50, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("SourceLouthID", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_SourceMaterialID:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_SOURCEMATERIALID", _Column, _Level, _Type, 50, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("SourceMaterialID", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_StartTime:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_STARTTIME", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Date);
                        result.Field.Add(new ColumnField("StartTime", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_Status:
                        ChoiceValues = new List<ChoiceValue>();
                        // Every label is the enum member's name via ToString, so renaming a member
                        // changes the text shown.
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetJobHistoryStatus.InProgress, CIPRemoteConstants.TargetJobHistoryStatus.InProgress.ToString(), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetJobHistoryStatus.Validating, CIPRemoteConstants.TargetJobHistoryStatus.Validating.ToString(), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetJobHistoryStatus.Successful, CIPRemoteConstants.TargetJobHistoryStatus.Successful.ToString(), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetJobHistoryStatus.Aborted, CIPRemoteConstants.TargetJobHistoryStatus.Aborted.ToString(), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetJobHistoryStatus.Failed, CIPRemoteConstants.TargetJobHistoryStatus.Failed.ToString(), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetJobHistoryStatus.Terminated, CIPRemoteConstants.TargetJobHistoryStatus.Terminated.ToString(), null, ChoiceValueDisplay.Text));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_STATUS", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("Status", "TargetHistoryJob", "", false));
                        // ProgressPCT is attached alongside Status on this same column.
                        result.Field.Add(new ColumnField("ProgressPCT", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_TargetName:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TARGETNAME", _Column, _Level, _Type, 100, CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("TargetName", "TargetHistoryJob", "", true));
                        break;
                    case ColumnName.TargetJobHistory_TargetType:
                        ChoiceValues = new List<ChoiceValue>();
                        // Braveren, Mxf and Xml are labelled with their enum names; the other
                        // three get literal labels.
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.XFileBackupType.Braveren, CIPRemoteConstants.XFileBackupType.Braveren.ToString(), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.XFileBackupType.CleanEdit, "Clean Edit", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.XFileBackupType.FinalCutPro, "Final Cut Pro", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.XFileBackupType.File, "File", null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.XFileBackupType.Mxf, CIPRemoteConstants.XFileBackupType.Mxf.ToString(), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.XFileBackupType.Xml, CIPRemoteConstants.XFileBackupType.Xml.ToString(), null, ChoiceValueDisplay.Text));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TARGETTYPE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("TargetType", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_TransfertDuration:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_DURATION", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Duration);
                        result.Field.Add(new ColumnField("Duration", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_TransfertType:
                        ChoiceValues = new List<ChoiceValue>();
                        // Seven transfer types are offered here, Backup, C2OTransfer, Restoration,
                        // SDTILocalCopy, SDTILocalMove, GigELocalCopy and SDTITL, each labelled
                        // from the map the static constructor filled.
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_Backup, s_TargetJobHistoryTransferTypeText[CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_Backup], null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_C2OTransfer, s_TargetJobHistoryTransferTypeText[CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_C2OTransfer], null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_Restoration, s_TargetJobHistoryTransferTypeText[CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_Restoration], null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_SDTILocalCopy, s_TargetJobHistoryTransferTypeText[CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_SDTILocalCopy], null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_SDTILocalMove, s_TargetJobHistoryTransferTypeText[CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_SDTILocalMove], null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_GigELocalCopy, s_TargetJobHistoryTransferTypeText[CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_GigELocalCopy], null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_SDTITL, s_TargetJobHistoryTransferTypeText[CIPRemoteConstants.TargetJobHistoryType.TargetJobHistory_Type_SDTITL], null, ChoiceValueDisplay.Text));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TRANSFERTTYPE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("TransfertType", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_ProcessingDevice:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_PROCESSINGDEVICE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("ProcessingDevice", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_ProgressDTC:
                        // Three progress columns share the PROGRESS header key: ProgressDTC as a
                        // Timecode and ProgressPCT and ProgressTC as Number.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_PROGRESS", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("ProgressDTC", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_ProgressPCT:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_PROGRESS", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Number);
                        result.Field.Add(new ColumnField("ProgressPCT", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_ProgressTC:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_PROGRESS", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Number);
                        result.Field.Add(new ColumnField("ProgressTC", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_User:
                        result = new UserColumn("GRIDCTRL_COLUMN_USER", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true);
                        // The login is fetched by a subquery on Users.ID =
                        // TargetHistoryJob.UserID.
                        result.Field.Add(new ColumnField("UserID", "TargetHistoryJob", "(SELECT Users.Login FROM Users WHERE Users.ID = TargetHistoryJob.UserID)"));
                        break;
                    case ColumnName.TargetJobHistory_XMLFileSent:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_XMLFILESENT", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("XMLFileSent", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_XMLFileReceived:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_XMLFILERECEIVED", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("XMLFileReceived", "TargetHistoryJob", "", false));
                        break;
                    case ColumnName.TargetJobHistory_XMLUnit:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_XMLUNIT", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        // The table XMLUnit makes a TargetHistoryJob grid add the
                        // targethistoryjob#xmlunit LEFT OUTER JOIN.
                        result.Field.Add(new ColumnField("Name", "XMLUnit", "", false));
                        break;
                    #endregion
                    #region Test Tool
                    case ColumnName.TestLog_Application:
                        ChoiceValues = new List<ChoiceValue>();
                        // Enum.GetNames returns the names ordered by their underlying values.
                        string[] LogApplicationTexts = Enum.GetNames(typeof(CLog.eLogApplication));
                        for (int i = 0; i < LogApplicationTexts.Length; i++)
                        {
                            // Each value is the name's position plus one, not the enum's own
                            // value: the first name gets 1 and the third gets 3.
                            ChoiceValues.Add(new ChoiceValue(i + 1, LogApplicationTexts[i]));
                        }
                        // Test-tool columns pass literal header text instead of a GRIDCTRL_ key,
                        // and they are the only cases here that set IsMultiling to false.
                        result = new PredefinedColumn("Application", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        ((PredefinedColumn)result).IsMultiling = false;
                        result.Field.Add(new ColumnField("Application", "Log", "", false));
                        break;
                    case ColumnName.TestLog_Code:
                        result = new PredefinedColumn("Code", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        ((PredefinedColumn)result).IsMultiling = false;
                        // The table Code makes a Log grid add the log#code LEFT OUTER JOIN.
                        result.Field.Add(new ColumnField("CodeText", "Code", "Code.Text", false));
                        break;
                    case ColumnName.TestLog_Date:
                        result = new PredefinedColumn("Date", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Date);
                        ((PredefinedColumn)result).IsMultiling = false;
                        result.Field.Add(new ColumnField("Date", "Log", "", false));
                        break;
                    case ColumnName.TestLog_Level:
                        ChoiceValues = new List<ChoiceValue>();
                        string[] LogLevelTexts = Enum.GetNames(typeof(CLog.eLogLevel));
                        for (int i = 0; i < LogLevelTexts.Length; i++)
                        {
                            ChoiceValues.Add(new ChoiceValue(i + 1, LogLevelTexts[i]));
                        }
                        result = new PredefinedColumn("Level", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        ((PredefinedColumn)result).IsMultiling = false;
                        result.Field.Add(new ColumnField("Level", "Log", "", false));
                        break;
                    case ColumnName.TestLog_Machine:
                        result = new PredefinedColumn("Machine", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        ((PredefinedColumn)result).IsMultiling = false;
                        // The table Machine makes a Log grid add the log#machine LEFT OUTER JOIN.
                        result.Field.Add(new ColumnField("MachineName", "Machine", "Machine.Name", false));
                        break;
                    case ColumnName.TestLog_Path:
                        result = new PredefinedColumn("Path", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        ((PredefinedColumn)result).IsMultiling = false;
                        // The path is converted to text by dbo.Path2Text on Log.Path.
                        result.Field.Add(new ColumnField("LogPath", "Log", "dbo.Path2Text(Log.Path)", false));
                        break;
                    case ColumnName.TestLog_TaskName:
                        result = new PredefinedColumn("Task", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        ((PredefinedColumn)result).IsMultiling = false;
                        // The table Task makes a Log grid add the log#task LEFT OUTER JOIN.
                        result.Field.Add(new ColumnField("TaskName", "Task", "Task.Name", false));
                        break;
                    case ColumnName.TestLog_Text:
                        result = new PredefinedColumn("Description", _Column, _Level, _Type, 400, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        ((PredefinedColumn)result).IsMultiling = false;
                        result.Field.Add(new ColumnField("LogText", "Log", "Log.Text", false));
                        break;
                    case ColumnName.TestLog_Type:
                        List<string> types = new List<string>();
                        ChoiceValues = new List<ChoiceValue>();
                        string[] LogTypeTexts = Enum.GetNames(typeof(CLog.APPLICATIONS));
                        types.AddRange(LogTypeTexts);
                        // Names are sorted alphabetically, so the list order differs from the
                        // enum's value order.
                        types.Sort();
                        for (int i = 0; i < types.Count; i++)
                        {
                            // Unlike the Application and Level lists, each value is the enum's own
                            // value, obtained by parsing the name back.
                            ChoiceValues.Add(new ChoiceValue((int)Enum.Parse(typeof(CLog.APPLICATIONS), types[i]), types[i]));
                        }
                        result = new PredefinedColumn("Type", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        ((PredefinedColumn)result).IsMultiling = false;
                        result.Field.Add(new ColumnField("Type", "Log", "", false));
                        break;
                    case ColumnName.TestTask_Name:
                        result = new PredefinedColumn("Name", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        ((PredefinedColumn)result).IsMultiling = false;
                        result.Field.Add(new ColumnField("Name", "Task", "Task.Name", false));
                        break;
                    case ColumnName.TestTask_Machine:
                        result = new PredefinedColumn("Machine", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        ((PredefinedColumn)result).IsMultiling = false;
                        // On a Task grid, the table Machine yields task#machine, a plain JOIN even
                        // when left joins are allowed.
                        result.Field.Add(new ColumnField("MachineName", "Machine", "Machine.Name", false));
                        break;
                    case ColumnName.TestTask_RealStartTime:
                        result = new PredefinedColumn("Real start time", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Date);
                        ((PredefinedColumn)result).IsMultiling = false;
                        result.Field.Add(new ColumnField("RealStartTime", "Task", "", false));
                        break;
                    case ColumnName.TestTask_RealStopTime:
                        result = new PredefinedColumn("Real stop time", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Date);
                        ((PredefinedColumn)result).IsMultiling = false;
                        result.Field.Add(new ColumnField("RealStopTime", "Task", "", false));
                        break;
                    case ColumnName.TestTask_TestSet:
                        result = new PredefinedColumn("TestSet", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        ((PredefinedColumn)result).IsMultiling = false;
                        // The TestSet table yields task#testset on a Task grid.
                        result.Field.Add(new ColumnField("TestSetName", "TestSet", "TestSet.Name", false));
                        break;
                    case ColumnName.TestTask_Workflow:
                        result = new PredefinedColumn("Workflow", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        ((PredefinedColumn)result).IsMultiling = false;
                        // The Workflow table yields task#workflow on a Task grid.
                        result.Field.Add(new ColumnField("WorkflowName", "Workflow", "Workflow.Name", false));
                        break;
                    #endregion
                    #region TimeLine
                    case ColumnName.TimeLine_AudioConfiguration:
                        ChoiceValues = new List<ChoiceValue>();
                        // Every audio configuration is labelled through a resource lookup made
                        // each time this case runs.
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.AudioRecording.AudioRecord_4_Mono_1Track_Net, JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CONFIG_8REC_1_TRACK_8_MONO"), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.AudioRecording.AudioRecord_4_Mono_2Track_Net, JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CONFIG_8REC_2_TRACK_4_MONO"), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.AudioRecording.AudioRecord_4_Mono_6And2Track_Net, JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CONFIG_8REC_2_TRACK_62_MONO"), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.AudioRecording.AudioRecord_4_Mono_4Track_Net, JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CONFIG_8REC_4_TRACK_2_MONO"), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.AudioRecording.AudioRecord_2_Stereo_1Track_Net, JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CONFIG_4REC_1_TRACK_4_MONO"), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.AudioRecording.AudioRecord_2_Stereo_2Track_Net, JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CONFIG_4REC_2_TRACK_2_MONO"), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.AudioRecording.AudioRecord_2_Stereo_4Track_Net, JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CONFIG_4REC_4_TRACK_1_MONO"), null, ChoiceValueDisplay.Text));
                        ChoiceValues.Add(new ChoiceValue((int)RenlaNix.CIPRemoteConstants.AudioRecording.AudioRecord_2_Stereo_TwoAudioAuxTrack_Net, JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CONFIG_4REC_4_TRACK_2_MONO"), null, ChoiceValueDisplay.Text));
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_AUDIOCONFIGURATION", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Combobox, typeof(UCFilterCombo), ChoiceValues);
                        result.Field.Add(new ColumnField("AudioConfiguration", "TimeLine", ""));
                        break;
                    case ColumnName.TimeLine_CreationDate:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_CREATIONDATE", _Column, _Level, _Type, 120, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Date);
                        result.Field.Add(new ColumnField("CreationDate", "TimeLine", ""));
                        break;
                    case ColumnName.TimeLine_Description:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_DESC", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("Description", "TimeLine", "", true));
                        break;
                    case ColumnName.TimeLine_VarID:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_VARID", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("VarID", "TimeLine", "", false));
                        break;
                    case ColumnName.TimeLine_Duration:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_DURATION", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Duration);
                        // The duration shown is EffectiveDuration from TimeLine.
                        result.Field.Add(new ColumnField("EffectiveDuration", "TimeLine", ""));
                        break;
                    case ColumnName.TimeLine_InBins:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_INBINS", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.None);
                        // The bin list is computed by [dbo].[TorbetorFct_GetTimeLineInBin] for
                        // each TimeLine.ID.
                        result.Field.Add(new ColumnField("InBins", "TimeLine", "[dbo].[TorbetorFct_GetTimeLineInBin](TimeLine.ID)"));
                        break;
                    case ColumnName.TimeLine_InitialTC:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TC", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        result.Field.Add(new ColumnField("InitialTC", "TimeLine", ""));
                        break;
                    case ColumnName.TimeLine_Keyword:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_KW", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.Keywork);
                        // The keyword function takes TimeLine.ID plus two enum numeric values, the
                        // same pattern as the playlist keyword column.
                        result.Field.Add(new ColumnField("Keyword", "TimeLine", "dbo.[TorbetorFct_GetTimeLineKWsConcat](TimeLine.ID, " + ((byte)CIPRemoteConstants.KeywordType.Keyword).ToString() + ", " + ((byte)CIPRemoteConstants.TCType.ExitTC).ToString() + ")", true));
                        break;
                    case ColumnName.TimeLine_LsmSerialNum:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LSM_SN", _Column, _Level, _Type, 110, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Number);
                        result.Field.Add(new ColumnField("LsmSerialNum", "TimeLine", ""));
                        break;
                    case ColumnName.TimeLine_LsmTimeLineNum:
                        // ColumnType.TimeLineID has no case in the filter step, and detection
                        // reuses PlaylistLsmID.
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_LSMID", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.TimeLineID, DetectFormatType.PlaylistLsmID, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        // Ordering uses TimeLine.SortLsmTimeLineNum, while DisplayLsmTimeLineNum
                        // is shown.
                        result.OrderName = "TimeLine.SortLsmTimeLineNum";
                        result.Field.Add(new ColumnField("DisplayLsmTimeLineNum", "TimeLine", ""));
                        break;
                    case ColumnName.TimeLine_Name:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_NAME", _Column, _Level, _Type, 150, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, ColumnType.Text, DetectFormatType.None, TokenOperator.Not | TokenOperator.Or | TokenOperator.And);
                        result.Field.Add(new ColumnField("Name", "TimeLine", "", true));
                        break;
                    case ColumnName.TimeLine_NbElem:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_NBRTRACKS", _Column, _Level, _Type, 65, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Number);
                        // Reads NumberOfTracks under the NBRTRACKS header key.
                        result.Field.Add(new ColumnField("NumberOfTracks", "TimeLine", ""));
                        break;
                    case ColumnName.TimeLine_Owner:
                        result = new UserColumn("GRIDCTRL_COLUMN_OWNER", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true);
                        result.Field.Add(new ColumnField("Owner", "TimeLine", ""));
                        break;
                    case ColumnName.TimeLine_Participant:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_PARTICIPANTS", _Column, _Level, _Type, 250, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.Participant);
                        result.Field.Add(new ColumnField("Participant", "TimeLine", "dbo.[TorbetorFct_GetTimeLineKWsConcat](TimeLine.ID, " + ((byte)CIPRemoteConstants.KeywordType.Participant).ToString() + ", " + ((byte)CIPRemoteConstants.TCType.ExitTC).ToString() + ")", true));
                        break;
                    case ColumnName.Timeline_Profile:
                        result = new ProfileColumn("GRIDCTRL_COLUMN_PROFILE", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true);
                        // The Profile table yields timeline#profile, a LEFT OUTER JOIN on
                        // Timeline.ProfileID.
                        result.Field.Add(new ColumnField("ProfileName", "Profile", "Profile.Name", false));
                        break;
                    case ColumnName.TimeLine_Published:
                        result = new GroupColumn("GRIDCTRL_COLUMN_PUBLISHED", _Column, _Level, _Type, 200, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true);
                        // The published list is computed by
                        // [dbo].[TorbetorFct_GetTimeLinePublished] for each TimeLine.ID.
                        result.Field.Add(new ColumnField("Published", "TimeLine", "[dbo].[TorbetorFct_GetTimeLinePublished](TimeLine.ID)"));
                        break;
                    case ColumnName.COLUMN_TIMEOUT:
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_TCOUT", _Column, _Level, _Type, 75, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, true, ColumnType.Timecode);
                        // COLUMN_TIMEOUT reads NowLinePosition under the TCOUT header key.
                        result.Field.Add(new ColumnField("NowLinePosition", "TimeLine", ""));
                        break;
                    #endregion
                    #region Thumbnail
                    case ColumnName.Thumbnail:    // C'est pour l'ensemble des types sauf Log
                        result = new PredefinedColumn("GRIDCTRL_COLUMN_THUMBNAIL", _Column, _Level, _Type, 100, RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER, _Visible, false, ColumnType.None);
                        // the special thumbnail column needs to be marked
                        result.m_IsSpecialThumbnailColumn = true;
                        // All seven fields are on Asset. On a grid whose table is not Asset, the
                        // join walk looks up the current table paired with asset, and among the
                        // fixed paths only assetitem#asset matches; other pairs fall to the logged
                        // no-match branch.
                        result.Field.Add(new ColumnField("ThumbnailTCRefPath", "Asset", ""));
                        result.Field.Add(new ColumnField("Name", "Asset", ""));
                        result.Field.Add(new ColumnField("InterestLevel", "Asset", ""));
                        result.Field.Add(new ColumnField("FillAndKeyType", "Asset", ""));
                        result.Field.Add(new ColumnField("TCIn", "Asset", ""));
                        result.Field.Add(new ColumnField("TCDuration", "Asset", ""));
                        result.Field.Add(new ColumnField("VirtualDisplayLsmKey", "Asset", ""));
                        break;
                    #endregion
                }
                #endregion
                #region Filtre
                // Columns whose construction already set a filter type keep it; only null is
                // replaced.
                if (result.UCFilterType == null)
                {
                    Type UCFilterType = null;
                    switch (result.ColumnType)
                    {
                        // Date and TimecodeDate share UCFilterDate.
                        case ColumnType.Date:
                        case ColumnType.TimecodeDate:
                            UCFilterType = typeof(UCFilterDate);
                            break;
                        case ColumnType.Number:
                            UCFilterType = typeof(UCFilterNumber);
                            break;
                        case ColumnType.Timecode:
                            UCFilterType = typeof(UCFilterTimeCode);
                            break;
                        case ColumnType.Duration:
                            UCFilterType = typeof(UCFilterDuration);
                            break;
                        // Keywork and Participant share ucKeywordFilter.
                        case ColumnType.Keywork:
                            UCFilterType = typeof(ucKeywordFilter);
                            break;
                        case ColumnType.Participant:
                            UCFilterType = typeof(ucKeywordFilter);
                            break;
                        case ColumnType.Combobox:
                            UCFilterType = typeof(UCFilterCombo);
                            break;
                        case ColumnType.AssetItem:
                            UCFilterType = typeof(UCFilterAssetItem);
                            break;
                    }
                    // Assigned even when null, since Text, None, Status, LsmID, PlaylistID and
                    // TimeLineID have no case in the switch above.
                    result.UCFilterType = UCFilterType;
                }
                #endregion
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
                // Resetting to null means a half-built column, for example one whose Field.Add
                // threw, is never returned.
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Builds the column as in the four-argument overload and then sets IsMovable. Passing true
        /// for BinElem_UserOrder undoes the false set by its case.
        /// </summary>
        public static Column GetColumn(ColumnName _Column, int _Level, RenlaNix.CIPRemoteConstants.GridElementType _Type, bool _Visible, bool _IsMovable)
        {
            Column result = null;

            try
            {
                result = ColumnFactory.GetColumn(_Column, _Level, _Type, _Visible);
                if (result != null)
                    result.IsMovable = _IsMovable;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }

            return result;
        }

        public static Column GetColumn(int _UFColumnID, int _Level, RenlaNix.CIPRemoteConstants.GridElementType _Type, bool _Visible)
        {
            // Forwards with s_DefaultWidthUFColumn, 100, as the width.
            return ColumnFactory.GetColumn(_UFColumnID, _Level, _Type, s_DefaultWidthUFColumn, _Visible);
        }

        /// <summary>
        /// Loads the user-field definition by ID and wraps it in a UserfieldColumn, left-aligned,
        /// whose filter control follows the definition's FieldType. Returns null when LoadFromDB
        /// reports false or throws.
        /// </summary>
        public static Column GetColumn(int _UFColumnID, int _Level, RenlaNix.CIPRemoteConstants.GridElementType _Type, int _Width, bool _Visible)
        {
            Type UCFilterType = null;
            Column result = null;
            UFProfileDefinition UFData = null;

            try
            {
                UFData = new UFProfileDefinition();
                UFData.ID.Value = _UFColumnID;

                // A false return skips construction, so null is returned without any log entry.
                if (((DataObjectBase)UFData).LoadFromDB(false))
                {
                    // Only the Combo, Date, Num and TimeCode field types get a filter control; any
                    // other type leaves UCFilterType null.
                    switch (UFData.FieldType.Value)
                    {
                        case RenlaNix.CIPRemoteConstants.UFType.Combo:
                            UCFilterType = typeof(UCFilterCombo);
                            break;
                        case RenlaNix.CIPRemoteConstants.UFType.Date:
                            UCFilterType = typeof(UCFilterDate);
                            break;
                        case RenlaNix.CIPRemoteConstants.UFType.Num:
                            UCFilterType = typeof(UCFilterNumber);
                            break;
                        case RenlaNix.CIPRemoteConstants.UFType.TimeCode:
                            UCFilterType = typeof(UCFilterTimeCode);
                            break;
                    }

                    result = new UserfieldColumn(UFData, _Level, _Type, _Width, CIPRemoteConstants.ColumnAlign.ALIGN_LEFT, _Visible, true, UCFilterType);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }

            return result;
        }

        /// <summary>
        /// Collects the join fragments needed by every visible column in _Target into _From, in
        /// column order. Hidden columns add nothing, so hiding a column drops its joins from any
        /// query built from this list.
        /// </summary>
        public static void GetJointuresColumnsVisible(string _CurrentTable, List<Column> _Target, List<string> _From)
        {
            try
            {
                foreach (Column Temp in _Target)
                    if (Temp.Visible)
                        GetJointuresColumn(_CurrentTable, Temp, _From);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Walks the column's Field list with left joins allowed.
        /// </summary>
        public static void GetJointuresColumn(string _CurrentTable, Column _Target, List<string> _From)
        {
            GetJointuresColumn(_CurrentTable, _Target, _From, true);
        }

        /// <summary>
        /// Each field in Field is resolved in order; FieldOffline is not visited.
        /// </summary>
        public static void GetJointuresColumn(string _CurrentTable, Column _Target, List<string> _From, bool _AllowLeftJoin)
        {
            try
            {
                foreach (ColumnField Temp in _Target.Field)
                    GetJointuresColumnField(_CurrentTable, Temp, _From, _AllowLeftJoin);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Forwards with left joins allowed.
        /// </summary>
        public static void GetJointuresColumnField(string _CurrentTable, ColumnField _Target, List<string> _From)
        {
            GetJointuresColumnField(_CurrentTable, _Target, _From, true);
        }

        /// <summary>
        /// Asks GetJointureColumnField for the fragments leading from _CurrentTable to the field's
        /// table and appends those not already in _From. Duplicates are matched by exact string, so
        /// the shared AssetItem JOIN that several asset paths emit appears once. A null _From makes
        /// the call do nothing.
        /// </summary>
        public static void GetJointuresColumnField(string _CurrentTable, ColumnField _Target, List<string> _From, bool _AllowLeftJoin)
        {
            List<string> JointureList = null;

            try
            {
                if (_From != null)
                {
                    JointureList = new List<string>();
                    // The field's table is trimmed and lowered here and again in the lookup; an
                    // empty table makes the lookup return false.
                    string TableTarget = _Target.Table.Trim().ToLower();
                    if (ColumnFactory.GetJointureColumnField(_CurrentTable, TableTarget, JointureList, _AllowLeftJoin))
                    {
                        foreach (string Temp in JointureList)
                        {
                            // List.Contains compares ordinal strings, so fragments differing only
                            // in spacing or case would both be kept.
                            if (!_From.Contains(Temp))
                            {
                                _From.Add(Temp);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Same lookup as GetJointuresColumnField but taking a table name directly and adding into
        /// a FilterStringList tagged with an origin. This overload tags AutoJointure and allows
        /// left joins.
        /// </summary>
        public static void SetJointure(string _CurrentTable, string _Target, FilterStringList _From)
        {
            ColumnFactory.SetJointure(_CurrentTable, _Target, enumFiltersOrigin.AutoJointure, _From);
        }

        public static void SetJointure(string _CurrentTable, string _Target, enumFiltersOrigin _Origin, FilterStringList _From)
        {
            ColumnFactory.SetJointure(_CurrentTable, _Target, _Origin, _From, true);
        }

        /// <summary>
        /// No Contains check is made here; each fragment is passed to _From.Add together with
        /// _Origin.
        /// </summary>
        public static void SetJointure(string _CurrentTable, string _Target, enumFiltersOrigin _Origin, FilterStringList _From, bool _AllowLeftJoin)
        {
            List<string> JointureList = null;

            try
            {
                if (_From != null)
                {
                    JointureList = new List<string>();
                    string TableTarget = _Target.Trim().ToLower();
                    if (ColumnFactory.GetJointureColumnField(_CurrentTable, TableTarget, JointureList, _AllowLeftJoin))
                    {
                        foreach (string Temp in JointureList)
                        {
                            _From.Add(_Origin, Temp);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Forwards with left joins allowed.
        /// </summary>
        public static bool GetJointureColumnField(string _CurrentTable, string _Target, List<string> _resultFrom)
        {
            return GetJointureColumnField(_CurrentTable, _Target, _resultFrom, true);
        }

        /// <summary>
        /// Maps a (current table, target table) pair to the FROM fragments that reach the target
        /// and appends them to _resultFrom, returning true when a path is found. Names are compared
        /// after trimming and lowering. Fixed pairs are listed in the switch; other pairs reach the
        /// default branch, which recognizes user-field tables by substring. Equal tables, an empty
        /// target or no match return false; no match is also logged.
        /// </summary>
        public static bool GetJointureColumnField(string _CurrentTable, string _Target, List<string> _resultFrom, bool _AllowLeftJoin)
        {
            bool result = false;
            string Path1 = "";
            string Path2 = "";
            string Path = "";

            // Fragments start with a space so they can be appended straight after a FROM clause.
            // The keywords are variables so the left forms can be downgraded below.
            string Join = " JOIN";
            string LeftJoin = " LEFT JOIN";
            string LeftOuterJoin = " LEFT OUTER JOIN";

            try
            {
                Path1 = _CurrentTable.Trim().ToLower();
                Path2 = _Target.Trim().ToLower();
                // With left joins disallowed, both left forms become JOIN, so optional tables such
                // as Profile or Storage turn into inner joins and rows without a match are
                // excluded. Fragments that hard-code JOIN are unchanged.
                if (!_AllowLeftJoin)
                {
                    LeftJoin = Join;
                    LeftOuterJoin = Join;
                }

                // Equal tables need no join; an empty target comes from fields such as Log_Keyword
                // whose table argument is empty.
                if (Path1 != Path2 && Path2 != "")
                {
                    // Example: "Asset" and " AssetItem " become "asset#assetitem" after trimming
                    // and lowering, selecting the first case below.
                    Path = Path1 + "#" + Path2;
                    switch (Path)
                    {
                        #region Asset
                        case "asset#assetitem":
                            _resultFrom.Add(" JOIN AssetItem ON Asset.ID = AssetItem.AssetID ");
                            result = true;
                            break;
                        // Multi-step paths add every intermediate join in order, here AssetItem
                        // before AssetItemAccess, because each ON clause refers to a table added
                        // before it.
                        case "asset#assetitemaccess":
                            _resultFrom.Add(" JOIN AssetItem ON Asset.ID = AssetItem.AssetID ");
                            _resultFrom.Add(LeftOuterJoin + " AssetItemAccess ON AssetItem.ID = AssetItemAccess.AssetItemID ");
                            result = true;
                            break;
                        // BinElem is matched on ElemID plus an ElemType literal: 0 on asset paths,
                        // 1 for playlistitem and 2 for timeline.
                        case "asset#binelem":
                            _resultFrom.Add(" JOIN BinElem ON Asset.ID = BinElem.ElemID AND BinElem.ElemType = 0 ");
                            result = true;
                            break;
                        case "asset#category":
                            _resultFrom.Add(" JOIN Category ON Asset.Category = Category.ID ");
                            result = true;
                            break;
                        // All three steps are plain JOINs, so assets lacking media or directory
                        // rows are excluded.
                        case "asset#directory":
                            _resultFrom.Add(" JOIN AssetItem ON Asset.ID = AssetItem.AssetID ");
                            _resultFrom.Add(" JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID ");
                            _resultFrom.Add(" JOIN Directory ON MediaItem.DirectoryID = Directory.ID ");
                            result = true;
                            break;
                        // The LogAsset link table is joined first, then Log through
                        // LogAsset.LogID.
                        case "asset#log":
                            _resultFrom.Add(" JOIN LogAsset ON Asset.ID = LogAsset.AssetID ");
                            _resultFrom.Add(" JOIN Log ON LogAsset.LogID = Log.ID ");
                            result = true;
                            break;
                        case "asset#profile":
                            _resultFrom.Add(LeftOuterJoin + " Profile ON Asset.ProfileID = Profile.ID ");
                            result = true;
                            break;
                        // AssetItem is inner-joined while MediaItem and Storage use LeftJoin, so
                        // with left joins allowed an item without media or storage still yields a
                        // row.
                        case "asset#storage":
                            _resultFrom.Add(" JOIN AssetItem ON Asset.ID = AssetItem.AssetID ");
                            _resultFrom.Add(LeftJoin + " MediaItem ON AssetItem.MediaItemID = MediaItem.ID ");
                            _resultFrom.Add(LeftJoin + " Storage ON MediaItem.StorageID = Storage.ID ");
                            result = true;
                            break;
                        #endregion
                        #region AssetItem
                        case "assetitem#asset":
                            _resultFrom.Add(" JOIN Asset ON Asset.ID = AssetItem.AssetID ");
                            result = true;
                            break;
                        case "assetitem#assetitemaccess":
                            _resultFrom.Add(LeftOuterJoin + " AssetItemAccess ON AssetItem.ID = AssetItemAccess.AssetItemID ");
                            result = true;
                            break;
                        // Matches on AssetItem.AssetID, so bin membership is looked up per asset,
                        // not per item.
                        case "assetitem#binelem":
                            _resultFrom.Add(" JOIN BinElem ON AssetItem.AssetID = BinElem.ElemID AND BinElem.ElemType = 0 ");
                            result = true;
                            break;
                        case "assetitem#directory":
                            _resultFrom.Add(" JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID ");
                            _resultFrom.Add(" JOIN Directory ON MediaItem.DirectoryID = Directory.ID ");
                            result = true;
                            break;
                        case "assetitem#log":
                            _resultFrom.Add(" JOIN LogAsset ON AssetItem.AssetID = LogAsset.AssetID ");
                            _resultFrom.Add(" JOIN Log ON LogAsset.LogID = Log.ID ");
                            result = true;
                            break;
                        case "assetitem#mediaitem":
                            _resultFrom.Add(LeftJoin + " MediaItem ON AssetItem.MediaItemID = MediaItem.ID ");
                            result = true;
                            break;
                        // Goes through Asset because the profile link is Asset.ProfileID.
                        case "assetitem#profile":
                            _resultFrom.Add(" JOIN Asset ON Asset.ID = AssetItem.AssetID ");
                            _resultFrom.Add(LeftOuterJoin + " Profile ON Asset.ProfileID = Profile.ID ");
                            result = true;
                            break;
                        case "assetitem#storage":
                            _resultFrom.Add(LeftJoin + " Storage ON AssetItem.StorageID = Storage.ID ");
                            result = true;
                            break;
                        case "assetitem#targethistoryjob":
                            // Matches TargetHistoryJob.TargetID to AssetItem.AssetID.
                            _resultFrom.Add(LeftJoin + " TargetHistoryJob ON TargetHistoryJob.TargetID = AssetItem.AssetID ");
                            result = true;
                            break;
                        #endregion
                        #region Directory
                        case "directory#mediaitem":
                            // A single plain JOIN from Directory to MediaItem.
                            _resultFrom.Add(" JOIN MediaItem ON MediaItem.DirectoryID = Directory.ID ");
                            result = true;
                            break;
                        #endregion
                        #region Log
                        case "log#code":
                            // The test-tool tables Code, Machine and Task are reached from Log by
                            // LEFT OUTER JOIN.
                            _resultFrom.Add(LeftOuterJoin + " Code ON Log.CodeID = Code.ID ");
                            result = true;
                            break;
                        case "log#machine":
                            _resultFrom.Add(LeftOuterJoin + " Machine ON Log.MachineID = Machine.ID ");
                            result = true;
                            break;
                        case "log#logaccess":
                            _resultFrom.Add(LeftOuterJoin + " LogAccess ON Log.ID = LogAccess.LogID ");
                            result = true;
                            break;
                        case "log#logsheet":
                            // Logsheet is an inner join, unlike the LogsheetAccess case below.
                            _resultFrom.Add(" JOIN Logsheet ON Log.LogsheetID = Logsheet.ID ");
                            result = true;
                            break;
                        case "log#logsheetaccess":
                            _resultFrom.Add(LeftOuterJoin + " LogsheetAccess ON Log.LogsheetID = LogsheetAccess.LogsheetID ");
                            result = true;
                            break;
                        case "log#task":
                            _resultFrom.Add(LeftOuterJoin + " Task ON Log.TaskID = Task.ID ");
                            result = true;
                            break;
                        #endregion
                        #region MediaItem
                        case "mediaitem#directory":
                            _resultFrom.Add(LeftJoin + " Directory ON MediaItem.DirectoryID = Directory.ID ");
                            result = true;
                            break;
                        case "mediaitem#storage":
                            _resultFrom.Add(LeftJoin + " Storage ON MediaItem.StorageID = Storage.ID ");
                            result = true;
                            break;
                        #endregion
                        #region Playlist
                        case "playlist#playlistitem":
                            // Emits the same fragment text as playlistitem#playlist, so a
                            // deduplicated list holds it once.
                            _resultFrom.Add(LeftJoin + " Playlist ON Playlist.ID = PlaylistItem.PlaylistID ");
                            result = true;
                            break;
                        case "playlist#profile":
                            _resultFrom.Add(LeftOuterJoin + " Profile ON Playlist.ProfileID = Profile.ID ");
                            result = true;
                            break;
                        #endregion
                        #region PlaylistItem
                        case "playlistitem#binelem":
                            _resultFrom.Add(" JOIN BinElem ON PlaylistItem.ID = BinElem.ElemID AND BinElem.ElemType = 1 ");
                            result = true;
                            break;
                        case "playlistitem#playlist":
                            _resultFrom.Add(LeftJoin + " Playlist ON Playlist.ID = PlaylistItem.PlaylistID ");
                            result = true;
                            break;
                        case "playlistitem#playlistaccess":
                            _resultFrom.Add(LeftOuterJoin + " PlaylistAccess ON PlaylistItem.ID =  PlaylistAccess.PlayListItemID ");
                            result = true;
                            break;
                        case "playlistitem#profile":
                            // Playlist is joined before Profile because Profile is reached through
                            // Playlist.ProfileID.
                            _resultFrom.Add(LeftJoin + " Playlist ON Playlist.ID = PlaylistItem.PlaylistID ");
                            _resultFrom.Add(LeftOuterJoin + " Profile ON Playlist.ProfileID = Profile.ID ");
                            result = true;
                            break;
                        case "playlistitem#storage":
                            // Storage is matched by PlaylistItem.LsmSerialNum against
                            // Storage.SerialNumber, not by an ID.
                            _resultFrom.Add(LeftOuterJoin + " Storage ON PlaylistItem.LsmSerialNum = Storage.SerialNumber ");
                            result = true;
                            break;
                        #endregion
                        #region Task
                        case "task#machine":
                            // All three Task paths are plain JOINs regardless of _AllowLeftJoin.
                            _resultFrom.Add(" JOIN Machine ON Task.MachineID = Machine.ID ");
                            result = true;
                            break;
                        case "task#testset":
                            _resultFrom.Add(" JOIN TestSet ON Task.TestSetID = TestSet.ID ");
                            result = true;
                            break;
                        case "task#workflow":
                            _resultFrom.Add(" JOIN Workflow ON Task.WorkflowID = Workflow.ID ");
                            result = true;
                            break;
                        #endregion
                        #region Target
                        case "target#targethistoryjob":
                            // TargetHistoryJob is matched on its TargetID to Target.ID.
                            _resultFrom.Add(" JOIN TargetHistoryJob ON TargetHistoryJob.TargetID = Target.ID ");
                            result = true;
                            break;
                        #endregion
                        #region TargetHistoryJob
                        case "targethistoryjob#xmlunit":
                            _resultFrom.Add(LeftOuterJoin + " XMLUnit ON TargetHistoryJob.XMLUnitID = XMLUnit.ID ");
                            result = true;
                            break;
                        #endregion
                        #region TimeLine
                        case "timeline#binelem":
                            _resultFrom.Add(" JOIN BinElem ON Timeline.ID = BinElem.ElemID AND BinElem.ElemType = 2 ");
                            result = true;
                            break;
                        case "timeline#profile":
                            _resultFrom.Add(LeftOuterJoin + " Profile ON Timeline.ProfileID = Profile.ID ");
                            result = true;
                            break;
                        case "timeline#storage":
                            // Storage is matched by Timeline.LsmSerialNum against
                            // Storage.SerialNumber.
                            _resultFrom.Add(LeftOuterJoin + " Storage ON Timeline.LsmSerialNum = Storage.SerialNumber ");
                            result = true;
                            break;
                        case "timeline#timelineaccess":
                            _resultFrom.Add(LeftOuterJoin + " TimeLineAccess ON TimeLine.ID = TimeLineAccess.TimeLineID ");
                            result = true;
                            break;
                        #endregion
                        default:
                            #region Dynamique
                            // Args[0] is the current table and Args[1] the target, both already
                            // lower-case.
                            string[] Args = Path.Split('#');
                            #region Asset
                            // Matching uses Contains, and the emitted SQL uses Args[1] in lower
                            // case. For example, current "Asset" with target "UFAsset_Sport" gives
                            // " LEFT JOIN ufasset_sport ON Asset.ID = ufasset_sport.AssetID ".
                            if (Args[0] == "asset" && Args[1].Contains("ufasset"))
                            {
                                _resultFrom.Add(LeftJoin + " " + Args[1] + " ON Asset.ID = " + Args[1] + ".AssetID ");
                                result = true;
                            }
                            else if (Args[0] == "asset" && Args[1].Contains("uflogsheet"))
                            {
                                // "uflogsheet" is tested before "uflog" because every name
                                // containing "uflogsheet" also contains "uflog" and would
                                // otherwise be joined on LogID.
                                _resultFrom.Add(" JOIN LogAsset ON Asset.ID = LogAsset.AssetID ");
                                _resultFrom.Add(" JOIN Log ON LogAsset.LogID = Log.ID ");
                                _resultFrom.Add(" JOIN Logsheet ON Log.LogsheetID = Logsheet.ID ");
                                _resultFrom.Add(LeftJoin + " " + Args[1] + " ON Log.LogsheetID = " + Args[1] + ".LogsheetID ");
                                result = true;
                            }
                            else if (Args[0] == "asset" && Args[1].Contains("uflog"))
                            {
                                _resultFrom.Add(" JOIN LogAsset ON Asset.ID = LogAsset.AssetID ");
                                _resultFrom.Add(" JOIN Log ON LogAsset.LogID = Log.ID ");
                                _resultFrom.Add(LeftJoin + " " + Args[1] + " ON Log.ID = " + Args[1] + ".LogID ");
                                result = true;
                            }
                            #endregion
                            #region AssetItem
                            else if (Args[0] == "assetitem" && Args[1].Contains("ufasset"))
                            {
                                // Joins on AssetItem.AssetID, so an asset user-field table is
                                // reached from an item through its asset.
                                _resultFrom.Add(LeftJoin + " " + Args[1] + " ON AssetItem.AssetID = " + Args[1] + ".AssetID ");
                                result = true;
                            }
                            #endregion
                            #region Log
                            else if (Args[0] == "log" && Args[1].Contains("uflogsheet"))
                            {
                                // Logsheet is joined first, though the user-field table itself is
                                // matched on Log.LogsheetID.
                                _resultFrom.Add(" JOIN Logsheet ON Log.LogsheetID = Logsheet.ID ");
                                _resultFrom.Add(LeftJoin + " " + Args[1] + " ON Log.LogsheetID = " + Args[1] + ".LogsheetID ");
                                result = true;
                            }
                            else if (Args[0] == "log" && Args[1].Contains("uflog"))
                            {
                                _resultFrom.Add(LeftJoin + " " + Args[1] + " ON Log.ID = " + Args[1] + ".LogID ");
                                result = true;
                            }
                            #endregion
                            #region Playlist
                            else if (Args[0] == "playlist" && Args[1].Contains("ufplaylist"))
                            {
                                // Joins on Playlist.ID against the target's PlaylistID.
                                _resultFrom.Add(LeftJoin + " " + Args[1] + " ON Playlist.ID = " + Args[1] + ".PlaylistID ");
                                result = true;
                            }
                            #endregion
                            #region PlaylistItem
                            else if (Args[0] == "playlistitem" && Args[1].Contains("ufplaylist"))
                            {
                                // Playlist is joined first so that the ON clause can refer to
                                // Playlist.ID.
                                _resultFrom.Add(LeftJoin + " Playlist ON Playlist.ID = PlaylistItem.PlaylistID ");
                                _resultFrom.Add(LeftJoin + " " + Args[1] + " ON Playlist.ID = " + Args[1] + ".PlaylistID ");
                                result = true;
                            }
                            #endregion
                            #region Timeline
                            else if (Args[0] == "timeline" && Args[1].Contains("uftimeline"))
                            {
                                // Joins on Timeline.ID against the target's TimelineID.
                                _resultFrom.Add(LeftJoin + " " + Args[1] + " ON Timeline.ID = " + Args[1] + ".TimelineID ");
                                result = true;
                            }
                            #endregion
                            #endregion
                            else
                                CLog.Log.AddException(s_LogType, "ColumnFactory - GetJointureColumnField - Pas de correspondance pour la clé : " + Path);
                            // Reached both after a dynamic match and after the logged no-match
                            // case; result stays false only in the latter.
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // An exception leaves result at its value so far, and fragments already appended
                // stay in _resultFrom.
                CLog.Log.AddException(s_LogType, e);
            }

            return result;
        }
    }
}
