/*
 * Supplies the grid level that shows logsheets. The constructor sets the table name, the key
 * column and a where clause that keeps only rows of the LOGSHEET type, then builds three fixed
 * columns. CreateRowByReader turns each result row into a GridManagedData whose entries are keyed
 * by column name. GetListSon runs its own query for the scheduled Log ids under one logsheet,
 * sorted by the child level's ordered columns. Children are typed LOG throughout, and errors are
 * logged and turned into a null result instead of being thrown.
 */
using System;
using System.Collections.Generic;
using CAVSP;
using LanlaVo;
using ZensaRo = TORVOLINMessageBox.ZensaRo;

namespace IpdDataGridControl
{
    public class DataClassLogSheet : DataClassBase
    {
        /// <summary>
        /// Sets up the logsheet level. If any step throws, the exception is logged and the object
        /// keeps whatever fields were already set, so construction itself does not fail.
        /// </summary>
        public DataClassLogSheet(int _level, bool _isLastLevel, RenlaNix.CIPRemoteConstants.PluginDisplayMode _displayMode, int _DisplayOrder, PluginGrid _PluginFather)
            : base(_level, _isLastLevel, _displayMode, RenlaNix.CIPRemoteConstants.GridElementType.LOGSHEET, _DisplayOrder, _PluginFather)
        {
            try
            {
                // The name of the table
                m_maintTableName = "Logsheet ";
                m_PKName = "ID";

                // Field on which will be made the where clause of the request.
                m_WhereClause.Add("Logsheet.Type = " + (byte)RenlaNix.CIPRemoteConstants.LogSheetType.LOGSHEET);

                // Gets column list

                m_ColumnsList = GetDefaultListColumn(_displayMode, true);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

        }


        /// <summary>
        /// Builds one grid row. Reader column 0 supplies the row id, passed twice, and children are
        /// typed LOG. Each visible column then adds one string to Datas under its name. Any failure
        /// is logged and the method returns null, including a column name that is not a ColumnName
        /// member when Enum.Parse runs.
        /// </summary>
        public override GridManagedData CreateRowByReader(System.Data.SqlClient.SqlDataReader _Reader, Dictionary<string, int> _ColumnPosition)
        {
            string tmpStr;
            GridManagedData data;
            try
            {
                tmpStr = "";
                data = new GridManagedData(_Reader.GetInt32(0), false, true, m_Level, _Reader.GetInt32(0), m_Type, RenlaNix.CIPRemoteConstants.GridElementType.LOG);

                foreach (Column col in m_ColumnsList)
                {
                    // Hidden columns add no entry, so Datas holds only the names of visible
                    // columns.
                    if (!col.Visible)
                    {
                        continue;
                    }

                    ColumnName columnName = (ColumnName)Enum.Parse(typeof(ColumnName), col.Name);
                    switch (columnName)
                    {
                        case ColumnName.LogsheetCreationDate:
                            // The creation date reads only the column's first field and is
                            // formatted as a date without a time.
                            tmpStr = RenlaNix.CUtilities.CUtil.DateTimeToDateString(Convert.ToDateTime(_Reader.GetValue(GetIndexColumnName(col.Field[0].Name, _ColumnPosition))));
                            data.Datas.Add(col.Name.ToString(), tmpStr);
                            continue;

                        default:
                            // Other columns join every field value, each followed by a space. For
                            // example, fields "12" and "Intro" give "12 Intro ".
                            tmpStr = "";
                            foreach (ColumnField field in col.Field)
                            {
                                tmpStr += _Reader.GetValue(GetIndexColumnName(field.Name, _ColumnPosition))
                                    .ToString() + " ";
                            }
                            data.Datas.Add(col.Name.ToString(), tmpStr);
                            continue;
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
        /// Returns the ids of the scheduled Log rows that belong to logsheet _Id. The rows are
        /// further filtered by the user manager's log clause and sorted as the child columns ask.
        /// Returns null when there are no rows or when the query fails.
        /// </summary>
        public override int[] GetListSon(int _Id, ListColumn _SonListColumn)
        {
            System.Collections.ArrayList tmpList = null;
            CIpRemoteDb.CIpRemoteDb db = null;
            System.Data.SqlClient.SqlDataReader reader = null;
            try
            {
                tmpList = new System.Collections.ArrayList();

                db = new CIpRemoteDb.CIpRemoteDb("GetListSon", m_LogType);
                string request = "SELECT Log.ID " +
                        "FROM Log " +
                        "WHERE Log.LogsheetID = %1" +
                        " AND Status = %2";

                // The placeholders are replaced as plain text: %1 becomes the numeric logsheet id
                // and %2 the byte value of LogScheduled.
                request = request.Replace("%1", _Id.ToString());
                request = request.Replace("%2", ((byte)RenlaNix.CIPRemoteConstants.LogStatus.LogScheduled).ToString());

                request += " AND " + UserManager.CUserManager.UserManager.LogClause;

                bool orderByadded = false;

                // Each child column with an order other than NONE adds all of its fields to the
                // sort, in column order and then in field order.
                foreach (Column col in _SonListColumn)
                {
                    if (col.Order != RenlaNix.CIPRemoteConstants.ColumnOrder.NONE)
                    {
                        // The first ordered column opens the ORDER BY; later ones add their
                        // fields to it.
                        if (!orderByadded)
                            request += " ORDER BY ";

                        foreach (ColumnField field in col.Field)
                        {
                            // A comma is needed only after a previous field. " ORDER BY " ends in
                            // a space while " ASC" and " DESC" do not, so sorted fields A and B
                            // give " ORDER BY T.A ASC, T.B DESC".
                            if (!request.EndsWith(" "))
                            {
                                request += ", ";
                            }

                            // A field name containing a space keeps only the part before the first
                            // space, so "Title X" gives "Title". A name that starts with a space
                            // has IndexOf 0 and is used whole.
                            if (field.Name.IndexOf(" ") > 0)
                            {
                                request += field.Table + "." + field.Name.Substring(0, field.Name.IndexOf(" "));
                            }
                            else
                            {
                                request += field.Table + "." + field.Name;

                            }
                            if (col.Order == RenlaNix.CIPRemoteConstants.ColumnOrder.DESC)
                            {
                                request += " DESC";
                            }
                            else
                            {
                                request += " ASC";
                            }
                        }
                        orderByadded = true;
                    }
                }

                // With no sorted child column, the ids come back in ascending Log.ID order.
                if (!orderByadded)
                {
                    request += "ORDER BY Log.ID ASC ";
                }


                // Rows are read only when Select reports OK and also hands back a reader.
                if (db.Select(ref reader, request) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && reader != null)
                {
                    while (reader.Read())
                    {
                        tmpList.Add(reader.GetInt32(0));
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                // On failure the partial list is emptied, so the caller gets null rather than an
                // incomplete set of ids.
                tmpList.Clear();
            }
            finally
            {
                try
                {
                    // The reader is closed before the database object is destroyed. Errors during
                    // this cleanup are logged and do not change the result.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            // An empty result is reported as null, not as a zero-length array.
            if (tmpList.Count != 0)
            {
                return (int[])tmpList.ToArray(typeof(int));
            }
            else
            {
                return null;
            }
        }

        public override void SetDisplayMode(RenlaNix.CIPRemoteConstants.PluginDisplayMode _type)
        {
        }

        /// <summary>
        /// Every child of a logsheet row is a LOG element, whatever the id.
        /// </summary>
        public override RenlaNix.CIPRemoteConstants.GridElementType GetTypeSon(int _id)
        {
            return RenlaNix.CIPRemoteConstants.GridElementType.LOG;
        }

        /// <summary>
        /// Returns the number, creation date and title columns in that order, the same for any mode
        /// and flag. Returns null on failure.
        /// </summary>
        public override ListColumn GetDefaultListColumn(RenlaNix.CIPRemoteConstants.PluginDisplayMode _mode, bool _ApplyMode)
        {
            ListColumn returnValue = null;
            try
            {
                returnValue = new ListColumn(m_Level, this.m_Type, true);

                returnValue.Add(ColumnFactory.GetColumn(ColumnName.LogsheetNumber, m_Level, this.m_Type, true));
                returnValue.Add(ColumnFactory.GetColumn(ColumnName.LogsheetCreationDate, m_Level, this.m_Type, true));
                returnValue.Add(ColumnFactory.GetColumn(ColumnName.LogsheetTitle, m_Level, this.m_Type, true));
            }

            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                returnValue = null;
            }
            return returnValue;
        }
    }
}
