/*
 * A grid column that offers a combobox filter listing users: the current user and a fixed generic
 * entry first, then every other user row with a usable label. Reading FilterChoiceValues runs
 * GetUsers, which queries Users with the current user's ID as a parameter and chooses each row's
 * display text from its Type. Clone builds a separate copy with filter data and field lists copied
 * item by item. GetColumnSaved packs the layout and any filter into a ColumnSaved record marked as
 * a fixed column.
 */
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using System;
using System.Collections.Generic;

using JallaDex;
using TorvoLinReturnCode;
using RenlaNix;
using IpdDataObject;
using CLog = Log.CLog;
using UserManager;
using System.Xml;
using System.Data.SqlClient;



using CIpRemoteDb;


namespace LanlaVo
{
    public class UserColumn : PredefinedColumn
    {
        /// <summary>
        /// Each get queries the database again, so the list reflects the users present at that
        /// moment.
        /// </summary>
        public override List<LanlaVo.ChoiceValue> FilterChoiceValues
        {
            get
            {
                return GetUsers();
            }
        }

        /// <summary>
        /// PredefinedColumn receives these arguments unchanged, with the column type fixed to
        /// Combobox.
        /// </summary>
        public UserColumn(String _DisplayNameDefinition, ColumnName _Name, int _Level, CIPRemoteConstants.GridElementType _Type, int _Width,
            CIPRemoteConstants.ColumnAlign _Align, Boolean _Visible, Boolean _Sortable)
            : base(_DisplayNameDefinition, _Name, _Level, _Type, _Width, _Align, _Visible, _Sortable, LanlaVo.ColumnType.Combobox)
        {
        }

        /// <summary>
        /// Errors are logged, not rethrown. The result is null if construction fails, or a partial
        /// copy if a later step throws.
        /// </summary>
        public override object Clone()
        {
            UserColumn c = null;

            try
            {
                c = new UserColumn(m_DisplayNameDefinition, m_columnName, m_Level, m_Type, m_Width, m_columnAlign, m_Visible, m_isSortable);

                c.IsMovable = IsMovable;
                c.Order = m_columnOrder;
                c.OrderName = m_columnOrderName;
                // Unlike the other columns, this explicitly assigns null when there is no filter
                // instead of leaving the constructor default in place.
                c.FilterData = m_FilterData != null ? (FilterData)m_FilterData.Clone() : null;
                c.UCFilterType = m_UCFilterType;
                c.IsMovable = m_isMovable;

                foreach (ColumnField columnField in Field)
                {
                    c.Field.Add((ColumnField)columnField.Clone());
                }

                foreach (ColumnField columnField in FieldOffline)
                {
                    c.FieldOffline.Add((ColumnField)columnField.Clone());
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(Column.s_LogType, exc);
            }

            return c;
        }

        /// <summary>
        /// TypeID is the ColumnName enum's integer value. Filter XML, SQL and display text are
        /// written only when a filter exists. A null result means the ColumnSaved constructor
        /// threw.
        /// </summary>
        public override ColumnSaved GetColumnSaved()
        {
            ColumnSaved columnSaved = null;

            try
            {
                columnSaved = new ColumnSaved();
                columnSaved.GridElementType.Value = m_Type;
                columnSaved.Level.Value = m_Level;
                columnSaved.Order.Value = m_columnOrder;
                columnSaved.Type.Value = CIPRemoteConstants.ColumnSavedType.COLUMN_TYPE_FIXED;
                columnSaved.TypeID.Value = (int)m_columnName;
                columnSaved.Visible.Value = m_Visible;
                columnSaved.Width.Value = m_Width;

                if (m_FilterData != null)
                {
                    XmlDocument xmlFile = new XmlDocument();
                    FilterData.Serialize(xmlFile);
                    columnSaved.FilterData.Value = xmlFile.InnerXml;
                    columnSaved.FilterDataSQL.Value = m_FilterData.SQLRequest;
                    columnSaved.FilterDataDisplay.Value = m_FilterData.FilterDisplayString;
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(Column.s_LogType, exc);
            }

            return columnSaved;
        }

        /// <summary>
        /// Each choice's last argument groups entries: 1 for the two fixed entries, and the row's
        /// Type for the rest. Sorting by Type, then Login, keeps each group together.
        /// </summary>
        private List<ChoiceValue> GetUsers()
        {
            string query = "";
            CIpRemoteDb.CIpRemoteDb bd = null;
            SqlDataReader dataReader = null;
            List<ChoiceValue> choices = new List<ChoiceValue>();

            try
            {
                query = "SELECT ID, Login, Name, Type FROM Users WHERE ID != @1 ORDER BY Type, Login;";

                bd = new CIpRemoteDb.CIpRemoteDb("GetUsers", Column.s_LogType);

                // The current user is excluded through the @1 parameter because that user is added
                // separately. The two fixed entries are added only when Select reports OK, so a
                // failed query returns an empty list.
                if (bd.Select(ref dataReader, query, UserManager.CUserManager.UserManager.UserID) == (TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // The current user's entry carries the user ID and login with the localized
                    // FILTER_MINE text.
                    choices.Add(new ChoiceValue(UserManager.CUserManager.UserManager.UserID, UserManager.CUserManager.UserManager.UserLogin, JallaDex.JallaDex.RsxMgr.GetString("FILTER_MINE"), null, ChoiceValueDisplay.Text, 1));
                    // A fixed entry with ID -1 and a literal label, placed in the same group 1 as
                    // the current user.
                    choices.Add(new ChoiceValue(-1, "XT Generic User", null, ChoiceValueDisplay.Text, 1));

                    while (dataReader.Read())
                    {
                        // GetByte needs column 3 to hold a byte value; a different type makes it
                        // throw, which is caught below.
                        byte Type = dataReader.GetByte(3);
                        int id = dataReader.GetInt32(0);
                        string display = string.Empty;

                        // A row is kept only if its Login is not NULL and, when Type is 0, its
                        // Name is not NULL. For example, ID 5 with Login "a1", a NULL Name and
                        // Type 0 is skipped. ID 6 with Login "b2", a NULL Name and Type 2 shows
                        // "b2". ID 7 with Login "c3", Name "Team" and Type 0 shows "Team".
                        if (Type != 0 || !dataReader.IsDBNull(2))
                        {
                            if (!dataReader.IsDBNull(1))
                            {
                                if (Type == 0)
                                    display = dataReader.GetString(2);
                                else
                                    display = dataReader.GetString(1);

                                choices.Add(new ChoiceValue(id, display, null, ChoiceValueDisplay.Text, (int)Type));
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(Column.s_LogType, exc);
            }
            finally
            {
                // The reader is closed before the connection is destroyed. Errors here are logged
                // so the choices gathered so far are returned.
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (bd != null)
                    {
                        bd.Destroy();
                        bd = null;
                    }
                }
                catch (Exception exept)
                {
                    CLog.Log.AddException(Column.s_LogType, exept);
                }
            }

            return choices;
        }

    }
}
