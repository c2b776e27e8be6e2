/*
 * Describes log elements in a filtered grid: which columns a log offers, how one database record
 * becomes a grid row, and which assets sit beneath a log. Column lists come from DAFactory and the
 * ColumnFactory, keyed by the element's Level and Type. CreateRowByReader turns the current
 * SqlDataReader record into an IDAGridManagedData, finding fields through the _ColumnPosition map.
 * GetListSon builds and runs raw SQL for a log id and returns the asset ids in display order.
 * AddSpecialColumn makes sure the HighlightColor field is selected, because CreateRowByReader
 * reads it. Most methods log failures through InfraStaticPublic and return null rather than throw;
 * GetStaticColumns has no such guard.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Grid data class for the Log element type; its children in the grid are assets, and its SQL
    /// and column lists are specific to log records.
    /// </summary>
    internal class DataClassLog : DataClassBase
    {
        /// <summary>
        /// Passes the element type Log, the strings "Log" and "ID", and the caller's level,
        /// last-level flag, display order and bin flag to DataClassBase.
        /// </summary>
        public DataClassLog(CIPRemoteConstants.PluginGridType _plugin, int _level, bool _isLastLevel, int _displayOrder, bool _isBin)
            : base(DAElementType.Log, _plugin, "Log", "ID", _level, _isLastLevel, _displayOrder, _isBin)
        {

        }

        /// <summary>
        /// Child rows under a log are always of type Asset, which matches the element type
        /// GetListSon builds its index elements with.
        /// </summary>
        public override DAElementType GetTypeSon()
        {
            return DAElementType.Asset;
        }

        /// <summary>
        /// Returns the default column set, or null if the factory throws; the failure is logged
        /// instead of propagated.
        /// </summary>
        public override IDAListColumn GetListDefaultColumn()
        {
            IDAListColumn rListDefaultColumn = null;
            try
            {
                // Uses the "DataClassBase" key rather than "DataClassLog", so the default list
                // comes from the factory's base entry for this level and type.
                rListDefaultColumn = DAFactory.Instance.CreateFilterIDAListColumn("DataClassBase", Level, this.Type);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return rListDefaultColumn;
        }

        /// <summary>
        /// Builds the full list of columns a user can pick for a log grid. Returns null if any
        /// column lookup fails, never a partly filled list.
        /// </summary>
        public override IDAListColumn GetListAvailableColumn()
        {
            IDAListColumn rListColumn = null;
            IDAColumn mColumnDescription;
            try
            {
                // Created under the "DataClassLog" key; the columns are then added one by one in
                // the order they are offered.
                rListColumn = DAFactory.Instance.CreateFilterIDAListColumn("DataClassLog", Level, this.Type);

                // The start timecode column is fetched separately so its sort order can be set
                // before it is added; it is the only column here with an explicit order.
                mColumnDescription = FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogStartTC, Level, this.Type);
                // ASC on this column makes GetListSon-style ordering logic treat it as sorted,
                // since any order other than NONE counts as a sort column.
                mColumnDescription.Order = CIPRemoteConstants.ColumnOrder.ASC;
                rListColumn.Add(mColumnDescription);


                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogStartDate, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogCreationTime, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogCreationDate, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogEndTC, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogEndDate, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogID, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogDuration, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogHighlightColor, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogCategory, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogSummary, Level, this.Type));

                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogImporterSession, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogImporterCategory, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogUserName, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogOriginWork, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogOriginServer, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogKeepDate, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogSynopsis, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogOwner, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogUserfield1, Level, this.Type));
                rListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogWorkingTitle, Level, this.Type));
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // Reset to null so that a column added before the failure is not handed back as if
                // the list were complete.
                rListColumn = null;
            }
            return rListColumn;
        }

        /// <summary>
        /// Extends the base class's static columns with description, start timecode, duration and
        /// user name. There is no try block, so a factory failure reaches the caller.
        /// </summary>
        public override IDAListColumn GetStaticColumns()
        {
            // The base list is taken first and then appended to, so the base columns keep their
            // positions ahead of the log ones.
            IDAListColumn OutputColumn = base.GetStaticColumns();

            OutputColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogDescription, Level, this.Type));
            OutputColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogStartTC, Level, this.Type));
            OutputColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogDuration, Level, this.Type));
            OutputColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LogUserName, Level, this.Type));

            return OutputColumn;
        }

        /// <summary>
        /// Converts the reader's current record into one grid row. Field positions come from
        /// _ColumnPosition through GetIndexColumnName, except for the description, which is found
        /// by name on the reader itself. Any uncaught failure is logged and the whole row becomes
        /// null.
        /// </summary>
        public override IDAGridManagedData CreateRowByReader(SqlDataReader _Reader, IDAListColumn _SonListColumn, Dictionary<String, int> _ColumnPosition, bool _showOffline)
        {
            Byte mHightLightByte = 0;
            String mValue = String.Empty;
            IDAGridManagedData OutputData;
            int pos;

            CIPRemoteConstants.LogColor mHightLightColorByte = CIPRemoteConstants.LogColor.NONE;

            try
            {
                // Column 0 of the record must be the integer log ID; it is passed both as the
                // row's id and as its second id argument, with Asset as the child type.
                OutputData = FactoryPrivate.Instance.CreateIDAGridManagedData(_Reader.GetInt32(0), false, true, Level, _Reader.GetInt32(0), this.Type, DAElementType.Asset);

                // A negative position means the query did not select HighlightColor; the row then
                // simply gets no highlight.
                pos = DataClassBase.GetIndexColumnName("HighlightColor", _ColumnPosition);
                if (pos >= 0 && !_Reader.IsDBNull(pos))
                {
                    mHightLightByte = _Reader.GetByte(pos);
                    // Zero means no colour: only bytes above 0 are cast to LogColor, mark the row
                    // with ROW_HIGHLIGHT_COLOR and store the enum name.
                    if (mHightLightByte > 0)
                    {
                        mHightLightColorByte = (CIPRemoteConstants.LogColor)mHightLightByte;
                        OutputData.SetStatus(DARowType.ROW_HIGHLIGHT_COLOR, true);
                        OutputData.Datas.Add(DAColumnName.LogHighlightColor.ToString(), mHightLightColorByte.ToString());
                    }
                }

                // Every requested child column adds one entry to the row's Datas, in the order of
                // _SonListColumn.
                foreach (IDAColumn mColumn in _SonListColumn)
                {
                    // Columns of origin ID are read from plain database fields; all other columns
                    // are treated as user fields and decoded separately.
                    if (mColumn.Origin == DAColumnOrigin.ID)
                    {
                        switch (mColumn.ColumnName)
                        {
                            case DAColumnName.LogDescription:
                                // The index is resolved twice on the reader by the first field's
                                // name; a NULL description is stored as an empty string.
                                if (!_Reader.IsDBNull(SqlDataReaderExtend.IPD_GetIndexColumnName(_Reader, mColumn.Field[0].Name)))
                                {
                                    OutputData.Datas.Add(mColumn.ColumnName, _Reader.GetString(SqlDataReaderExtend.IPD_GetIndexColumnName(_Reader, mColumn.Field[0].Name)));
                                }
                                else
                                {
                                    OutputData.Datas.Add(mColumn.ColumnName, "");
                                }
                                break;
                            case DAColumnName.LogStartTC:
                                // GetValue(...).ToString() never yields null, so the null test
                                // below always passes; a DBNull gives "" instead, which makes
                                // Convert.ToUInt64 throw and sends the value to the N/A text.
                                mValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(mColumn.Field[0].Name, _ColumnPosition)).ToString();
                                try
                                {
                                    TimeCode StartTc = new TimeCode();
                                    // TimeCode.FromDB takes the stored number as an unsigned
                                    // 64-bit value, and ToString gives the displayed timecode.
                                    if (mValue != null) StartTc.FromDB(Convert.ToUInt64(mValue));
                                    mValue = StartTc.ToString();
                                }
                                catch
                                {
                                    // Any conversion failure, such as "" from a NULL or a negative
                                    // number, shows the DBCLIENT_N_A resource text instead of
                                    // failing the row.
                                    mValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                }
                                OutputData.Datas.Add(mColumn.ColumnName, mValue);
                                break;
                            case DAColumnName.LogStartDate:
                                // Date columns are stored in the same timecode form as the TC
                                // columns; they go through ToDateTime and the product date
                                // formatter instead of the timecode text.
                                mValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(mColumn.Field[0].Name, _ColumnPosition)).ToString();
                                try
                                {
                                    TimeCode StartDate = new TimeCode();
                                    if (mValue != null) StartDate.FromDB(Convert.ToUInt64(mValue));
                                    // Example: a NULL start date gives "", Convert.ToUInt64
                                    // throws, and the cell shows the DBCLIENT_N_A text.
                                    mValue = StartDate.ToDateTime().IPD_ToTORBETORDateString();
                                }
                                catch
                                {
                                    mValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                }
                                OutputData.Datas.Add(mColumn.ColumnName, mValue);
                                break;
                            case DAColumnName.LogHighlightColor:
                                // The same byte is decoded here as in the row-level highlight
                                // check, but the result is only the text of this cell.
                                mValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(mColumn.Field[0].Name, _ColumnPosition)).ToString();
                                try
                                {
                                    // Byte.Parse fails for NULL (""), negatives and values above
                                    // 255; every such case falls to the catch and leaves the cell
                                    // blank.
                                    Byte v = Byte.Parse(mValue);

                                    if (v > 0)
                                    {
                                        mValue = ((CIPRemoteConstants.LogColor)v).ToString();
                                    }
                                    else
                                    {
                                        // A stored 0 shows as blank, matching the row-level rule
                                        // that 0 means no highlight.
                                        mValue = "";
                                    }
                                }
                                catch
                                {
                                    mValue = "";
                                }
                                OutputData.Datas.Add(mColumn.ColumnName, mValue);
                                break;
                            case DAColumnName.LogCreationTime:
                                mValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(mColumn.Field[0].Name, _ColumnPosition)).ToString();
                                try
                                {
                                    TimeCode StartTc = new TimeCode();
                                    if (mValue != null) StartTc.FromDB(Convert.ToUInt64(mValue));
                                    mValue = StartTc.ToString();
                                }
                                catch
                                {
                                    mValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                }
                                OutputData.Datas.Add(mColumn.ColumnName, mValue);
                                break;
                            case DAColumnName.LogCreationDate:
                                mValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(mColumn.Field[0].Name, _ColumnPosition)).ToString();
                                try
                                {
                                    TimeCode StartDate = new TimeCode();
                                    if (mValue != null) StartDate.FromDB(Convert.ToUInt64(mValue));
                                    mValue = StartDate.ToDateTime().IPD_ToTORBETORDateString();
                                }
                                catch
                                {
                                    mValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                }
                                OutputData.Datas.Add(mColumn.ColumnName, mValue);
                                break;
                            case DAColumnName.LogEndTC:
                                mValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(mColumn.Field[0].Name, _ColumnPosition)).ToString();
                                try
                                {
                                    TimeCode StartTc = new TimeCode();
                                    if (mValue != null) StartTc.FromDB(Convert.ToUInt64(mValue));
                                    mValue = StartTc.ToString();
                                }
                                catch
                                {
                                    mValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                }
                                OutputData.Datas.Add(mColumn.ColumnName, mValue);
                                break;
                            case DAColumnName.LogEndDate:
                                mValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(mColumn.Field[0].Name, _ColumnPosition)).ToString();
                                try
                                {
                                    TimeCode StartDate = new TimeCode();
                                    if (mValue != null) StartDate.FromDB(Convert.ToUInt64(mValue));
                                    mValue = StartDate.ToDateTime().IPD_ToTORBETORDateString();
                                }
                                catch
                                {
                                    mValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                }
                                OutputData.Datas.Add(mColumn.ColumnName, mValue);
                                break;
                            case DAColumnName.LogKeepDate:
                                // Unlike the other dates, the keep date is converted directly with
                                // Convert.ToDateTime and has no local try, so a value that cannot
                                // be converted fails the whole row through the outer catch.
                                mValue = Convert.ToDateTime(_Reader.GetValue(DataClassBase.GetIndexColumnName(mColumn.Field[0].Name, _ColumnPosition))).IPD_ToTORBETORDateString();
                                OutputData.Datas.Add(mColumn.ColumnName, mValue);
                                break;
                            case DAColumnName.LogDuration:
                                // The duration is stored as an int rather than text; a value
                                // Convert.ToInt32 cannot parse also fails the whole row.
                                OutputData.Datas.Add(mColumn.ColumnName, Convert.ToInt32(_Reader.GetValue(DataClassBase.GetIndexColumnName(mColumn.Field[0].Name, _ColumnPosition)).ToString()));
                                break;
                            case DAColumnName.LogOwner:
                                // The owner text joins every field of the column, each followed by
                                // a space; for example, two fields "Ann" and "Lee" give "Ann Lee
                                // ".
                                mValue = "";
                                foreach (IDAColumnField m_columnfield in mColumn.Field)
                                {
                                    mValue = mValue + _Reader.GetValue(DataClassBase.GetIndexColumnName(m_columnfield.Name, _ColumnPosition)).ToString() + " ";
                                }
                                // When every owner field is NULL or blank the joined text holds
                                // only spaces, so the generic user resource string is shown
                                // instead.
                                if (String.IsNullOrWhiteSpace(mValue))
                                {
                                    mValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_XT_GENERIC_USER");
                                }
                                OutputData.Datas.Add(mColumn.ColumnName, mValue);
                                break;
                            default:
                                // Any other ID column is the space-separated join of its fields,
                                // with the trailing space kept; one field "Clip" gives "Clip ".
                                mValue = String.Empty;
                                {
                                    foreach (IDAColumnField m_columnfield in mColumn.Field)
                                    {
                                          mValue = mValue + _Reader.GetValue(DataClassBase.GetIndexColumnName(m_columnfield.Name, _ColumnPosition)).ToString() + " ";
                                    }
                                    OutputData.Datas.Add(mColumn.ColumnName, mValue);
                                }
                                break;
                        }
                    }
                    else if (!OutputData.Datas.ContainsKey(mColumn.DisplayedName.ToString()))
                    {
                        // The cast assumes every non-ID column is a UserfieldColumn. The
                        // ContainsKey check means only the first of several columns with the same
                        // displayed name is stored.
                        OutputData.Datas.Add(mColumn.DisplayedName, DecodeUserfield(_Reader, (UserfieldColumn)mColumn, _ColumnPosition));
                    }
                }

                return OutputData;
            }
            catch (Exception _e)
            {
                // Returning null signals the caller that this record could not be turned into a
                // row.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);

                return null;
            }
        }

        /// <summary>
        /// Returns the child assets of log _Id as index elements in display order, or null when
        /// none qualify or the query fails. The SQL has two shapes: when a child column carries a
        /// sort order, ids are selected and that order is appended; otherwise a fixed query ranks
        /// source assets before the rest.
        /// </summary>
        public override List<IDAManagedDataIndexGridElement> GetListSon(int _Id, IDAListColumn _SonListColumn, bool _showOffline, bool _ForceRetrieveResult)
        {
            String mRequest = string.Empty;
            List<int> Result = new List<int>();
            IInfraRemoteDb mRemoteDB = null;
            IDAManagedDataIndexGridElement mElementToAdd = null;
            List<IDAManagedDataIndexGridElement> ListOutput = null;
            SqlDataReader mReader = null;
            bool mOrderByInRequest;

            try
            {
                // The remote DB object is released in the finally block through the same factory,
                // whatever path the method takes.
                mRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetListSon", m_LogType);

                // The outer SELECT left-joins LogSheetAsset, so one asset can come back several
                // times; the read loop below removes the repeats.
                mRequest = "SELECT Asset.ID FROM Asset LEFT OUTER JOIN LogSheetAsset ON Asset.ID = LogSheetAsset.AssetID WHERE Asset.ID IN ( ";
                // select the assets linked to the Log but not related to a logsheet
                mRequest = mRequest + "SELECT LogAsset.AssetID FROM LogAsset, Asset WHERE LogAsset.LogID = @1 AND LogAsset.AssetID = Asset.ID AND EXISTS (";
                // EXISTS keeps only assets that have at least one asset item passing the online
                // filter and the user clause.
                mRequest = mRequest + "SELECT 0 ";
                mRequest = mRequest + "  FROM AssetItem ";
                mRequest = mRequest + "  WHERE AssetID = Asset.ID ";

                // With _showOffline an item counts if it is online, or if it is of type 2 with
                // status below 128; otherwise it must be online with status exactly 1. Every
                // branch of both queries repeats this pair.
                if (_showOffline)
                {
                    mRequest = mRequest + "AND (AssetItem.OnLine = 1 OR (AssetItem.Type = 2 AND AssetItem.Status < 128 )) ";
                }
                else
                {
                    mRequest = mRequest + "AND AssetItem.OnLine = 1 AND AssetItem.Status = 1 ";
                }
                // The item clause from DAStatic.Instance.UserManager is added to every branch as
                // an extra condition on asset items.
                mRequest = mRequest + " AND " + DAStatic.Instance.UserManager.AssetItemClause + ") ";
                // select the assets related to a logsheet linked to the log
                mRequest = mRequest + "UNION ";
                // Second branch: assets tied to the log through LogAsset that also belong to the
                // logsheet referenced by Log.LogSheetID.
                mRequest = mRequest + "SELECT AssetItem.AssetID FROM AssetItem, LogSheetAsset, LogAsset, Log WHERE ";
                mRequest = mRequest + " Log.ID = @1 AND LogAsset.LogID = Log.ID AND LogSheetAsset.LogsheetID = Log.LogSheetID AND LogSheetAsset.AssetID = AssetItem.AssetID AND LogAsset.AssetID = AssetItem.AssetID ";
                if (_showOffline)
                {
                    mRequest = mRequest + "AND (AssetItem.OnLine = 1 OR (AssetItem.Type = 2 AND AssetItem.Status < 128 )) ";
                }
                else
                {
                    mRequest = mRequest + "AND AssetItem.OnLine = 1 AND AssetItem.Status = 1 ";
                }
                mRequest = mRequest + "   AND " + DAStatic.Instance.UserManager.AssetItemClause + " ";
                // select the additional source linked to the log 
                mRequest = mRequest + "UNION ";
                // Third branch: items flagged IsTrain whose SourceLouthID matches a media item of
                // a medium listed as relevant for the log's logsheet.
                mRequest = mRequest + "SELECT AssetItem.AssetID FROM AssetItem, Log, Media, MediaItem, LogsheetRelevantMedia WHERE Log.ID = @1 AND LogsheetRelevantMedia.LogsheetID = Log.LogsheetID AND Media.ID = LogsheetRelevantMedia.MediaID AND MediaItem.MediaID = Media.ID AND AssetItem.SourceLouthID = MediaItem.LouthID AND AssetItem.IsTrain = 1 ";
                if (_showOffline)
                {
                    mRequest = mRequest + "AND (AssetItem.OnLine = 1 OR (AssetItem.Type = 2 AND AssetItem.Status < 128 )) ";
                }
                else
                {
                    mRequest = mRequest + "AND AssetItem.OnLine = 1 AND AssetItem.Status = 1 ";
                }
                mRequest = mRequest + "AND " + DAStatic.Instance.UserManager.AssetItemClause;
                // The NOT EXISTS removes train items whose media item also belongs to a medium
                // already reached through the log's own logsheet assets.
                mRequest = mRequest + "AND NOT EXISTS ( ";
                mRequest = mRequest + "  SELECT 0 ";
                mRequest = mRequest + "  FROM MediaItem mi2 ";
                mRequest = mRequest + "  WHERE mi2.MediaID IN ( ";
                mRequest = mRequest + "   SELECT mLS.ID ";
                mRequest = mRequest + "    FROM LogSheetAsset, LogAsset, AssetItem aiLS, MediaItem miFile, MediaItem miTrain, Media mLS ";
                mRequest = mRequest + "    WHERE ";
                mRequest = mRequest + "    LogAsset.LogID = @1 ";
                mRequest = mRequest + "    AND LogAsset.AssetID = aiLS.AssetID ";
                mRequest = mRequest + "    AND LogSheetAsset.LogsheetID = Log.LogSheetID ";
                mRequest = mRequest + "    AND aiLS.AssetID=LogSheetAsset.AssetID ";
                mRequest = mRequest + "    AND miFile.ID=aiLS.MediaItemID ";
                mRequest = mRequest + "    AND miTrain.LouthID=aiLS.SourceLouthID ";
                mRequest = mRequest + "    AND miTrain.MediaID=mLS.ID ";
                mRequest = mRequest + "    AND " + DAStatic.Instance.UserManager.AssetItemClause;
                mRequest = mRequest + "    AND mi2.ID = MediaItem.ID ";
                if (_showOffline)
                {
                    mRequest = mRequest + "    AND (aiLS.OnLine = 1 OR (aiLS.Type = 2 AND aiLS.Status < 128 ))) ";
                }
                else
                {
                    mRequest = mRequest + "    AND aiLS.OnLine = 1 AND aiLS.Status = 1) ";
                }
                mRequest = mRequest + ")";
                mRequest = mRequest + ") ";
                // take into acount tree columns
                mOrderByInRequest = false;
                // Only the child columns decide whether ORDER BY is added; a null list or one
                // where every order is NONE leads to the fixed query below.
                if (_SonListColumn != null)
                {
                    foreach (IDAColumn mColumn in _SonListColumn)
                    {
                        if (mColumn.Order != CIPRemoteConstants.ColumnOrder.NONE)
                        {
                            // The text before this ends with a space, so the first field of the
                            // column gets no leading comma.
                            mRequest = mRequest + " ORDER BY ";
                            foreach (IDAColumnField mColumnField in mColumn.Field)
                            {
                                // After " ASC" or " DESC" the text no longer ends with a space, so
                                // each later field of the same column is preceded by ", ".
                                if (!mRequest.EndsWith(" ")) { mRequest = mRequest + ", "; }
                                // A field with a Function sorts by that expression, cut at its
                                // first space; for example "LEN(Name) AS L" sorts by "LEN(Name)".
                                if (mColumnField.Function != "")
                                {
                                    if (mColumnField.Function.IndexOf(" ") > 0)
                                    {
                                        mRequest = mRequest + mColumnField.Function.Substring(0, mColumnField.Function.IndexOf(" "));
                                    }
                                    else
                                    {
                                        mRequest = mRequest + mColumnField.Function;
                                    }
                                }
                                else
                                {
                                    // Without a Function the field sorts by Table.Name, with the
                                    // name cut at its first space; a space at position 0 is not
                                    // cut because the test is greater than 0.
                                    if (mColumnField.Name.IndexOf(" ") > 0)
                                    {
                                        mRequest = mRequest + mColumnField.Table + "." + mColumnField.Name.Substring(0, mColumnField.Name.IndexOf(" "));
                                    }
                                    else
                                    {
                                        mRequest = mRequest + mColumnField.Table + "." + mColumnField.Name;
                                    }
                                }
                                if (mColumn.Order == CIPRemoteConstants.ColumnOrder.DESC)
                                {
                                    mRequest = mRequest + " DESC";
                                }
                                else
                                {
                                    mRequest = mRequest + " ASC";
                                }
                            }
                            mOrderByInRequest = true;
                        }
                    }
                }
                // Without a sort column the request built above is discarded and replaced by a
                // query that also returns Pos, Name, NumUser, Camera and LimitDuration just for
                // ordering.
                if (!mOrderByInRequest)
                {
                    mRequest = String.Empty;
                    // Pos 1 marks source assets: items of the log's logsheet assets joined to
                    // their media item by SourceLouthID, with NumUser read from the item's
                    // storage.
                    mRequest = mRequest + "SELECT AssetItem.AssetID,1 As Pos, AssetItem.Name, (SELECT NumUser FROM Storage WHERE ID=MediaItem.StorageID) NumUser"
                        + ", MediaItem.Camera, Asset.LimitDuration "
                        + "FROM AssetItem, LogSheetAsset, LogAsset, Log, MediaItem, Asset WHERE  Log.ID = @1 AND MediaItem.LouthID = AssetItem.SourceLouthID AND "
                        + "LogAsset.LogID = Log.ID AND LogSheetAsset.LogsheetID = Log.LogSheetID AND LogSheetAsset.AssetID = AssetItem.AssetID AND Asset.ID = AssetItem.AssetID AND LogAsset.AssetID = AssetItem.AssetID ";
                    if (_showOffline)
                    {
                        mRequest = mRequest + "  AND (AssetItem.OnLine = 1 OR (AssetItem.Type = 2 AND AssetItem.Status < 128 )) ";
                    }
                    else
                    {
                        mRequest = mRequest + "  AND AssetItem.OnLine = 1 AND AssetItem.Status = 1 ";
                    }
                    mRequest = mRequest + "AND " + DAStatic.Instance.UserManager.AssetItemClause + " ";
                    mRequest = mRequest + "UNION ";
                    mRequest = mRequest + "SELECT AssetItem.AssetID, 1 As Pos, AssetItem.Name , (SELECT NumUser FROM Storage WHERE ID=MediaItem.StorageID) NumUser"
                        + ", MediaItem.Camera, Asset.LimitDuration "
                        + "FROM AssetItem, Log, Media, MediaItem, LogsheetRelevantMedia, Asset WHERE Log.ID = @1 AND LogsheetRelevantMedia.LogsheetID = Log.LogsheetID AND Asset.ID = AssetItem.AssetID AND Media.ID = LogsheetRelevantMedia.MediaID AND MediaItem.MediaID = Media.ID AND AssetItem.SourceLouthID = MediaItem.LouthID AND AssetItem.IsTrain = 1 ";
                    if (_showOffline)
                    {
                        mRequest = mRequest + "  AND (AssetItem.OnLine = 1 OR (AssetItem.Type = 2 AND AssetItem.Status < 128 )) ";
                    }
                    else
                    {
                        mRequest = mRequest + "  AND AssetItem.OnLine = 1 AND AssetItem.Status = 1 ";
                    }
                    mRequest = mRequest + "AND " + DAStatic.Instance.UserManager.AssetItemClause;
                    mRequest = mRequest + "AND NOT EXISTS ( ";
                    mRequest = mRequest + "  SELECT 0 ";
                    mRequest = mRequest + "  FROM MediaItem mi2 ";
                    mRequest = mRequest + "  WHERE mi2.MediaID IN ( ";
                    mRequest = mRequest + "   SELECT mLS.ID ";
                    mRequest = mRequest + "    FROM LogSheetAsset, LogAsset, AssetItem aiLS, MediaItem miFile, MediaItem miTrain, Media mLS ";
                    mRequest = mRequest + "    WHERE ";
                    mRequest = mRequest + "    LogAsset.LogID = @1 ";
                    mRequest = mRequest + "    AND LogAsset.AssetID = aiLS.AssetID ";
                    mRequest = mRequest + "    AND LogSheetAsset.LogsheetID = Log.LogSheetID ";
                    mRequest = mRequest + "    AND aiLS.AssetID=LogSheetAsset.AssetID ";
                    mRequest = mRequest + "    AND miFile.ID=aiLS.MediaItemID ";
                    mRequest = mRequest + "    AND miTrain.LouthID=aiLS.SourceLouthID ";
                    mRequest = mRequest + "    AND miTrain.MediaID=mLS.ID ";
                    if (_showOffline)
                    {
                        mRequest = mRequest + "  AND (aiLS.OnLine = 1 OR (aiLS.Type = 2 AND aiLS.Status < 128 )) ";
                    }
                    else
                    {
                        mRequest = mRequest + "  AND aiLS.OnLine = 1 AND aiLS.Status = 1 ";
                    }
                    mRequest = mRequest + "    AND " + DAStatic.Instance.UserManager.AssetItemClause + "   )";
                    mRequest = mRequest + "   AND mi2.ID = MediaItem.ID ";
                    mRequest = mRequest + ") ";
                    mRequest = mRequest + "UNION ";
                    // selection for the objects different of sources
                    mRequest = mRequest + "SELECT LogAsset.AssetID, 2 As Pos, Asset.Name,0,'A', Asset.LimitDuration FROM LogAsset, Asset WHERE LogAsset.LogID = @1 ";
                    mRequest = mRequest + "AND LogAsset.AssetID = Asset.ID AND EXISTS ( ";
                    mRequest = mRequest + "SELECT 0 ";
                    mRequest = mRequest + "  FROM AssetItem ";
                    mRequest = mRequest + "  WHERE AssetID = Asset.ID ";
                    if (_showOffline)
                    {
                        mRequest = mRequest + "  AND (AssetItem.OnLine = 1 OR (AssetItem.Type = 2 AND AssetItem.Status < 128 )) ";
                    }
                    else
                    {
                        mRequest = mRequest + "  AND AssetItem.OnLine = 1 AND AssetItem.Status = 1 ";
                    }
                    mRequest = mRequest + "  AND " + DAStatic.Instance.UserManager.AssetItemClause + " ) ";
                    // ordonate the result
                    mRequest = mRequest + " ORDER BY Pos, NumUser, Camera, Name, LimitDuration desc";
                }

                // _Id is the only parameter value and every branch refers to it as @1. Only column
                // 0, the asset ID, is read back.
                if (mRemoteDB.Select(ref mReader, mRequest, new object[] { _Id }) == ReturnCode.OK && mReader != null)
                {
                    while (mReader.Read())
                    {
                        // Contains keeps the first occurrence of an id, so the SQL order is
                        // preserved while repeats from joins or UNION branches are dropped.
                        if (!Result.Contains(mReader.GetInt32(0)))
                        {
                            Result.Add(mReader.GetInt32(0));
                        }
                    }
                    mReader.Close();
                    mReader = null;
                }
                // With no qualifying asset, ListOutput stays null rather than becoming an empty
                // list.
                if (Result.Count > 0)
                {
                    ListOutput = new List<IDAManagedDataIndexGridElement>();
                    for (int i = 0; i < Result.Count; i++)
                    {
                        // The loop index i is passed with each element, giving each asset its rank
                        // in the sorted result.
                        mElementToAdd = FactoryPrivate.Instance.CreateIDAManagedDataIndexGridElement(DAElementType.Asset, Result[i], 1, i);
                        ListOutput.Add(mElementToAdd);
                    }
                }

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);

                // A failure while querying leaves ListOutput null, so the caller sees the same
                // result as a log with no assets.
                Result.Clear();
            }
            finally
            {
                // Cleanup has its own try so a failure closing the reader or releasing the DB is
                // logged and does not replace the method's result.
                try
                {
                    if (mReader != null)
                    {
                        mReader.Close();
                        mReader = null;
                    }
                    if (mRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(mRemoteDB);
                        mRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return ListOutput;
        }


        /// <summary>
        /// Adds the main table's HighlightColor column to the select list, which CreateRowByReader
        /// looks up by that name. The from and where lists are left untouched.
        /// </summary>
        protected override String AddSpecialColumn(string _Request, List<String> _ListFrom, List<String> _ListWhere)
        {
            String Result = _Request;
            try
            {
                // The Contains test stops the column from being selected twice when the request
                // already names it.
                if (!_Request.Contains(m_MainTableName + ".HighlightColor"))
                {
                    Result = Result + ", " + m_MainTableName + ".HighlightColor ";
                }
            }
            catch (Exception _e)
            {
                // On failure the request is returned as it was received, without the extra column.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return Result;
        }
    }
}
