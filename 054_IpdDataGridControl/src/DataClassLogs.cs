/*
 * Presents log records in a hierarchical data grid and lists the asset IDs that belong under each
 * log. The constructor and SetDisplayMode build the column list with GetDefaultListColumn, adding
 * a thumbnail column only in presentation mode. AddSpecialColumn makes sure the row query also
 * selects the highlight colour. CreateRowByReader then turns each reader row into a
 * GridManagedData, formatting time codes, dates, colours and attention icons per column.
 * GetListSon and GetTypeSon describe the child level: a SQL union collects the asset IDs tied to a
 * log, and every child is typed as an asset item.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Collections;
using System.Drawing.Imaging;
using LanlaVo;
using RenlaNix;
using IpdDataObject;
using LorviDor;
using CIpRemoteDb;

namespace IpdDataGridControl
{
    /// <summary>
    /// Grid level for log rows; shared behaviour such as DecodeUserfield, DisplayUF and the column
    /// lookup helpers is inherited from DataClassBase.
    /// </summary>
    public class DataClassLogs : DataClassBase
    {

        /// <summary>
        /// The element type is fixed to LOG here, so every row this level builds carries that type
        /// through m_Type.
        /// </summary>
        public DataClassLogs(int _level, bool _isLastLevel, CIPRemoteConstants.PluginDisplayMode _displayMode, int _DisplayOrder, PluginGrid _PluginFather)
            : base(_level, _isLastLevel, _displayMode, CIPRemoteConstants.GridElementType.LOG, _DisplayOrder, _PluginFather)
        {
            try
            {
                m_maintTableName = "Log ";
                // CreateRowByReader reads the row key from ordinal 0 rather than by this column
                // name, so the select must put the ID first.
                m_PKName = "ID";
                // GetDefaultListColumn catches its own errors and returns null, so m_ColumnsList
                // can be null after construction; SetDisplayMode rebuilds the list whenever it
                // finds it null.
                m_ColumnsList = GetDefaultListColumn(_displayMode, true);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataClassBase.m_LogType, ex);
            }
        }

        #region Methods
        /// <summary>
        /// Builds one grid row from the reader's current record. Column ordinals come from
        /// _ColumnPosition through GetIndexColumnName, so the select must contain every field named
        /// by a visible column. Visible keyword columns are formatted by type, and user-field
        /// columns are decoded by the base class. Any exception that is not caught by a column's
        /// own handler is logged and makes the method return null for the whole row.
        /// </summary>
        public override GridManagedData CreateRowByReader(SqlDataReader _Reader, Dictionary<String, Int32> _ColumnPosition)
        {
            Byte highColor = 0;
            Image[] thumbnail = null;
            String m_InfoValue = String.Empty;
            GridManagedData m_NewData;

            CIPRemoteConstants.LogColor _Lc;
            try
            {
                highColor = (Byte)0;
                thumbnail = null;
                m_InfoValue = String.Empty;
                // Ordinal 0 is used both as the row ID and as the key argument, and the child type
                // is fixed to ASSET_ITEM, matching GetTypeSon.
                m_NewData = new GridManagedData(_Reader.GetInt32(0), false, true, m_Level, _Reader.GetInt32(0), m_Type, CIPRemoteConstants.GridElementType.ASSET_ITEM);


                // Get LogColor
                Int32 _TmpInd = DataClassBase.GetIndexColumnName("HighlightColor", _ColumnPosition);
                // HighlightColor is optional in the result set: an index below 0 or a DBNull
                // leaves the row with its normal colours.
                if (_TmpInd >= 0 && !_Reader.IsDBNull(_TmpInd))
                {
                    highColor = _Reader.GetByte(_TmpInd);
                    // Zero means no highlight. Any other byte is cast to LogColor and gives both a
                    // strong and a light row colour, and the SpecificColor status flag tells the
                    // grid to use them.
                    if (highColor > 0)
                    {
                        _Lc = (CIPRemoteConstants.LogColor)highColor;
                        m_NewData.RowColor = IpdColors.GetLogColor(_Lc, true);
                        m_NewData.RowColorLight = IpdColors.GetLogColor(_Lc, false);
                        m_NewData.SetStatus(RowType.SpecificColor, true);
                    }
                }


                // Hidden columns add no entry to Datas, so the row holds values only for visible
                // columns.
                foreach (Column _CurrCol in m_ColumnsList)
                    if (_CurrCol.Visible)
                    {
                        // Keyword columns are handled by ColumnName below; any other origin is
                        // treated as a user field in the else branch.
                        if (_CurrCol.Origin == ColumnOrigin.COLORIGIN_KEYWORD)
                        {
                            switch (_CurrCol.ColumnName)
                            {
                                case ColumnName.COL_THUMBNAIL:
                                    thumbnail = new Image[1];
                                    thumbnail[0] = GetThumbnail(_Reader, "ThumbnailTCRefPath", true, _ColumnPosition);
                                    m_NewData.Datas.Add(_CurrCol.Name.ToString(), thumbnail);
                                    break;
                                // The stored value is a numeric time code. It is read as a string,
                                // converted with Convert.ToUInt64 and loaded through
                                // TimeCode.FromDB, then shown in time-code form.
                                case ColumnName.COL_TIMECODE:
                                    m_InfoValue = _Reader.GetValue(GetIndexColumnName(_CurrCol.Field[0].Name, _ColumnPosition)).ToString();
                                    try
                                    {
                                        TimeCode tmpTC = new TimeCode();
                                        tmpTC.FromDB(System.Convert.ToUInt64(m_InfoValue));
                                        m_InfoValue = tmpTC.ToString();
                                    }
                                    catch
                                    {
                                        m_InfoValue = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                    }
                                    m_NewData.Datas.Add(_CurrCol.Name.ToString(), m_InfoValue);
                                    break;
                                // Same numeric time-code source as COL_TIMECODE, but only the date
                                // part is shown, through ToDateTime and DateTimeToDateString.
                                case ColumnName.COL_DATETIME:
                                    m_InfoValue = _Reader.GetValue(GetIndexColumnName(_CurrCol.Field[0].Name, _ColumnPosition)).ToString();
                                    try
                                    {
                                        TimeCode tmpTC = new TimeCode();
                                        tmpTC.FromDB(System.Convert.ToUInt64(m_InfoValue));
                                        m_InfoValue = RenlaNix.CUtilities.CUtil.DateTimeToDateString(tmpTC.ToDateTime());
                                    }
                                    catch
                                    {
                                        m_InfoValue = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                    }
                                    m_NewData.Datas.Add(_CurrCol.Name.ToString(), m_InfoValue);
                                    break;
                                // The cell shows the colour's name rather than a colour. For
                                // example "0" gives an empty cell, while text that byte.Parse
                                // rejects, such as "300" (overflow) or an empty DBNull string, is
                                // caught and also gives an empty cell.
                                case ColumnName.COL_HIGHLIGHT:
                                    m_InfoValue = _Reader.GetValue(GetIndexColumnName(_CurrCol.Field[0].Name, _ColumnPosition)).ToString();
                                    try
                                    {
                                        highColor = byte.Parse(m_InfoValue);
                                        if (highColor > 0)
                                        {
                                            m_InfoValue = IpdColors.GetLogColorName((CIPRemoteConstants.LogColor)highColor);
                                        }
                                        else
                                            m_InfoValue = "";
                                    }
                                    catch
                                    {
                                        m_InfoValue = "";
                                    }
                                    m_NewData.Datas.Add(_CurrCol.Name.ToString(), m_InfoValue);
                                    break;

                                // The TC in/out pairs repeat the two patterns above: the plain
                                // variants format the time code, and the _DATE variants keep only
                                // the date, with DBCLIENT_N_A on any conversion failure.
                                case ColumnName.COL_TC_IN:
                                    m_InfoValue = _Reader.GetValue(GetIndexColumnName(_CurrCol.Field[0].Name, _ColumnPosition)).ToString();
                                    try
                                    {
                                        TimeCode tmpTC = new TimeCode();
                                        tmpTC.FromDB(System.Convert.ToUInt64(m_InfoValue));
                                        m_InfoValue = tmpTC.ToString();
                                    }
                                    catch
                                    {
                                        m_InfoValue = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                    }
                                    m_NewData.Datas.Add(_CurrCol.Name.ToString(), m_InfoValue);
                                    break;
                                case ColumnName.COL_TC_IN_DATE:
                                    m_InfoValue = _Reader.GetValue(GetIndexColumnName(_CurrCol.Field[0].Name, _ColumnPosition)).ToString();
                                    try
                                    {
                                        TimeCode tmpTC = new TimeCode();
                                        tmpTC.FromDB(System.Convert.ToUInt64(m_InfoValue));
                                        m_InfoValue = RenlaNix.CUtilities.CUtil.DateTimeToDateString(tmpTC.ToDateTime());
                                    }
                                    catch
                                    {
                                        m_InfoValue = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                    }
                                    m_NewData.Datas.Add(_CurrCol.Name.ToString(), m_InfoValue);
                                    break;
                                case ColumnName.COL_TC_OUT:
                                    m_InfoValue = _Reader.GetValue(GetIndexColumnName(_CurrCol.Field[0].Name, _ColumnPosition)).ToString();
                                    try
                                    {
                                        TimeCode tmpTC = new TimeCode();
                                        tmpTC.FromDB(System.Convert.ToUInt64(m_InfoValue));
                                        m_InfoValue = tmpTC.ToString();
                                    }
                                    catch
                                    {
                                        m_InfoValue = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                    }
                                    m_NewData.Datas.Add(_CurrCol.Name.ToString(), m_InfoValue);
                                    break;
                                case ColumnName.COL_TC_OUT_DATE:
                                    m_InfoValue = _Reader.GetValue(GetIndexColumnName(_CurrCol.Field[0].Name, _ColumnPosition)).ToString();
                                    try
                                    {
                                        TimeCode tmpTC = new TimeCode();
                                        tmpTC.FromDB(System.Convert.ToUInt64(m_InfoValue));
                                        m_InfoValue = RenlaNix.CUtilities.CUtil.DateTimeToDateString(tmpTC.ToDateTime());
                                    }
                                    catch
                                    {
                                        m_InfoValue = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                    }
                                    m_NewData.Datas.Add(_CurrCol.Name.ToString(), m_InfoValue);
                                    break;

                                // The creation timestamp is converted with Convert.ToDateTime with
                                // no local try, so a value it cannot convert ends in the outer
                                // catch and the row is returned as null.
                                case ColumnName.COL_CREATE_TIMESTAMP:
                                    m_InfoValue = RenlaNix.CUtilities.CUtil.DateTimeToDateString(Convert.ToDateTime(_Reader.GetValue(GetIndexColumnName(_CurrCol.Field[0].Name, _ColumnPosition))));
                                    m_NewData.Datas.Add(_CurrCol.Name.ToString(), m_InfoValue);
                                    break;
                                // The attention value selects an icon from ImageList32x32. The
                                // cell holds an image array, or null for 0.
                                case ColumnName.COL_ATTENTION:
                                    Image[] img = new Image[1];
                                    Int32 _Value = Convert.ToInt32(_Reader.GetValue(GetIndexColumnName(_CurrCol.Field[0].Name, _ColumnPosition)).ToString());
                                    // 0 stores a null array and 1 to 3 each pick one image. Any
                                    // other number leaves a one-element array whose entry is null.
                                    // Text that Convert.ToInt32 cannot parse, including DBNull,
                                    // ends the row in the outer catch.
                                    switch (_Value)
                                    {
                                        case 0:
                                            img = null;
                                            break;
                                        case 1:
                                            img[0] = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[29];
                                            break;
                                        case 2:
                                            img[0] = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[31];
                                            break;
                                        case 3:
                                            img[0] = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[33];
                                            break;
                                    }
                                    m_NewData.Datas.Add(_CurrCol.Name.ToString(), img);
                                    break;
                                // Every field of the column is joined with a trailing space, so
                                // fields "A" and "B" give "A B ". When all fields are empty the
                                // localized DBCLIENT_XT_GENERIC_USER text is shown instead.
                                case ColumnName.COL_DISTRIBUTOR:
                                    m_InfoValue = "";
                                    foreach(ColumnField _Cf in _CurrCol.Field)
                                    {
                                        m_InfoValue += _Reader.GetValue(GetIndexColumnName(_Cf.Name, _ColumnPosition)).ToString() + " ";
                                    }
                                    if (m_InfoValue.Trim() == "")
                                        m_InfoValue = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_XT_GENERIC_USER");
                                    m_NewData.Datas.Add(_CurrCol.Name.ToString(), m_InfoValue);
                                    break;
                                // Other keyword columns join all their fields the same way,
                                // keeping the trailing space and with no fallback text.
                                default:
                                    m_InfoValue = "";
                                    foreach (ColumnField _Cf in _CurrCol.Field)
                                    {
                                        m_InfoValue += _Reader.GetValue(GetIndexColumnName(_Cf.Name, _ColumnPosition)).ToString() + " ";
                                    }
                                    m_NewData.Datas.Add(_CurrCol.Name.ToString(), m_InfoValue);
                                    break;
                            }
                        }
                        else if (!m_NewData.Datas.ContainsKey(_CurrCol.Name.ToString()))
                        {
                            // A user-field column is decoded only when its name is not already a
                            // key in Datas, so the first column with a given name sets the cell.
                            m_NewData.Datas.Add(_CurrCol.Name.ToString(), DecodeUserfield(_Reader, (UserfieldColumn)_CurrCol, _ColumnPosition));
                        }
                    }
                return m_NewData;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataClassBase.m_LogType, ex);
                // Callers receive null rather than a partial row whenever any step above throws.
                return null;
            }
        }

        /// <summary>
        /// Loads the image whose path is in _ColumnName and returns a new 32-bit ARGB copy. When
        /// the file is missing or cannot be loaded, it falls back to the first image of
        /// imageList128x98, which the default flag allows when no path is usable. CreateRowByReader
        /// always passes true. Errors are logged and give null.
        /// </summary>
        private Bitmap GetThumbnail(SqlDataReader _Reader, string _ColumnName, bool _isDefaultThumbnail, Dictionary<String, Int32> _ColumnPosition)
        {
            Bitmap finalBitmap = null;
            Graphics g = null;
            Bitmap loadBitmap = null;
            try
            {
                String tctcfilepath = _Reader.GetValue(GetIndexColumnName(_ColumnName, _ColumnPosition)).ToString();

                // An empty path or one that CPing.Ping.FileExist reports as absent skips the file
                // load and goes to the default branch.
                if (tctcfilepath != "" && RenlaNix.CPing.Ping.FileExist(tctcfilepath))
                {
                    try
                    {
                        loadBitmap = new Bitmap(tctcfilepath);
                        // _isDefaultThumbnail is a by-value parameter, so clearing it here changes
                        // nothing outside this method.
                        _isDefaultThumbnail = false;
                    }
                    catch (Exception ex)
                    {
                        // A file that exists but cannot be read as a bitmap is logged and replaced
                        // by the default image.
                        CLog.Log.AddException(DataClassBase.m_LogType, ex);
                        // use default image
                        loadBitmap = new Bitmap(LorviDor.IpdImages.ipdImage.imageList128x98.Images[0]);
                    }
                }
                else
                {
                    if (_isDefaultThumbnail)
                    {
                        // use default image
                        loadBitmap = new Bitmap(LorviDor.IpdImages.ipdImage.imageList128x98.Images[0]);
                    }
                }
                // The image is copied into a new bitmap so that the returned object does not
                // depend on loadBitmap, which the finally block disposes.
                finalBitmap = new Bitmap(loadBitmap.Width, loadBitmap.Height, PixelFormat.Format32bppArgb);
                g = Graphics.FromImage(finalBitmap);
                // The new surface is first filled with fully transparent black, so areas the drawn
                // image leaves uncovered stay transparent.
                using (SolidBrush clearBrush = new SolidBrush(Color.FromArgb(0, 0, 0, 0)))
                    g.FillRectangle(clearBrush, new Rectangle(0, 0, loadBitmap.Width, loadBitmap.Height));
                if (loadBitmap != null)
                    g.DrawImage(loadBitmap, 0, 0, loadBitmap.Width, loadBitmap.Height);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataClassBase.m_LogType, ex);
                finalBitmap = null;
            }
            finally
            {
                // The Graphics object and the loaded bitmap are disposed on every path, but
                // finalBitmap is not, because ownership passes to the caller.
                if (g != null)
                {
                    g.Dispose();
                    g = null;
                }
                if (loadBitmap != null)
                {
                    loadBitmap.Dispose();
                    loadBitmap = null;
                }
            }
            return finalBitmap;
        }

        /// <summary>
        /// Returns the distinct asset IDs shown under log _Id, in query order, or null when none
        /// are found or the query fails. Two different queries are built. If any column in
        /// _SonListColumn carries a sort order, a three-part union is wrapped in an outer select
        /// and sorted by those columns. Otherwise a positional union is used with a fixed sort.
        /// </summary>
        public override int[] GetListSon(int _Id, ListColumn _SonListColumn)
        {
            string request = "";
            ArrayList list = new ArrayList();
            CIpRemoteDb.CIpRemoteDb dbLink = null;
            SqlDataReader m_Reader = null;

            try
            {
                dbLink = new CIpRemoteDb.CIpRemoteDb("GetListSon", DataClassBase.m_LogType);

                // First part: assets linked to the log through LogAsset that have at least one
                // asset item passing the online/status filter and AssetItemClause. The whole union
                // sits inside the outer IN (...), which is closed after the third part.
                request = "SELECT Asset.ID FROM Asset LEFT OUTER JOIN LogSheetAsset ON Asset.ID = LogSheetAsset.AssetID WHERE Asset.ID IN ( ";
                request += "SELECT LogAsset.AssetID FROM LogAsset, Asset WHERE LogAsset.LogID = @1 AND LogAsset.AssetID = Asset.ID AND EXISTS (  SELECT 0   FROM AssetItem   WHERE AssetID = Asset.ID ";
                // With ShowOffline, an item qualifies if it is online or has Type 2 and a Status
                // below 128. Without it, the item must be online with Status 1. The same choice is
                // repeated for every part of both queries.
                if (m_PluginFather.m_View.ShowOffline)
                {
                    request += "AND (AssetItem.OnLine = 1 OR (AssetItem.Type = 2 AND AssetItem.Status < 128 )) ";
                }
                else
                {
                    request += "AND AssetItem.OnLine = 1 AND AssetItem.Status = 1 ";
                }
                request += " AND " + UserManager.CUserManager.UserManager.AssetItemClause + ") ";
                // Second part: items whose asset is linked both to the log (LogAsset) and to the
                // log's sheet (LogSheetAsset).
                request += "UNION ";
                request += "SELECT AssetItem.AssetID FROM AssetItem, LogSheetAsset, LogAsset, Log WHERE  Log.ID = @1 AND LogAsset.LogID = Log.ID AND LogSheetAsset.LogsheetID = Log.LogSheetID AND LogSheetAsset.AssetID = AssetItem.AssetID AND LogAsset.AssetID = AssetItem.AssetID ";
                if (m_PluginFather.m_View.ShowOffline)
                {
                    request += "AND (AssetItem.OnLine = 1 OR (AssetItem.Type = 2 AND AssetItem.Status < 128 )) ";
                }
                else
                {
                    request += "AND AssetItem.OnLine = 1 AND AssetItem.Status = 1 ";
                }
                request += "   AND " + UserManager.CUserManager.UserManager.AssetItemClause + " ";
                request += "UNION ";
                // Third part: items with IsTrain = 1 whose SourceLouthID matches a media item of
                // media listed in LogsheetRelevantMedia for the log's sheet.
                request += "SELECT AssetItem.AssetID FROM AssetItem, Log, Media, MediaItem, LogsheetRelevantMedia WHERE Log.ID = @1 AND LogsheetRelevantMedia.LogsheetID = Log.LogsheetID AND Media.ID = LogsheetRelevantMedia.MediaID AND MediaItem.MediaID = Media.ID AND AssetItem.SourceLouthID = MediaItem.LouthID AND AssetItem.IsTrain = 1 ";
                if (m_PluginFather.m_View.ShowOffline)
                {
                    request += "AND (AssetItem.OnLine = 1 OR (AssetItem.Type = 2 AND AssetItem.Status < 128 )) ";
                }
                else
                {
                    request += "AND AssetItem.OnLine = 1 AND AssetItem.Status = 1 ";
                }
                request += "AND " + UserManager.CUserManager.UserManager.AssetItemClause;
                // The correlated NOT EXISTS drops any such media item whose media is also reached
                // from the log's own sheet assets through the miFile/miTrain links, under the same
                // filters.
                request += "AND NOT EXISTS (  SELECT 0   FROM MediaItem mi2   WHERE mi2.MediaID IN (    SELECT mLS.ID     FROM LogSheetAsset, LogAsset, AssetItem aiLS, MediaItem miFile, MediaItem miTrain, Media mLS     WHERE   LogAsset.LogID = @1     AND LogAsset.AssetID = aiLS.AssetID     AND LogSheetAsset.LogsheetID = Log.LogSheetID     AND aiLS.AssetID=LogSheetAsset.AssetID     AND miFile.ID=aiLS.MediaItemID     AND miTrain.LouthID=aiLS.SourceLouthID     AND miTrain.MediaID=mLS.ID     AND " + UserManager.CUserManager.UserManager.AssetItemClause + "     AND mi2.ID = MediaItem.ID ";
                if (m_PluginFather.m_View.ShowOffline)
                {
                    request += "    AND (aiLS.OnLine = 1 OR (aiLS.Type = 2 AND aiLS.Status < 128 ))) ";
                }
                else
                {
                    request += "    AND aiLS.OnLine = 1 AND aiLS.Status = 1) ";
                }
                request += ")";
                request += ") ";
                // hasOrder records whether ORDER BY has been written, so the keyword appears once
                // even when several columns are sorted.
                Boolean hasOrder = false;
                // A single ORDER BY lists every column that has a sort order.
                foreach (Column tempCol in _SonListColumn)
                {
                    if (tempCol.Order != CIPRemoteConstants.ColumnOrder.COL_ORDER_NONE)
                    {
                        if (!hasOrder)
                            request += " ORDER BY ";
                        foreach (ColumnField _Cf in tempCol.Field)
                        {
                            // A comma is needed only after a previous sort term: " ORDER BY " ends
                            // with a space and takes none, but " ASC" or " DESC" does not. For
                            // example, two ascending fields give " ORDER BY T.A ASC, T.B ASC".
                            if (!request.EndsWith(" "))
                            {
                                request += ", "; // we already have some column order,  separate column with coma
                            }
                            if (_Cf.Function != "")
                            {
                                // Only the text before the first space is kept, so a function such
                                // as "MAX(x) alias" sorts by "MAX(x)". A space at index 0 fails
                                // the > 0 test and keeps the whole text.
                                if (_Cf.Function.IndexOf(" ") > 0)
                                    request += _Cf.Function.Substring(0, _Cf.Function.IndexOf(" "));
                                else
                                    request += _Cf.Function;
                            }
                            else if (_Cf.Name.IndexOf(" ") > 0)
                            {
                                // A field name is qualified with its table. Any text after the
                                // first space in the name is dropped, in the same way as for
                                // functions.
                                request += _Cf.Table + "." + _Cf.Name.Substring(0, _Cf.Name.IndexOf(" "));
                            }
                            else
                                request += _Cf.Table + "." + _Cf.Name;
                            // Every field of a column takes that column's direction. Any order
                            // other than COL_ORDER_DESC, including COL_ORDER_INCREASE, sorts
                            // ascending.
                            if (tempCol.Order == CIPRemoteConstants.ColumnOrder.COL_ORDER_DESC)
                            {
                                request += " DESC";
                            }
                            else
                            {
                                request += " ASC";
                            }
                        }
                        hasOrder = true;
                    }
                }
                // With no sorted column, the query built above is discarded and replaced by a
                // union that carries its own sort keys.
                if (!hasOrder)
                {
                    request = "";
                    // Position 1 rows are the sheet-and-log items and the relevant-media train
                    // items. They carry the storage's NumUser, the media item's Camera and the
                    // asset's LimitDuration, so the final ORDER BY can sort on them.
                    request += "SELECT AssetItem.AssetID,1 As Pos, AssetItem.Name, (SELECT NumUser FROM Storage WHERE ID=MediaItem.StorageID) NumUser, MediaItem.Camera, Asset.LimitDuration FROM AssetItem, LogSheetAsset, LogAsset, Log, MediaItem, Asset WHERE  Log.ID = @1 AND MediaItem.LouthID = AssetItem.SourceLouthID AND LogAsset.LogID = Log.ID AND LogSheetAsset.LogsheetID = Log.LogSheetID AND LogSheetAsset.AssetID = AssetItem.AssetID AND Asset.ID = AssetItem.AssetID AND LogAsset.AssetID = AssetItem.AssetID ";
                    if (m_PluginFather.m_View.ShowOffline)
                    {
                        request += "  AND (AssetItem.OnLine = 1 OR (AssetItem.Type = 2 AND AssetItem.Status < 128 )) ";
                    }
                    else
                    {
                        request += "  AND AssetItem.OnLine = 1 AND AssetItem.Status = 1 ";
                    }
                    request += "AND " + UserManager.CUserManager.UserManager.AssetItemClause + " ";
                    request += "UNION ";
                    request += "SELECT AssetItem.AssetID, 1 As Pos, AssetItem.Name , (SELECT NumUser FROM Storage WHERE ID=MediaItem.StorageID) NumUser, MediaItem.Camera, Asset.LimitDuration FROM AssetItem, Log, Media, MediaItem, LogsheetRelevantMedia, Asset WHERE Log.ID = @1 AND LogsheetRelevantMedia.LogsheetID = Log.LogsheetID AND Asset.ID = AssetItem.AssetID AND Media.ID = LogsheetRelevantMedia.MediaID AND MediaItem.MediaID = Media.ID AND AssetItem.SourceLouthID = MediaItem.LouthID AND AssetItem.IsTrain = 1 ";
                    if (m_PluginFather.m_View.ShowOffline)
                    {
                        request += "  AND (AssetItem.OnLine = 1 OR (AssetItem.Type = 2 AND AssetItem.Status < 128 )) ";
                    }
                    else
                    {
                        request += "  AND AssetItem.OnLine = 1 AND AssetItem.Status = 1 ";
                    }
                    request += "AND " + UserManager.CUserManager.UserManager.AssetItemClause;
                    request += "AND NOT EXISTS (   SELECT 0   FROM MediaItem mi2   WHERE mi2.MediaID IN (    SELECT mLS.ID     FROM LogSheetAsset, LogAsset, AssetItem aiLS, MediaItem miFile, MediaItem miTrain, Media mLS     WHERE LogAsset.LogID = @1     AND LogAsset.AssetID = aiLS.AssetID     AND LogSheetAsset.LogsheetID = Log.LogSheetID     AND aiLS.AssetID=LogSheetAsset.AssetID     AND miFile.ID=aiLS.MediaItemID     AND miTrain.LouthID=aiLS.SourceLouthID     AND miTrain.MediaID=mLS.ID ";
                    if (m_PluginFather.m_View.ShowOffline)
                    {
                        request += "  AND (aiLS.OnLine = 1 OR (aiLS.Type = 2 AND aiLS.Status < 128 )) ";
                    }
                    else
                    {
                        request += "  AND aiLS.OnLine = 1 AND aiLS.Status = 1 ";
                    }
                    request += "    AND " + UserManager.CUserManager.UserManager.AssetItemClause + "   )   AND mi2.ID = MediaItem.ID ) ";
                    request += "UNION ";
                    // Position 2 rows are the log's own assets that have a qualifying item, with
                    // constant 0 and 'A' filling the NumUser and Camera slots.
                    request += "SELECT LogAsset.AssetID, 2 As Pos, Asset.Name,0,'A', Asset.LimitDuration FROM LogAsset, Asset WHERE LogAsset.LogID = @1 AND LogAsset.AssetID = Asset.ID AND EXISTS (  SELECT 0   FROM AssetItem   WHERE AssetID = Asset.ID ";
                    if (m_PluginFather.m_View.ShowOffline)
                    {
                        request += "  AND (AssetItem.OnLine = 1 OR (AssetItem.Type = 2 AND AssetItem.Status < 128 )) ";
                    }
                    else
                    {
                        request += "  AND AssetItem.OnLine = 1 AND AssetItem.Status = 1 ";
                    }
                    request += "  AND " + UserManager.CUserManager.UserManager.AssetItemClause + " ) ";
                    // Position 1 rows come first. If an asset appears at both positions, the
                    // duplicate check below keeps it at its position-1 place.
                    request += " ORDER BY Pos, NumUser, Camera, Name, LimitDuration desc";
                }

                // _Id is the only parameter value passed, and every part of both queries refers to
                // it as @1. Rows are read only when Select reports OK and returns a reader.
                if (dbLink.Select(ref m_Reader, request,
                      new object[] { _Id }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && m_Reader != null)
                {
                    while (m_Reader.Read())
                    {
                        // The same asset can come back from several union parts or join rows, so
                        // only its first appearance is kept. This preserves the sort order.
                        if (!list.Contains(m_Reader.GetInt32(0)))
                        {
                            list.Add(m_Reader.GetInt32(0));
                        }
                    }
                    m_Reader.Close();
                    m_Reader = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataClassBase.m_LogType, ex);
                // A failure anywhere in the query clears the list, so the caller gets null rather
                // than a partial set.
                list.Clear();
            }
            finally
            {
                // The finally block closes the reader and destroys dbLink even after an error. Its
                // own exceptions are logged so they cannot hide the result.
                try
                {
                    if (m_Reader != null)
                    {
                        m_Reader.Close();
                        m_Reader = null;
                    }
                    if (dbLink != null)
                    {
                        dbLink.Destroy();
                        dbLink = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(DataClassBase.m_LogType, ex);
                }
            }

            // An empty result is reported as null, not as an empty array.
            if (list.Count == 0)
            {
                return null;
            }
            return (Int32[])list.ToArray(typeof(Int32));
        }
        #endregion
        #region Overriden methods

		/// <summary>
		/// Change the datagridview colum appereance on this hiearchical level (depending previous one due to dependent profiles)
		/// </summary>
        public override void SetDisplayMode(CIPRemoteConstants.PluginDisplayMode _mode)
        {
            // found is set only when the existing list was adjusted in place. Otherwise the list
            // is rebuilt from defaults.
            Boolean found = false;
            try
            {
                // A call with the current mode on an existing list skips the in-place path and
                // reaches the rebuild below.
                if (m_DisplayMode != _mode || this.m_ColumnsList == null)
                {
                    if (m_ColumnsList != null)
                    {
                        switch (_mode)
                        {
                            case CIPRemoteConstants.PluginDisplayMode.NAVIGATION:
                                // Thumbnail removal applies only when leaving PRESENTATION. Any
                                // other previous mode, or a list with no thumbnail column, falls
                                // through to the rebuild.
                                if (m_DisplayMode != CIPRemoteConstants.PluginDisplayMode.PRESENTATION) break;
                                for (int i = 0; i < m_ColumnsList.Count; i++)
                                {
                                    // Only the first thumbnail column is removed; the loop stops
                                    // as soon as it finds one.
                                    if (m_ColumnsList[i].ColumnName == ColumnName.COL_THUMBNAIL)
                                    {
                                        m_ColumnsList.RemoveAt(i);
                                        found = true;
                                    }
                                    if (found) break;
                                }
                                break;
                            case CIPRemoteConstants.PluginDisplayMode.PRESENTATION:
                                // Entering PRESENTATION from NAVIGATION puts the thumbnail back at
                                // index 0, where GetDefaultListColumn places it.
                                if (m_DisplayMode == CIPRemoteConstants.PluginDisplayMode.NAVIGATION)
                                {
                                    this.m_ColumnsList.Insert(0, ColumnFactory.GetColumn(ColumnName.COL_THUMBNAIL, m_Level, m_Type, true));
                                    found = true;
                                }
                                break;
                        }
                    }
                }
                // A rebuild disposes the old list before replacing it, so changes made to that
                // list are lost.
                if (!found)
                {
                    if (this.m_ColumnsList != null)
                    {
                        this.m_ColumnsList.Dispose();
                        this.m_ColumnsList = null;
                    }
                    this.m_ColumnsList = GetDefaultListColumn(_mode, true);
                }
                // The new mode is recorded even when the rebuild failed and left m_ColumnsList
                // null.
                m_DisplayMode = _mode;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataClassBase.m_LogType, ex);
            }
        }
        
        /// <summary>
        /// Every child of a log is an asset item, whatever the ID.
        /// </summary>
        public override CIPRemoteConstants.GridElementType GetTypeSon(int _id)
        {
            return CIPRemoteConstants.GridElementType.ASSET_ITEM;
        }

        /// <summary>
        /// Builds the log level's column set in a fixed order, with the thumbnail first in
        /// PRESENTATION mode only. When this is level 0 of an IPLogger grid, the log sheet's
        /// user-field columns are added as well. Any error is logged and gives null.
        /// </summary>
        public override ListColumn GetDefaultListColumn(CIPRemoteConstants.PluginDisplayMode _mode, Boolean _ApplyMode)
        {
            Column _MyCol;
            Column _SisterCol;
            ListColumn _Lst = null;

            try
            {
                _Lst = new ListColumn(m_Level, m_Type, true);
                if (_mode == CIPRemoteConstants.PluginDisplayMode.PRESENTATION)
                {
                    _Lst.Add(ColumnFactory.GetColumn(ColumnName.COL_THUMBNAIL, m_Level, m_Type, true));
                }
                Column _TCInCol = ColumnFactory.GetColumn(ColumnName.COL_TC_IN, m_Level, m_Type, true);
                // TC in is the only default column with a sort order, ascending.
                _TCInCol.Order = CIPRemoteConstants.ColumnOrder.COL_ORDER_INCREASE;
                _Lst.Add(_TCInCol);
                _Lst.Add(ColumnFactory.GetColumn(ColumnName.COL_TC_IN_DATE, m_Level, m_Type, false));
                _Lst.Add(ColumnFactory.GetColumn(ColumnName.COL_TC_OUT, m_Level, m_Type, false));
                _Lst.Add(ColumnFactory.GetColumn(ColumnName.COL_TC_OUT_DATE, m_Level, m_Type, false));
                _Lst.Add(ColumnFactory.GetColumn(ColumnName.COL_TIMECODE, m_Level, m_Type, false));
                _Lst.Add(ColumnFactory.GetColumn(ColumnName.COL_DATETIME, m_Level, m_Type, false));
                _Lst.Add(ColumnFactory.GetColumn(ColumnName.COL_COMMENT, m_Level, m_Type, true));

                _Lst.Add(ColumnFactory.GetColumn(ColumnName.COL_ATTENTION, m_Level, m_Type, true));
                _Lst.Add(ColumnFactory.GetColumn(ColumnName.COL_HIGHLIGHT, m_Level, m_Type, true));

                _MyCol = ColumnFactory.GetColumn(ColumnName.COL_UPDATE_USER, m_Level, m_Type, true);
                _SisterCol = ColumnFactory.GetColumn(ColumnName.COL_ID_UPDATE_USER, m_Level, m_Type, true);
                // Each pair of columns is linked in both directions through SisterColumn, so
                // either one can reach the other.
                _MyCol.SisterColumn = _SisterCol;
                _SisterCol.SisterColumn = _MyCol;
                _Lst.Add(_MyCol);
                _Lst.Add(_SisterCol);

                _MyCol = ColumnFactory.GetColumn(ColumnName.COL_UPDATE_TIMESTAMP, m_Level, m_Type, true);
                _SisterCol = ColumnFactory.GetColumn(ColumnName.COL_UPDATE_TIMESTAMP_2, m_Level, m_Type, true);
                _MyCol.SisterColumn = _SisterCol;
                _SisterCol.SisterColumn = _MyCol;

                _Lst.Add(_MyCol);
                _Lst.Add(_SisterCol);

                _Lst.Add(ColumnFactory.GetColumn(ColumnName.COL_NB_REFERENCED_ASSET, m_Level, m_Type, false));

                _Lst.Add(ColumnFactory.GetColumn(ColumnName.COL_CREATION_USER, m_Level, m_Type, false));
                _Lst.Add(ColumnFactory.GetColumn(ColumnName.COL_ID_CREATION_USER, m_Level, m_Type, false));
                _Lst.Add(ColumnFactory.GetColumn(ColumnName.COL_CREATE_TIMESTAMP, m_Level, m_Type, false));
                _Lst.Add(ColumnFactory.GetColumn(ColumnName.COL_CREATE_TIMESTAMP_2, m_Level, m_Type, false));

                _Lst.Add(ColumnFactory.GetColumn(ColumnName.COL_DISTRIBUTOR, m_Level, m_Type, false));
                _Lst.Add(ColumnFactory.GetColumn(ColumnName.COL_DISTRIBUTOR_DEL_DATE, m_Level, m_Type, false));
                _Lst.Add(ColumnFactory.GetColumn(ColumnName.COL_DISTRIBUTOR_STATUS, m_Level, m_Type, false));
                

                // The log sheet is loaded by the ID in m_PluginFather.m_IDGroup; if LoadFromDB
                // fails, the list keeps only the fixed columns.
                if(m_Level == 0 && m_PluginFather.m_View.InstanceType == InstanceGridType.IPLogger)
                {
                    // IPLogger only
                    // Load LogSheet profile
                    Logsheet currLog = new Logsheet();
                    currLog.ID.Value = m_PluginFather.m_IDGroup;
                    if(currLog.LoadFromDB(false))
                    {
                        // Each profile's user fields are added only when its ID is set and
                        // positive. AKProfileID columns are typed LOG and ProfileID columns are
                        // typed RELEVANT_MEDIA.
                        if (!currLog.AKProfileID.IsNull && currLog.AKProfileID.Value > 0)
                            this.DisplayUF(new int[] {currLog.AKProfileID.Value}, _Lst, true, CIPRemoteConstants.GridElementType.LOG);
                        if (!currLog.ProfileID.IsNull && currLog.ProfileID.Value > 0)
                            this.DisplayUF(new int[] { currLog.ProfileID.Value }, _Lst, false, CIPRemoteConstants.GridElementType.RELEVANT_MEDIA);
                        
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataClassBase.m_LogType, ex);
                _Lst = null;
            }
            return _Lst;
        }
        /// <summary>
        ///     Override this method to add specialized columns (ex: in narration : Log.CrawlEndTC)
        /// </summary>
        protected override string AddSpecialColumn(string _Request, List<string> _ListFrom, List<string> _ListWhere)
        {
            // Appends HighlightColor of m_maintTableName to the select list unless the request
            // text already names it. This gives the HighlightColor lookup in CreateRowByReader a
            // column to find. If an error occurs, it is logged and the request is returned
            // unchanged.
            string _Result = _Request;
            try
            {
                // This is a plain substring test on the whole request, so the column is skipped
                // whenever that text appears anywhere in it.
                if (!_Request.Contains(this.m_maintTableName + ".HighlightColor"))
                    _Result += ", " + this.m_maintTableName + ".HighlightColor ";
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataClassBase.m_LogType, ex);
            }
            return _Result;
        }
        #endregion
    }
}
