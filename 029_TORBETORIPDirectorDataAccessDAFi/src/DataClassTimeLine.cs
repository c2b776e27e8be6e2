/*
 * Maps timeline records to grid rows whose child element type is video segment. It lists the
 * columns a timeline grid can show and adds IsJunk to the static columns. It makes the query also
 * select VideoFormat, then turns each SqlDataReader row into grid data, formatting dates,
 * timecodes, durations, audio configuration labels and user names. The low bits of the row's
 * VideoFormat set the TimeCode used for TcStart and Duration, which is why AddSpecialColumn
 * appends that column to the request. Most failures are logged and either yield a fallback text or
 * make the method return null, instead of being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    class DataClassTimeLine : DataClassBase
    {
        #region Constructor
        /// <summary>
        /// Passes the Timeline element type, the "TimeLine" name and the "ID" key name to the base,
        /// along with the caller's plugin grid type, level, last-level flag, display order and bin
        /// flag.
        /// </summary>
        public DataClassTimeLine(CIPRemoteConstants.PluginGridType _plugin, int _level, bool _isLastLevel, int _displayOrder, bool _isBin): base(DAElementType.Timeline, _plugin, "TimeLine", "ID",_level, _isLastLevel, _displayOrder, _isBin){}
        #endregion

        #region Overriden Methods
        /// <summary>
        /// Returns VideoSegment, the same child type that CreateRowByReader gives each row it
        /// builds.
        /// </summary>
        public override DAElementType GetTypeSon()
        {
            return DAElementType.VideoSegment;
        }
        /// <summary>
        /// Asks the factory for the default list using the "DataClassBase" key with this level and
        /// type; if the factory throws, the exception is logged and null is returned.
        /// </summary>
        public override IDAListColumn GetListDefaultColumn()
        {
            IDAListColumn ReturnColumns=null;
            try
            {
                ReturnColumns = DAFactory.Instance.CreateFilterIDAListColumn("DataClassBase", Level, Type);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return ReturnColumns;
        }
        /// <summary>
        /// Builds the available column list from the factory list keyed "DataClassTimeLine", then
        /// appends the timeline columns in a fixed sequence.
        /// </summary>
        public override IDAListColumn GetListAvailableColumn()
        {
            IDAColumn TempColumn;

            IDAListColumn ReturnColumns = null;
            
            try
            {
                ReturnColumns = DAFactory.Instance.CreateFilterIDAListColumn("DataClassTimeLine", Level, Type);
                
                ReturnColumns.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.Station, Level, Type));
                ReturnColumns.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TapeId, Level, Type));
                
                // Description is the only column here whose order is set, to descending, before it
                // is added; the others keep whatever order the column factory gives them.
                TempColumn=FactoryPrivate.Instance.ColumnFactory.GetColumn (DAColumnName.Description, Level, Type);
                TempColumn.Order=CIPRemoteConstants.ColumnOrder.Descending;
                ReturnColumns.Add(TempColumn);
                
                
                ReturnColumns.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ProgId, Level, Type));
                ReturnColumns.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.ExportName, Level, Type));
                ReturnColumns.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.AudioConfiguration, Level, Type));

                ReturnColumns.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.Duration, Level, Type));
                ReturnColumns.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.TcStart, Level, Type));
                ReturnColumns.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.CreationTime, Level, Type));
                ReturnColumns.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.Range, Level, Type));
                ReturnColumns.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.Screenings, Level, Type));
                ReturnColumns.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.UserName, Level, Type));
                ReturnColumns.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.NbTracks, Level, Type));
                ReturnColumns.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.NbRecTracks, Level, Type));
                ReturnColumns.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.VideoFormat, Level, Type));
            }
            catch (Exception e)
            {
                // Any failure while adding columns discards the partly filled list, so callers get
                // either the full set or null.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                ReturnColumns = null;
            }
            return ReturnColumns;
        }
        /// <summary>
        /// Takes the base static columns and appends IsJunk. If the base call throws, null is
        /// returned. If only the Add fails, the base list is returned without IsJunk.
        /// </summary>
        public override IDAListColumn GetStaticColumns()
        {
            IDAListColumn ReturnColumns = null;
            try
            {
                ReturnColumns = base.GetStaticColumns();
                ReturnColumns.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(DAColumnName.IsJunk, Level, Type));
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return ReturnColumns;
        }
        /// <summary>
        /// Builds one grid row from the reader's current record. Reader column 0 is read as an int
        /// and passed twice to the factory as the row's identifiers. Each requested column is then
        /// decoded into the row's Datas dictionary, keyed by column name or displayed name.
        /// </summary>
        public override IDAGridManagedData CreateRowByReader(SqlDataReader _Reader, IDAListColumn _SonListColumn, Dictionary<string, int> _ColumnPosition, bool _showOffline)
        {
            // Used as a bit mask that keeps the three lowest bits of VideoFormat; for example a
            // stored value of 13 (binary 1101) becomes 13 & 7 = 5.
            const byte nbBytesToKeep = 7;
            int TempIndex = -1;

            string StringValue;
            byte AudioConfig = 0;


            IDAGridManagedData DataReturn = null;

            try
            {
                DataReturn = FactoryPrivate.Instance.CreateIDAGridManagedData(_Reader.GetInt32(0), false, false, Level, _Reader.GetInt32(0), Type, DAElementType.VideoSegment);

                // Use the videoformat information of the timeline to determine the nb of bytes to keep.
                try
                {
                    // The catch below also covers a failed column lookup or a value that does not
                    // fit in a byte, so every one of these cases falls back to 1.
                    if (!_Reader.IsDBNull(GetIndexColumnName("VideoFormat", _ColumnPosition)))
                    {
                        AudioConfig = Convert.ToByte((Convert.ToByte(_Reader.GetValue(GetIndexColumnName("VideoFormat", _ColumnPosition))) & nbBytesToKeep));
                    }
                    else
                    {
                        AudioConfig = 1; // Considered as PAL in this case.
                    }
                }
                catch
                {
                    AudioConfig = 1;
                }

                //!!! Time Line TimeCode or IRQ columns contains also some video format infos !!!
                //We do not decode it before retrieving it.
                //We should decode the timecodes from the ones retrieved from the DB.

                foreach (IDAColumn SonColumn in _SonListColumn)
                {
                    // Columns of Default origin are decoded by their column name; all other
                    // columns go through DecodeUserfield.
                    if (SonColumn.Origin == DAColumnOrigin.Default)
                    {

                        switch (SonColumn.ColumnName)
                        {
                            case DAColumnName.CreationTime:
                                try
                                {
                                    // Converts the first field to DateTime and formats it; a
                                    // DBNull or unconvertible value gives an empty string.
                                    StringValue = DateTimeExtend.IPD_ToTORBETORDateAndTimeString(Convert.ToDateTime(_Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition))));
                                }
                                catch
                                {
                                    StringValue = "";
                                }
                                DataReturn.Datas.Add(SonColumn.ColumnName, StringValue);
                                break;

                            case DAColumnName.TcStart:
                                // This read is outside the inner try, so a failed lookup or read
                                // here reaches the outer catch and the whole row becomes null.
                                StringValue = _Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString();
                                try
                                {
                                    // The start value is treated as an IRQ count interpreted with
                                    // the masked video format. A DBNull value gives an empty
                                    // string, so the UInt32 conversion fails and the resource
                                    // string for not available is shown instead.
                                    TimeCode tc = new TimeCode(AudioConfig);
                                    tc.SetIRQ(Convert.ToUInt32(StringValue));
                                    StringValue = tc.ToString(false, true, true);
                                }
                                catch
                                {
                                    StringValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                }
                                DataReturn.Datas.Add(SonColumn.ColumnName, StringValue);
                                break;
                            case DAColumnName.AudioConfiguration:
                                StringValue = _Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString();
                                try
                                {
                                    // The stored value must parse as a byte. Known configuration
                                    // codes are replaced by their localized labels, while an
                                    // unknown byte keeps its raw numeric text through the default
                                    // case. An empty or out-of-range text, for example "300",
                                    // falls to the catch and shows the not-available string.
                                    Byte ConfigValue = Byte.Parse(StringValue);
                                    switch (ConfigValue)
                                    {
                                        case (byte)CIPRemoteConstants.AudioConfiguration.CFG_4_REC_1_TRACK_4_MONO:
                                            StringValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_4REC_1_TRACK_4_MONO");
                                            break;
                                        case (byte)CIPRemoteConstants.AudioConfiguration.CFG_4_REC_2_TRACK_2_MONO:
                                            StringValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_4REC_2_TRACK_2_MONO");
                                            break;
                                        case (byte)CIPRemoteConstants.AudioConfiguration.CFG_4_REC_4_TRACK_1_MONO:
                                            StringValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_4REC_4_TRACK_1_MONO");
                                            break;
                                        case (byte)CIPRemoteConstants.AudioConfiguration.CFG_4_REC_4_TRACK_2_MONO:
                                            StringValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_4REC_4_TRACK_2_MONO");
                                            break;
                                        case (byte)CIPRemoteConstants.AudioConfiguration.CFG_8_REC_1_TRACK_8_MONO:
                                            StringValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_8REC_1_TRACK_8_MONO");
                                            break;
                                        case (byte)CIPRemoteConstants.AudioConfiguration.CFG_8_REC_2_TRACK_4_MONO:
                                            StringValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_8REC_2_TRACK_4_MONO");
                                            break;
                                        case (byte)CIPRemoteConstants.AudioConfiguration.CFG_8_REC_4_TRACK_2_MONO:
                                            StringValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_8REC_4_TRACK_2_MONO");
                                            break;
                                        case (byte)CIPRemoteConstants.AudioConfiguration.CFG_8_REC_2_TRACK_62_MONO:
                                            StringValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_8REC_2_TRACK_62_MONO");
                                            break;
                                        case (byte)CIPRemoteConstants.AudioConfiguration.CFG_16_REC_1_TRACK_16_MONO:
                                            StringValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_16REC_1_TRACK_16_MONO");
                                            break;
                                        case (byte)CIPRemoteConstants.AudioConfiguration.CFG_16_REC_2_TRACK_8_MONO:
                                            StringValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_16REC_2_TRACK_8_MONO");
                                            break;
                                        case (byte)CIPRemoteConstants.AudioConfiguration.CFG_16_REC_4_TRACK_2266_MONO:
                                            StringValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_16REC_4_TRACK_2266_MONO");
                                            break;
                                        case (byte)CIPRemoteConstants.AudioConfiguration.CFG_16_REC_4_TRACK_2626_MONO:
                                            StringValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPTIMELINEVISU_CONFIG_16REC_4_TRACK_2626_MONO");
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                catch
                                {
                                    StringValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                }
                                DataReturn.Datas.Add(SonColumn.ColumnName, StringValue);
                                break;
                                //Duration
                            case DAColumnName.Duration:
                                // The duration is read as the database form of a TimeCode, a
                                // UInt64, and rendered with the same format bits as TcStart.
                                StringValue = _Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString();
                                try
                                {
                                    TimeCode TempCode = new TimeCode(AudioConfig);
                                    // A DBNull value becomes an empty string rather than null, so
                                    // the conversion below throws and the catch yields the text of
                                    // TimeCode.Empty.
                                    if (null != StringValue)
                                    {
                                        TempCode.FromDB(Convert.ToUInt64(StringValue));
                                    }
                                    StringValue = TempCode.ToString();
                                }
                                catch
                                {
                                    StringValue = TimeCode.Empty.ToString();
                                }
                                DataReturn.Datas.Add(SonColumn.ColumnName, StringValue);
                                break;
                            case DAColumnName.UserName:
                                StringValue = String.Empty;
                                // The index is looked up first so DBNull can be checked before
                                // reading; null, empty or whitespace-only names are replaced by
                                // the generic user resource string.
                                TempIndex = GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition);
                                if (!_Reader.IsDBNull(TempIndex))
                                {
                                    StringValue = _Reader.GetValue(GetIndexColumnName(SonColumn.Field[0].Name, _ColumnPosition)).ToString();
                                }
                                if (StringValue.Trim() == String.Empty) StringValue = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_XT_GENERIC_USER");
                                DataReturn.Datas.Add(SonColumn.ColumnName, StringValue);
                                break;
                            default:
                                // If the column is a default one :
                                StringValue = "";
                                // Joins the text of every field, each followed by a space; fields
                                // "A" and "B" give "A B ", with a trailing space.
                                foreach (IDAColumnField Field in SonColumn.Field)
                                {
                                    StringValue = StringValue + _Reader.GetValue(GetIndexColumnName(Field.Name, _ColumnPosition)).ToString() + " ";
                                }
                                DataReturn.Datas.Add(SonColumn.ColumnName, StringValue);
                                break;
                        }
                    }
                    else
                    {
                        // A userfield whose displayed name is already in the row is skipped, so a
                        // second column with the same displayed name does not make Add throw. A
                        // duplicate Default-origin name has no such check: its Add throws and the
                        // outer catch turns the whole row into null.
                        if (!DataReturn.Datas.ContainsKey(SonColumn.DisplayedName.ToString()))
                        {
                            DataReturn.Datas.Add(SonColumn.DisplayedName, DecodeUserfield(_Reader, (UserfieldColumn)SonColumn, _ColumnPosition));
                        }
                    }
                }
                
            }
            catch (Exception e)
            {
                // Any uncaught failure while building the row is logged and turns the whole row
                // into null.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                DataReturn = null;
            }
            return DataReturn;
        }
        /// <summary>
        /// Appends the main table's VideoFormat column to the select text unless that exact
        /// qualified name already appears. For a main table named T, "SELECT T.ID" becomes "SELECT
        /// T.ID, T.VideoFormat ". The from and where lists are left as they are.
        /// </summary>
        protected override string AddSpecialColumn(string _Request, List<string> _ListFrom, List<string> _ListWhere)
        {
            string ReturnString = _Request;
            try
            {
                // This check is needed because CreateRowByReader looks up VideoFormat by name on
                // every row; without it the format would always fall back to 1.
                if (!_Request.Contains(m_MainTableName + ".VideoFormat"))
                {
                    ReturnString = ReturnString + ", " + m_MainTableName + ".VideoFormat ";
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return ReturnString;

        }
        /// <summary>
        /// Always returns null, so this class supplies no child row list of its own.
        /// </summary>
        public override List<IDAManagedDataIndexGridElement> GetListSon(int _Id, IDAListColumn _SonListColumn, bool _showOffline, bool _ForceRetrieveResult)
        {
            return null;
        }
        #endregion
    }
}
