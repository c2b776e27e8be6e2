/*
 * Supplies a grid's asset level: it adds an asset-level where condition, offers the available,
 * static and default column sets, extends SELECT text, turns reader rows into grid data and
 * fetches the asset items under an asset. AddSpecialColumn appends VideoFormat, AssetOnline,
 * IsTrain and Type, and these are the names CreateRowByReader looks up to choose the timecode
 * format, the offline flag and the train flag. The five-field duration column built in
 * GetStaticColumns is decoded by CreateRowByReader by field position, so both sides must agree on
 * field order. GetListAvailableColumn caches its list in m_ListColumns, while GetListDefaultColumn
 * builds a new list on each call. Most failures are logged through the shared log and turned into
 * null results rather than thrown.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion Using Directives

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Extends DataClassBase with the asset element type, the "Asset" table name and the "ID" key
    /// passed to the base constructor; its overrides supply asset-specific columns, extra SELECT
    /// terms, row decoding and child lookup.
    /// </summary>
    internal class DataClassAsset : DataClassBase
    {
        #region Constructor

        /// <summary>
        /// Cache for GetListAvailableColumn: it stays null until the first complete build, then the
        /// same list instance is returned on every later call, so any change a caller makes to that
        /// list is seen by later callers.
        /// </summary>
        private IDAListColumn m_ListColumns;

//----------------------------------------------------------------------
        public bool IsVisibleAssetItem { get; set; }

//----------------------------------------------------------------------
        public DataClassAsset(CIPRemoteConstants.PluginGridType _plugin, int _level, bool _isLastLevel, int _displayOrder, bool _isBin, bool _isVisibleAssetItem = false)
            : base(DAElementType.DAASSET,
                   _plugin,
                   "Asset",
                   "ID",
                   _level,
                   _isLastLevel,
                   _displayOrder,
                   _isBin)
        {
            // Failures here are only logged, so the object is still constructed even if the where
            // clause could not be extended.
            try
            {
                // Asset items become visible children only above the last level:
                // _isVisibleAssetItem true with _isLastLevel true gives false, so GetTypeSon
                // returns NONE and CreateRowByReader passes NONE instead of DAASSETITEM as the
                // child type.
                IsVisibleAssetItem = _isVisibleAssetItem && !_isLastLevel;

                // Adds to the inherited where list a condition that excludes rows whose
                // AssetItem.Type equals 3; the byte cast only changes how the number is written,
                // and the clause text ends in "!= 3".
                m_WhereClause.Add("AssetItem.Type != " + (byte)3);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        #endregion Constructor

        #region Public Methods
        /// <summary>
        /// Gets the type son.
        /// </summary>
        /// <returns></returns>
//----------------------------------------------------------------------
        public override DAElementType GetTypeSon()
        {
            // NONE is the default, so a hidden asset item level, or an exception while reading the
            // flag, reports no child element type.
            DAElementType elementType = DAElementType.NONE;
            try
            {
                if (IsVisibleAssetItem)
                {
                    elementType = DAElementType.DAASSETITEM;
                }
            }
            catch(Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return elementType;
        }

//----------------------------------------------------------------------
        public override IDAListColumn GetListAvailableColumn()
        {
            // Builds the full column catalogue only once: the first call creates the list through
            // the factory and fills it, and later calls return the cached m_ListColumns. If
            // anything throws, null is returned and the cache stays unset, so the next call
            // rebuilds from scratch.
            IDAListColumn columnList = null;
            
            try
            {
                if (m_ListColumns != null)
                {
                    columnList = m_ListColumns;
                }
                else
                {
                    DateTime debut = DateTime.Now;

                    // Every column fetched below is requested with the same Level and Type as this
                    // list.
                    columnList = DataAccess.DAFactory.Instance.CreateFilterIDAListColumn("DataClassAsset", Level, Type);
                    TimeSpan ts = DateTime.Now - debut;

                    //Add the Mandatory columns
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ID, Level, Type));
                    // The mandatory block comes first: ID, clip type, status, version, number and
                    // mixed source clip come before all the optional columns in list order.
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.CLIP_TYPE, Level, Type));
                    // The status column is kept in a variable so that its sort order can be set
                    // before it is added.
                    IDAColumn col = FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.CLIP_STATUS, Level, Type);
                    // Ascending order is set for GRID_ASSETTRAIN and for every plugin other than
                    // GRID_ASSETCLIP, so with GRID_ASSETCLIP the column keeps whatever order the
                    // factory gave it.
                    if (this.CurrentPlugin == CIPRemoteConstants.PluginGridType.GRID_ASSETTRAIN || this.CurrentPlugin != CIPRemoteConstants.PluginGridType.GRID_ASSETCLIP)
                        col.Order = CIPRemoteConstants.ColumnOrder.ASCENDANT;

                    columnList.Add(col);
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.CLIP_VERSION, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.CLIP_NUMBER, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MIXEDSOURCECLIP, Level, Type));

                    //Add the rest of the columns
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TYPE, Level, Type));
                    // Each timecode column is followed by its _DATE twin; CreateRowByReader
                    // decodes both from the stored number with TimeCode.FromDB, showing the first
                    // as a timecode and the second as a date string.
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SOM_ABSOLUTE, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SOM_ABSOLUTE_DATE, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EOM_ABSOLUTE, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EOM_ABSOLUTE_DATE, Level, Type));
                    // HAVEVIDEODATA and HAVEAUDIODATA are decoded in CreateRowByReader through
                    // TimeCode.SetIRQ and shown as timecodes, not as yes/no flags.
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.HAVEVIDEODATA, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.CREATIONTIME, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TCIN, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TCIN_DATE, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TCOUT, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TCOUT_DATE, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.HAVEAUDIODATA, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LIMITIN, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LIMITIN_DATE, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LIMITOUT, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LIMITOUT_DATE, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SOM, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SOM_DATE, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EOM, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EOM_DATE, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TCIN_ABSOLUTE, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TCIN_ABSOLUTE_DATE, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TCOUT_ABSOLUTE, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TCOUT_ABSOLUTE_DATE, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LIMITIN_ABSOLUTE, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LIMITIN_ABSOLUTE_DATE, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LIMITOUT_ABSOLUTE, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.LIMITOUT_ABSOLUTE_DATE, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SERVERNAME, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.VIDEOFORMAT, Level, Type));
                    // Rows store ISARCHIVED as an int, not as a string.
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ISARCHIVED, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ASSETLIST, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.KEY, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.FILLANDKEY, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.VIDEOCAPTURED, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.EXTERNALKEY, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ISVIRTUAL, Level, Type));
                    // ASSET_SEL_FUNCTION is listed here, but CreateRowByReader adds no data entry
                    // for it.
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ASSET_SEL_FUNCTION, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.INGESTPROGRESS, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ASSET_CREATIONUSER, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ASSET_WIDTH, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ASSET_HEIGHT, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ASSET_LASTMODIFICATIONUSER, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PROTECTED, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.AUDIOTRACKPAIRS, Level, Type));
                    columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ASSET_NAME, Level, Type));

                    // Assigned only after every Add has succeeded, so a partly built list is never
                    // cached.
                    m_ListColumns = columnList;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Drops the partly filled list so that callers get null rather than an incomplete
                // catalogue.
                columnList = null;
            }

            return columnList;
        }
        /// <summary>
        /// Gets the static columns.
        /// </summary>
        /// <returns></returns>
//----------------------------------------------------------------------
        public override IDAListColumn GetStaticColumns()
        {
            // Extends the base class's static columns rather than starting a new list; there is no
            // try/catch here, so a factory failure reaches the caller.
            IDAListColumn columnList = base.GetStaticColumns();

            columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ASSET_CATEGORY, Level, Type));
            columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ASSET_NAME, Level, Type));
            columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.VIDEOTAPEID, Level, Type));
            //Add the Mandatory columns
            columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ID, Level, Type));

            // The duration column is built by hand as a number column with five fields;
            // CreateRowByReader's DURATION case reads them by index, decoding field 0 with SetIRQ
            // and fields 1 to 4 with FromDB, so the order of the Adds below must not change.
            PredefinedColumn pdNumberField = new PredefinedColumn("GRIDCTRL_COLUMN_DURATION", DAColumnName.DURATION,
                                                            Level, Type, false, DAColumnType.NUMBERCOLUMN);

            // TCDuration must stay at index 0 because it is the only field decoded as a SetIRQ
            // count; moving it would format the wrong value with the wrong method.
            pdNumberField.Field.Add(new ColumnField("TCDuration", "Asset", "", false));
            pdNumberField.Field.Add(new ColumnField("TCIn", "Asset", "", false));
            pdNumberField.Field.Add(new ColumnField("TCOut", "Asset", "", false));
            pdNumberField.Field.Add(new ColumnField("LimitIn", "Asset", "", false));
            pdNumberField.Field.Add(new ColumnField("LimitOut", "Asset", "", false));
            columnList.Add(pdNumberField);

            columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ISARCHIVED, Level, Type));
            columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.HAVEVIDEODATA, Level, Type));
            columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SERVERNAME, Level, Type));
            columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.KEY, Level, Type));
            columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.SOM_ABSOLUTE, Level, Type));
            // NAME shares its decoding case with ASSET_NAME in CreateRowByReader: a string read,
            // with NULL shown as an empty cell.
            columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.NAME, Level, Type));
            columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ASSET_SOURCE, Level, Type));
            // The completeness and deletion-request columns appear in rows as upper-case localized
            // YES or NO, or as an empty cell for other values.
            columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ASSET_ISCOMPLETE_VIDEO, Level, Type));
            columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ASSET_REQUEST_DELETION, Level, Type));
            columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ASSET_ISCOMPLETE_AUDIO, Level, Type));

            return columnList;
        }

        /// <summary>
        /// Gets the list default column.
        /// </summary>
        /// <returns></returns>
//----------------------------------------------------------------------
        public override IDAListColumn GetListDefaultColumn()
        {
            // Returns a fresh, uncached list holding only the three mandatory columns on each
            // call. If a factory call throws after the list was created, the list built so far is
            // returned rather than null, unlike GetListAvailableColumn.
            IDAListColumn columnList = null;

            try
            {
                columnList = DataAccess.DAFactory.Instance.CreateFilterIDAListColumn("DataClassBase", Level, Type);
                //Add the Mandatory columns
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ID, Level, Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.CLIP_TYPE, Level, Type));
                columnList.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.CLIP_STATUS, Level, Type));
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return columnList;
        }

        /// <summary>
        /// Creates a new row based on the current data contained in the reader.
        /// </summary>
        /// <remarks>The row is based to transformation table.</remarks>
        /// <param name="_Reader">The _ Reader.</param>
        /// <param name="_SonListColumn">The _ son list column.</param>
        /// <param name="_ColumnPosition"></param>
        /// <param name="_showOffline"></param>
        /// <returns></returns>
//----------------------------------------------------------------------
        public override IDAGridManagedData CreateRowByReader(SqlDataReader _Reader, IDAListColumn _SonListColumn, Dictionary<string, int> _ColumnPosition, bool _showOffline)
        {
            // Turns the current reader row into grid data. Column 0 must hold the integer ID.
            // VideoFormat and AssetOnline are read first because timecode decoding and the offline
            // flag depend on them, and then each requested column adds one entry to Datas. An
            // exception not handled inside a cell is logged and turns the whole row into null, so
            // one bad value drops the row rather than a single cell.
            int index = -1;
            // The initial 0 is never used for decoding: the code below always sets it from
            // VideoFormat or to 1 before the column loop.
            byte video_format = 0;
            string[] durationParent = null;
            string sValue = String.Empty;

            IDAGridManagedData returnValue = null;

            // ONLINE is assumed when AssetOnline is missing, NULL or unreadable, so such rows
            // never get the OFFLINE flag.
            CIPRemoteConstants.OnlineStatus onlineStatus = CIPRemoteConstants.OnlineStatus.ONLINE;

            try
            {
                // Both branches pass GetInt32(0) for both ID arguments; they differ only in the
                // boolean flag and in the child type, DAASSETITEM when asset items are visible and
                // NONE otherwise.
                if (IsVisibleAssetItem)
                {
                    returnValue = FactoryPrivate.Instance.CreateIDAGridManagedData(_Reader.GetInt32(0), false, true, this.Level, _Reader.GetInt32(0), this.Type, DAElementType.DAASSETITEM);
                }
                else
                {
                    returnValue = FactoryPrivate.Instance.CreateIDAGridManagedData(_Reader.GetInt32(0), false, false, this.Level, _Reader.GetInt32(0), this.Type, DAElementType.NONE);
                }
                // A NULL VideoFormat, or any failure finding or converting it, falls back to 1 so
                // that the timecode columns can still be decoded.
                try
                {
                    // Only the low three bits are kept: a stored 11 (binary 1011) becomes 3 after
                    // "& 7".
                    if (!_Reader.IsDBNull(DataClassBase.GetIndexColumnName("VideoFormat", _ColumnPosition)))
                        video_format = (byte)(Convert.ToByte(_Reader.GetValue(DataClassBase.GetIndexColumnName("VideoFormat", _ColumnPosition))) & 7);
                    else
                        video_format = 1;
                }
                catch
                {
                    video_format = 1;
                }

                try
                {
                    // The value is converted to Int32 and then cast to byte before it becomes the
                    // enum, so only its low byte is kept: 257 would map like 1. Any failure is
                    // ignored and ONLINE stays.
                    if (!_Reader.IsDBNull(DataClassBase.GetIndexColumnName("AssetOnline", _ColumnPosition)))
                        onlineStatus = (CIPRemoteConstants.OnlineStatus)(byte)Convert.ToInt32(_Reader.GetValue(DataClassBase.GetIndexColumnName("AssetOnline", _ColumnPosition)));
                }
                catch
                {
                }
                // foreach casts every element of _SonListColumn to Column. Codec columns are
                // tested before the STATIC origin check, so they never reach the switch.
                foreach (Column col in _SonListColumn)
                {
                    if (col is CodecManagerIIDataColumn)
                    {
                        int intresult = int.MinValue;
                        // Only the first field is read. A numeric value such as "5" is replaced by
                        // the column's GetText(5); anything else, including the empty text from
                        // NULL, is stored trimmed as is.
                        sValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString().Trim();
                        if (Int32.TryParse(sValue, out intresult))
                        {
                            sValue = ((CodecManagerIIDataColumn)col).GetText(intresult);
                        }
                        returnValue.Datas.Add(col.ColumnName, sValue);
                    }
                    else if (col.Origin == DAColumnOrigin.STATIC)
                    {
                        // The switch is keyed by ColumnName, and most cases add exactly one entry
                        // under that name; ASSET_SEL_FUNCTION adds none.
                        switch (col.ColumnName)
                        {
                            case DAColumnName.THUMBNAIL:
                                // Only the exact trimmed strings "2" and "3" produce text ("2x"
                                // and "3x"); NULL, "1" or any other value gives an empty string.
                                sValue = "";
                                index = DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition);
                                if (!_Reader.IsDBNull(index))
                                {
                                    sValue = _Reader.GetValue(index).ToString().Trim();
                                }
                                switch (sValue)
                                {
                                    case "2":
                                        sValue = "2x";
                                        break;
                                    case "3":
                                        sValue = "3x";
                                        break;
                                    default:
                                        sValue = String.Empty;
                                        break;
                                }
                                returnValue.Datas.Add(col.ColumnName, sValue);
                                break;
                            case DAColumnName.CLIP_TYPE:
                                // A NULL becomes "" here because DBNull's ToString returns an
                                // empty string.
                                returnValue.Datas.Add(col.ColumnName, _Reader.GetValue(DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString());
                                break;
                            case DAColumnName.TYPE:
                                returnValue.Datas.Add(col.ColumnName, _Reader.GetValue(DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString());
                                break;

                            case DAColumnName.ASSET_NAME:
                            case DAColumnName.NAME:
                                // These cases find the index through the reader's
                                // IPD_GetIndexColumnName extension instead of _ColumnPosition, and
                                // GetString needs a string-typed column; NULL becomes "".
                                if (!_Reader.IsDBNull(_Reader.IPD_GetIndexColumnName(col.Field[0].Name)))
                                {
                                    returnValue.Datas.Add(col.ColumnName, _Reader.GetString(_Reader.IPD_GetIndexColumnName(col.Field[0].Name)));
                                }
                                else
                                {
                                    returnValue.Datas.Add(col.ColumnName, "");
                                }

                                break;
                            case DAColumnName.VIDEOTAPEID:
                                if (!_Reader.IsDBNull(_Reader.IPD_GetIndexColumnName(col.Field[0].Name)))
                                {
                                    returnValue.Datas.Add(col.ColumnName, _Reader.GetString(_Reader.IPD_GetIndexColumnName(col.Field[0].Name)));
                                }
                                else
                                {
                                    returnValue.Datas.Add(col.ColumnName, "");
                                }
                                break;
                            case DAColumnName.SOM_ABSOLUTE:
                            case DAColumnName.EOM_ABSOLUTE:
                            case DAColumnName.TCIN:
                            case DAColumnName.TCOUT:
                            case DAColumnName.LIMITIN:
                            case DAColumnName.LIMITOUT:
                            case DAColumnName.SOM:
                            case DAColumnName.EOM:
                            case DAColumnName.TCIN_ABSOLUTE:
                            case DAColumnName.TCOUT_ABSOLUTE:
                            case DAColumnName.LIMITIN_ABSOLUTE:
                            case DAColumnName.LIMITOUT_ABSOLUTE:
                                // NULL turns into "", which skips decoding and leaves an empty
                                // cell, while a value that is not a valid UInt64 or that TimeCode
                                // rejects is shown as the localized DBCLIENT_N_A text.
                                sValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString();
                                try
                                {
                                    TimeCode myTime = null;
                                    if (sValue != "")
                                    {
                                        // Every TimeCode receives this row's video_format, which
                                        // is why VideoFormat has to be read before the column
                                        // loop.
                                        myTime = new TimeCode(video_format);
                                        myTime.FromDB(Convert.ToUInt64(sValue));

                                        sValue = myTime.ToString();
                                    }
                                }
                                catch
                                {
                                    sValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                }
                                returnValue.Datas.Add(col.ColumnName, sValue);
                                break;
                            case DAColumnName.SOM_ABSOLUTE_DATE:
                            case DAColumnName.EOM_ABSOLUTE_DATE:
                            case DAColumnName.TCIN_DATE:
                            case DAColumnName.TCOUT_DATE:
                            case DAColumnName.LIMITIN_DATE:
                            case DAColumnName.LIMITOUT_DATE:
                            case DAColumnName.SOM_DATE:
                            case DAColumnName.EOM_DATE:
                            case DAColumnName.TCIN_ABSOLUTE_DATE:
                            case DAColumnName.TCOUT_ABSOLUTE_DATE:
                            case DAColumnName.LIMITIN_ABSOLUTE_DATE:
                            case DAColumnName.LIMITOUT_ABSOLUTE_DATE:
                                sValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString();
                                try
                                {
                                    TimeCode myTime = null;
                                    if (sValue != "")
                                    {
                                        myTime = new TimeCode(video_format);
                                        myTime.FromDB(Convert.ToUInt64(sValue));

                                        // Decoded like the timecode cases above, but the TimeCode
                                        // is turned into a DateTime and formatted with the
                                        // project's date extension rather than as a timecode
                                        // string.
                                        sValue = myTime.ToDateTime().IPD_ToTORBETORDateString();
                                    }
                                }
                                catch
                                {
                                    sValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                }
                                returnValue.Datas.Add(col.ColumnName, sValue);
                                break;
                            case DAColumnName.DURATION:
                                // col.Field needs at least five entries, in the order set up by
                                // GetStaticColumns; with fewer, the index throws and the whole row
                                // becomes null.
                                durationParent = new string[5];
                                for (int i = 0; i < 5; i++)
                                {
                                    durationParent[i] = _Reader.GetValue(DataClassBase.GetIndexColumnName(col.Field[i].Name, _ColumnPosition)).ToString();
                                    try
                                    {
                                        // Unlike the single timecode cases, an empty value here,
                                        // NULL included, shows DBCLIENT_N_A instead of an empty
                                        // cell.
                                        if (durationParent[i] != null && durationParent[i] != "")
                                        {
                                            TimeCode myTime = new TimeCode(video_format);
                                            // Field 0 (TCDuration) is a count passed to SetIRQ and
                                            // formatted with ToString(false, true, true); the
                                            // other four are stored timecodes loaded with FromDB
                                            // and formatted with ToString(false, false, true).
                                            if (i == 0)
                                            {
                                                myTime.SetIRQ(Convert.ToUInt32(durationParent[i]));
                                                durationParent[i] = myTime.ToString(false, true, true);
                                            }
                                            else
                                            {
                                                myTime.FromDB(Convert.ToUInt64(durationParent[i]));
                                                durationParent[i] = myTime.ToString(false, false, true);
                                            }
                                        }
                                        else
                                        {
                                            durationParent[i] = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                        }
                                    }
                                    catch
                                    {
                                        durationParent[i] = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                    }
                                }
                                // Each slot gets its localized label and " : " in front: slot 1
                                // becomes the GRIDCTRL_COLUMN_TCIN text, then " : ", then the TCIn
                                // value. The cell holds the whole five-string array, not a single
                                // string.
                                durationParent[0] = InfraStaticPublic.Instance.RessourceStringManagement.GetString("GRIDCTRL_COLUMN_DURATION") + " : " + durationParent[0];
                                durationParent[1] = InfraStaticPublic.Instance.RessourceStringManagement.GetString("GRIDCTRL_COLUMN_TCIN") + " : " + durationParent[1];
                                durationParent[2] = InfraStaticPublic.Instance.RessourceStringManagement.GetString("GRIDCTRL_COLUMN_TCOUT") + " : " + durationParent[2];
                                durationParent[3] = InfraStaticPublic.Instance.RessourceStringManagement.GetString("GRIDCTRL_COLUMN_LIMITIN") + " : " + durationParent[3];
                                durationParent[4] = InfraStaticPublic.Instance.RessourceStringManagement.GetString("GRIDCTRL_COLUMN_LIMITOUT") + " : " + durationParent[4];
                                returnValue.Datas.Add(col.ColumnName, durationParent);
                                break;
                            case DAColumnName.CREATIONTIME:
                            case DAColumnName.LASTMODIFICATIONTIME:
                                // The value must convert to DateTime; a NULL makes
                                // Convert.ToDateTime throw, and the outer catch then turns the row
                                // into null.
                                returnValue.Datas.Add(col.ColumnName, Convert.ToDateTime(_Reader.GetValue(DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition))).IPD_ToTORBETORDateAndTimeString());
                                break;
                            case DAColumnName.HAVEVIDEODATA:
                            case DAColumnName.HAVEAUDIODATA:
                                // NULL leaves an empty cell. A UInt32 value is decoded with SetIRQ
                                // and shown as a timecode, except that a result equal to
                                // TimeCode.Empty also gives an empty cell. Text that is not a
                                // UInt32, such as "-1", is kept as it is.
                                index = DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition);
                                sValue = string.Empty;
                                if (!_Reader.IsDBNull(index))
                                {
                                    sValue = _Reader.GetValue(index).ToString();

                                    try
                                    {
                                        UInt32 irq = 0;
                                        if (sValue != "" && UInt32.TryParse(sValue, out irq))
                                        {
                                            TimeCode myTime = new TimeCode(video_format);
                                            myTime.SetIRQ(Convert.ToUInt32(sValue));


                                            if (myTime != TimeCode.Empty)
                                                sValue = myTime.ToString(false, true, true);
                                            else
                                                sValue = "";
                                        }
                                    }
                                    catch
                                    {
                                        sValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                    }
                                }
                                returnValue.Datas.Add(col.ColumnName, sValue);
                                break;
                            case DAColumnName.ISARCHIVED:
                                // Stored as an int, so readers of this cell get a number; NULL or
                                // non-numeric text makes Convert.ToInt32 throw and drops the row.
                                returnValue.Datas.Add(col.ColumnName, Convert.ToInt32(_Reader.GetValue(DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString()));
                                break;
                            case DAColumnName.KEY:
                                // Joins every FillAndKeyType value, then a slash, then every
                                // FillAndKeyPos value: type "2" and position "1" give "2/1", and
                                // with neither field present the cell is just "/".
                                string sMixedValues = string.Empty;
                                for (int i = 0; i < col.Field.Count; i++)
                                {
                                    if (col.Field[i].Name == "FillAndKeyType")
                                    {
                                        sMixedValues += _Reader.GetValue(DataClassBase.GetIndexColumnName(col.Field[i].Name, _ColumnPosition)).ToString();
                                    }
                                }
                                sMixedValues += '/';
                                for (int i = 0; i < col.Field.Count; i++)
                                {
                                    if (col.Field[i].Name == "FillAndKeyPos")
                                    {
                                        sMixedValues += _Reader.GetValue(DataClassBase.GetIndexColumnName(col.Field[i].Name, _ColumnPosition)).ToString();
                                    }
                                }
                                returnValue.Datas.Add(col.ColumnName, sMixedValues);
                                break;
                            case DAColumnName.ASSETLIST:

                                // MSListID sets the text and MSListPos adds a one-based position:
                                // ID 12 with position 0 gives "12/1", and a negative position
                                // leaves "12". MSListID assigns rather than appends, so it must
                                // come before MSListPos in the field list or the position is lost.
                                string sAssetList = string.Empty;
                                for (int i = 0; i < col.Field.Count; i++)
                                {
                                    sValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(col.Field[i].Name, _ColumnPosition)).ToString();
                                    if (sValue != "")
                                    {

                                        switch (col.Field[i].Name)
                                        {
                                            case "MSListID":
                                                sAssetList = Convert.ToInt32(sValue).ToString();
                                                break;
                                            case "MSListPos":

                                                // A non-numeric position throws in Convert.ToInt32
                                                // and drops the whole row.
                                                if (Convert.ToInt32(sValue) >= 0)
                                                    sAssetList += "/" + (Convert.ToInt32(sValue) + 1).ToString();

                                                break;
                                        }
                                    }
                                }
                                returnValue.Datas.Add(col.ColumnName, sAssetList);
                                break;
                            case DAColumnName.MIXEDSOURCECLIP:

                                // NULL is tested for explicitly here, so the cell gets "".
                                sValue = "";
                                if (!_Reader.IsDBNull(DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition)))
                                    sValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString();

                                returnValue.Datas.Add(col.ColumnName, sValue);

                                break;
                            case DAColumnName.ASSET_SOURCE:

                                sValue = "";
                                if (!_Reader.IsDBNull(DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition)))
                                    sValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString();

                                returnValue.Datas.Add(col.ColumnName, sValue);

                                break;
                            case DAColumnName.ISTRAIN:
                            case DAColumnName.ISVIRTUAL:
                                {
                                    bool isChecked = false;
                                    // The text must parse as a Boolean: "True" and "false" parse,
                                    // whereas "1", "0" or "" fail and count as false, so the cell
                                    // reads "No".
                                    if (!bool.TryParse(_Reader.GetValue(DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString(), out isChecked))
                                    {
                                        isChecked = false;
                                    }
                                    if (isChecked)
                                    {
                                        sValue = "Yes";
                                    }
                                    else
                                    {
                                        sValue = "No";
                                    }
                                    if (!returnValue.Datas.ContainsKey(col.Name))
                                    {
                                        returnValue.Datas.Add(col.ColumnName, sValue);
                                    }
                                }
                                break;
                            case DAColumnName.PROTECTED:
                                sValue = "";
                                // Each field's text is followed by a space and the total is
                                // trimmed, so one field holding True becomes "YES"; NULL, False,
                                // several fields such as "True True", or anything else give "NO".
                                foreach (ColumnField cf in col.Field)
                                {
                                    sValue += _Reader.GetValue(DataClassBase.GetIndexColumnName(cf.Name, _ColumnPosition)).ToString() + " ";
                                }
                                switch (sValue.Trim())
                                {
                                    case "True":
                                        sValue = "YES";
                                        break;
                                    case "False":
                                        sValue = "NO";
                                        break;
                                    default:
                                        sValue = "NO";
                                        break;
                                }
                                returnValue.Datas.Add(col.ColumnName, sValue);
                                break;
                            case DAColumnName.OWNER:
                                try
                                {
                                    // Reads the second field, not the first; any failure,
                                    // including a column with fewer than two fields, is logged and
                                    // leaves an empty cell instead of dropping the row.
                                    sValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(col.Field[1].Name, _ColumnPosition)).ToString();
                                    returnValue.Datas.Add(col.ColumnName, sValue);
                                }
                                catch (Exception ex)
                                {
                                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                                    returnValue.Datas.Add(col.ColumnName, String.Empty);
                                }
                                break;

                            case DAColumnName.ASSET_CREATIONUSER:
                                index = DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition);
                                sValue = string.Empty;
                                if (!_Reader.IsDBNull(index))
                                {
                                    sValue = _Reader.GetValue(index).ToString();
                                }

                                // A NULL or whitespace-only creator is shown as the localized
                                // DBCLIENT_XT_GENERIC_USER text.
                                if (sValue.Trim() == string.Empty)
                                {
                                    sValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_XT_GENERIC_USER");
                                }

                                returnValue.Datas.Add(col.ColumnName, sValue);
                                break;
                            case DAColumnName.ASSET_ISCOMPLETE_VIDEO:
                                {
                                    // NULL counts as 0 and shows the upper-cased localized NO, 1
                                    // shows YES, and any other number gives an empty cell.
                                    int videoCheck = 0;
                                    index = DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition);
                                    if (!_Reader.IsDBNull(index))
                                    {
                                        videoCheck = Convert.ToInt32(_Reader.GetValue(index));
                                    }
                                    switch (videoCheck)
                                    {
                                        case 0:
                                            sValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("NO").ToUpper();
                                            break;
                                        case 1:
                                            sValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("YES").ToUpper();
                                            break;
                                        default:
                                            sValue = String.Empty;
                                            break;
                                    }
                                    returnValue.Datas.Add(col.ColumnName, sValue);
                                }
                                break;
                            case DAColumnName.ASSET_ISCOMPLETE_AUDIO:
                                {
                                    // Same mapping as the video completeness case: NULL or 0 is
                                    // NO, 1 is YES, and other values are empty.
                                    int audioCheck = 0;
                                    index = DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition);
                                    if (!_Reader.IsDBNull(index))
                                    {
                                        audioCheck = Convert.ToInt32(_Reader.GetValue(index));
                                    }
                                    switch (audioCheck)
                                    {
                                        case 0:
                                            sValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("NO").ToUpper();
                                            break;
                                        case 1:
                                            sValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("YES").ToUpper();
                                            break;
                                        default:
                                            sValue = String.Empty;
                                            break;
                                    }
                                    returnValue.Datas.Add(col.ColumnName, sValue);
                                }
                                break;
                            case DAColumnName.ASSET_REQUEST_DELETION:
                                {
                                    // Same mapping again for the deletion request: NULL or 0 is
                                    // NO, 1 is YES, and other values are empty.
                                    int DeleteRequestCheck = 0;
                                    index = DataClassBase.GetIndexColumnName(col.Field[0].Name, _ColumnPosition);
                                    if (!_Reader.IsDBNull(index))
                                    {
                                        DeleteRequestCheck = Convert.ToInt32(_Reader.GetValue(index));
                                    }
                                    switch (DeleteRequestCheck)
                                    {
                                        case 0:
                                            sValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("NO").ToUpper();
                                            break;
                                        case 1:
                                            sValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("YES").ToUpper();
                                            break;
                                        default:
                                            sValue = String.Empty;
                                            break;
                                    }
                                    returnValue.Datas.Add(col.ColumnName, sValue);
                                }
                                break;
                            // Adds no entry, so rows carry no value under this column name.
                            case DAColumnName.ASSET_SEL_FUNCTION:
                                break;

                            default:
                                sValue = "";

                                // When offline rows are shown and the column defines offline
                                // fields, those fields replace the normal ones.
                                System.Collections.Generic.List<IDAColumnField> fields = null;
                                if (_showOffline && col.IsFieldOffline)
                                {
                                    fields = col.FieldOffline;
                                }
                                else
                                {
                                    fields = col.Field;
                                }

                                // Values are joined, each followed by a space, and fields not
                                // found (index below 0) are skipped: fields holding "A" and "B"
                                // give "A B ", and no fields found gives "".
                                foreach (ColumnField cf in fields)
                                {
                                    index = DataClassBase.GetIndexColumnName(cf.Name, _ColumnPosition);

                                    if (index >= 0)
                                    {
                                        sValue += _Reader.GetValue(index).ToString() + " ";
                                    }
                                }
                                if (returnValue.Datas.ContainsKey(col.Name))
                                {
                                    returnValue.Datas.Remove(col.Name);
                                }
                                returnValue.Datas.Add(col.ColumnName, sValue);
                                break;
                        }
                    }
                    else
                    {
                        // Non-static, non-codec columns are keyed by DisplayedName and cast to
                        // UserfieldColumn. The first column with a given display name wins and
                        // later duplicates are skipped, while a column of another type throws
                        // InvalidCastException and drops the row.
                        if (!returnValue.Datas.ContainsKey(col.DisplayedName))
                        {
                            returnValue.Datas.Add(col.DisplayedName, DecodeUserfield(_Reader, (UserfieldColumn)col, _ColumnPosition));
                        }
                    }
                }

                // The train and offline flags are set only when both IsTrain and Type were
                // selected, which AddSpecialColumn arranges; without them, neither flag is set
                // here.
                if (DataClassBase.GetIndexColumnName("IsTrain", _ColumnPosition) != -1 && DataClassBase.GetIndexColumnName("Type", _ColumnPosition) != -1)
                {
                    sValue = _Reader.GetValue(DataClassBase.GetIndexColumnName("IsTrain", _ColumnPosition)).ToString().Trim();
                    if (_Reader.GetValue(DataClassBase.GetIndexColumnName("Type", _ColumnPosition)).ToString() == "1") // Only for the asset
                    {
                        if (sValue == "True")
                            returnValue.SetStatus(DARowType.TRAIN, true);
                    }

                    // OFFLINE comes from the AssetOnline value read before the loop; any other
                    // status, the ONLINE default included, clears it.
                    if (onlineStatus == CIPRemoteConstants.OnlineStatus.OFFLINE)
                    {
                        returnValue.SetStatus(DARowType.OFFLINE, true);
                    }
                    else
                    {
                        returnValue.SetStatus(DARowType.OFFLINE, false);
                    }
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // An exception that no cell handled discards the partly built row.
                returnValue = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Adds the special column.
        /// </summary>
        /// <param name="_Request">The _ request.</param>
        /// <param name="_ListFrom">The _ list from.</param>
        /// <param name="_ListWhere">The _ list where.</param>
        /// <returns></returns>
//----------------------------------------------------------------------
        protected override string AddSpecialColumn(string _Request, List<string> _ListFrom, List<string> _ListWhere)
        {
            // Appends the SELECT terms that CreateRowByReader reads by name: VideoFormat,
            // AssetOnline, IsTrain and Type. Every test checks the original _Request, not the
            // growing request, so each term is appended at most once per call.
            string request = _Request;
            try
            {
                //If the request does not contains the column cli_video_format, we add this column
                if (!_Request.Contains(m_MainTableName + ".VideoFormat"))
                {
                    // With a main table name of Asset, "SELECT Asset.ID" becomes "SELECT Asset.ID,
                    // Asset.VideoFormat ".
                    request = request + ", " + m_MainTableName + ".VideoFormat ";
                }
                if (!_Request.Contains("AssetOnline"))
                {
                    // The online status is computed for each row by the
                    // dbo.TorbetorFct_IsAssetOnline database function and given the alias
                    // AssetOnline, so the reader can find it by that name; the Contains test
                    // matches the alias anywhere in the request.
                    request += ", dbo.TorbetorFct_IsAssetOnline(Asset.ID) AS AssetOnline ";
                }

                // Both IsTrain and Type need the AssetItem join, so the join is added once if
                // either term is missing, before the individual terms.
                if(!_Request.Contains("AssetItem.IsTrain") || !_Request.Contains("AssetItem.Type"))
                {
                    // Entries are compared as exact strings, and the join is added to the caller's
                    // _ListFrom list, so the caller sees this change after the method returns.
                    if (!_ListFrom.Contains(" JOIN AssetItem ON Asset.ID = AssetItem.AssetID "))
                    {
                        _ListFrom.Add(" JOIN AssetItem ON Asset.ID = AssetItem.AssetID ");
                    }

                    if (!_Request.Contains("AssetItem.IsTrain"))
                    {
                        request += ", AssetItem.IsTrain ";
                    }

                    if (!_Request.Contains("AssetItem.Type"))
                    {
                        request += ", AssetItem.Type ";
                    }
                }
            }
            catch (Exception e)
            {
                // On failure, the request built so far is returned, and _ListFrom may already
                // contain the join.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return request;
        }
        /// <summary>
        /// Gets the list of datas from _Id element.
        /// </summary>
        /// <param name="_Id">The _ id.</param>
        /// <param name="_SonListColumn">The _ son list column.</param>
        /// <param name="_showOffline">if set to <c>true</c> [_show offline].</param>
        /// <param name="_ForceRetrieveResult">if set to <c>true</c> [_force retrieve result].</param>
        /// <returns></returns>
//----------------------------------------------------------------------
        public override List<IDAManagedDataIndexGridElement> GetListSon(int _Id, IDAListColumn _SonListColumn, bool _showOffline, bool _ForceRetrieveResult)
        {
            // Lists the AssetItem IDs under asset _Id as index elements, but only when asset items
            // are visible or the caller forces it; otherwise it returns null without querying. It
            // builds the FROM, WHERE and ORDER BY text itself, runs the query through a remote DB
            // object, and closes the reader and destroys that object in finally. Holds the
            // zero-based position of each element in query order.
            int index = 0;
            string orderClause = String.Empty;
            SqlDataReader reader = null;
            IInfraRemoteDb remotedb = null;
            List<string> from = new List<string>();
            List<string> where = new List<string>();

            // Stays null when nothing is queried, when the select does not return OK, when the
            // reader is null, or when an exception is thrown before the list is created; an empty
            // list means the query ran and matched nothing.
            List<IDAManagedDataIndexGridElement> returnValue = null;

            try
            {
                if (IsVisibleAssetItem || _ForceRetrieveResult)
                {
                    // The FROM list starts with the bare table, and GetJointuresColumn adds the
                    // joins needed by the sort column.
                    from.Add("assetitem");

                    // With offline items shown, bin and search grids also accept items with Type 2
                    // and Status below 128 as well as online ones; in every other case Online = 1
                    // is required.
                    if (_showOffline)
                    {
                        if (this.CurrentPlugin == CIPRemoteConstants.PluginGridType.GRID_BIN || this.CurrentPlugin == CIPRemoteConstants.PluginGridType.GRID_SEARCH)
                        {
                            where.Add("(AssetItem.Online = 1 OR (AssetItem.Type = 2 AND AssetItem.Status < 128))");
                        }
                        else
                        {
                            where.Add("AssetItem.Online = 1");
                        }
                    }
                    else
                    {
                        where.Add("AssetItem.Online = 1");
                    }
                    where.Add("AssetItem.AssetID = " + _Id.ToString());


                    where.Add(DAStatic.Instance.UserManager.AssetItemClause);
                    // Becomes true once the first column with a sort order has produced the ORDER
                    // BY; the break below means only that first column is used.
                    bool isOrderClauseNotEmpty = false;

                    if(_SonListColumn != null)
                    {
                        foreach (Column col in _SonListColumn)
                        {
                            if (col.Order != CIPRemoteConstants.ColumnOrder.NO)
                            {
                                orderClause += " ORDER BY ";

                                // Adds to the FROM list any joins that the sort column's tables
                                // need.
                                FactoryPrivate.Instance.ColumnFactory.GetJointuresColumn("assetitem", col, from);

                                foreach (ColumnField cf in col.Field)
                                {
                                    // " ORDER BY " ends in a space, so the first field gets no
                                    // comma, while each added " ASC" or " DESC" does not, so later
                                    // fields are comma separated: fields T.a and T.b sorted
                                    // descending give " ORDER BY T.a DESC, T.b DESC".
                                    if (!orderClause.EndsWith(" "))
                                    {
                                        orderClause += ", ";
                                    }

                                    // A field name with a space after its first character is cut
                                    // at that space, so "TCIn AS x" sorts by Table.TCIn; otherwise
                                    // a non-empty Function expression is used as written, and
                                    // failing that Table.Name.
                                    if (cf.Name.IndexOf(" ") > 0)
                                    {
                                        orderClause += cf.Table + "." + cf.Name.Substring(0, cf.Name.IndexOf(" "));
                                    }
                                    else if (cf.Function != "")
                                    {
                                        orderClause += cf.Function;
                                    }
                                    else
                                    {
                                        orderClause += cf.Table + "." + cf.Name;
                                    }
                                    // Any order other than DESCENDANT, ASCENDANT included, sorts
                                    // ascending.
                                    if (col.Order == CIPRemoteConstants.ColumnOrder.DESCENDANT)
                                    {
                                        orderClause += " DESC";
                                    }
                                    else
                                    {
                                        orderClause += " ASC";
                                    }
                                }
                                isOrderClauseNotEmpty = true;
                                break;
                            }
                        }
                    }
              
                    if (!isOrderClauseNotEmpty)
                    {
                        // Without a sort column, items come back in AssetItem.ID order.
                        orderClause += " ORDER BY AssetItem.ID ASC ";
                    }

                    // Only AssetItem.ID is selected, so reader column 0 is the item ID. Each where
                    // entry is wrapped in parentheses and followed by AND, and the final " 1=1 "
                    // closes the last AND: entries A and B give "WHERE  (A) AND  (B) AND  1=1 "
                    // before the order clause.
                    string request = "SELECT " + "AssetItem.ID" + " FROM ";
                    foreach (string fr in from)
                    {
                        request += fr + " ";
                    }
                    request += " WHERE ";
                    foreach (string wr in where)
                    {
                        request += " (" + wr + ") AND ";
                    }
                    request += " 1=1 " + orderClause;

                    // The DB object is labelled "GetListSon" and uses this class's log type; it is
                    // released in finally whether or not the select succeeds.
                    remotedb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetListSon", m_LogType);

                    if (remotedb.Select(ref reader, request) == ReturnCode.OK)
                    {
                        if (reader != null)
                        {
                            returnValue = new List<IDAManagedDataIndexGridElement>();
                            while (reader.Read())
                            {
                                // When items are fetched only because of _ForceRetrieveResult,
                                // each element is typed DAASSETITEM with level 0; otherwise the
                                // type and level come from _SonListColumn, which then has to be
                                // non-null.
                                if (!IsVisibleAssetItem && _ForceRetrieveResult)
                                {
                                    returnValue.Add(FactoryPrivate.Instance.CreateIDAManagedDataIndexGridElement(DAElementType.DAASSETITEM, reader.GetInt32(0), 0, index));
                                }
                                else
                                {
                                    returnValue.Add(FactoryPrivate.Instance.CreateIDAManagedDataIndexGridElement(_SonListColumn.Type, reader.GetInt32(0), _SonListColumn.Level, index));
                                }
                                index += 1;
                            }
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
                // Cleanup errors are logged and not rethrown, so any list already built is still
                // returned.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (remotedb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remotedb);
                        remotedb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return returnValue;
        }

        #endregion Public Methods
    }
}
