/*
 * Supplies the log level of a test data grid. The constructor sets the Log table and ID key and
 * fills m_ColumnsList with nine log columns; CreateRowByReader then turns each reader row into a
 * GridManagedData whose Datas hold display text for each visible column with a non-null first
 * field. Three integer-coded columns are shown as enum member names and the rest as joined field
 * text. Log entries have no child rows, and display mode does not change the columns.
 */
using System;
using static RenlaNix.CIPRemoteConstants;
using LanlaVo;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace IpdDataGridControl
{
    public class DataClassTestLog : DataClassBase
    {

        /// <summary>
        /// Passes ONLY_LOG to the base; a failure during setup is logged and leaves later fields
        /// unset.
        /// </summary>
        public DataClassTestLog(int _level, bool _isLastLevel, PluginDisplayMode _displayMode, int _DisplayOrder, PluginGrid _PluginFather)
            : base(_level, _isLastLevel, _displayMode, GridElementType.ONLY_LOG, _DisplayOrder, _PluginFather)
        {
            try
            {
                // Value for build query
                this.m_PKName = "ID";
                this.m_maintTableName = "Log";

                // The override ignores both arguments, so the list is the same in every mode.
                this.m_ColumnsList = this.GetDefaultListColumn(_displayMode, true);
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
                list = new ListColumn(this.m_Level, this.m_Type, true);
                // Columns appear in the order added; each is created with the last factory
                // argument true, and none gets a sort order here.
                list.Add(ColumnFactory.GetColumn(ColumnName.LOG_DATE_TIME, this.m_Level, this.m_Type, true));
                list.Add(ColumnFactory.GetColumn(ColumnName.LOG_APPLICATIONNAME, this.m_Level, this.m_Type, true));
                list.Add(ColumnFactory.GetColumn(ColumnName.LOG_COMPUTERNAME, this.m_Level, this.m_Type, true));
                list.Add(ColumnFactory.GetColumn(ColumnName.LOG_EXECUTABLENAME, this.m_Level, this.m_Type, true));
                list.Add(ColumnFactory.GetColumn(ColumnName.LOG_LEVEL, this.m_Level, this.m_Type, true));
                list.Add(ColumnFactory.GetColumn(ColumnName.LOG_CPUUSAGETEXT, this.m_Level, this.m_Type, true));
                list.Add(ColumnFactory.GetColumn(ColumnName.LOG_METHODNAME, this.m_Level, this.m_Type, true));
                list.Add(ColumnFactory.GetColumn(ColumnName.LOG_TEXT, this.m_Level, this.m_Type, true));
                list.Add(ColumnFactory.GetColumn(ColumnName.LOG_USERNAME, this.m_Level, this.m_Type, true));

                list.IsDisplay = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(DataClassBase.m_LogType, ex);
                // A failure returns null instead of a partial list.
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
            int intValue = Int32.MinValue;
            string value = string.Empty;
            GridManagedData row = null;

            try
            {
                // Column 0 must be the Int32 log ID, which is passed for both id arguments.
                row = new GridManagedData(_Reader.GetInt32(0), false, false, this.m_Level, _Reader.GetInt32(0), this.m_Type, GridElementType.MEDIA);

                foreach (Column column in m_ColumnsList)
                {
                    if (column.Visible)
                    {
                        // If column is in dB
                        if (!_Reader.IsDBNull(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)))
                        {
                            switch (column.ColumnName)
                            {
                                // Each coded column parses the stored value through its text and
                                // prints the enum member name; a number with no matching member
                                // prints as digits, so 99 gives "99". Non-numeric text throws to
                                // the outer catch, and the row becomes null.
                                case ColumnName.LOG_LEVEL:
                                    intValue = Convert.ToInt32(_Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)).ToString());
                                    value = ((Log.CLog.eLogLevel)intValue).ToString();
                                    row.Datas.Add(column.Name.ToString(), value);
                                    break;
                                case ColumnName.LOG_APPLICATIONNAME:
                                    intValue = Convert.ToInt32(_Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)).ToString());
                                    value = ((Log.CLog.APPLICATIONS)intValue).ToString();
                                    row.Datas.Add(column.Name.ToString(), value);
                                    break;
                                case ColumnName.LOG_EXECUTABLENAME:
                                    intValue = Convert.ToInt32(_Reader.GetValue(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)).ToString());
                                    value = ((Log.CLog.eLogApplication)intValue).ToString();
                                    row.Datas.Add(column.Name.ToString(), value);
                                    break;
                                default:

                                    value = "";
                                    // Other columns join each field's text followed by a space; a
                                    // null field after the first adds only the space.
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
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(DataClassBase.m_LogType, ex);
                // Any exception discards the partial row and returns null.
                row = null;
            }
            return row;
        }

        /// <summary>
        /// Log rows have no child type for any id, and GetListSon returns null.
        /// </summary>
        public override GridElementType GetTypeSon(int _id)
        {
            return GridElementType.UNKNOW;
        }

        public override int[] GetListSon(int _Id, ListColumn _SonListColumn)
        {
            return null;
        }

        /// <summary>
        /// Does nothing, so the columns stay as built.
        /// </summary>
        public override void SetDisplayMode(PluginDisplayMode _mode)
        {

        }
    }
}
