/*
 * Supplies the grid level that shows playlist items from the PlaylistItem table. The constructor
 * builds the default column list and loads the icons used to draw flag modes, key types, key
 * positions and gang list ids. AddSpecialColumn appends a VideoFormat subquery to the request.
 * CreateRowByReader first derives the row's video format from that value, then uses it to turn
 * stored durations into timecode text while turning each visible column into text or an array of
 * icons. Columns that do not come from CIP are decoded as user fields. Playlist items have no
 * children at this level, and Dispose releases the icons before the base class.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using IpdDataObject;
using LanlaVo;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using LoggingManager;

namespace IpdDataGridControl
{
    public class DataClassPlaylist : DataClassBase
    {
        /// <summary>
        /// Icons loaded once in the constructor and reused for every row built by
        /// CreateRowByReader. Dispose releases them.
        /// </summary>
        System.Drawing.Image m_icoFill = null;
        System.Drawing.Image m_icoKey = null;
        System.Drawing.Image m_icoGang = null;
        /// <summary>
        /// m_ico0 to m_ico9 are the digit icons, used both for key positions and for each character
        /// of a gang list id.
        /// </summary>
        System.Drawing.Image m_ico0 = null;
        System.Drawing.Image m_ico1 = null;
        System.Drawing.Image m_ico2 = null;
        System.Drawing.Image m_ico3 = null;
        System.Drawing.Image m_ico4 = null;
        System.Drawing.Image m_ico5 = null;
        System.Drawing.Image m_ico6 = null;
        System.Drawing.Image m_ico7 = null;
        System.Drawing.Image m_ico8 = null;
        System.Drawing.Image m_ico9 = null;
        /// <summary>
        /// m_icoHi and m_icoLo stand for the VIDEO and AUDIO flag modes.
        /// </summary>
        System.Drawing.Image m_icoHi = null;
        System.Drawing.Image m_icoLo = null;

        /// <summary>
        /// Sets the key column and table, builds the columns, then loads the icons by position from
        /// the shared image lists. If an exception occurs it is logged, and the icons not yet
        /// loaded stay null.
        /// </summary>
        public DataClassPlaylist(int _level, bool _isLastLevel, RenlaNix.CIPRemoteConstants.PluginDisplayMode _displayMode, int _DisplayOrder, PluginGrid _PluginFather)
            : base(_level, _isLastLevel, _displayMode, RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST, _DisplayOrder, _PluginFather)
        {
            try
            {
                // field which will be key in table.
                m_PKName = "ID";

                // The name of the table
                m_maintTableName = "PlaylistItem";

                // Gets column lists
                m_ColumnsList = GetDefaultListColumn(_displayMode, true);

                // Get icons from resources
                m_icoFill = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[278];
                m_icoKey = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[279];
                m_icoGang = LorviDor.IpdImages.ipdImage.ImageList24x24.Images[3];

                m_ico0 = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[237];
                m_ico1 = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[238];
                m_ico2 = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[239];
                m_ico3 = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[240];
                m_ico4 = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[241];
                m_ico5 = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[242];
                m_ico6 = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[243];
                m_ico7 = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[244];
                m_ico8 = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[245];
                m_ico9 = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[246];

                // The flag-mode icons come from the 32x32 list; the others come from the 16x16 and
                // 24x24 lists.
                m_icoHi = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[61];
                m_icoLo = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[62];
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

        }


        /// <summary>
        /// Disposes each icon and clears its field before calling base.Dispose. Because of the null
        /// checks, a second call finds every field null and skips it.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (m_icoFill != null)
                {
                    m_icoFill.Dispose();
                    m_icoFill = null;
                }
                if (m_icoKey != null)
                {
                    m_icoKey.Dispose();
                    m_icoKey = null;
                }

                if (m_icoGang != null)
                {
                    m_icoGang.Dispose();
                    m_icoGang = null;
                }


                if (m_ico0 != null)
                {
                    m_ico0.Dispose();
                    m_ico0 = null;
                }
                if (m_ico1 != null)
                {
                    m_ico1.Dispose();
                    m_ico1 = null;
                }
                if (m_ico2 != null)
                {
                    m_ico2.Dispose();
                    m_ico2 = null;
                }
                if (m_ico3 != null)
                {
                    m_ico3.Dispose();
                    m_ico3 = null;
                }
                if (m_ico4 != null)
                {
                    m_ico4.Dispose();
                    m_ico4 = null;
                }
                if (m_ico5 != null)
                {
                    m_ico5.Dispose();
                    m_ico5 = null;
                }
                if (m_ico6 != null)
                {
                    m_ico6.Dispose();
                    m_ico6 = null;
                }
                if (m_ico7 != null)
                {
                    m_ico7.Dispose();
                    m_ico7 = null;
                }
                if (m_ico8 != null)
                {
                    m_ico8.Dispose();
                    m_ico8 = null;
                }
                if (m_ico9 != null)
                {
                    m_ico9.Dispose();
                    m_ico9 = null;
                }
                if (m_icoHi != null)
                {
                    m_icoHi.Dispose();
                    m_icoHi = null;
                }
                if (m_icoLo != null)
                {
                    m_icoLo.Dispose();
                    m_icoLo = null;
                }

                base.Dispose();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

        }


        /// <summary>
        /// Changing the display mode does nothing on this level; the columns stay as they were
        /// built.
        /// </summary>
        public override void SetDisplayMode(RenlaNix.CIPRemoteConstants.PluginDisplayMode _mode)
        {
        }

        /// <summary>
        /// Builds the default playlist columns in a fixed order, which the trailing number comments
        /// count. The last argument to GetColumn is set per column and passed through as is.
        /// Returns null on any failure.
        /// </summary>
        public override ListColumn GetDefaultListColumn(RenlaNix.CIPRemoteConstants.PluginDisplayMode _mode, bool _ApplyMode)
        {
            ListColumn returnValue = null;
            Column columnPlaylistSequenceStatusIn = null;
            Column columnPlaylistSequenceStatusOut = null;
            try
            {
                returnValue = new ListColumn(m_Level, this.m_Type, true);

                returnValue.Add(ColumnFactory.GetColumn(ColumnName.PlaylistItemNumber, m_Level, this.m_Type, true)); // 1

                Column col = ColumnFactory.GetColumn(ColumnName.PlaylistItemName, m_Level, this.m_Type, true); // 2
                col.Order = RenlaNix.CIPRemoteConstants.ColumnOrder.ASC; //set default order
                returnValue.Add(col);

                returnValue.Add(ColumnFactory.GetColumn(ColumnName.ClipGlobalStatus, m_Level, this.m_Type, false)); // 3
                returnValue.Add(ColumnFactory.GetColumn(ColumnName.ClipGlobalValidation, m_Level, this.m_Type, false)); // 4
                returnValue.Add(ColumnFactory.GetColumn(ColumnName.PlaylistItemCreationClientName, m_Level, this.m_Type, true)); //5
                returnValue.Add(ColumnFactory.GetColumn(ColumnName.PlaylistItemScheduledDuration, m_Level, this.m_Type, false)); // 6 
                returnValue.Add(ColumnFactory.GetColumn(ColumnName.PlaylistItemDuration, m_Level, this.m_Type, true)); // 7
                returnValue.Add(ColumnFactory.GetColumn(ColumnName.PlaylistItemCreationDate, m_Level, this.m_Type, false)); // 8

                columnPlaylistSequenceStatusIn = ColumnFactory.GetColumn(ColumnName.PlaylistItemSequenceStatusIn, m_Level, this.m_Type, true); // 9
                columnPlaylistSequenceStatusOut = ColumnFactory.GetColumn(ColumnName.PlaylistItemSequenceStatusOut, m_Level, this.m_Type, true); // 10
                // The IN and OUT sequence-status columns point to each other through SisterColumn.
                // Both are linked before either is added, so the list only ever holds the linked
                // pair.
                columnPlaylistSequenceStatusIn.SisterColumn = columnPlaylistSequenceStatusOut;
                columnPlaylistSequenceStatusOut.SisterColumn = columnPlaylistSequenceStatusIn;

                returnValue.Add(columnPlaylistSequenceStatusIn);
                returnValue.Add(columnPlaylistSequenceStatusOut);

                returnValue.Add(ColumnFactory.GetColumn(ColumnName.ClipHouseNumber, m_Level, this.m_Type, true)); // 11
                returnValue.Add(ColumnFactory.GetColumn(ColumnName.PlaylistItemKeysDescription, m_Level, this.m_Type, true)); // 12
                returnValue.Add(ColumnFactory.GetColumn(ColumnName.PlaylistItemFlagMode, m_Level, this.m_Type, true)); // 13
                returnValue.Add(ColumnFactory.GetColumn(ColumnName.PlaylistItemOwner, m_Level, this.m_Type, false)); // 14 
                returnValue.Add(ColumnFactory.GetColumn(ColumnName.PlaylistItemLink, m_Level, this.m_Type, false)); // 15
                returnValue.Add(ColumnFactory.GetColumn(ColumnName.PlaylistItemAudioChannel, m_Level, this.m_Type, false)); // 16
                returnValue.Add(ColumnFactory.GetColumn(ColumnName.ClipSource, m_Level, this.m_Type, false)); // 17
                returnValue.Add(ColumnFactory.GetColumn(ColumnName.PlaylistItemKAlphaChannel, m_Level, this.m_Type, false)); // 18

                // Only the top level (m_Level 0) gets the extra columns from the current profile,
                // appended after the fixed ones.
                if (m_Level == 0)
                {
                    // Add Specific Columns
                    DisplayUF(GetCurrentProfile().ToArray(), returnValue);
                }

                returnValue.IsDisplay = true;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                returnValue = null;
            }
            return returnValue;
        }

        /// <summary>
        /// Extends the base static columns with BinReference when the owning grid is a bin.
        /// Otherwise the base list is returned unchanged.
        /// </summary>
        public override ListColumn GetStaticColumns()
        {
            ListColumn returnValue = base.GetStaticColumns();

            if (m_PluginFather.IsBin)
            {
                //BinReference column
                returnValue.Add(ColumnFactory.GetColumn(ColumnName.BinReference, m_Level, this.m_Type, true));
            }

            return returnValue;
        }

        /// <summary>
        /// Builds one grid row keyed by reader column 0. The video format is worked out first
        /// because duration cells need it. Each visible column then adds one entry to Datas, either
        /// a string or an array of images. Any error not caught locally is logged and makes the
        /// whole row null.
        /// </summary>
        public override GridManagedData CreateRowByReader(System.Data.SqlClient.SqlDataReader _Reader, Dictionary<string, int> _ColumnPosition)
        {
            int index = -1;
            List<System.Drawing.Image> listIcon = null;
            System.Drawing.Image[] imageList = null;
            byte videoformat = 0;
            // tmpStr is shared by every branch below, so each branch sets it before reading it.
            string tmpStr = "";

            GridManagedData data = null;
            try
            {
                // The row is marked with child type NA, which matches GetTypeSon.
                data = new GridManagedData(_Reader.GetInt32(0), false, false, m_Level, _Reader.GetInt32(0), m_Type, RenlaNix.CIPRemoteConstants.GridElementType.NA);

                try
                {
                    // VideoFormat comes from the subquery added by AddSpecialColumn, and only its
                    // low three bits are kept, so 0x0A gives 2. When the value is NULL, the format
                    // reported by StatusPollingClient is used. If either read throws, PAL is used.
                    if (!_Reader.IsDBNull(GetIndexColumnName("VideoFormat", _ColumnPosition)))
                    {
                        videoformat = Convert.ToByte(Convert.ToByte(_Reader.GetValue(GetIndexColumnName("VideoFormat", _ColumnPosition))) & 0x07);
                    }
                    else
                    {
                        videoformat = (byte)StatusPollingII.StatusPollingClient.GetSDTIDate().VideoFormat;
                    }
                }
                catch
                {
                    videoformat = (byte)RenlaNix.CIPRemoteConstants.VideoFormatDefinition.VideoFormat.PAL;
                }

                // Hidden columns add no entry to Datas.
                foreach (Column col in m_ColumnsList)
                {
                    // Do not decode unmarqued Columns
                    if (!col.Visible)
                    {
                        continue;
                    }

                    // CIP columns are decoded by their ColumnName. Every inner branch ends with
                    // continue, so a CIP column never reaches the user-field branch.
                    switch (col.Origin)
                    {
                        case (ColumnOrigin.CIP):
                            switch (col.ColumnName)
                            {
                                case ColumnName.PlaylistItemDuration:

                                    // A stored value of -1 shows the N/A resource text. Any other
                                    // value is loaded with SetIRQ into a TimeCode of the row's
                                    // video format and then formatted. If the conversion or the
                                    // formatting throws, the cell shows N/A as well.
                                    tmpStr = _Reader.GetValue(GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString();
                                    if (tmpStr != "-1")
                                    {
                                        TimeCode tmpTc;
                                        try
                                        {

                                            tmpTc = new TimeCode(videoformat);
                                            tmpTc.SetIRQ(Convert.ToUInt32(tmpStr));
                                            tmpStr = tmpTc.ToString(false, true, true);
                                        }
                                        catch
                                        {
                                            tmpStr = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                        }
                                    }
                                    else
                                    {
                                        tmpStr = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                    }
                                    data.Datas.Add(col.Name.ToString(), tmpStr);
                                    continue;

                                case ColumnName.PlaylistItemCreationDate:
                                    try
                                    {
                                        // A value that cannot be converted, such as DBNull, leaves
                                        // the cell empty instead of failing the row.
                                        tmpStr = RenlaNix.CUtilities.CUtil.DateTimeToDateAndTimeString(Convert.ToDateTime(_Reader.GetValue(GetIndexColumnName(col.Field[0].Name, _ColumnPosition))));
                                    }
                                    catch
                                    {
                                        tmpStr = "";
                                    }
                                    data.Datas.Add(col.Name.ToString(), tmpStr);
                                    continue;

                                case ColumnName.PlaylistItemFlagMode:
                                    // The flag cell is a one-image array: VIDEO gets m_icoHi and
                                    // AUDIO gets m_icoLo. Any other mode leaves the single entry
                                    // null.
                                    imageList = new System.Drawing.Image[1];

                                    switch ((RenlaNix.CIPRemoteConstants.Mode)_Reader.GetValue(GetIndexColumnName(col.Field[0].Name, _ColumnPosition)))
                                    {
                                        case RenlaNix.CIPRemoteConstants.Mode.VIDEO:
                                            imageList[0] = m_icoHi;
                                            break;
                                        case RenlaNix.CIPRemoteConstants.Mode.AUDIO:
                                            imageList[0] = m_icoLo;
                                            break;
                                    }
                                    data.Datas.Add(col.Name.ToString(), imageList);
                                    continue;

                                case ColumnName.PlaylistItemKeysDescription:
                                    // Collects icons from every field of the column in field
                                    // order, so the field order sets the icon order. Empty values
                                    // add nothing.
                                    listIcon = new List<System.Drawing.Image>();
                                    for (int i = 0; i < col.Field.Count; ++i)
                                    {
                                        tmpStr = _Reader.GetValue(GetIndexColumnName(col.Field[i].Name, _ColumnPosition)).ToString();
                                        if (tmpStr != "")
                                        {
                                            switch (col.Field[i].Name)
                                            {
                                                case "FillKeyType":
                                                    // FillKeyType adds the fill icon or the key icon;
                                                    // any other type adds no icon.
                                                    if ((byte)Convert.ToInt32(tmpStr) == (byte)RenlaNix.CIPRemoteConstants.KeyType.FILL)
                                                        listIcon.Add(m_icoFill);
                                                    else if ((byte)Convert.ToInt32(tmpStr) == (byte)RenlaNix.CIPRemoteConstants.KeyType.KEY)
                                                        listIcon.Add(m_icoKey);
                                                    break;

                                                case "FillKeyPos":
                                                    // FillKeyPos adds one digit icon for 0 to 9 and
                                                    // m_ico0 for any larger value. A negative value adds
                                                    // nothing.
                                                    if (Convert.ToInt32(tmpStr) >= 0)
                                                    {
                                                        switch (Convert.ToInt32(tmpStr))
                                                        {
                                                            case (0):
                                                                listIcon.Add(m_ico0);
                                                                break;
                                                            case (1):
                                                                listIcon.Add(m_ico1);
                                                                break;
                                                            case (2):
                                                                listIcon.Add(m_ico2);
                                                                break;
                                                            case (3):
                                                                listIcon.Add(m_ico3);
                                                                break;
                                                            case (4):
                                                                listIcon.Add(m_ico4);
                                                                break;
                                                            case (5):
                                                                listIcon.Add(m_ico5);
                                                                break;
                                                            case (6):
                                                                listIcon.Add(m_ico6);
                                                                break;
                                                            case (7):
                                                                listIcon.Add(m_ico7);
                                                                break;
                                                            case (8):
                                                                listIcon.Add(m_ico8);
                                                                break;
                                                            case (9):
                                                                listIcon.Add(m_ico9);
                                                                break;
                                                            default:
                                                                listIcon.Add(m_ico0);
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case "MSListID":
                                                    // MSListID adds the gang icon followed by one digit
                                                    // icon per character, so "42" gives gang, 4, 2.
                                                    // Non-digit characters add nothing.
                                                    if (tmpStr != "")
                                                    {
                                                        listIcon.Add(m_icoGang);
                                                        char[] digits = tmpStr.ToCharArray();
                                                        for (int j = 0; j < digits.Length; ++j)
                                                        {
                                                            char digit=digits[j];
                                                            switch (digit)
                                                            {
                                                                case '0':
                                                                    listIcon.Add(m_ico0);
                                                                    break;
                                                                case '1':
                                                                    listIcon.Add(m_ico1);
                                                                    break;
                                                                case '2':
                                                                    listIcon.Add(m_ico2);
                                                                    break;
                                                                case '3':
                                                                    listIcon.Add(m_ico3);
                                                                    break;
                                                                case '4':
                                                                    listIcon.Add(m_ico4);
                                                                    break;
                                                                case '5':
                                                                    listIcon.Add(m_ico5);
                                                                    break;
                                                                case '6':
                                                                    listIcon.Add(m_ico6);
                                                                    break;
                                                                case '7':
                                                                    listIcon.Add(m_ico7);
                                                                    break;
                                                                case '8':
                                                                    listIcon.Add(m_ico8);
                                                                    break;
                                                                case '9':
                                                                    listIcon.Add(m_ico9);
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    // The icons are stored as an array, which is empty when no
                                    // field produced an icon.
                                    data.Datas.Add(col.Name.ToString(), listIcon.ToArray());
                                    continue;
                                case ColumnName.ClipHouseNumber:
                                    // Builds the bin reference as id/position, with the position
                                    // shown from 1: MSListID 12 and MSListPos 0 give "12/1". The
                                    // id field must come before the position field, because
                                    // reading the id replaces any text built so far. A negative
                                    // position adds nothing.
                                    tmpStr = string.Empty;
                                    string tmpBinReference = string.Empty;
                                    for (int i = 0; i < col.Field.Count; ++i)
                                    {
                                        tmpStr = _Reader.GetValue(GetIndexColumnName(col.Field[i].Name, _ColumnPosition)).ToString();
                                        if (tmpStr != "")
                                        {
                                            switch (col.Field[i].Name)
                                            {
                                                case "MSListID":
                                                    // The id goes through an int and back, so a value
                                                    // like "007" is shown as "7".
                                                    int id = Convert.ToInt32(tmpStr);
                                                    tmpBinReference = id.ToString();
                                                    break;
                                                case "MSListPos":
                                                    if (Convert.ToInt32(tmpStr) >= 0)
                                                    {
                                                        tmpBinReference += "/" + (Convert.ToInt32(tmpStr) + 1);
                                                    }

                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    data.Datas.Add(col.Name.ToString(), tmpBinReference);
                                    continue;
                                case ColumnName.PlaylistItemOwner:
                                    tmpStr = string.Empty;
                                    // A NULL or blank owner shows the generic user resource text
                                    // instead.
                                    index = GetIndexColumnName(col.Field[0].Name, _ColumnPosition);
                                    if (!_Reader.IsDBNull(index))
                                    {
                                        tmpStr = _Reader.GetValue(GetIndexColumnName(col.Field[0].Name, _ColumnPosition)).ToString();
                                    }
                                    if(tmpStr.Trim() == string.Empty)
                                    {
                                        tmpStr = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_XT_GENERIC_USER");
                                    }

                                    data.Datas.Add(col.Name.ToString(), tmpStr);
                                    continue;
                                default:
                                    // Remaining CIP columns join each field value followed by a
                                    // space, as in the logsheet level.
                                    tmpStr = "";
                                    foreach (ColumnField field in col.Field)
                                    {
                                        tmpStr += _Reader.GetValue(GetIndexColumnName(field.Name, _ColumnPosition))
                                            .ToString() + " ";
                                    }
                                    data.Datas.Add(col.Name.ToString(), tmpStr);
                                    continue;
                            }
                        // Non-CIP columns are decoded as user fields. A name already present in
                        // Datas is skipped rather than added a second time.
                        default:
                            if (!data.Datas.ContainsKey(col.Name.ToString()))
                                data.Datas.Add(col.Name.ToString(), DecodeUserfield(_Reader, (UserfieldColumn)col, _ColumnPosition));
                            break;
                    }



                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                data = null;
            }
            return data;
        }

        /// <summary>
        /// Appends a VideoFormat column to the select list, taken from the first AssetItem the
        /// database returns whose clip is linked to this playlist item. The from and where lists
        /// are left unchanged. If no asset matches, the value is NULL and CreateRowByReader falls
        /// back to the polled format.
        /// </summary>
        protected override string AddSpecialColumn(string _Request, List<string> _ListFrom, List<string> _ListWhere)
        {
            string returnValue = _Request;
            try
            {
                returnValue += ", (SELECT TOP 1 AssetItem.VideoFormat FROM AssetItem, PlaylistElem WHERE AssetItem.ClipLouthID = PlaylistElem.ClipLouthID AND PlaylistElem.PlaylistItemID = PlaylistItem.ID) AS VideoFormat ";
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return returnValue;
        }

        /// <summary>
        /// Playlist items have no child element type.
        /// </summary>
        public override RenlaNix.CIPRemoteConstants.GridElementType GetTypeSon(int _id)
        {
            return RenlaNix.CIPRemoteConstants.GridElementType.NA;
        }

        /// <summary>
        /// No child ids are returned for a playlist item, so it cannot be expanded at this level.
        /// </summary>
        public override int[] GetListSon(int _Id, ListColumn _SonListColumn)
        {
            return null;
        }
    }
}
