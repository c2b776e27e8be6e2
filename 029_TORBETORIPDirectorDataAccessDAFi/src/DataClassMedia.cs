/*
 * Maps a media-item grid level onto the MediaItem table, keyed by ID, whose child level is assets.
 * It supplies the default and available column lists. For each reader row it builds a grid record
 * whose cell texts are worked out column by column: codec codes become text, enum codes become
 * resource strings, sizes are rounded to thousands, timecodes are decoded with a video format read
 * from the same row, and an Online value sets the row's online status. GetListSon runs its own
 * query joining Asset and AssetItem to list the assets tied to one media item. AddSpecialColumn
 * puts the Online column into a select list so that CreateRowByReader can find it by name.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess.DACodecManager;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Class for class which depends on media 
    /// </summary>
    internal class DataClassMedia : DataClassBase
    {
        /// <summary>
        /// Passes typMedia, the table name "MediaItem" and the key "ID" to the base class along
        /// with the level settings; this class keeps no state of its own.
        /// </summary>
        public DataClassMedia(CIPRemoteConstants.PluginGridType _plugin
            , int _level
            , bool _isLastLevel
            , int _displayOrder
            , bool _isBin
            )
            : base(DAElementType.typMedia, _plugin, "MediaItem", "ID", _level, _isLastLevel, _displayOrder, _isBin)
        {

        }

        /// <summary>
        /// Give son element type
        /// </summary>
        /// <returns>DAElementType</returns>
        public override DAElementType GetTypeSon()
        {
            // Children of a media item are assets, which matches the Asset query in GetListSon and
            // the typAsset son type given to each row in CreateRowByReader.
            return DAElementType.typAsset;
        }

        /// <summary>
        /// Create default list column
        /// </summary>
        /// <returns>IDAListColumn, null if error</returns>
        public override IDAListColumn GetListDefaultColumn()
        {
            // Stays null, and is returned as null, if the factory call throws; the exception is
            // logged.
            IDAListColumn _Result = null;

            try
            {
                // The default list is created under the "DataClassBase" name and not under this
                // class's own name, which GetListAvailableColumn uses.
                _Result = DAFactory.Instance.CreateFilterIDAListColumn("DataClassBase", Level, Type);
            }
            catch (Exception _Exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
            }

            return _Result;
        }

        /// <summary>
        /// Create all available column
        /// </summary>
        /// <returns>IDAListColumn, null if error</returns>
        public override IDAListColumn GetListAvailableColumn()
        {
            IDAColumn _OrderColumn;
            IDAListColumn _Result = null;

            try
            {
                // The list is created under this class's name, then filled with the media columns
                // one by one.
                _Result = DAFactory.Instance.CreateFilterIDAListColumn("DataClassMedia", Level, Type);

                // MediaLocalID is the only column here that is given a sort order, so the list
                // sorts ascending on it.
                _OrderColumn = FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaLocalID, Level, Type);
                _OrderColumn.Order = CIPRemoteConstants.ColumnOrder.coASC;
                _Result.Add(_OrderColumn);

                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaFriendlyName, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaSize, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaClip, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaMetadataSource, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaImportStatus, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaFileErrorCode, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaTCInPoint, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaTCOutPoint, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaCBR, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaCreationTimestamp, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaAspectRatio, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaEOM, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaSOM, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaBitRate, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaDur, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaMetadataErrorCode, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.MediaLastModifiedTimestamp, Level, Type));
            }
            catch (Exception _Exp)
            {
                // Any failure while the list is built, such as a factory call throwing, discards
                // the partly filled list, so callers get null and never an incomplete set.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
                _Result = null;
            }

            return _Result;
        }

        /// <summary>
        /// Create IDAManagedDataIndexGridElement by SqlDataReader
        /// </summary>
        /// <param name="_Reader">SqlDataReader data</param>
        /// <param name="_SonListColumn">IDAListColumn for parent</param>
        /// <param name="_ColumnPosition">Dictionary column name position</param>
        /// <param name="_showOffline">show or not offline item</param>
        /// <returns>IDAGridManagedData, null if error</returns>
        public override IDAGridManagedData CreateRowByReader(SqlDataReader _Reader
            , IDAListColumn _SonListColumn
            , Dictionary<string, Int32> _ColumnPosition
            , bool _showOffline
            )
        {
            // Per-row working values; _Buffer is reset for each column before that column's text
            // is built.
            string _Buffer = string.Empty;
            // The real value is set below, to the row's format or to 1 as a fallback, before any
            // timecode column uses it.
            byte videoFormat = 0;
            Int32 _NumberResult = -1;
            Int64 _Int64Result = -1;
            IDAGridManagedData _Result = null;

            // Starts as not online, so a missing, null or unreadable Online value leaves the row
            // marked offline.
            CIPRemoteConstants.OnlineStatus _status = CIPRemoteConstants.OnlineStatus.osNotOnline;

            try
            {
                // Column 0 of the reader is taken as the row ID and passed twice to the factory,
                // with typAsset as the son type.
                _Result = FactoryPrivate.Instance.CreateIDAGridManagedData(_Reader.GetInt32(0), false, true, Level, _Reader.GetInt32(0), Type, DAElementType.typAsset);

                try
                {
                    // The VideoFormat position is looked up by name in the column map.
                    Int32 _IndexColumn = DataClassBase.GetIndexColumnName("VideoFormat", _ColumnPosition);

                    // Only the 3 low bits are kept: a stored 13 (0x0D) gives 13 & 0x07 = 5. A
                    // position of 0 or less, a null value or any exception falls back to format 1.
                    if (_IndexColumn > 0 && !_Reader.IsDBNull(_IndexColumn))
                    {
                        //AssetItems/Clips video format is stored on 3 least significant bits
                        videoFormat = Convert.ToByte(Convert.ToByte(_Reader.GetValue(DataClassBase.GetIndexColumnName("VideoFormat", _ColumnPosition))) & 0x07);
                    }
                    else { videoFormat = 1; }
                }
                catch { videoFormat = 1; }

                // A failed Online lookup or conversion is ignored, and the status stays not
                // online.
                try
                {
                    //Online status (at least one AssetItem Online)
                    if (!_Reader.IsDBNull(DataClassBase.GetIndexColumnName("Online", _ColumnPosition)))
                    {
                        // The integer read here is cast straight to the enum, so any stored number
                        // is accepted, including values the enum does not name.
                        _status = (CIPRemoteConstants.OnlineStatus) Convert.ToInt32(_Reader.GetValue(DataClassBase.GetIndexColumnName("Online", _ColumnPosition)));
                    }
                }
                catch
                {
                }

                // Each column is found by the name of its first field. When that value is null the
                // column is skipped, and no key is added to Datas for it.
                foreach (IDAColumn _Column in _SonListColumn)
                {
                    _Buffer = string.Empty;

                    if (!_Reader.IsDBNull(DataClassBase.GetIndexColumnName(_Column.Field[0].Name, _ColumnPosition)))
                    {
                        // Codec columns go through the column's own code-to-text lookup instead of
                        // the switch below.
                        if (_Column is CodecManagerIIDataColumn)
                        {
                            Int32 _Code = Int32.MinValue;
                            // The raw value is trimmed. If it parses as an integer, such as "12",
                            // it is replaced by GetText(12); text that does not parse is kept
                            // unchanged.
                            _Buffer = _Reader.GetValue(DataClassBase.GetIndexColumnName(_Column.Field[0].Name, _ColumnPosition)).ToString().Trim();
                            if (Int32.TryParse(_Buffer, out _Code))
                            {
                                _Buffer = ((CodecManagerIIDataColumn)_Column).GetText(_Code);
                            }
                            _Result.Datas.Add(_Column.ColumnName, _Buffer);
                        }
                        else
                        {
                            switch (_Column.ColumnName)
                            {
                                //Geometry column
                                case DAColumnName.MediaAspectRatio:
                                {
                                    // The (byte) cast is an unboxing cast, so it succeeds only
                                    // when the reader hands back a byte. Any other type throws,
                                    // and the outer catch returns null for the whole row.
                                    byte myAspect = 0;
                                    object myValue = _Reader.GetValue(DataClassBase.GetIndexColumnName(_Column.Field[0].Name, _ColumnPosition));
                                    if (myValue != DBNull.Value)
                                    {
                                        myAspect = (byte)myValue;
                                    }
                                    // The resource key is the prefix plus the enum member name for
                                    // the byte, upper-cased. A byte with no matching member leaves
                                    // only the prefix after the underscore.
                                    string myName = string.Format("ENUM_CTRLDATA_CTRLASPECTRATIO_{0}", Enum.GetName(typeof(DAIpDirectorAspectRatio), myAspect)).ToUpper();
                                    _Buffer = InfraStaticPublic.Instance.RessourceStringManagement.GetString(myName);
                                    _Result.Datas.Add(_Column.ColumnName, _Buffer);
                                    break;
                                }
                                case DAColumnName.MediaCreationTimestamp:
                                    // The creation timestamp is stored as the raw reader object,
                                    // not as formatted text.
                                    _Result.Datas.Add(_Column.ColumnName, _Reader.GetValue(DataClassBase.GetIndexColumnName(_Column.Field[0].Name, _ColumnPosition)));
                                    break;
                                //Media Import Status
                                case DAColumnName.MediaImportStatus:
                                    try
                                    {
                                        // The value goes through its string form to an integer.
                                        // Successful and unsuccessful get their own resource
                                        // texts; every other number, or a failed conversion, gets
                                        // the N/A text.
                                        _NumberResult = System.Convert.ToInt32(_Reader.GetValue(DataClassBase.GetIndexColumnName(_Column.Field[0].Name, _ColumnPosition)).ToString());
                                        switch ((CIPRemoteConstants.MediaImportStatus)_NumberResult)
                                        {
                                            case CIPRemoteConstants.MediaImportStatus.misSuccesful:
                                                _Buffer = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DB_CLIENT_SUCCESSFUL");
                                                break;
                                            case CIPRemoteConstants.MediaImportStatus.misUnSuccesful:
                                                _Buffer = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DB_CLIENT_UNSUCCESSFUL");
                                                break;
                                            default:
                                                _Buffer = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                                break;
                                        }
                                    }
                                    catch
                                    {
                                        _Buffer = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                    }
                                    _Result.Datas.Add(_Column.ColumnName, _Buffer);
                                    break;
                                //Media Metadata Source
                                case DAColumnName.MediaMetadataSource:

                                    try
                                    {
                                        // The value is converted the same way. None, MXF and XML
                                        // sources get their own resource texts; any other number,
                                        // or a failed conversion, gets the N/A text.
                                        _NumberResult = System.Convert.ToInt32(_Reader.GetValue(DataClassBase.GetIndexColumnName(_Column.Field[0].Name, _ColumnPosition)).ToString());
                                        switch ((CIPRemoteConstants.MediaMetadataSource)_NumberResult)
                                        {
                                            case CIPRemoteConstants.MediaMetadataSource.mmsNone:
                                                _Buffer = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_MENU_NONE");
                                                break;
                                            case CIPRemoteConstants.MediaMetadataSource.mmsTorbetorMxf:
                                                _Buffer = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_EVSMXF");
                                                break;
                                            case CIPRemoteConstants.MediaMetadataSource.mmsXml:
                                                _Buffer = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_XML");
                                                break;
                                            default:
                                                _Buffer = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                                break;
                                        }
                                    }
                                    catch
                                    {
                                        _Buffer = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                    }
                                    _Result.Datas.Add(_Column.ColumnName, _Buffer);
                                    break;
                                //File Error Code
                                case DAColumnName.MediaFileErrorCode:
                                // The file and metadata error codes share this formatting.
                                case DAColumnName.MediaMetadataErrorCode:
                                    if (!_Reader.IsDBNull(DataClassBase.GetIndexColumnName(_Column.Field[0].Name, _ColumnPosition)))
                                    {
                                        // GetInt32 needs the column to be a 32-bit integer; any
                                        // other type throws and makes the whole row null.
                                        _NumberResult = _Reader.GetInt32(DataClassBase.GetIndexColumnName(_Column.Field[0].Name, _ColumnPosition));
                                        // Only positive codes are shown. Zero or a negative code
                                        // gives an empty cell, as a null does.
                                        if (_NumberResult > 0)
                                        {
                                            // The code is turned into an error tag and then into
                                            // the tag's error text.
                                            _Buffer = InfraStaticPublic.Instance.RessourceStringManagement.GetError(InfraStaticPublic.Instance.RessourceStringManagement.GetErrorTagFromCode(_NumberResult)).Text;
                                            if (string.IsNullOrEmpty(_Buffer))
                                            {
                                                // When no text is found, the code is shown as 16 hex
                                                // digits: a code of 26 gives "Error
                                                // 0x000000000000001A".
                                                _Buffer = "Error 0x" + _NumberResult.ToString("X16");
                                            }
                                        }
                                        else
                                        {
                                            _Buffer = "";
                                        }
                                    }
                                    else
                                    {
                                        _Buffer = "";
                                    }
                                    _Result.Datas.Add(_Column.ColumnName, _Buffer);
                                    break;
                                //Size
                                case DAColumnName.MediaSize:
                                    // The value is divided by 1000 and rounded up, then shown with
                                    // group separators. For example, 1500 gives (1500 + 999) /
                                    // 1000 = 2, so "2 Ko"; 1000 gives 1; 0 gives 0.
                                    _Int64Result = System.Convert.ToInt64(_Reader.GetValue(DataClassBase.GetIndexColumnName(_Column.Field[0].Name, _ColumnPosition)).ToString());
                                    _Buffer = string.Format("{0:N0} Ko", (_Int64Result + 999) / 1000);
                                    _Result.Datas.Add(_Column.ColumnName, _Buffer);
                                    break;

                                case DAColumnName.MediaTCInPoint:
                                case DAColumnName.MediaTCOutPoint:
                                    // Both timecode points are read as text first, so an empty
                                    // string leaves the cell empty.
                                    _Buffer = _Reader.GetValue(DataClassBase.GetIndexColumnName(_Column.Field[0].Name, _ColumnPosition)).ToString();
                                    try
                                    {
                                        TimeCode myTc = null;
                                        if (_Buffer != "")
                                        {
                                            // The timecode is built with the row's video format,
                                            // read above, so the same stored number can show
                                            // differently for different formats.
                                            myTc = new TimeCode(videoFormat);
                                            if (_Buffer != null)
                                            {
                                                // The stored text must parse as an unsigned 64-bit
                                                // number. Text that does not parse throws, and the
                                                // cell gets the N/A text.
                                                myTc.FromDB(Convert.ToUInt64(_Buffer));
                                            }
                                            _Buffer = myTc.ToString();
                                        }
                                    }
                                    catch
                                    {
                                        _Buffer = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                    }
                                    _Result.Datas.Add(_Column.ColumnName, _Buffer);
                                    break;
                                //Bit Rate
                                case DAColumnName.MediaBitRate:
                                    try
                                    {
                                        _Buffer = _Reader.GetValue(DataClassBase.GetIndexColumnName(_Column.Field[0].Name, _ColumnPosition)).ToString().Trim();
                                        if (_Buffer != "")
                                        {
                                            // A rate of "0" or "255" is shown as N/A; any other
                                            // value gets the unit text appended, so "50" becomes
                                            // "50" plus a space and the unit.
                                            if (_Buffer == "0" || _Buffer == "255")
                                            {
                                                _Buffer = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                            }
                                            else
                                            {
                                                _Buffer = _Buffer + " " + InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_MB_SEC");
                                            }
                                        }
                                        _Result.Datas.Add(_Column.ColumnName, _Buffer);
                                    }
                                    catch (Exception _Exp)
                                    {
                                        // When an exception is caught here, it is logged and this
                                        // column gets no Datas entry; the row is still returned.
                                        InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
                                        break;
                                    }
                                    break;
                                default:
                                    // Every field of the column is read by name and joined, each
                                    // followed by a space, so fields "A" and "B" give "A B ". Only
                                    // the first field was checked for null.
                                    _Buffer = string.Empty;
                                    foreach (IDAColumnField _Field in _Column.Field)
                                    {
                                        _Buffer = _Buffer + _Reader.GetValue(DataClassBase.GetIndexColumnName(_Field.Name, _ColumnPosition)).ToString() + " ";
                                    }
                                    _Result.Datas.Add(_Column.ColumnName, _Buffer);
                                    break;
                            }
                        }
                    }
                }
                // Only the exact osOnline value marks the row online. Every other value, including
                // the not-online default, marks it offline.
                if (_status == CIPRemoteConstants.OnlineStatus.osOnline)
                {
                    _Result.SetStatus(DARowType.drtOnline, true);
                }
                else
                {
                    _Result.SetStatus(DARowType.drtOnline, false);
                }

            }
            catch (Exception _Exp)
            {
                // Any exception in the outer block is logged, and the partly built row is
                // discarded in favour of null.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
                _Result = null;
            }
            return _Result;
        }

        /// <summary>
        /// Give list of son element
        /// </summary>
        /// <param name="_Id">int</param>
        /// <param name="_SonListColumn">IDAListColumn</param>
        /// <param name="_showOffline"></param>
        /// <param name="_ForceRetrieveResult"></param>
        /// <returns>List(IDAManagedDataIndexGridElement), null if error</returns>
        public override List<IDAManagedDataIndexGridElement> GetListSon(int _Id, IDAListColumn _SonListColumn, bool _showOffline, bool _ForceRetrieveResult)
        {
            int NbrAsset = 0; // NbrAsset is not known for the moment, it will be counted by the SqlReader below
            string _Request;
            bool _OrderSet = false;
            IInfraRemoteDb _DbFunction = null;
            List<IDAManagedDataIndexGridElement> _Result = null;
            SqlDataReader _Reader = null;

            try
            {
                // Selects the IDs of assets whose AssetItem rows point at the given media item.
                // The ID is an integer, so its text is only digits and an optional minus sign.
                _Request = "SELECT Asset.ID FROM Asset, AssetItem WHERE Asset.ID = AssetItem.AssetID AND AssetItem.MediaItemID = " + _Id.ToString();

                // Each column with a sort order adds an ORDER BY clause built from all of its
                // fields.
                foreach (IDAColumn _Column in _SonListColumn)
                {
                    if (_Column.Order != CIPRemoteConstants.ColumnOrder.coNO)
                    {
                        _Request = _Request + " ORDER BY ";
                        foreach (IDAColumnField _Field in _Column.Field)
                        {
                            // After " ORDER BY " the text ends in a space, so the first field
                            // needs no comma. After "... ASC" or "... DESC" it does not end in a
                            // space, so each later field is preceded by ", ".
                            if (!_Request.EndsWith(" "))
                            {
                                _Request = _Request + ", ";
                            }
                            // A field name with a space after its first character is cut at that
                            // space and prefixed with its table. Otherwise a non-empty Function
                            // expression is used as is; failing that, Table.Name is used. For
                            // example, table MediaItem and name LocalID with a descending order
                            // give "MediaItem.LocalID DESC".
                            if (_Field.Name.IndexOf(" ") > 0)
                            {
                                _Request = _Request + _Field.Table + "." + _Field.Name.Substring(0,_Field.Name.IndexOf(" "));
                            }
                            else if (_Field.Function != "")
                            {
                                _Request = _Request + _Field.Function;
                            }
                            else
                            {
                                _Request = _Request + _Field.Table + "." + _Field.Name;
                            }

                            if (_Column.Order == CIPRemoteConstants.ColumnOrder.coDESC)
                            {
                                _Request = _Request + " DESC";
                            }
                            else
                            {
                                _Request = _Request + " ASC";
                            }
                        }
                        _OrderSet = true;
                    }
                }

                // With no ordered column, assets are listed by ascending Asset.ID.
                if (!_OrderSet)
                {
                    _Request = _Request + " ORDER BY Asset.ID ASC ";
                }

                // A database helper is created for each call and destroyed in the finally block.
                _DbFunction = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetListSon", m_LogType);

                // The list is created only when Select returns OK and yields a reader. A query
                // with no matching rows gives an empty list; a failed Select gives null.
                if (_DbFunction.Select(ref _Reader, _Request) == ReturnCode.OK)
                {
                    if (_Reader != null)
                    {
                        _Result = new List<IDAManagedDataIndexGridElement>();
                        while (_Reader.Read())
                        {
                            // Each element gets the son list's type and level, the ID from column
                            // 0, and its running position in the result: 0 for the first asset,
                            // then 1, 2 and so on.
                            _Result.Add(FactoryPrivate.Instance.CreateIDAManagedDataIndexGridElement(_SonListColumn.Type, _Reader.GetInt32(0), _SonListColumn.Level, NbrAsset));
                            NbrAsset++;   // we count the nb of assets assiciated with this MediaItem in the _Reader
                        }
                    }
                }
            }
            catch (Exception _Exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
            }
            finally
            {
                // The reader is closed before the helper is destroyed. A failure during this
                // cleanup is only logged, and the already built result is still returned.
                try
                {
                    if (_Reader != null)
                    {
                        _Reader.Close();
                        _Reader = null;
                    }
                    if (_DbFunction != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_DbFunction);
                        _DbFunction = null;
                    }
                }
                catch (Exception _Exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
                }
            }
            return _Result;
        }

        /// <summary>
        /// Adds the main table's Online column to the select list; the from and where lists are
        /// left untouched.
        /// </summary>
        protected override string AddSpecialColumn(string _Request, List<string> _ListFrom, List<string> _ListWhere)
        {
            string _Result = _Request;

            try
            {
                // This is a plain substring test, so any text already containing the table name
                // plus ".Online" stops the column from being added twice.
                if (!_Request.Contains(m_MainTableName + ".Online"))
                {
                    _Result = _Result + ", " + m_MainTableName + ".Online ";
                }
            }
            catch (Exception _ex)
            {
                // On failure, the request is returned as it was before this method changed it.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }

            return _Result;
        }
    }
}
