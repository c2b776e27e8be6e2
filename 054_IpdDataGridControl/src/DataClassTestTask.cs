/*
 * Supplies the task level of a test data grid. The constructor sets the Task table and ID key and
 * fills m_ColumnsList with six task columns. CreateRowByReader turns each reader row into a
 * GridManagedData holding, for every visible column with a non-null first field, the text of its
 * fields joined with spaces. Tasks have no children and ignore display mode.
 */
using System;
using static RenlaNix.CIPRemoteConstants;
using LanlaVo;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace IpdDataGridControl
{
    /// <summary>
    /// Summary description for DataClassTask
    /// Version : V 1.00
    /// Date : 26/01/2009
    /// </summary>
    public class DataClassTestTask : DataClassBase
    {

        /// <summary>
        /// Passes ONLY_TASK to the base; exceptions during setup are logged and leave later fields
        /// unset.
        /// </summary>
        public DataClassTestTask(int _level, bool _isLastLevel, PluginDisplayMode _displayMode, int _DisplayOrder, PluginGrid _PluginFather)
            : base(_level, _isLastLevel, _displayMode, GridElementType.ONLY_TASK, _DisplayOrder, _PluginFather)
        {
            try
            {
                // Value for build query
                this.m_PKName = "ID";
                this.m_maintTableName = "Task";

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
                // Adds six columns in display order, each created with the last factory argument
                // true and without a sort order; a failure returns null.
                list = new ListColumn(this.m_Level, this.m_Type, true);

                list.Add(ColumnFactory.GetColumn(ColumnName.TASK_APPLICATIONNAME, this.m_Level, this.m_Type, true));
                list.Add(ColumnFactory.GetColumn(ColumnName.TASK_DESCRIPTION, this.m_Level, this.m_Type, true));
                list.Add(ColumnFactory.GetColumn(ColumnName.TASK_HANDLECOUNT, this.m_Level, this.m_Type, true));
                list.Add(ColumnFactory.GetColumn(ColumnName.TASK_MODIFYDATE, this.m_Level, this.m_Type, true));
                list.Add(ColumnFactory.GetColumn(ColumnName.TASK_THREADCOUNT, this.m_Level, this.m_Type, true));
                list.Add(ColumnFactory.GetColumn(ColumnName.TASK_WORKINGSETMEMORYTEXT, this.m_Level, this.m_Type, true));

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
            
            GridManagedData row = null;

            try
            {
                // Column 0 must be the Int32 task ID; a failure anywhere discards the row and
                // returns null.
                row = new GridManagedData(_Reader.GetInt32(0), false, false, this.m_Level, _Reader.GetInt32(0), this.m_Type, GridElementType.MEDIA);

                foreach (Column column in m_ColumnsList)
                {
                    if (column.Visible)
                    {
                        // If column is in dB
                        if (!_Reader.IsDBNull(GetIndexColumnName(column.Field[0].Name, _ColumnPosition)))
                        {
                            // The switch has only a default branch, so every column, numeric ones
                            // included, is shown as its fields' text, each followed by a space;
                            // for example, one field holding 12 gives "12 ".
                            switch (column.ColumnName)
                            {

                                default:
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
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(DataClassBase.m_LogType, ex);
                row = null;
            }
            return row;
        }

        /// <summary>
        /// Tasks have no child type for any id, and GetListSon likewise returns null.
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
