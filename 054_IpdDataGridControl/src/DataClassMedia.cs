/*
 * Supplies the media level of a data grid: it sets the MediaItem table and ID key used to build
 * queries, lists the default media columns, turns each SQL reader row into a GridManagedData whose
 * Datas map column names to display text or icons, and lists the asset IDs linked to a media item.
 * The constructor must fill m_ColumnsList through GetDefaultListColumn before rows are built,
 * since CreateRowByReader walks that list. For each row the video format and Online value are read
 * first, because the time code columns and the offline flag depend on them. AddSpecialColumn adds
 * the Online column to a select request. The two mode icons are held for the object's lifetime and
 * released in Dispose.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using static RenlaNix.CIPRemoteConstants;
using LanlaVo;
using System.Data.SqlClient;
using System.Drawing;
using IpdDataObject;
using TorvoLinReturnCode;
using JallaDex;
using CodecManager;
using CAVSP;
using ErrorManager;
using static RenlaNix.CConvert;

namespace IpdDataGridControl
{
    /// <summary>
    /// Classe Media
    /// </summary>
    public class DataClassMedia : DataClassBase
    {
        /// <summary>
        /// Icon shown in the media mode column for Mode.Hi rows; the same instance goes into every
        /// such row's cell, and Dispose releases it.
        /// </summary>
        private System.Drawing.Image m_icoHi;
        /// <summary>
        /// Icon for Mode.Low rows, shared across rows like the Hi icon and released in Dispose.
        /// </summary>
        private System.Drawing.Image m_icoLo;

        /// <summary>
        /// Passes ONLY_MEDIA to the base constructor, then fills the query settings, default
        /// columns and icons; if any step throws, the exception is logged and later fields keep
        /// their defaults, so m_ColumnsList or the icons may stay null.
        /// </summary>
        public DataClassMedia(int _level, bool _isLastLevel, PluginDisplayMode _displayMode, int _DisplayOrder, PluginGrid _PluginFather)
            : base(_level, _isLastLevel, _displayMode, GridElementType.ONLY_MEDIA, _DisplayOrder, _PluginFather)
        {
            try
            {
                // Value for build query
                this.m_PKName = "ID";
                // AddSpecialColumn joins this exact text with ".Online", both to search the
                // request and to append the column.
                this.m_maintTableName = "MediaItem ";
                // The override ignores both arguments, so the media column list is the same in
                // every display mode.
                this.m_ColumnsList = this.GetDefaultListColumn(_displayMode,true);

                // Indices 61 and 62 of the shared 32x32 image list supply the Hi and Low icons; an
                // index outside the list throws and is logged by the catch.
                this.m_icoHi = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[61];
                this.m_icoLo = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[62];
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(DataClassBase.m_LogType, ex);
            }
        }

        /// <summary>
        /// Get liste column by default
        /// </summary>
        /// <returns></returns>
        public override ListColumn GetDefaultListColumn(PluginDisplayMode _mode, bool _ApplyMode)
        {
            ListColumn list = null;
            
            try
            {
                // Columns appear in the order they are added. The last factory argument is true
                // for title, part id, part status, metadata status, import status and mode, and
                // false for the rest.
                list = new ListColumn(this.m_Level, this.m_Type, true);
                
                Column column = ColumnFactory.GetColumn(ColumnName.MEDIA_TITLE, this.m_Level,this.m_Type,true);
                // Title is the only column given a sort direction here; every other column keeps
                // whatever Order the factory set.
                column.Order = ColumnOrder.ASC;
                list.Add(column);
                list.Add( ColumnFactory.GetColumn(ColumnName.MEDIA_PRODUCTIONPARTID, this.m_Level,this.m_Type,true));
                list.Add( ColumnFactory.GetColumn(ColumnName.MEDIA_PRODUCTIONPARTSIZE, this.m_Level, this.m_Type, false));
                list.Add( ColumnFactory.GetColumn(ColumnName.ASSET_PRODUCTPARTSTATUS, this.m_Level,this.m_Type,true));
                list.Add(ColumnFactory.GetColumn(ColumnName.MEDIA_METADATA_STATUS, this.m_Level, this.m_Type, true));
                list.Add(ColumnFactory.GetColumn(ColumnName.MEDIA_IMPORT_STATUS, this.m_Level, this.m_Type, true));
                list.Add(ColumnFactory.GetColumn(ColumnName.MEDIA_MATERIAL_ERROR_MESSAGE, this.m_Level, this.m_Type, false));
                list.Add( ColumnFactory.GetColumn(ColumnName.MEDIA_PRODUCTIONIN,this.m_Level, this.m_Type, false));
                list.Add( ColumnFactory.GetColumn(ColumnName.MEDIA_PRODUCTIONOUT, this.m_Level,this.m_Type, false));
                list.Add( ColumnFactory.GetColumn(ColumnName.MEDIA_PRODUCTIONDUR, this.m_Level,this.m_Type,false));
                list.Add(ColumnFactory.GetColumn(ColumnName.MEDIA_MODE, this.m_Level, this.m_Type, true));
                list.Add(ColumnFactory.GetColumn(ColumnName.MEDIA_PRODUCTIONEDITDECISIONID, this.m_Level, this.m_Type, false));
                list.Add( ColumnFactory.GetColumn(ColumnName.MEDIA_PRODUCTIONSOURCNAME, this.m_Level,this.m_Type,false));
                list.Add( ColumnFactory.GetColumn(ColumnName.MEDIA_PRODUCTIONDESTNAME, this.m_Level,this.m_Type, false));
                list.Add(ColumnFactory.GetColumn(ColumnName.MEDIA_ARCHIVEDUR, this.m_Level, this.m_Type, false));
                list.Add(ColumnFactory.GetColumn(ColumnName.MEDIA_BITRATE, this.m_Level, this.m_Type, false));
                list.Add(ColumnFactory.GetColumn(ColumnName.MEDIA_FILETYPE, this.m_Level, this.m_Type, false));
                list.Add(ColumnFactory.GetColumn(ColumnName.MEDIA_MATERIAL_MESSAGE, this.m_Level, this.m_Type, false));
                list.Add(ColumnFactory.GetColumn(ColumnName.VIDEO_CODEC, this.m_Level, this.m_Type, false));

                // IsDisplay is set only after every column was added; a failure part way leaves it
                // unset, and the catch returns null instead of a partial list.
                list.IsDisplay = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(DataClassBase.m_LogType, ex);
                list = null;
            }
            return list;
        }

        /// <summary>
        /// CreateRow By Reader
        /// Return the row corresponding to the line of the sql's reader in entry
        /// </summary>
        /// <param name="_Reader"></param>
        /// <param name="_ColumnPosition"></param>
        /// <returns></returns>
        public override GridManagedData CreateRowByReader(SqlDataReader _Reader, Dictionary<string, int> _ColumnPosition)
        {
            string value = string.Empty;
            // Replaced before any time code is built: it becomes either the masked database value
            // or the fallback 1.
            byte videoFormat = 0;

            int intValue = -1;
            long longValue = -1L;

            GridManagedData row = null;
            
            // Image format array for image column
            System.Drawing.Image[] ico = null;

            // Defaults to Online, so a null, missing or unreadable Online value leaves the row
            // unflagged.
            OnlineStatus isOnline = OnlineStatus.Online;

            try
            {
                // Column 0 must hold the Int32 identifier, which is passed for both id arguments;
                // if it is not an Int32, GetInt32 throws and the outer catch returns null for the
                // whole row.
                row = new GridManagedData(_Reader.GetInt32(0), false, true, this.m_Level, _Reader.GetInt32(0), this.m_Type, GridElementType.MEDIA);

                // Get the videoFormat referenced used to format TimeCodes
                try
                {
                    if (!_Reader.IsDBNull(GetIndexColumnName("VideoFormat", _ColumnPosition)))
                    {
                        // Only the low three bits are kept, giving 0 to 7; for example, a stored
                        // 11 (binary 1011) becomes 3. A value that does not fit in a byte makes
                        // Convert.ToByte throw, and the catch falls back to 1.
                        videoFormat = Convert.ToByte(Convert.ToByte(_Reader.GetValue(GetIndexColumnName("VideoFormat", _ColumnPosition))) & 7);
                    }
                    else
                    {
                        // A null VideoFormat, or a failure to find or convert it, falls back to
                        // format 1.
                        videoFormat = 1;
                    }
                }
                catch
                {
                    videoFormat = 1;
                }

                // Get the Online referenced used to know if media is online or not
                try
                {
                    if (!_Reader.IsDBNull(GetIndexColumnName("Online", _ColumnPosition)))
                    {
                        // The stored integer is cast to OnlineStatus without a range check; only
                        // the Offline member later sets the offline flag.
                        isOnline = (OnlineStatus)Convert.ToInt32(_Reader.GetValue(GetIndexColumnName("Online", _ColumnPosition)));
                    }
                }
                catch { } // Assume the media is online if we can't find this information

                foreach (Column column in m_ColumnsList)
                {
                    // Hidden columns, and columns whose first field is null, add nothing to
                    // row.Datas, so consumers must expect missing keys; the other columns add one
                    // entry keyed by column.Name unless a branch's own catch skips the Add.
                    if (column.Visible)
                    {
                        // If column is in dB
                        if (!_Reader.IsDBNull(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)))
                        {
                            // Codec columns are handled before the switch: the trimmed value is
                            // parsed as an int and mapped to text by the column, and non-numeric
                            // text gives the empty codec item's text.
                            if (column is CodecManagerIIDataColumn)
                            {
                                intValue = int.MinValue;
                                value = (_Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition))).ToString().Trim();
                                if (int.TryParse(value, out intValue))
                                {
                                    value = ((CodecManagerIIDataColumn)column).GetText(intValue);
                                }
                                else
                                {
                                    value = CodecManagerIIDataItem.Empty().Text;
                                }
                                row.Datas.Add(column.Name.ToString(), value);
                            }
                            else
                            {
                                switch (column.ColumnName)
                                {
                                    #region MediaMode
                                    case ColumnName.MEDIA_MODE:
                                        try
                                        {
                                            // A fresh one-element array is made for each row; if
                                            // the mode is neither Hi nor Low, its only entry stays
                                            // null and the cell holds an array with no image.
                                            ico = new System.Drawing.Image[1];

                                            // The cast unboxes the reader's object directly, so it
                                            // succeeds only when the stored type matches Mode's
                                            // underlying type; otherwise the exception lands in
                                            // the catch below and the cell is not added.
                                            switch ((Mode)(_Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition))))
                                            {
                                                case Mode.Hi:
                                                    ico[0] = this.m_icoHi;
                                                    break;
                                                case Mode.Low:
                                                    ico[0] = this.m_icoLo;
                                                    break;
                                                default:
                                                    break;
                                            }
                                            row.Datas.Add(column.Name.ToString(), ico);
                                        }
                                        catch { } // Undefined MediaMode -> Empty column
                                        break;
                                    #endregion
                                    #region MediaMaterialPackage_ImportStatus
                                    case ColumnName.MEDIA_IMPORT_STATUS:
                                        try
                                        {
                                            // The value goes through its string form to an int and
                                            // is narrowed to byte for the enum comparison;
                                            // unparsable text is caught and shown as not
                                            // applicable.
                                            intValue = Convert.ToInt32(_Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)).ToString());
                                            switch ((MediaImportStatus)(byte)intValue)
                                            {
                                                case MediaImportStatus.eMxfImported:
                                                    value = JallaDex.JallaDex.RsxMgr.GetString("DB_CLIENT_SUCCESSFUL");
                                                    break;
                                                case MediaImportStatus.eMxfNotImported:
                                                    value = JallaDex.JallaDex.RsxMgr.GetString("DB_CLIENT_UNSUCCESSFUL");
                                                    break;
                                                default:
                                                    value = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                                    break;
                                            }
                                        }
                                        catch
                                        {
                                            value = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                        }
                                        row.Datas.Add(column.Name.ToString(), value);
                                        break;
                                    #endregion
                                    #region MediaMaterialPackage_MetadataStatus
                                    case ColumnName.MEDIA_METADATA_STATUS:
                                        try
                                        {
                                            intValue = Convert.ToInt32(_Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)).ToString());
                                            // Parsed the same way as the import status: the
                                            // byte-sized value picks one of three resource
                                            // strings, and any other value or a parse failure
                                            // shows the not-applicable text.
                                            switch ((MediaMetadataSource)(byte)intValue)
                                            {
                                                case MediaMetadataSource.eNone:
                                                    value = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_NONE");
                                                    break;
                                                case MediaMetadataSource.eMxfMetadata:
                                                    value = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_EVSMXF");
                                                    break;
                                                case MediaMetadataSource.eXmlFile:
                                                    value = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_XML");
                                                    break;
                                                default:
                                                    value = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                                    break;
                                            }
                                        }
                                        catch
                                        {
                                            value = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                        }
                                        row.Datas.Add(column.Name.ToString(), value);
                                        break;
                                    #endregion
                                    #region MediaMaterialPackage_ErrorMessage
                                    case ColumnName.MEDIA_MATERIAL_ERROR_MESSAGE:
                                        if (!_Reader.IsDBNull(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)))
                                        {
                                            // The code is read with GetInt32, so the field must be
                                            // an Int32 column. A positive code is looked up in the
                                            // error manager; a zero or negative code, or a null
                                            // field, shows an empty cell.
                                            intValue = _Reader.GetInt32(GetIndexColumnName(column.Field[0].Name, _ColumnPosition));
                                            if (intValue > 0)
                                            {
                                                value = CErrorManager.ErrorManager.GetMessageFromCode(intValue);
                                                if (string.IsNullOrEmpty(value))
                                                {
                                                    // When no message exists, the code is shown as 16
                                                    // zero-padded hexadecimal digits; for example, 255
                                                    // gives "Error 0x00000000000000FF".
                                                    value = "Error 0x" + intValue.ToString("X16");
                                                }
                                            }
                                            else
                                            {
                                                value = "";
                                            }
                                        }
                                        else
                                        {
                                            value = "";
                                        }
                                        row.Datas.Add(column.Name.ToString(), value);
                                        break;
                                    #endregion
                                    #region MEDIA_PRODUCTIONPARTSIZE
                                    case ColumnName.MEDIA_PRODUCTIONPARTSIZE:
                                        // There is no local catch: a value that is not a valid
                                        // Int64 throws to the outer catch, and the whole row
                                        // becomes null.
                                        longValue = Convert.ToInt64(_Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)).ToString());
                                        // Bytes are divided by 1000 rounding up and formatted with
                                        // the current culture's group separators; for example,
                                        // 1234567 gives (1234567+999)/1000 = 1235, shown as "1,235
                                        // Ko" in an English culture, and 0 stays "0 Ko".
                                        value = string.Format("{0:N0} Ko", ((longValue + 999) / 1000));
                                        row.Datas.Add(column.Name.ToString(), value);

                                        break;
                                    #endregion
                                    #region TimeCodes
                                    case ColumnName.MEDIA_PRODUCTIONIN:
                                    case ColumnName.MEDIA_PRODUCTIONOUT:
                                        // The raw value is kept as text, and an empty string skips
                                        // conversion, leaving the cell empty.
                                        value = _Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)).ToString();
                                        try
                                        {
                                            TimeCode timecodeValue = null;
                                            if (value != "")
                                            {
                                                // The time code is built with this row's masked
                                                // video format and then loaded from the stored value
                                                // as an unsigned 64-bit number; text that
                                                // Convert.ToUInt64 cannot parse, such as a negative
                                                // number, is caught and shown as not applicable.
                                                timecodeValue = new TimeCode(videoFormat);
                                                timecodeValue.FromDB(Convert.ToUInt64(value));
                                                value = timecodeValue.ToString();
                                            }
                                        }
                                        catch
                                        {
                                            value = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                        }
                                        row.Datas.Add(column.Name.ToString(), value);
                                        break;
                                    #endregion
                                    #region MediaMaterialPackage_RDD36ErrorMessage
                                    case ColumnName.MEDIA_MATERIAL_MESSAGE:
                                        // Field[0] holds the message code and must be Int32. This
                                        // column also needs a second field holding the argument
                                        // text, which is read only for positive codes.
                                        intValue = _Reader.GetInt32(GetIndexColumnName(column.Field[0].Name, _ColumnPosition));
                                        if (intValue > 0)
                                        {
                                            string[] argumentList = null;
                                            if (!_Reader.IsDBNull(GetIndexColumnName(column.Field[1].Name, _ColumnPosition)))
                                            {
                                                // When the argument field is null, argumentList
                                                // stays null and the lookup is called with null
                                                // arguments.
                                                argumentList = Converter.StringToStringArray(_Reader.GetString(GetIndexColumnName(column.Field[1].Name, _ColumnPosition)));
                                            }

                                            value = CErrorManager.ErrorManager.GetMessageFromCode(intValue, argumentList);
                                            if (string.IsNullOrEmpty(value))
                                            {
                                                value = "Error 0x" + intValue.ToString("X16");
                                            }
                                        }
                                        else
                                        {
                                            value = "";
                                        }
                                        row.Datas.Add(column.Name.ToString(), value);
                                        break;
                                    #endregion
                                    #region bitrate
                                    case ColumnName.MEDIA_BITRATE:
                                        try
                                        {
                                            value = (_Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition))).ToString().Trim();
                                            if (value != "")
                                            {
                                                // A stored "0" shows the not-applicable text, and
                                                // other values get the rate unit text appended after
                                                // a space; an empty value is added unchanged.
                                                if (value == "0")
                                                {
                                                    value = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                                }
                                                else
                                                {
                                                    value = value + " " + JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MB_SEC");
                                                }
                                            }
                                            row.Datas.Add(column.Name.ToString(), value);
                                        }
                                        catch (Exception ex)
                                        {
                                            // On failure the exception is logged and no cell is
                                            // added, unlike the status columns, which fall back to
                                            // a text.
                                            Log.CLog.Log.AddException(DataClassBase.m_LogType, ex);
                                        }
                                        break;
                                    #endregion
                                    default:
                                        // Other columns join every field's text, each followed by
                                        // a space, so two fields "A" and "B" give "A B ". Only the
                                        // first field was checked for null; a null later field
                                        // converts to empty text and adds just the space.
                                        value = "";
                                        foreach (ColumnField field in column.Field)
                                        {
                                            value += (_Reader.GetValue(GetIndexColumnName(field.Name, _ColumnPosition))).ToString() + " ";
                                        }
                                        row.Datas.Add(column.Name.ToString(), value);
                                        break;
                                }
                            }
                        }
                    }
                }

                // Add isOnline info on the row
                if (isOnline == OnlineStatus.Offline)
                {
                    // The flag is always written, set for Offline and cleared otherwise, so the
                    // row's offline state comes only from this read.
                    row.SetStatus(RowType.Offline, true);
                }
                else
                {
                    row.SetStatus(RowType.Offline, false);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(DataClassBase.m_LogType, ex);
                // A partially filled row is discarded, so callers get null whenever an exception
                // escapes the per-column handlers.
                row = null;
            }
            return row;
        }

        /// <summary>
        /// Returns MEDIA for any id; the argument is not used.
        /// </summary>
        public override GridElementType GetTypeSon(int _id)
        {
            return GridElementType.MEDIA;
        }

        /// <summary>
        /// Returns the asset IDs linked to media item _Id through AssetItem, ordered by the sorted
        /// columns of _SonListColumn, or by Asset.ID ascending when none is sorted. An empty result
        /// or any failure returns null rather than an empty array.
        /// </summary>
        public override int[] GetListSon(int _Id, ListColumn _SonListColumn)
        {
            System.Collections.ArrayList valueToReturn = new System.Collections.ArrayList();

            CIpRemoteDb.CIpRemoteDb RemoteDb = null;
            SqlDataReader Reader = null;

            try
            {
                // A connection is created on each call and destroyed in the finally block,
                // together with the reader.
                RemoteDb = new CIpRemoteDb.CIpRemoteDb("GetListSon", DataClassBase.m_LogType);
                string request = "SELECT Asset.ID FROM Asset, AssetItem WHERE Asset.ID = AssetItem.AssetID AND AssetItem.MediaItemID = %1 ";
                // _Id is an int, so the substituted text is digits, with a minus sign for negative
                // values.
                request = request.Replace("%1", _Id.ToString());


                bool orderByApply = false;

                foreach (Column c in _SonListColumn)
                {
                    // The first sorted column opens the " ORDER BY" clause, and later sorted
                    // columns add their fields to that same clause.
                    if (c.Order != ColumnOrder.UNKNOW)
                    {
                        if (!orderByApply)
                        {
                            request = request + " ORDER BY ";
                        }

                        foreach (ColumnField f in c.Field)
                        {
                            // A comma is needed before every field except the first: the " ORDER
                            // BY " text ends with a space, while each added field ends with " ASC"
                            // or " DESC". For example, two sorted fields give "ORDER BY A.x ASC,
                            // B.y DESC".
                            if (!request.EndsWith(" "))
                            {
                                request = request + ", ";
                            }

                            // A name with a space after its first character keeps only the part
                            // before the space, prefixed with its table; for example, "Title AS T"
                            // on table Asset sorts by Asset.Title, since IndexOf gives 5 and
                            // Substring(0, 5) is "Title".
                            if (f.Name.IndexOf(" ") > 0)
                            {
                                request = request + f.Table + "." + f.Name.Substring(0, f.Name.IndexOf(" "));
                            }
                            else
                            {
                                // Otherwise a non-empty Function text is used as the sort
                                // expression in place of Table.Name.
                                if (f.Function != "")
                                {
                                    request = request + f.Function;
                                }
                                else
                                {
                                    request = request + f.Table + "." + f.Name;
                                }
                            }

                            if (c.Order == ColumnOrder.DESC)
                            {
                                request = request + " DESC";
                            }
                            else
                            {
                                request = request + " ASC";
                            }

                        }
                        orderByApply = true;
                    }
                }

                if (!orderByApply)
                {
                    // Without any sorted column, the IDs still come back in a fixed order.
                    request = request + " ORDER BY Asset.ID ASC ";
                }

                // Rows are read only when Select returns the OK code and a reader; any other code
                // leaves the list empty, and the method then returns null.
                if (RemoteDb.Select(ref Reader, request) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (Reader != null)
                    {
                        while (Reader.Read())
                        {
                            // Column 0 is Asset.ID, read as Int32.
                            valueToReturn.Add(Reader.GetInt32(0));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(DataClassBase.m_LogType, ex);
            }
            finally
            {
                // Cleanup runs after both success and failure; an error while closing is logged
                // and does not discard the IDs already collected.
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }
                    if (RemoteDb != null)
                    {
                        RemoteDb.Destroy();
                        RemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(DataClassBase.m_LogType, ex);
                }
            }

            if (valueToReturn.Count != 0)
            {
                // ToArray with typeof(int) yields an int[] because every element added was an
                // Int32.
                return (int[])valueToReturn.ToArray(typeof(int));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Does nothing, so display mode changes leave the media columns as built.
        /// </summary>
        public override void SetDisplayMode(PluginDisplayMode _mode)
        {

        }

        /// <summary>
        /// Appends the main table's Online column to the select list unless the request already
        /// contains that reference, so each row carries the Online value that CreateRowByReader
        /// reads. _ListFrom and _ListWhere are not changed, and on error the original request is
        /// returned.
        /// </summary>
        protected override string AddSpecialColumn(string _Request, List<string> _ListFrom, List<string> _ListWhere)
        {
            string request = _Request;
            try
            {
                if (!_Request.Contains(this.m_maintTableName+".Online"))
                {
                    request = request + ", " + this.m_maintTableName+".Online ";
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(DataClassBase.m_LogType, ex);
            }
            return request;
        }

        /// <summary>
        /// Disposes the base and the two mode icons and clears each icon field; the null checks
        /// skip icons already released, and exceptions are logged rather than thrown.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            try
            {
                if (this.m_icoHi != null)
                {
                    this.m_icoHi.Dispose();
                    this.m_icoHi = null;
                }
                if (this.m_icoLo != null)
                {
                    this.m_icoLo.Dispose();
                    this.m_icoLo = null;
                }
                base.Dispose();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(DataClassBase.m_LogType, ex);
            }
        }
    }
}
