/*
 * Builds and reads the grid rows for timelines. The constructor fixes the key name and table name,
 * then builds the default column list with GetDefaultListColumn. AddSpecialColumn makes sure the
 * SQL select also returns the VideoFormat field. CreateRowByReader reads that field first, because
 * the timecode columns need it, and then turns each visible column of the current reader row into
 * text stored in GridManagedData.Datas under the column's name. A timeline has no child rows, so
 * the son queries return Undefined or null and SetDisplayMode does nothing. Failures are logged
 * and give a null result instead of being rethrown.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using LanlaVo;
using RenlaNix;
using JallaDex;
using CLog = Log.CLog;
using TimeLineObjects;
using CAVSP;

using StatusPollingII;
using CIpRemoteDb;
using IpdDataObject;
namespace IpdDataGridControl
{
    /// <summary>
    /// A classe build and open TimeLine (specific datas query)  from a plugindatagrid
    /// </summary>

    public class DataClassTimeLine : DataClassBase
    {
        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_level">Level</param>
        /// <param name="_isLastLevel">Is it the last Level</param>
        /// <param name="_displayMode">DisplayMode</param>
        /// <param name="_DisplayOrder">Display order (1=Asc, 2=Desc)</param>
        /// <param name="_PluginFather">Instance of the father plugindatagrid</param>
        public DataClassTimeLine(int _level, bool _isLastLevel, CIPRemoteConstants.PluginDisplayMode _displayMode, int _DisplayOrder, PluginGrid _PluginFather) : base(_level, _isLastLevel, _displayMode, CIPRemoteConstants.GridElementType.Tape,_DisplayOrder, _PluginFather)
        {
            // Any error while setting up is logged and swallowed, so an instance can still exist
            // with some fields left unset or with a null column list.
            try
            {

                m_PKName = "ID";

                m_maintTableName = "TimeLine ";

                // This virtual call runs after the base constructor has finished, so it can use
                // m_Level and m_Type. If it fails it returns null, and m_ColumnsList is then null.
                m_ColumnsList = GetDefaultListColumn(_displayMode, true);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region implemented virtual
        /// <summary>
        /// GET the default list of Columns
        /// </summary>
        /// <param name="_mode">Display mode</param>
        /// <param name="_ApplyMode">Don't browse if the pref aren't found</param>
        /// <returns>Default List Columns</returns>
        public override ListColumn GetDefaultListColumn(CIPRemoteConstants.PluginDisplayMode _mode, bool _ApplyMode)
        {
            // Stays null if anything below throws, and the caller gets null.
            ListColumn ret = null;

            Column timeIn=null;
            Column timeOut=null;
            try
            {
                ret = new ListColumn(m_Level, m_Type, true);
                ret.Add(ColumnFactory.GetColumn(ColumnName.COLUMN_NAME, m_Level, m_Type, true));
                ret.Add(ColumnFactory.GetColumn(ColumnName.COLUMN_START_DATE, m_Level, m_Type, true));
                // The ID column is the only column in this default list that is given an explicit
                // sort order, which is ascending.
                Column c = ColumnFactory.GetColumn(ColumnName.COLUMN_ID, m_Level, m_Type, true);
                c.Order = CIPRemoteConstants.ColumnOrder.Asc;
                ret.Add(c);
                ret.Add(ColumnFactory.GetColumn(ColumnName.COLUMN_LEVEL, m_Level, m_Type, false));
                ret.Add(ColumnFactory.GetColumn(ColumnName.COLUMN_DURATION, m_Level, m_Type, true));
                ret.Add(ColumnFactory.GetColumn(ColumnName.COLUMN_AUDIO_CONFIGURATION, m_Level, m_Type, true));
                ret.Add(ColumnFactory.GetColumn(ColumnName.COLUMN_TIMECODE, m_Level, m_Type, false));
                ret.Add(ColumnFactory.GetColumn(ColumnName.COLUMN_TIMECODE_IRQ, m_Level, m_Type, true));
                ret.Add(ColumnFactory.GetColumn(ColumnName.COLUMN_CREATION, m_Level, m_Type, false));
                
                // TimeIn and TimeOut are built apart from the other columns so that each can be
                // linked to the other before they are added.
                timeIn = ColumnFactory.GetColumn(ColumnName.COLUMN_TIMEIN, m_Level, m_Type, true);
                timeOut = ColumnFactory.GetColumn(ColumnName.COLUMN_TIMEOUT, m_Level, m_Type, true);

                // The link goes both ways, so whichever of the pair a caller starts from, it can
                // reach the other one.
                timeIn.SisterColumn = timeOut;
                timeOut.SisterColumn = timeIn;

                ret.Add(timeIn);
                ret.Add(timeOut);

                ret.Add(ColumnFactory.GetColumn(ColumnName.COLUMN_USER, m_Level, m_Type, false));
                ret.Add(ColumnFactory.GetColumn(ColumnName.COLUMN_PLATDESC, m_Level, m_Type, false));

                ret.Add(ColumnFactory.GetColumn(ColumnName.COLUMN_TAPE, m_Level, m_Type, false));

                ret.Add(ColumnFactory.GetColumn(ColumnName.COLUMN_TIMEIN_XS, m_Level, m_Type, false));
                
                // User-field columns from the current profile are added only for the top level
                // (level 0). Deeper levels keep just the fixed list above.
                if (m_Level == 0)
                {
                    DisplayUF(GetCurrentProfile().ToArray(), ret);
                }

                ret.IsDisplay = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // A partly filled list is thrown away, so callers never get half a column set.
                ret = null;
            }
            return ret;
        }

       
        /// <summary>
        /// return the static Column
        /// </summary>
        public override ListColumn GetStaticColumns()
        {
            // Starts from the base class's static columns and may add one more.
            ListColumn ret = base.GetStaticColumns();
            // The mix protocol name column is added only when the parent plugin grid is a bin.
            if (m_PluginFather.IsBin)
            {
                ret.Add(ColumnFactory.GetColumn(ColumnName.COLUMN_MIXPROTOCOLNAME, m_Level, m_Type, true));
            }
            return ret;
        }
        /// <summary>
        /// Create one row of the grid by SQLReader and dictionnary to find the position of row
        /// </summary>
        /// <param name="_Reader">Reader with the row to display</param>
        /// <param name="_ColumnPosition">Position of row</param>
        /// <returns>Managed row</returns>
        public override GridManagedData CreateRowByReader(SqlDataReader _Reader, Dictionary<string, int> _ColumnPosition)
        {
            int index = -1;
            byte vf=0;
            string Column_Value = "";
            GridManagedData ongoingEl = null;
            try
            {
                // Column 0 of the reader must be the integer primary key. It is passed as both
                // identifier arguments of the row.
                ongoingEl = new GridManagedData(_Reader.GetInt32(0), false, false, m_Level, _Reader.GetInt32(0), m_Type, CIPRemoteConstants.GridElementType.Undefined);

                #region VideoFormat
                // The video format is worked out once per row, before the column loop, because
                // both timecode columns use it to read frame values.
                try
                {
                    if (!_Reader.IsDBNull(GetIndexColumnName("VideoFormat", _ColumnPosition)))
                    {
                        // Only the low three bits of the stored value are kept. For example, a
                        // stored 13 (binary 1101) & 7 gives 5.
                        vf = Convert.ToByte((Convert.ToByte(_Reader.GetValue(GetIndexColumnName("VideoFormat", _ColumnPosition))) & 7));
                    }
                    else
                    {
                        // When the row has no VideoFormat value, the format reported by the status
                        // polling client is used instead.
                        vf = (byte)StatusPollingClient.GetSDTIDate().VideoFormat;
                    }
                }
                catch
                {
                    // Any failure, such as the VideoFormat field missing from the select, falls
                    // back to format 1.
                    vf = 1;
                }
                #endregion
                // Only visible columns are filled in. SQL columns are formatted by name in the
                // switch below, and all other columns are decoded as user fields.
                foreach (Column elColumn in m_ColumnsList)
                {
                    if (elColumn.Visible)
                    {
                        if (elColumn.Origin == ColumnOrigin.SQL)
                        {
                            switch (elColumn.ColumnName)
                            {
                                case ColumnName.COLUMN_CREATION:
                                    try
                                    {
                                        // A NULL date makes Convert.ToDateTime throw, so the cell
                                        // shows an empty string instead.
                                        Column_Value = CUtilities.CUtil.DateTimeToDateAndTimeString(Convert.ToDateTime(_Reader.GetValue(GetIndexColumnName(elColumn.Field[0].Name, _ColumnPosition))));
                                    }
                                    catch
                                    {
                                        Column_Value = "";
                                    }
                                    ongoingEl.Datas.Add(elColumn.Name.ToString(), Column_Value);
                                    break;
                                case ColumnName.COLUMN_TIMECODE:
                                    // The raw value is read as text and then parsed as an unsigned
                                    // 64-bit number. A NULL gives empty text, the parse fails, and
                                    // the cell shows the empty timecode.
                                    Column_Value = _Reader.GetValue(GetIndexColumnName(elColumn.Field[0].Name, _ColumnPosition)).ToString();
                                    try
                                    {
                                        // The TimeCode is built with the row's video format so
                                        // that the stored value is turned into a display string
                                        // for that format.
                                        TimeCode Tc = new TimeCode(vf);
                                        Tc.FromDB(Convert.ToUInt64(Column_Value));
                                        Column_Value = Tc.ToString();
                                    }
                                    catch
                                    {
                                        Column_Value = TimeCode.Empty.ToString();
                                    }
                                    ongoingEl.Datas.Add(elColumn.Name.ToString(), Column_Value);
                                    break;
                                case ColumnName.COLUMN_TIMECODE_IRQ:
                                    // The IRQ timecode is parsed as a 32-bit unsigned value. Text
                                    // that cannot be parsed, a NULL included, is shown as the
                                    // localized N/A string.
                                    Column_Value = _Reader.GetValue(GetIndexColumnName(elColumn.Field[0].Name, _ColumnPosition)).ToString();
                                    try
                                    {
                                        TimeCode TcIrq = new TimeCode(vf);
                                        TcIrq.SetIRQ(Convert.ToUInt32(Column_Value));
                                        Column_Value = TcIrq.ToString(false, true, true);
                                    }
                                    catch
                                    {
                                        Column_Value = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                                    }
                                    ongoingEl.Datas.Add(elColumn.Name.ToString(), Column_Value);
                                    break;
                                case ColumnName.COLUMN_USER:
                                    Column_Value = string.Empty;
                                    // The index is checked for NULL first, so a missing user does
                                    // not reach ToString on DBNull.
                                    index = GetIndexColumnName(elColumn.Field[0].Name, _ColumnPosition);
                                    if (!_Reader.IsDBNull(index))
                                    {
                                        Column_Value = _Reader.GetValue(GetIndexColumnName(elColumn.Field[0].Name, _ColumnPosition)).ToString();
                                    }
                                    // An empty or all-whitespace user name is replaced with the
                                    // localized generic user label.
                                    if (Column_Value.Trim() == string.Empty)
                                    {
                                        Column_Value = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_XT_GENERIC_USER");
                                    }
                                    ongoingEl.Datas.Add(elColumn.Name.ToString(), Column_Value);
                                    break;

                                case ColumnName.COLUMN_AUDIO_CONFIGURATION:
                                    // A NULL reads as empty text, so byte.Parse throws and the
                                    // cell shows N/A. The same happens for values above 255.
                                    Column_Value = _Reader.GetValue(GetIndexColumnName(elColumn.Field[0].Name, _ColumnPosition)).ToString();
                                    try
                                    {
                                        byte index_conf = byte.Parse(Column_Value);
                                        // Only the listed configurations are mapped to localized
                                        // labels. A number that matches none of the cases keeps
                                        // its raw digits as the cell text.
                                        switch ((TimeLineConstants.AudioConfiguration)index_conf)
                                        {
                                            case TimeLineConstants.AudioConfiguration.Rec4Track4Mono:
                                                Column_Value = JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CONFIG_4REC_1_TRACK_4_MONO");
                                                break;
                                            case TimeLineConstants.AudioConfiguration.Rec4Track2Mono:
                                                Column_Value = JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CONFIG_4REC_2_TRACK_2_MONO");
                                                break;
                                            case TimeLineConstants.AudioConfiguration.Rec4Track1Mono:
                                                Column_Value = JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CONFIG_4REC_4_TRACK_1_MONO");
                                                break;
                                            case TimeLineConstants.AudioConfiguration.Rec4Track2Mono4Track1Stereo:
                                                Column_Value = JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CONFIG_4REC_4_TRACK_2_MONO");
                                                break;
                                            case TimeLineConstants.AudioConfiguration.Rec8Track8Mono:
                                                Column_Value = JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CONFIG_8REC_1_TRACK_8_MONO");
                                                break;
                                            case TimeLineConstants.AudioConfiguration.Rec8Track4Mono:
                                                Column_Value = JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CONFIG_8REC_2_TRACK_4_MONO");
                                                break;
                                            case TimeLineConstants.AudioConfiguration.Rec8Track2Mono:
                                                Column_Value = JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CONFIG_8REC_4_TRACK_2_MONO");
                                                break;
                                            case TimeLineConstants.AudioConfiguration.Rec8Track2Mono6Track1Stereo:
                                                Column_Value = JallaDex.JallaDex.RsxMgr.GetString("IPTIMELINEVISU_CONFIG_8REC_2_TRACK_62_MONO");
                                                break;
                                        }
                                    }
                                    catch
                                    {
                                        Column_Value = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");

                                    }
                                    ongoingEl.Datas.Add(elColumn.Name.ToString(), Column_Value);
                                    break;
                                // All fields of the column are joined, each followed by a space. A
                                // single field holding "abc" gives "abc " with a trailing space.
                                default:
                                    Column_Value = "";
                                    foreach (ColumnField elField in elColumn.Field)
                                    {
                                        Column_Value += _Reader.GetValue(GetIndexColumnName(elField.Name, _ColumnPosition)).ToString() + " ";
                                    }
                                    ongoingEl.Datas.Add(elColumn.Name.ToString(), Column_Value);
                                    break;
                            }
                        }
                        else
                        {
                            // A user-field column is added only when no cell with that name exists
                            // yet, so a repeated name keeps its first value instead of making Add
                            // throw.
                            if (!ongoingEl.Datas.ContainsKey(elColumn.Name.ToString()))
                            {
                                ongoingEl.Datas.Add(elColumn.Name.ToString(), DecodeUserfield(_Reader, (UserfieldColumn)elColumn, _ColumnPosition));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error not caught inside a column case drops the whole row, and the caller
                // gets null.
                CLog.Log.AddException(m_LogType, ex);
                ongoingEl = null;
            }

            return ongoingEl;
        }

        

        /// <summary>
        /// Add the VideoFormat column to the request
        /// </summary>
        /// <param name="_Request">Request</param>
        /// <param name="_ListFrom">List of From</param>
        /// <param name="_ListWhere">List of Where</param>
        /// <returns>The request to display</returns>
        protected override string AddSpecialColumn(string _Request, List<string> _ListFrom, List<string> _ListWhere)
        {
            // The request comes back unchanged if the field is already there or if an error
            // occurs. The from and where lists are not used.
            string ret = _Request;
            try
            {
                // VideoFormat is appended only when it is missing, so CreateRowByReader can always
                // find it without the select listing it twice.
                if (!_Request.Contains(m_maintTableName + ".VideoFormat"))
                {
                    ret += ", " + m_maintTableName + ".VideoFormat ";
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        
        }


        /// <summary>
        /// Get the type of the son (Not used because timeline is at last level)
        /// </summary>
        /// <param name="_id">Id of the line</param>
        /// <returns>Type of the son</returns>
        public override CIPRemoteConstants.GridElementType GetTypeSon(int _id)
        {
            // A timeline never has a son type, whatever the id.
            return CIPRemoteConstants.GridElementType.Undefined; //No son
        }

        /// <summary>
        /// No subelement is the last level
        /// </summary>
        public override int[] GetListSon(int _Id, ListColumn _SonListColumn)
        {
            // No son ids are returned, because a timeline row cannot be expanded.
            return null;
        }

        /// <summary>
        /// No display mode for timeline
        /// </summary>
        /// <param name="_mode">DisplayMode</param>
        public override void SetDisplayMode(CIPRemoteConstants.PluginDisplayMode _mode)
        {
        }
        #endregion
    }
}
