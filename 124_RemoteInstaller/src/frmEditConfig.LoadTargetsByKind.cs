/*
 * Builds the in-memory target tables that the configuration form edits, one table per target kind:
 * shared folder, Braveren, FCP and CE. Each loader checks the SQL connection and creates a
 * DataTable with typed columns and defaults. It publishes the table's DefaultView into
 * m_DataViewTargets at the slot of its Targets_Type_Enum value, then reads the Target rows through
 * FreeSelect. Finally it runs one TargetAccess query per loaded row to attach a UserList. Three
 * loaders take wrapping-format defaults from combo-box columns of gridTargets, so that grid must
 * be set up before they run. Failures are logged through CLog and never reach the caller.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Security.Principal;

using ICSharpCode.SharpZipLib.Zip;
using CLog = Log.CLog;
using ErrorManager;
using RessourceManager;
using RenlaNix;
using Evnetro;
using TorvoLinReturnCode;
using CIpDbParamManager;
using CIpRemoteDb;
using MonitoringManager;
using ScreenManager;

namespace Remote_Installer
{
    public partial class frmEditConfig : Form
    {
        #region private
        /// <summary>
        /// Fills the shared-folder slot of m_DataViewTargets. If the connection is not open it only
        /// logs and returns, and the slot keeps whatever it held before. Otherwise the view is
        /// published as soon as the table exists. A failure in a later step is logged by the outer
        /// catch and the method returns normally, so the slot can hold a table with no rows or only
        /// some of them.
        /// </summary>
        private void LoadDataTargetsSharedDrive()
        {
            int i = 0;
            string SQL;

            // One reader variable serves both query passes. Each pass closes it and sets it to
            // null after use, so the finally block only has a reader to close when an exception
            // left one open.
            SqlDataReader sqlReader = null;
            DataTable tableTargetsSharedDrive = null;

            try
            {
                // The early return happens inside the try, so the finally block still runs, with a
                // null reader.
                if (!SqlConnectionOpened())
                {
                    CLog.Log.AddError(m_LogType, "Connexion to the database not open");
                    return;
                }

                #region Creation Table Shared Drive
                try
                {
                    // The DefaultView is stored before any column exists. A view tracks its table,
                    // so columns and rows added afterwards appear through it.
                    tableTargetsSharedDrive = new DataTable(this.TARGETS_MODE_STRING[(int)RenlaNix.CIPRemoteConstants.Targets_Type_Enum.TARGET_SHARED_FOLDER]);
                    m_DataViewTargets[(int)RenlaNix.CIPRemoteConstants.Targets_Type_Enum.TARGET_SHARED_FOLDER] = tableTargetsSharedDrive.DefaultView;
                    DataColumn colTmp;

                    // Columns are added in step with the TARGETS_SHARED_DRIVE_INDEX constants,
                    // which the loading loop also uses to address row cells. A new column needs
                    // its name entry, its index constant and its place in this sequence kept
                    // together. Every loaded row gets its ID written, so a ROWID of -1 marks a row
                    // that was not filled from the Target table.
                    colTmp = new DataColumn(this.TARGETS_SHARED_DRIVE_STRING[TARGETS_SHARED_DRIVE_INDEX.ROWID], typeof(Int32));
                    colTmp.DefaultValue = -1;
                    tableTargetsSharedDrive.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_SHARED_DRIVE_STRING[TARGETS_SHARED_DRIVE_INDEX.TARGET_NAME], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsSharedDrive.Columns.Add(colTmp);
                    
                    colTmp = new DataColumn(this.TARGETS_SHARED_DRIVE_STRING[TARGETS_SHARED_DRIVE_INDEX.TARGET_DIRECTORY], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsSharedDrive.Columns.Add(colTmp);
                    
                    colTmp = new DataColumn(this.TARGETS_SHARED_DRIVE_STRING[TARGETS_SHARED_DRIVE_INDEX.WRAPPING_FORMAT], typeof(Int32));
                    // The default is the ID of the first entry of grid column 11. That column has
                    // to be a DataGridViewComboBoxColumn holding at least one ForeignKeyObject;
                    // otherwise the cast or Items[0] throws, and the catch below clears the view
                    // slot.
                    colTmp.DefaultValue = ((ForeignKeyObject)((DataGridViewComboBoxColumn)gridTargets.Columns[11]).Items[0]).ID;
                    tableTargetsSharedDrive.Columns.Add(colTmp);
                    
                    colTmp = new DataColumn(this.TARGETS_SHARED_DRIVE_STRING[TARGETS_SHARED_DRIVE_INDEX.XMLUNIT], typeof(Int32));
                    // A loaded row keeps -2 here, and -1 in XMLUNIT_LORES, whenever the matching
                    // database field is NULL.
                    colTmp.DefaultValue = -2;
                    tableTargetsSharedDrive.Columns.Add(colTmp);
                    
                    colTmp = new DataColumn(this.TARGETS_SHARED_DRIVE_STRING[TARGETS_SHARED_DRIVE_INDEX.LORES_PATH], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsSharedDrive.Columns.Add(colTmp);
                    
                    colTmp = new DataColumn(this.TARGETS_SHARED_DRIVE_STRING[TARGETS_SHARED_DRIVE_INDEX.XMLUNIT_LORES], typeof(Int32));
                    colTmp.DefaultValue = -1;
                    tableTargetsSharedDrive.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_SHARED_DRIVE_STRING[TARGETS_SHARED_DRIVE_INDEX.XMLMETADATA], typeof(bool));
                    colTmp.DefaultValue = true;
                    tableTargetsSharedDrive.Columns.Add(colTmp);
                    
                    colTmp = new DataColumn(this.TARGETS_SHARED_DRIVE_STRING[TARGETS_SHARED_DRIVE_INDEX.XMLPATH], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsSharedDrive.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_SHARED_DRIVE_STRING[TARGETS_SHARED_DRIVE_INDEX.PLTASKACTION], typeof(Int32));
                    colTmp.DefaultValue = (Int32)PLTask_ExportType_Enum.XML_SAN;
                    tableTargetsSharedDrive.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_SHARED_DRIVE_STRING[TARGETS_SHARED_DRIVE_INDEX.LIST_GROUP], typeof(UserList));
                    // This one UserList instance is the column default. Loaded rows do not keep
                    // it, because the group pass writes a new list into every loaded row.
                    colTmp.DefaultValue = new UserList();
                    tableTargetsSharedDrive.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_SHARED_DRIVE_STRING[TARGETS_SHARED_DRIVE_INDEX.CHOSEN_COLUMN], typeof(string));
                    // The CHOSEN_COLUMN cell text for every row is PUBLISH_BUTTON_TEXT.
                    colTmp.DefaultValue = this.PUBLISH_BUTTON_TEXT;
                    tableTargetsSharedDrive.Columns.Add(colTmp);
                }
                catch (Exception)
                {
                    // Both the local table and the published view are dropped, so no half-built
                    // view stays in m_DataViewTargets. The rethrow sends the exception to the
                    // outer catch, which logs it.
                    tableTargetsSharedDrive = null;
                    m_DataViewTargets[(int)RenlaNix.CIPRemoteConstants.Targets_Type_Enum.TARGET_SHARED_FOLDER] = null;
                    throw;
                }
                #endregion
                #region Chargement Table Shared Drive
                // Reader ordinals follow this list: 0 ID, 1 Name, 2 Directory, 3 WrappingFormat, 4
                // XMLUnitID, 5 XMLUnitLoResID, 6 LoResPath, 7 XMLMetaData, 8 XMLPath, 9
                // PLExportType. Rows arrive sorted by ID.
                SQL = "SELECT ID,Name,Directory,WrappingFormat,XMLUnitID,XMLUnitLoResID,LoResPath,XMLMetaData,XMLPath, PLExportType FROM Target WHERE [Type]=@1 ORDER BY [ID]";

                // The literal 0 is passed with this query, whose only placeholder is @1. Any
                // result other than OK skips loading and leaves a table with columns but no rows,
                // and the group pass then loops zero times.
                if (this.FreeSelect(ref sqlReader, SQL, 0) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    i = 0;
                    while (sqlReader.Read())
                    {
                        // NewRow fills every cell with its column default, so each field skipped
                        // below because it is NULL keeps that default. For example, a NULL
                        // Directory leaves an empty string.
                        DataRow newRow = tableTargetsSharedDrive.NewRow();
                        // ID and Name are read without a NULL check. A NULL in either makes the
                        // getter throw, which stops the load at that row; the outer catch logs it,
                        // and rows already added stay in the table.
                        newRow[TARGETS_SHARED_DRIVE_INDEX.ROWID] = sqlReader.GetInt32(0);
                        newRow[TARGETS_SHARED_DRIVE_INDEX.TARGET_NAME] = sqlReader.GetString(1);
                        if (!sqlReader.IsDBNull(2))
                            newRow[TARGETS_SHARED_DRIVE_INDEX.TARGET_DIRECTORY] = sqlReader.GetString(2);
                        if (!sqlReader.IsDBNull(3))
                        {
                            // A stored byte is copied only when it is a defined
                            // XFileWrappingFormat value. An unknown byte is logged with the target
                            // ID, and the cell keeps the default taken from the grid.
                            if (Enum.IsDefined(typeof(RenlaNix.CIPRemoteConstants.XFileWrappingFormat), sqlReader.GetByte(3)))
                            {
                                newRow[TARGETS_SHARED_DRIVE_INDEX.WRAPPING_FORMAT] = sqlReader.GetByte(3);
                            }
                            else
                            {
                                CLog.Log.AddError(m_LogType, String.Format("Unknown XFileWrappingFormat:{0} for id={1}", sqlReader.GetByte(3), sqlReader.GetInt32(0)));
                            }
                        }
                        // XMLUnitID is read straight from Target, without a join, so the cell
                        // holds whatever ID is stored.
                        if (!sqlReader.IsDBNull(4))
                            newRow[TARGETS_SHARED_DRIVE_INDEX.XMLUNIT]= sqlReader.GetInt32(4);
                        if (!sqlReader.IsDBNull(5))
                            newRow[TARGETS_SHARED_DRIVE_INDEX.XMLUNIT_LORES] = sqlReader.GetInt32(5);
                        if (!sqlReader.IsDBNull(6))
                            newRow[TARGETS_SHARED_DRIVE_INDEX.LORES_PATH] = sqlReader.GetString(6);
                        if (!sqlReader.IsDBNull(7))
                            newRow[TARGETS_SHARED_DRIVE_INDEX.XMLMETADATA] = sqlReader.GetBoolean(7);
                        if (!sqlReader.IsDBNull(8))
                            newRow[TARGETS_SHARED_DRIVE_INDEX.XMLPATH] = sqlReader.GetString(8);
                        // The byte from PLExportType is assigned to an Int32 column, and the
                        // DataRow converts it to that type. A NULL leaves the XML_SAN default.
                        if (!sqlReader.IsDBNull(9))
                            newRow[TARGETS_SHARED_DRIVE_INDEX.PLTASKACTION] = sqlReader.GetByte(9);
                        
                        tableTargetsSharedDrive.Rows.Add(newRow);
                        i++;
                    }
                    // The reader is closed here because every FreeSelect call in the group pass
                    // reuses the same variable.
                    sqlReader.Close();
                    sqlReader = null;
                }
                #endregion

                #region Chargement groupe associé

                UserList groupeList = null;

                // One TargetAccess query runs per loaded target, so three targets cost three extra
                // round trips. Each row's ROWID, unboxed as int, picks its entries.
                for (i = 0; i < tableTargetsSharedDrive.Rows.Count; i++)
                {
                    groupeList = new UserList();

                    // The INNER JOIN leaves out TargetAccess rows whose UserID has no matching
                    // Users row. Only rows with IsProprio equal to 0 are taken.
                    SQL = "SELECT t.UserID, u.Name FROM TargetAccess t INNER JOIN Users u ON t.UserID = u.ID WHERE t.TargetID=@1 AND t.IsProprio=0";

                    if (this.FreeSelect(ref sqlReader, SQL, (int)tableTargetsSharedDrive.Rows[i][TARGETS_SHARED_DRIVE_INDEX.ROWID]) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlReader.Read())
                        {
                            User user = new User();
                            user.Id = sqlReader.GetInt32(0);
                            // A NULL user name becomes an empty string, so every User added has a
                            // non-null Name.
                            if (!sqlReader.IsDBNull(1))
                                user.Name = sqlReader.GetString(1);
                            else
                                user.Name = String.Empty;

                            groupeList.Add(user);
                        }
                        sqlReader.Close();
                        sqlReader = null;
                    }

                    // The list is written even when FreeSelect fails or finds nothing. Every
                    // loaded target therefore ends with its own list, possibly empty, instead of
                    // the column's default instance.
                    tableTargetsSharedDrive.Rows[i][TARGETS_SHARED_DRIVE_INDEX.LIST_GROUP] = groupeList;

                }
                #endregion
            }
            catch (Exception Ex)
            {
                // Every exception from the steps above ends here. It is logged and not rethrown,
                // so only the log tells a failed load from an empty one.
                CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                //fermeture SqlReader if needed
                if (sqlReader != null)
                {
                    // A reader is still set here only when an exception interrupted a read.
                    sqlReader.Close();
                    sqlReader = null;
                }
            }
        }

        /// <summary>
        /// Fills the TARGET_BRAVEREN_2 slot of m_DataViewTargets in the same steps as the
        /// shared-folder loader: connection check, column build, one Target query, then one access
        /// query per row. Its columns differ, with TMNAME, the workspace fields, AAF_FILE_PATH and
        /// AVIDTYPE. None of its defaults come from gridTargets.
        /// </summary>
        private void LoadDataTargetsBraveren()
        {
            int i = 0;
            string SQL;

            SqlDataReader sqlReader = null;
            DataTable tableTargetsBraveren = null;

            try
            {
                if (!SqlConnectionOpened())
                {
                    CLog.Log.AddError(m_LogType, "Connexion to the database not open");
                    return;
                }

                #region Creation Table Braveren
                try
                {
                    tableTargetsBraveren = new DataTable(this.TARGETS_MODE_STRING[(int)RenlaNix.CIPRemoteConstants.Targets_Type_Enum.TARGET_BRAVEREN_2]);
                    // As in the shared-folder loader, the view is published before columns exist,
                    // and the catch below clears it again if building fails.
                    m_DataViewTargets[(int)RenlaNix.CIPRemoteConstants.Targets_Type_Enum.TARGET_BRAVEREN_2] = tableTargetsBraveren.DefaultView;
                    DataColumn colTmp;

                    // Column order must stay in step with TARGETS_BRAVEREN_INDEX, which the loop
                    // below uses to address cells.
                    colTmp = new DataColumn(this.TARGETS_BRAVEREN_STRING[TARGETS_BRAVEREN_INDEX.ROWID], typeof(Int32));
                    colTmp.DefaultValue = -1;
                    tableTargetsBraveren.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_BRAVEREN_STRING[TARGETS_BRAVEREN_INDEX.TARGET_NAME], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsBraveren.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_BRAVEREN_STRING[TARGETS_BRAVEREN_INDEX.AVIDTYPE], typeof(Int32));
                    // New Braveren rows start as eBraverenShared. This matches the fallback used when
                    // BraverenType is NULL in the loader.
                    colTmp.DefaultValue = (Int32)CIPRemoteConstants.BraverenTargetType.eBraverenShared;
                    tableTargetsBraveren.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_BRAVEREN_STRING[TARGETS_BRAVEREN_INDEX.TMNAME], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsBraveren.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_BRAVEREN_STRING[TARGETS_BRAVEREN_INDEX.WORKSPACENAME], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsBraveren.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_BRAVEREN_STRING[TARGETS_BRAVEREN_INDEX.WORKSPACEPROJECT], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsBraveren.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_BRAVEREN_STRING[TARGETS_BRAVEREN_INDEX.LORESWORKSPACEPROJECT], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsBraveren.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_BRAVEREN_STRING[TARGETS_BRAVEREN_INDEX.TARGET_DIRECTORY], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsBraveren.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_BRAVEREN_STRING[TARGETS_BRAVEREN_INDEX.AAF_FILE_PATH], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsBraveren.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_BRAVEREN_STRING[TARGETS_BRAVEREN_INDEX.XMLUNIT], typeof(Int32));
                    colTmp.DefaultValue = -2;
                    tableTargetsBraveren.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_BRAVEREN_STRING[TARGETS_BRAVEREN_INDEX.PLTASKACTION], typeof(Int32));
                    // New Braveren rows default to the AAF_FILE export type, while the other three
                    // kinds default to XML_SAN.
                    colTmp.DefaultValue = (Int32)PLTask_ExportType_Enum.AAF_FILE;
                    tableTargetsBraveren.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_BRAVEREN_STRING[TARGETS_BRAVEREN_INDEX.LIST_GROUP], typeof(UserList));
                    // Loaded rows replace this default list in the group pass; only rows created
                    // later start with this instance.
                    colTmp.DefaultValue = new UserList();
                    tableTargetsBraveren.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_BRAVEREN_STRING[TARGETS_BRAVEREN_INDEX.CHOSEN_COLUMN], typeof(string));
                    colTmp.DefaultValue = this.PUBLISH_BUTTON_TEXT;
                    tableTargetsBraveren.Columns.Add(colTmp);
                }
                catch (Exception)
                {
                    // Dropping the table and the view slot keeps a half-built view out of
                    // m_DataViewTargets before the rethrow reaches the outer catch.
                    tableTargetsBraveren = null;
                    m_DataViewTargets[(int)RenlaNix.CIPRemoteConstants.Targets_Type_Enum.TARGET_BRAVEREN_2] = null;
                    throw;
                }
                #endregion
                #region Chargement Table Braveren
                // Reader ordinals: 0 t.ID, 1 t.Name, 2 TMName, 3 u.ID, 4 WorkspaceName, 5
                // PLExportType, 6 Directory, 7 BraverenUser, 8 BraverenPassword, 9 BraverenType,
                // 10 AAFFilePath. The unit ID comes from the joined XMLUnit row, not from Target.
                SQL = "SELECT t.ID,t.Name,TMName,u.ID, t.WorkspaceName, t.PLExportType,t.Directory,BraverenUser,BraverenPassword,BraverenType, t.AAFFilePath " +
                    "FROM Target t LEFT JOIN XMLUnit u ON t.XMLUnitID = u.ID " + "WHERE t.[Type]=@1 ORDER BY t.[ID]";

                // Unlike the shared-folder loader, the type filter here is the TARGET_BRAVEREN_2 enum
                // value itself.
                if (this.FreeSelect(ref sqlReader, SQL, (int)CIPRemoteConstants.Targets_Type_Enum.TARGET_BRAVEREN_2) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    i = 0;
                    while (sqlReader.Read())
                    {
                        // NewRow starts every cell at its column default; the checks below
                        // overwrite only non-NULL fields.
                        DataRow newRow = tableTargetsBraveren.NewRow();

                        newRow[TARGETS_BRAVEREN_INDEX.ROWID] = sqlReader.GetInt32(0);
                        newRow[TARGETS_BRAVEREN_INDEX.TARGET_NAME] = sqlReader.GetString(1);
                        if (!sqlReader.IsDBNull(2))
                            newRow[TARGETS_BRAVEREN_INDEX.TMNAME] = sqlReader.GetString(2);
                        // Because of the LEFT JOIN, a Target whose XMLUnitID is NULL or matches no
                        // XMLUnit row yields NULL here, and the cell stays at -2.
                        if (!sqlReader.IsDBNull(3))
                            newRow[TARGETS_BRAVEREN_INDEX.XMLUNIT] = sqlReader.GetInt32(3);
                        if (!sqlReader.IsDBNull(4))
                            newRow[TARGETS_BRAVEREN_INDEX.WORKSPACENAME] = sqlReader.GetString(4);
                        // The byte is converted to the Int32 column type on assignment. A NULL
                        // leaves AAF_FILE.
                        if (!sqlReader.IsDBNull(5))
                            newRow[TARGETS_BRAVEREN_INDEX.PLTASKACTION] = sqlReader.GetByte(5);
                        if (!sqlReader.IsDBNull(6))
                            newRow[TARGETS_BRAVEREN_INDEX.TARGET_DIRECTORY] = sqlReader.GetString(6);
                        // Reader columns 7 and 8 are BraverenUser and BraverenPassword from the SELECT.
                        // They are stored in the WORKSPACEPROJECT and LORESWORKSPACEPROJECT cells.
                        if (!sqlReader.IsDBNull(7))
                            newRow[TARGETS_BRAVEREN_INDEX.WORKSPACEPROJECT] = sqlReader.GetString(7);
                        if (!sqlReader.IsDBNull(8))
                            newRow[TARGETS_BRAVEREN_INDEX.LORESWORKSPACEPROJECT] = sqlReader.GetString(8);

                        // The cast below does not validate the value. Any stored byte is accepted,
                        // including one with no BraverenTargetType member.
                        CIPRemoteConstants.BraverenTargetType braverenType = CIPRemoteConstants.BraverenTargetType.eBraverenShared;
                        if (!sqlReader.IsDBNull(9))
                        {
                            braverenType = (CIPRemoteConstants.BraverenTargetType)sqlReader.GetByte(9);
                            newRow[TARGETS_BRAVEREN_INDEX.AVIDTYPE] = (Int32)braverenType;
                        }
                        // AAFFilePath is the last selected column; a NULL leaves an empty string.
                        if (!sqlReader.IsDBNull(10))
                            newRow[TARGETS_BRAVEREN_INDEX.AAF_FILE_PATH] = sqlReader.GetString(10);
                        
                        tableTargetsBraveren.Rows.Add(newRow);
                        i++;
                    }
                    // Closing the reader before the group pass lets each access query reuse the
                    // variable.
                    sqlReader.Close();
                    sqlReader = null;
                }
                #endregion

                #region Chargement groupe associé

                UserList groupeList = null;

                // One access query per loaded row, keyed by that row's ROWID.
                for (i = 0; i < tableTargetsBraveren.Rows.Count; i++)
                {
                    groupeList = new UserList();

                    // This is the same TargetAccess query as in the other loaders: an inner join
                    // on Users and rows with IsProprio equal to 0.
                    SQL = "SELECT t.UserID, u.Name FROM TargetAccess t INNER JOIN Users u ON t.UserID = u.ID WHERE t.TargetID=@1 AND t.IsProprio=0";
                    if (this.FreeSelect(ref sqlReader, SQL, (int)tableTargetsBraveren.Rows[i][TARGETS_BRAVEREN_INDEX.ROWID]) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlReader.Read())
                        {
                            User user = new User();
                            user.Id = sqlReader.GetInt32(0);
                            if (!sqlReader.IsDBNull(1))
                                user.Name = sqlReader.GetString(1);
                            else
                                user.Name = String.Empty;

                            groupeList.Add(user);
                        }
                        sqlReader.Close();
                        sqlReader = null;
                    }

                    // Each loaded row gets a new list, possibly empty, even when FreeSelect did
                    // not return OK.
                    tableTargetsBraveren.Rows[i][TARGETS_BRAVEREN_INDEX.LIST_GROUP] = groupeList;

                }
                #endregion
            }

            catch (Exception e)
            {
                // The exception is logged and swallowed; rows added before it stay in the
                // published table.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // This close only happens when an exception left a reader open.
                if (sqlReader != null)
                {
                    sqlReader.Close();
                    sqlReader = null;
                }
            }
        }

        /// <summary>
        /// Fills the TARGET_FCP_2 slot of m_DataViewTargets in the same steps as the other loaders.
        /// It adds two rules of its own. A stored wrapping format must be one of five QuickTime
        /// values. Three byte fields are not stored in cells but collected into an
        /// FCPAdvancedParameters object held in the ADVANCED_PARAMETERS cell.
        /// </summary>
        private void LoadDataTargetsFCP()
        {
            int i = 0;
            string SQL;
            // Holds the parameters object of the row being read. A new one is made for each row,
            // so no two loaded rows share it.
            FCPAdvancedParameters fcpAP = null;

            SqlDataReader sqlReader = null;
            DataTable tableTargetsFCP = null;

            try
            {
                if (!SqlConnectionOpened())
                {
                    CLog.Log.AddError(m_LogType, "Connexion to the database not open");
                    return;
                }

                #region Creation Table FCP
                try
                {
                    tableTargetsFCP = new DataTable(this.TARGETS_MODE_STRING[(int)RenlaNix.CIPRemoteConstants.Targets_Type_Enum.TARGET_FCP_2]);
                    // The view is published before columns are added; the catch below clears it if
                    // building fails.
                    m_DataViewTargets[(int)RenlaNix.CIPRemoteConstants.Targets_Type_Enum.TARGET_FCP_2] = tableTargetsFCP.DefaultView;
                    DataColumn colTmp;

                    // Column order must stay in step with TARGETS_FCP_INDEX, which the loop below
                    // uses to address cells.
                    colTmp = new DataColumn(this.TARGETS_FCP_STRING[TARGETS_FCP_INDEX.ROWID], typeof(Int32));
                    colTmp.DefaultValue = -1;
                    tableTargetsFCP.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_FCP_STRING[TARGETS_FCP_INDEX.TARGET_NAME], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsFCP.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_FCP_STRING[TARGETS_FCP_INDEX.TARGET_DIRECTORY], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsFCP.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_FCP_STRING[TARGETS_FCP_INDEX.WRAPPING_FORMAT], typeof(Int32));
                    // This loader takes its wrapping-format default from grid column 12, which
                    // must be a combo-box column with at least one ForeignKeyObject item. The
                    // shared-folder and CE loaders use column 11.
                    colTmp.DefaultValue = ((ForeignKeyObject)((DataGridViewComboBoxColumn)gridTargets.Columns[12]).Items[0]).ID;
                    tableTargetsFCP.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_FCP_STRING[TARGETS_FCP_INDEX.XMLUNIT], typeof(Int32));
                    colTmp.DefaultValue = -2;
                    tableTargetsFCP.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_FCP_STRING[TARGETS_FCP_INDEX.XMLMETADATA], typeof(bool));
                    colTmp.DefaultValue = true;
                    tableTargetsFCP.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_FCP_STRING[TARGETS_FCP_INDEX.LOCALPATH], typeof(bool));
                    // LOCALPATH is a bool column that starts false; the loader fills it from the
                    // FCPXml field.
                    colTmp.DefaultValue = false;
                    tableTargetsFCP.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_FCP_STRING[TARGETS_FCP_INDEX.LORES_PATH], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsFCP.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_FCP_STRING[TARGETS_FCP_INDEX.XMLPATH], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsFCP.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_FCP_STRING[TARGETS_FCP_INDEX.PLTASKACTION], typeof(Int32));
                    colTmp.DefaultValue = (Int32)PLTask_ExportType_Enum.XML_SAN;
                    tableTargetsFCP.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_FCP_STRING[TARGETS_FCP_INDEX.LIST_GROUP], typeof(UserList));
                    colTmp.DefaultValue = new UserList();
                    tableTargetsFCP.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_FCP_STRING[TARGETS_FCP_INDEX.CHOSEN_COLUMN], typeof(string));
                    colTmp.DefaultValue = this.PUBLISH_BUTTON_TEXT;
                    tableTargetsFCP.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_FCP_STRING[TARGETS_FCP_INDEX.ADVANCED_PARAMETERS], typeof(FCPAdvancedParameters));
                    // This default object applies only to rows not produced by the loader, since
                    // every loaded row gets its own.
                    colTmp.DefaultValue = new FCPAdvancedParameters();
                    tableTargetsFCP.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_FCP_STRING[TARGETS_FCP_INDEX.FCP_ALL_INFORMATION], typeof(string));
                    // The default text of FCP_ALL_INFORMATION is the column's own name from
                    // TARGETS_FCP_STRING.
                    colTmp.DefaultValue = this.TARGETS_FCP_STRING[TARGETS_FCP_INDEX.FCP_ALL_INFORMATION];
                    tableTargetsFCP.Columns.Add(colTmp);

                }
                catch (Exception)
                {
                    // Clearing the slot keeps a half-built view out of m_DataViewTargets before
                    // the rethrow.
                    tableTargetsFCP = null;
                    m_DataViewTargets[(int)RenlaNix.CIPRemoteConstants.Targets_Type_Enum.TARGET_FCP_2] = null;
                    throw;
                }
                #endregion
                #region Chargement Table FCP
                                // Reader ordinals: 0 t.ID, 1 t.Name, 2 Directory, 3
                                // WrappingFormat, 4 u.ID, 5 FCPXml, 6 QTMovieLocalPath, 7
                                // FCPPaddOutputToIMX50, 8 FCPStereoMono, 9 FCPAudioBitsNumber, 10
                                // PLExportType, 11 XMLPath, 12 XMLMetaData.
                                SQL = "SELECT t.ID,t.Name,Directory,WrappingFormat,u.ID, FCPXml, QTMovieLocalPath, FCPPaddOutputToIMX50, FCPStereoMono, FCPAudioBitsNumber, t.PLExportType, t.XMLPath, t.XMLMetaData " +
                                "FROM Target t LEFT JOIN CdmProfile p ON t.CdmProfileID = p.ID " +
                                "LEFT JOIN XMLUnit u ON t.XMLUnitID = u.ID " + "WHERE t.[Type]=@1 ORDER BY t.[ID]";

                // The @1 filter here is the TARGET_FCP_2 enum value cast to int.
                if (this.FreeSelect(ref sqlReader, SQL, (int)CIPRemoteConstants.Targets_Type_Enum.TARGET_FCP_2) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    i = 0;
                    while (sqlReader.Read())
                    {
                        DataRow newRow = tableTargetsFCP.NewRow();
                        // A new parameters object per row; fields left NULL keep whatever value a
                        // new FCPAdvancedParameters starts with.
                        fcpAP = new FCPAdvancedParameters();

                        newRow[TARGETS_FCP_INDEX.ROWID] = sqlReader.GetInt32(0);

                        newRow[TARGETS_FCP_INDEX.TARGET_NAME] = sqlReader.GetString(1);

                        if (!sqlReader.IsDBNull(2))
                            newRow[TARGETS_FCP_INDEX.TARGET_DIRECTORY] = sqlReader.GetString(2);

                        if (!sqlReader.IsDBNull(3))
                        {
                            // A stored byte passes two checks. First it must be a defined
                            // XFileWrappingFormat value. Then it must equal QT_REF, QT_MOV,
                            // QT_IMX30, QT_IMX40 or QT_IMX50. A value that fails either check is
                            // logged with the target ID, and the cell keeps the default from grid
                            // column 12.
                            if (Enum.IsDefined(typeof(RenlaNix.CIPRemoteConstants.XFileWrappingFormat), sqlReader.GetByte(3)))
                            {
                                Byte theWrappingFormat  = sqlReader.GetByte(3);
                                if (theWrappingFormat == (Byte)(RenlaNix.CIPRemoteConstants.XFileWrappingFormat.QT_REF) ||
                                    theWrappingFormat == (Byte)(RenlaNix.CIPRemoteConstants.XFileWrappingFormat.QT_MOV) ||
                                    theWrappingFormat == (Byte)(RenlaNix.CIPRemoteConstants.XFileWrappingFormat.QT_IMX30) ||
                                    theWrappingFormat == (Byte)(RenlaNix.CIPRemoteConstants.XFileWrappingFormat.QT_IMX40) ||
                                    theWrappingFormat == (Byte)(RenlaNix.CIPRemoteConstants.XFileWrappingFormat.QT_IMX50))
                                {
                                    newRow[TARGETS_FCP_INDEX.WRAPPING_FORMAT] = theWrappingFormat;
                                }
                                else
                                {
                                    CLog.Log.AddError(m_LogType, String.Format("Only QT_MOV & QT_REF are allowed for a FCP Target:{0} for id={1}", sqlReader.GetByte(3), sqlReader.GetInt32(0)));
                                }
                            }
                            else
                            {
                                CLog.Log.AddError(m_LogType, String.Format("Unknown XFileWrappingFormat:{0} for id={1}", sqlReader.GetByte(3), sqlReader.GetInt32(0)));
                            }
                        }

                        // Through the LEFT JOIN on XMLUnit, a missing or unmatched unit gives NULL
                        // and leaves -2.
                        if (!sqlReader.IsDBNull(4))
                            newRow[TARGETS_FCP_INDEX.XMLUNIT] = sqlReader.GetInt32(4);
                        // The FCPXml field is read as a bool into LOCALPATH, and QTMovieLocalPath
                        // goes into LORES_PATH.
                        if (!sqlReader.IsDBNull(5))
                            newRow[TARGETS_FCP_INDEX.LOCALPATH] = sqlReader.GetBoolean(5);
                        if (!sqlReader.IsDBNull(6))
                            newRow[TARGETS_FCP_INDEX.LORES_PATH] = sqlReader.GetString(6);
                        // These three bytes are stored on fcpAP, not in row cells; a NULL leaves
                        // that property unchanged.
                        if (!sqlReader.IsDBNull(7))
                            fcpAP.FCPPadOutputToIMX50 = sqlReader.GetByte(7);
                        if (!sqlReader.IsDBNull(8))
                            fcpAP.FCPStereoMono = sqlReader.GetByte(8);
                        if (!sqlReader.IsDBNull(9))
                            fcpAP.FCPAudioBitsNumber = sqlReader.GetByte(9);
                        // fcpAP is stored even when all three fields are NULL, so each loaded row
                        // holds its own object.
                        newRow[TARGETS_FCP_INDEX.ADVANCED_PARAMETERS] = fcpAP;

                        // The byte export type is converted to the Int32 column; a NULL leaves
                        // XML_SAN.
                        if (!sqlReader.IsDBNull(10))
                            newRow[TARGETS_FCP_INDEX.PLTASKACTION] = sqlReader.GetByte(10);
                        if (!sqlReader.IsDBNull(11))
                            newRow[TARGETS_FCP_INDEX.XMLPATH] = sqlReader.GetString(11);
                        // XMLMetaData is read last here, from ordinal 12; a NULL leaves true.
                        if (!sqlReader.IsDBNull(12))
                            newRow[TARGETS_FCP_INDEX.XMLMETADATA] = sqlReader.GetBoolean(12);

                        tableTargetsFCP.Rows.Add(newRow);
                        i++;
                    }
                    // Closing the reader before the group pass lets each access query reuse the
                    // variable.
                    sqlReader.Close();
                    sqlReader = null;
                }
                #endregion

                #region Chargement groupe associé

                UserList groupeList = null;

                // One access query per loaded row; with no loaded rows this loop does not run.
                for (i = 0; i < tableTargetsFCP.Rows.Count; i++)
                {
                    groupeList = new UserList();

                    // This is the same TargetAccess query as in the other loaders: an inner join
                    // on Users and rows with IsProprio equal to 0.
                    SQL = "SELECT t.UserID, u.Name FROM TargetAccess t INNER JOIN Users u ON t.UserID = u.ID WHERE t.TargetID=@1 AND t.IsProprio=0";

                    if (this.FreeSelect(ref sqlReader, SQL, (int)tableTargetsFCP.Rows[i][TARGETS_FCP_INDEX.ROWID]) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlReader.Read())
                        {
                            User user = new User();
                            user.Id = sqlReader.GetInt32(0);
                            if (!sqlReader.IsDBNull(1))
                                user.Name = sqlReader.GetString(1);
                            else
                                user.Name = String.Empty;

                            groupeList.Add(user);
                        }
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    // The list is assigned whatever FreeSelect returned, so each row ends with its
                    // own list.
                    tableTargetsFCP.Rows[i][TARGETS_FCP_INDEX.LIST_GROUP] = groupeList;
                }
                #endregion
            }
            catch (Exception e)
            {
                // Logged and swallowed; the caller gets no sign of the failure.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                //fermeture SqlReader if needed
                if (sqlReader != null)
                {
                    // This close only happens when an exception left a reader open.
                    sqlReader.Close();
                    sqlReader = null;
                }
            }
        }

        /// <summary>
        /// Fills the TARGET_CUTE_EDITOR slot of m_DataViewTargets in the same steps as the
        /// shared-folder loader. It adds three string columns, DSN_DB, DSN_USER and DSN_PWD. Like
        /// the shared-folder loader, it takes its wrapping-format default from grid column 11.
        /// </summary>
        private void LoadDataTargetsCE()
        {
            int i = 0;
            string SQL;

            SqlDataReader sqlReader = null;
            DataTable tableTargetsCE = null;

            try
            {
                if (!SqlConnectionOpened())
                {
                    CLog.Log.AddError(m_LogType, "Connexion to the database not open");
                    return;
                }

                #region Creation Table CE
                try
                {
                    tableTargetsCE = new DataTable(this.TARGETS_MODE_STRING[(int)RenlaNix.CIPRemoteConstants.Targets_Type_Enum.TARGET_CUTE_EDITOR]);
                    // The view is published before columns are added; the catch below clears it if
                    // building fails.
                    m_DataViewTargets[(int)RenlaNix.CIPRemoteConstants.Targets_Type_Enum.TARGET_CUTE_EDITOR] = tableTargetsCE.DefaultView;
                    DataColumn colTmp;

                    // Column order must stay in step with TARGETS_CE_INDEX, which the loop below
                    // uses to address cells.
                    colTmp = new DataColumn(this.TARGETS_CE_STRING[TARGETS_CE_INDEX.ROWID], typeof(Int32));
                    colTmp.DefaultValue = -1;
                    tableTargetsCE.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_CE_STRING[TARGETS_CE_INDEX.TARGET_NAME], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsCE.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_CE_STRING[TARGETS_CE_INDEX.TARGET_DIRECTORY], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsCE.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_CE_STRING[TARGETS_CE_INDEX.WRAPPING_FORMAT], typeof(Int32));
                    // Grid column 11 must be a combo-box column with at least one ForeignKeyObject
                    // item, or building the table throws.
                    colTmp.DefaultValue = ((ForeignKeyObject)((DataGridViewComboBoxColumn)gridTargets.Columns[11]).Items[0]).ID;
                    tableTargetsCE.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_CE_STRING[TARGETS_CE_INDEX.XMLUNIT], typeof(Int32));
                    colTmp.DefaultValue = -2;
                    tableTargetsCE.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_CE_STRING[TARGETS_CE_INDEX.LORES_PATH], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsCE.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_CE_STRING[TARGETS_CE_INDEX.XMLUNIT_LORES], typeof(Int32));
                    colTmp.DefaultValue = -1;
                    tableTargetsCE.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_CE_STRING[TARGETS_CE_INDEX.DSN_DB], typeof(string));
                    // The three DSN columns start empty and are filled only from non-NULL fields.
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsCE.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_CE_STRING[TARGETS_CE_INDEX.DSN_USER], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsCE.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_CE_STRING[TARGETS_CE_INDEX.DSN_PWD], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsCE.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_CE_STRING[TARGETS_CE_INDEX.XMLMETADATA], typeof(bool));
                    colTmp.DefaultValue = true;
                    tableTargetsCE.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_CE_STRING[TARGETS_CE_INDEX.XMLPATH], typeof(string));
                    colTmp.DefaultValue = String.Empty;
                    tableTargetsCE.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_CE_STRING[TARGETS_CE_INDEX.PLTASKACTION], typeof(Int32));
                    colTmp.DefaultValue = (Int32)PLTask_ExportType_Enum.XML_SAN;
                    tableTargetsCE.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_CE_STRING[TARGETS_CE_INDEX.LIST_GROUP], typeof(UserList));
                    colTmp.DefaultValue = new UserList();
                    tableTargetsCE.Columns.Add(colTmp);

                    colTmp = new DataColumn(this.TARGETS_CE_STRING[TARGETS_CE_INDEX.CHOSEN_COLUMN], typeof(string));
                    colTmp.DefaultValue = this.PUBLISH_BUTTON_TEXT;
                    tableTargetsCE.Columns.Add(colTmp);
                }
                catch (Exception)
                {
                    tableTargetsCE = null;
                    // Clearing the slot keeps a half-built view out of m_DataViewTargets before
                    // the rethrow.
                    m_DataViewTargets[(int)RenlaNix.CIPRemoteConstants.Targets_Type_Enum.TARGET_CUTE_EDITOR] = null;
                    throw;
                }
                #endregion
                #region Chargement Table CE
                // Reader ordinals: 0 t.ID, 1 t.Name, 2 Directory, 3 WrappingFormat, 4 u.ID, 5
                // DSN_DB, 6 DSN_User, 7 DSN_Pwd, 8 LoResPath, 9 XMLUnitLoResID, 10 XMLMetaData, 11
                // XMLPath, 12 PLExportType. The main unit ID comes through the join, while
                // XMLUnitLoResID is read directly from Target.
                SQL = "SELECT t.ID,t.Name,t.Directory,t.WrappingFormat,u.ID,t.DSN_DB,t.DSN_User,t.DSN_Pwd,t.LoResPath,t.XMLUnitLoResID,XMLMetaData,XMLPath, t.PLExportType " +
                    " FROM Target t LEFT JOIN XMLUnit u ON t.XMLUnitID = u.ID " + "WHERE t.Type=@1 ORDER BY t.[ID]";

                // The literal 1 is passed with this query, whose only placeholder is @1. A result
                // other than OK leaves the table without rows.
                if (this.FreeSelect(ref sqlReader, SQL, 1) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    i = 0;
                    while (sqlReader.Read())
                    {
                        // NewRow starts every cell at its column default; only non-NULL fields
                        // overwrite them.
                        DataRow newRow = tableTargetsCE.NewRow();

                        newRow[TARGETS_CE_INDEX.ROWID] = sqlReader.GetInt32(0);

                        newRow[TARGETS_CE_INDEX.TARGET_NAME] = sqlReader.GetString(1);

                        if (!sqlReader.IsDBNull(2))
                            newRow[TARGETS_CE_INDEX.TARGET_DIRECTORY] = sqlReader.GetString(2);

                        if (!sqlReader.IsDBNull(3))
                        {
                            // The byte must be a defined XFileWrappingFormat value, with no
                            // QuickTime restriction as in the FCP loader. An unknown value is
                            // logged, and the cell keeps the grid default.
                            if (Enum.IsDefined(typeof(RenlaNix.CIPRemoteConstants.XFileWrappingFormat), sqlReader.GetByte(3)))
                            {
                                newRow[TARGETS_CE_INDEX.WRAPPING_FORMAT] = sqlReader.GetByte(3);
                            }
                            else
                            {
                                CLog.Log.AddError(m_LogType, String.Format("Unknown XFileWrappingFormat:{0} for id={1}", sqlReader.GetByte(3), sqlReader.GetInt32(0)));
                            }
                        }

                        // With the LEFT JOIN, a NULL or unmatched XMLUnitID gives NULL here and
                        // leaves -2.
                        if (!sqlReader.IsDBNull(4))
                            newRow[TARGETS_CE_INDEX.XMLUNIT] = sqlReader.GetInt32(4);
                        // Ordinals 5 to 7 fill DSN_DB, DSN_USER and DSN_PWD in that order.
                        if (!sqlReader.IsDBNull(5))
                            newRow[TARGETS_CE_INDEX.DSN_DB] = sqlReader.GetString(5);
                        if (!sqlReader.IsDBNull(6))
                            newRow[TARGETS_CE_INDEX.DSN_USER] = sqlReader.GetString(6);
                        if (!sqlReader.IsDBNull(7))
                            newRow[TARGETS_CE_INDEX.DSN_PWD] = sqlReader.GetString(7);
                        if (!sqlReader.IsDBNull(8))
                            newRow[TARGETS_CE_INDEX.LORES_PATH] = sqlReader.GetString(8);
                        // The lo-res unit ID is not joined, so any stored value is kept; a NULL
                        // leaves -1.
                        if (!sqlReader.IsDBNull(9))
                            newRow[TARGETS_CE_INDEX.XMLUNIT_LORES] = sqlReader.GetInt32(9);
                        if (!sqlReader.IsDBNull(10))
                            newRow[TARGETS_CE_INDEX.XMLMETADATA] = sqlReader.GetBoolean(10);
                        if (!sqlReader.IsDBNull(11))
                            newRow[TARGETS_CE_INDEX.XMLPATH] = sqlReader.GetString(11);
                        // The byte export type is converted to the Int32 column; a NULL leaves
                        // XML_SAN.
                        if (!sqlReader.IsDBNull(12))
                            newRow[TARGETS_CE_INDEX.PLTASKACTION] = sqlReader.GetByte(12);

                        tableTargetsCE.Rows.Add(newRow);
                        i++;
                    }
                    // Closing the reader before the group pass lets each access query reuse the
                    // variable.
                    sqlReader.Close();
                    sqlReader = null;
                }

                #endregion

                #region Chargement groupe associé

                UserList groupeList = null;

                // One access query per loaded row, keyed by that row's ROWID unboxed as int.
                for (i = 0; i < tableTargetsCE.Rows.Count; i++)
                {
                    groupeList = new UserList();

                    // This is the same TargetAccess query as in the other loaders: an inner join
                    // on Users and rows with IsProprio equal to 0.
                    SQL = "SELECT t.UserID, u.Name FROM TargetAccess t INNER JOIN Users u ON t.UserID = u.ID WHERE t.TargetID=@1 AND t.IsProprio=0";

                    if (this.FreeSelect(ref sqlReader, SQL, (int)tableTargetsCE.Rows[i][TARGETS_CE_INDEX.ROWID]) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (sqlReader.Read())
                        {
                            User user = new User();
                            user.Id = sqlReader.GetInt32(0);
                            if (!sqlReader.IsDBNull(1))
                                user.Name = sqlReader.GetString(1);
                            else
                                user.Name = String.Empty;

                            groupeList.Add(user);
                        }
                        sqlReader.Close();
                        sqlReader = null;
                    }

                    // Each loaded row receives a new list, empty when FreeSelect did not return OK
                    // or found no access rows.
                    tableTargetsCE.Rows[i][TARGETS_CE_INDEX.LIST_GROUP] = groupeList;
                }
                #endregion
            }
            catch (Exception Ex)
            {
                // Logged and swallowed; rows added before the failure stay in the published table.
                CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                //fermeture SqlReader if needed
                if (sqlReader != null)
                {
                    // This close only happens when an exception left a reader open.
                    sqlReader.Close();
                    sqlReader = null;
                }
            }
        }
        #endregion
    }
}
