/*
 * Maps a playlist grid level onto the IpdBasedPlaylistItem table, keyed by ID, whose child type is
 * typPlaylist. It supplies default and available column lists and adds PlaylistVideoFormat to the
 * base static columns. AddSpecialColumn appends a subquery aliased VideoFormat, and
 * CreateRowByReader reads that alias to format the play duration. The same method formats the
 * other table columns by name and decodes user-field columns under their displayed names.
 * GetListSon returns null, so this level gives no child list through it.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Class for class with depends on playlist 
    /// </summary>
    internal class DataClassPlaylist : DataClassBase
    {
        /// <summary>
        /// Passes typPlaylists, the table name "IpdBasedPlaylistItem" and the key "ID" to the base
        /// class; this class keeps no state of its own.
        /// </summary>
        public DataClassPlaylist(CIPRemoteConstants.PluginGridType _plugin
            , int _level
            , bool _isLastLevel
            , int _displayOrder
            , bool _isBin
            )
            : base(DAElementType.typPlaylists, _plugin, "IpdBasedPlaylistItem", "ID", _level, _isLastLevel, _displayOrder, _isBin)
        {
        }

        /// <summary>
        /// Give son element type
        /// </summary>
        /// <returns>DAElementType</returns>
        public override DAElementType GetTypeSon()
        {
            // Rows at this level stand for playlists, which also matches the son type given to
            // each row in CreateRowByReader.
            return DAElementType.typPlaylist;
        }

        /// <summary>
        /// Give list of default column
        /// </summary>
        /// <returns>IDAListColumn, null if error</returns>
        public override IDAListColumn GetListDefaultColumn()
        {
            IDAListColumn _Result = null;

            try
            {
                // Uses the shared "DataClassBase" default set; if the factory throws, the error is
                // logged and null is returned.
                _Result = DAFactory.Instance.CreateFilterIDAListColumn("DataClassBase", Level, Type);
            }
            catch (Exception _Exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
            }

            return _Result;
        }

        /// <summary>
        /// Give list of available column
        /// </summary>
        /// <returns>IDAListColumn, null if error</returns>
        public override IDAListColumn GetListAvailableColumn()
        {
            IDAColumn _OrderColumn;
            IDAListColumn _Result = null;

            try
            {
                // The list is created under this class's name and filled in the order below.
                _Result = DAFactory.Instance.CreateFilterIDAListColumn("DataClassPlaylist", Level, Type);

                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistLocalID, Level, Type));
                // PlaylistName is the only column given a sort order, so the list sorts ascending
                // by name.
                _OrderColumn = FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistName, Level, Type);
                _OrderColumn.Order = CIPRemoteConstants.ColumnOrder.coASC;
                _Result.Add(_OrderColumn);
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistTimelineDur, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistDefaultDev, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistCreationTimestamp, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistModifiedBy, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistPlayoutDur, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistLastModifiedTimestamp, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistPlayTransID, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistPlayTransPosition, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistProject, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistTimelineID, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistOwner, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistOwnerWithGenericName, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistPlayTransScrollID, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistPlayTransButtonLayoutID, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistPlayTransScrollPosition, Level, Type));
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistComment, Level, Type));
            }
            catch (Exception _Exp)
            {
                // Any failure discards the partly filled list, and the caller gets null.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
                _Result = null;
            }

            return _Result;
        }

        /// <summary>
        /// Give list of mandatory static column
        /// </summary>
        /// <returns>IDAListColumn, null if error</returns>
        public override IDAListColumn GetStaticColumns()
        {
            IDAListColumn _Result = null;

            try
            {
                // Starts from the base static columns and adds PlaylistVideoFormat. If the base
                // call throws, null is returned. If only the Add step fails, the base list is
                // returned without the extra column.
                _Result = base.GetStaticColumns();
                _Result.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistVideoFormat, Level, Type));
            }
            catch (Exception _Exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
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
            Column _Column;
            Int32 _Index = -1;
            string _Buffer = string.Empty;
            string _Project = string.Empty;
            IDAGridManagedData _Result = null;

            // Get VideoFormat of first Train Clips 
            Byte _VideoFormat = 1;

            try
            {
                // Column 0 of the reader is the row ID, passed twice, with typPlaylist as the son
                // type.
                _Result = FactoryPrivate.Instance.CreateIDAGridManagedData(_Reader.GetInt32(0), false, false
                                , Level, _Reader.GetInt32(0), Type, DAElementType.typPlaylist
                                );

                try
                {
                    if (!_Reader.IsDBNull(DataClassBase.GetIndexColumnName("VideoFormat", _ColumnPosition)))
                    {
                        // The alias comes from the subquery added by AddSpecialColumn. Only the 3
                        // low bits are kept: a stored 9 gives 9 & 0x07 = 1.
                        _VideoFormat = Convert.ToByte(Convert.ToByte(_Reader.GetValue(DataClassBase.GetIndexColumnName("VideoFormat", _ColumnPosition))) & 0x07);
                        //Playlist video format is stored on 3 least significant bits
                    }
                }
                catch
                {
                }

                // The foreach casts every element to Column, so an element of another type throws,
                // and the outer catch returns null for the row.
                foreach (Column _Column1 in _SonListColumn)
                {
                    _Column = _Column1;
                    // Columns from the playlist table are formatted by name; any other origin is
                    // treated as a user field.
                    if (_Column.Origin == DAColumnOrigin.doIpdTable)
                    {
                        switch (_Column.ColumnName)
                        {
                            case DAColumnName.PlaylistPlayoutDur: //aka Play Duration
                                _Buffer = _Reader.GetValue(DataClassBase.GetIndexColumnName(_Column.Field[0].Name, _ColumnPosition)).ToString();
                                // "-1" means no duration and gives the N/A text.
                                if (_Buffer != "-1")
                                {
                                    try
                                    {
                                        TimeCode _myTC = new TimeCode(_VideoFormat);
                                        // The value must parse as an unsigned 32-bit number. It is
                                        // loaded with SetIRQ under the row's video format; text
                                        // that does not parse, such as the empty text of a null,
                                        // throws, and the cell gets the N/A text.
                                        _myTC.SetIRQ(Convert.ToUInt32(_Buffer));
                                        _Buffer = _myTC.ToString(false, true, true);
                                    }
                                    catch
                                    {
                                        _Buffer = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                    }
                                }
                                else
                                {
                                    _Buffer = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                }
                                _Result.Datas.Add(_Column.ColumnName, _Buffer);
                                break;
                            case DAColumnName.PlaylistLastModifiedTimestamp:
                                try
                                {
                                    // The value is converted to a DateTime and formatted by the
                                    // shared helper. A null or a failed conversion gives an empty
                                    // cell.
                                    _Buffer = DateTimeExtend.IPD_ToTORBETORDateAndTimeString(Convert.ToDateTime(_Reader.GetValue(DataClassBase.GetIndexColumnName(_Column.Field[0].Name, _ColumnPosition))));
                                }
                                catch
                                {
                                    _Buffer = "";
                                }
                                _Result.Datas.Add(_Column.ColumnName, _Buffer);
                                break;
                            case DAColumnName.PlaylistOwner:
                                // The owner is stored as the raw reader object, not as text.
                                _Result.Datas.Add(_Column.ColumnName, _Reader.GetValue(DataClassBase.GetIndexColumnName(_Column.Field[0].Name, _ColumnPosition)));
                                break;
                            case DAColumnName.PlaylistTimelineID:
                                // The text is built as FillKeyType, a slash, then FillKeyPos, such
                                // as "2/5". A field missing from the column leaves its side empty,
                                // but the slash is always there.
                                _Buffer = string.Empty;
                                for (Int32 j = 0; j < _Column.Field.Count; j++)
                                {
                                    if (_Column.Field[j].Name == "FillKeyType")
                                    {
                                        _Buffer = _Buffer + _Reader.GetValue(DataClassBase.GetIndexColumnName(_Column.Field[j].Name, _ColumnPosition)).ToString();
                                    }
                                }
                                _Buffer = _Buffer + '/';
                                for (Int32 j = 0; j < _Column.Field.Count; j++)
                                {
                                    if (_Column.Field[j].Name == "FillKeyPos")
                                    {
                                        _Buffer = _Buffer + _Reader.GetValue(DataClassBase.GetIndexColumnName(_Column.Field[j].Name, _ColumnPosition)).ToString();
                                    }
                                }
                                _Result.Datas.Add(_Column.ColumnName, _Buffer);
                                break;
                            case DAColumnName.PlaylistProject:
                                // The project text is the MSListID, then a slash and the 1-based
                                // MSListPos. For example, ID 7 and position 0 give "7/1". Fields
                                // with empty text are skipped.
                                _Project = string.Empty;
                                for (Int32 j = 0; j < _Column.Field.Count; j++)
                                {
                                    _Buffer = _Reader.GetValue(DataClassBase.GetIndexColumnName(_Column.Field[j].Name, _ColumnPosition)).ToString();
                                    if (_Buffer != "")
                                    {
                                        switch (_Column.Field[j].Name)
                                        {
                                            case "MSListID":
                                                // Only a positive list ID starts the project text;
                                                // an ID of 0 or less leaves it empty. Non-numeric
                                                // text throws, and the whole row becomes null.
                                                if (Convert.ToInt32(_Buffer) > 0)
                                                {
                                                    Int32 _TempInt = Convert.ToInt32(_Buffer);
                                                    _Project = _TempInt.ToString();
                                                }
                                                else { continue; }
                                                break;
                                            case "MSListPos":
                                                // The position is appended only once an ID has been
                                                // set, so MSListPos must come after MSListID in the
                                                // field list to appear.
                                                if (Convert.ToInt32(_Buffer) >= 0 && _Project != string.Empty)
                                                {
                                                    _Project = _Project + '/' + (Convert.ToInt32(_Buffer) + 1).ToString();
                                                }
                                                break;
                                            default: continue;
                                        }
                                    }
                                }
                                _Result.Datas.Add(_Column.ColumnName, _Project);
                                break;
                            case DAColumnName.PlaylistOwnerWithGenericName:
                                _Buffer = string.Empty;
                                _Index = DataClassBase.GetIndexColumnName(_Column.Field[0].Name, _ColumnPosition);
                                // A null, empty or blank owner is replaced by the generic-user
                                // resource text.
                                if (!_Reader.IsDBNull(_Index))
                                {
                                    _Buffer = _Reader.GetValue(DataClassBase.GetIndexColumnName(_Column.Field[0].Name, _ColumnPosition)).ToString();
                                }

                                if (_Buffer.Trim() == string.Empty)
                                {
                                    _Buffer = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_XT_GENERIC_USER");
                                }

                                _Result.Datas.Add(_Column.ColumnName, _Buffer);
                                break;
                            default:
                                // Every field is read by name and joined, each followed by a
                                // space, as in the media class.
                                _Buffer = string.Empty;
                                foreach (IDAColumnField _Field in _Column.Field)
                                {
                                    _Buffer = _Buffer + _Reader.GetValue(DataClassBase.GetIndexColumnName(_Field.Name, _ColumnPosition)).ToString() + " ";
                                }
                                _Result.Datas.Add(_Column.ColumnName, _Buffer);
                                break;
                        }
                    }
                    else
                    {
                        // The entry is added under DisplayedName; a repeat DisplayedName is
                        // skipped.
                        if (!_Result.Datas.ContainsKey(_Column.DisplayedName))
                        {
                            // The column is cast to UserfieldColumn, so any non-table column of
                            // another type throws and makes the whole row null.
                            _Result.Datas.Add(_Column.DisplayedName, DecodeUserfield(_Reader, (UserfieldColumn)_Column, _ColumnPosition));
                        }
                    }
                }
            }
            catch (Exception _Exp)
            {
                // Any exception is logged, and the partly built row is discarded in favour of
                // null.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exp);
                _Result = null;
            }
            return _Result;
        }

        protected override string AddSpecialColumn(string _Request, List<string> _ListFrom, List<string> _ListWhere)
        {
            string _Result = _Request;

            try
            {
                // Appends, on every call, the VideoFormat of one online train AssetItem. The
                // subquery has no condition on the playlist row, so every row in the result reads
                // the same value.
                _Result = _Result + ", (SELECT TOP 1 AssetItem.VideoFormat FROM AssetItem WHERE AssetItem.IsTrain = 1 AND AssetItem.Online = 1) AS VideoFormat ";
            }
            catch (Exception _ex)
            {
                // On failure, the request is returned without the subquery.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }

            return _Result;
        }

        /// <summary>
        /// Give list of son element
        /// </summary>
        /// <param name="_Id">int</param>
        /// <param name="_SonListColumn">IDAListColumn</param>
        /// <returns>List(IDAManagedDataIndexGridElement), null if error</returns>
        public override List<IDAManagedDataIndexGridElement> GetListSon(Int32 _Id, IDAListColumn _SonListColumn, bool _showOffline, bool _ForceRetrieveResult)
        {
            // Always returns null, whatever the arguments.
            return null;
        }
    }
}
