/*
 * A grid column that offers a combobox filter listing every distinct non-blank meta profile name
 * found in either Logsheet or LogsheetMetaProfile. Each read of FilterChoiceValues runs the query
 * again through GetProfiles, so nothing is cached between reads. Clone builds a separate copy with
 * its filter data and both field lists copied item by item. GetColumnSaved packs the layout and
 * any filter into a ColumnSaved record, tagged as a fixed column whose TypeID is the ColumnName
 * value.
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
    public class MetaProfileColumn : PredefinedColumn
    {
        /// <summary>
        /// Each get opens a connection and queries both tables afresh.
        /// </summary>
        public override List<LanlaVo.ChoiceValue> FilterChoiceValues
        {
            get
            {
                return GetProfiles();
            }
        }

        /// <summary>
        /// Only the column type is fixed, to Combobox; the rest passes to PredefinedColumn
        /// unchanged.
        /// </summary>
        public MetaProfileColumn(String _DisplayNameDefinition, ColumnName _Name, int _Level, CIPRemoteConstants.GridElementType _Type,
            int _Width, CIPRemoteConstants.ColumnAlign _Align, Boolean _Visible, Boolean _Sortable)
            : base(_DisplayNameDefinition, _Name, _Level, _Type, _Width, _Align, _Visible, _Sortable, LanlaVo.ColumnType.Combobox)
        {
        }

        /// <summary>
        /// Errors are logged, not rethrown. The result is null if construction fails, or a partly
        /// filled copy if a later step throws.
        /// </summary>
        public override object Clone()
        {
            MetaProfileColumn c = null;

            try
            {
                c = new MetaProfileColumn(m_DisplayNameDefinition, m_columnName, m_Level, m_Type, m_Width, m_columnAlign, m_Visible, m_isSortable);

                c.IsMovable = IsMovable;
                c.Order = m_columnOrder;
                c.OrderName = m_columnOrderName;
                // When there is no filter, FilterData is left as the constructor set it rather
                // than assigned.
                if (m_FilterData != null)
                {
                    c.FilterData = (FilterData)m_FilterData.Clone();
                }
                c.UCFilterType = m_UCFilterType;
                c.IsMovable = m_isMovable;

                // Each field is cloned and appended into the copy's own Field list, and the same
                // is done for FieldOffline.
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
        /// The three filter fields are written only when a filter exists: XML text, SQL text and
        /// display text. Returns null only if creating ColumnSaved throws; a later failure returns
        /// a partly filled record.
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
        /// Choices hold names only, with no numeric ID. UNION drops duplicates across both tables,
        /// so a name in both appears once. For example, Logsheet rows "A", "B" and "  " with
        /// LogsheetMetaProfile rows "B" and "C" give the empty choice followed by A, B and C. The
        /// blank "  " is excluded by the trim test. There is no ORDER BY, so the query does not fix
        /// the order.
        /// </summary>
        private List<ChoiceValue> GetProfiles()
        {
            string query = "";
            CIpRemoteDb.CIpRemoteDb bd = null;
            SqlDataReader dataReader = null;
            List<ChoiceValue> choices = new List<ChoiceValue>();

            try
            {
                query = "SELECT DISTINCT MetaProfileName FROM Logsheet WHERE MetaProfileName IS NOT NULL AND LTRIM(RTRIM(MetaProfileName)) != '' UNION ";
                query += "SELECT DISTINCT Name FROM LogsheetMetaProfile WHERE Name IS NOT NULL AND LTRIM(RTRIM(Name)) != ''";

                bd = new CIpRemoteDb.CIpRemoteDb("GetProfiles", Column.s_LogType);

                // The empty choice is added only after the connection object is built; if that
                // constructor throws, the list is returned empty.
                choices.Add(ChoiceValue.Empty);

                // Rows are read only on an OK code; otherwise just the empty choice comes back.
                if (bd.Select(ref dataReader, query) == (TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while (dataReader.Read())
                    {
                        choices.Add(new ChoiceValue(dataReader.GetString(0)));
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(Column.s_LogType, exc);
            }
            finally
            {
                // The reader is closed before the connection is destroyed. Cleanup errors are
                // logged so the list built so far is still returned.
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
