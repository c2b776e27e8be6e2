/*
 * Saves the edited nearline storage list and gateway list from in-memory DataTables to SQL Server,
 * and drives the grids where those lists are edited. Each save method first finds database rows
 * whose IDs no longer appear in the table and removes them through a stored procedure. It then
 * updates rows that carry a real ID and inserts rows whose ID is -1, all inside one transaction
 * opened with FreeBeginTransaction and ended by FreeCommitTransaction or FreeRollBackTransaction.
 * The hand-built SqlCommands join that transaction through m_Connection and m_rTransaction. The
 * nearline grid handlers check UNC paths, keep the mapped checkbox exclusive, open the rights and
 * cluster dialogs and raise m_NearLineChanged, which SaveNearLine uses to decide whether to set
 * the NearLineChanged parameter. LoadGateways creates m_DataViewGateways, so it has to run before
 * AddGatewayRow or SaveDirectorsCut use that view.
 */
namespace Remote_Installer
{
    using TORVOLINMessageBox;
    using IpdDataObject;
    using CLog = Log.CLog.Log;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Runtime.Remoting.Messaging;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    public partial class frmEditConfig : Form
    {

        #region methods

        #region SQL

        /// <summary>
        /// Reads the bound table by position: 0 ID (-1 for unsaved), 1 name, 2 prefix, 3 UNC path,
        /// 5 wrapping format, 6 cache size, 7 default flag, 8 storage system, 9 directory ID, 10
        /// authentication, 11 user, 12 password, 13 managing-mode flag, 14 numeric postfix, 15
        /// access rights, 16 cluster, 17 raw postfix text. Returns true only after the commit;
        /// every failure path shows a message or logs, rolls back and returns false.
        /// </summary>
        public bool SaveNearLine()
        {
            int nMaxDirectories;
            string sQuery;
            SqlDataReader iDR = null;
            int nID;
            string Name;
            string Path;
            string Prefix;
            int LPTRMaterial;
            int nDirectoryID;
            int Changed;
            Byte nAuthenticationMethod;
            string sUser;
            string sPassword;
            int? nStorageSystem;
            int nSanNearlinePostfix = 0;
            // Starts from the flag the grid handlers raise; removed storages below force it to
            // true, and it is written as a parameter only after a successful commit.
            bool bNearLineChanged = m_NearLineChanged;
            RenlaNix.CIPRemoteConstants.NearlineManagingMode enuManagingMode = RenlaNix.CIPRemoteConstants.NearlineManagingMode.Default;

            try
            {
                #region Update Directory structure according to the modification in the Grid

                // The trailing backslash is normalised in the table itself, so the grid shows the
                // stored form and the inserts later read the already normalised column 3. Example:
                // " \\srv\share " becomes "\\srv\share\"; an empty path stays empty.
                System.Data.DataTable table = m_DataViewNearLine.Table;
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // always adding the slash to the path if there's any entry
                    string path = (string)table.Rows[i][3];
                    path = path.Trim();
                    if ((path != string.Empty) && (!path.EndsWith("\\")))
                        path += "\\";
                    table.Rows[i][3] = path;
                }
                #endregion
                #region Mark as deleted already defined Directory
                // Builds an exclusion list from every saved ID in the table. Example: rows with
                // IDs 5, 7 and -1 give "NOT IN(-1,5,7)". The select then returns every nearline
                // storage not found by IpdDrive that the user has taken out of the grid.
                sQuery = "SELECT ID FROM Storage WHERE Type=@1 " +
                         " AND DetectedByIpdDrive=0 AND ID NOT IN(-1,";

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    int nIDd = (int)table.Rows[i][0];
                    if (nIDd != -1)
                    {
                        sQuery += string.Format("{0},", nIDd);
                    }
                }
                // Drops the final comma, which is always present because the literal already ends
                // with "-1,"; with no saved rows the list becomes just (-1).
                sQuery = sQuery.Remove(sQuery.Length - 1, 1) + ")";
                List<int> arrIdsToDelete = new List<int>();
                // The nearline storage type is passed as @1. This select runs before the
                // transaction below is opened.
                if (FreeSelect(ref iDR, sQuery, (int)RenlaNix.CIPRemoteConstants.StorageType.NearLine) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while (iDR.Read())
                    {
                        arrIdsToDelete.Add(iDR.GetInt32(0));
                    }
                    iDR.Close();
                    iDR = null;
                }
                else
                {
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not delete old Near Line Directories", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    FreeRollBackTransaction();
                    return false;
                }

                // From here on every statement runs in this transaction, so a failure on any later
                // row also undoes the disabling of removed storages.
                FreeBeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                if (arrIdsToDelete.Count > 0)
                {
                    try
                    {
                        // Removing any storage counts as a nearline change even if no cell was
                        // edited.
                        bNearLineChanged = true;
                        foreach (int nIDToDelete in arrIdsToDelete)
                        {
                            // Each removed storage is disabled by the stored procedure, which
                            // receives the to-delete SQL status and the offline value. The command
                            // must carry the open transaction, because SqlClient refuses to run a
                            // command without it on a connection that has a pending local
                            // transaction.
                            using (SqlCommand iCmd = new SqlCommand())
                            {
                                iCmd.Connection = this.m_Connection;
                                iCmd.Transaction = this.m_rTransaction;
                                iCmd.CommandText = "TorbetorSp_DisableDirectory";
                                iCmd.CommandType = CommandType.StoredProcedure;
                                iCmd.Parameters.AddWithValue("@StorageID", nIDToDelete);
                                iCmd.Parameters.AddWithValue("@SQLStatusToDelete", RenlaNix.CIPRemoteConstants.SQLStatus.kSQLToDelete);
                                iCmd.Parameters.AddWithValue("@OffLineValue", RenlaNix.CIPRemoteConstants.OnlineStatus.kOffLine);
                                iCmd.ExecuteNonQuery();
                            }
                        }
                    }
                    catch
                    {
                        // An exception from any of the procedure calls ends the whole save, and
                        // the rollback undoes the calls that already succeeded.
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not delete old Near Line Directories", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }
                }
                #endregion


                nMaxDirectories = 0;
                // Pairs of table row index and new storage ID, applied to the table after the
                // commit.
                List<KeyValuePair<int, int>> arrNewIds = new List<KeyValuePair<int, int>>();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    nSanNearlinePostfix = (int)table.Rows[i][14];
                    nID = (int)table.Rows[i][0];
                    Name = (string)table.Rows[i][1];
                    Prefix = (string)table.Rows[i][2];
                    string sRawSanNearPostfix;
                    
                    // When the helper cannot supply column 17, an empty postfix string is stored.
                    if (!this.GetDataTableCellValue<string>(table, i, 17, out sRawSanNearPostfix))
                    {
                        sRawSanNearPostfix = string.Empty;
                    }
                    // The Mode column of a new storage always receives this 0.
                    LPTRMaterial = 0;
                    Path = (string)table.Rows[i][3];
                    // -1 is the table's marker for "no value" and is sent as NULL. For example, a
                    // wrapping format of -1 writes NULL and 3 writes 3; cache size follows the
                    // same rule.
                    int? WrappingFormat = (int)table.Rows[i][5];
                    if (WrappingFormat == -1)
                    {
                        WrappingFormat = null;
                    }
                    int? cacheSize = (int)table.Rows[i][6];
                    if (cacheSize == -1)
                    {
                        cacheSize = null;
                    }
                    bool DefaultPlaceFormat = (bool)table.Rows[i][7];
                    int? DirectoryID = null;
                    // A row without a directory ID is a storage that has no Directory row yet; the
                    // update branch below creates one for it.
                    if (table.Rows[i][9] != DBNull.Value)
                    {
                        DirectoryID = (int?)table.Rows[i][9];
                    }
                    else
                    {
                        DirectoryID = null;
                    }
                    
                    // Convert.ToByte accepts any numeric cell type and throws an OverflowException
                    // for values outside 0 to 255, which the outer catch turns into a rollback.
                    nAuthenticationMethod = System.Convert.ToByte(table.Rows[i][10]);

                    // Missing credentials are stored as empty strings, not as NULL.
                    sUser = (table.Rows[i][11] == DBNull.Value) ? string.Empty : (string)table.Rows[i][11];
                    sPassword = (table.Rows[i][12] == DBNull.Value) ? string.Empty : (string)table.Rows[i][12];
                    nStorageSystem = ((int?)table.Rows[i][8]);

                    // A checked column 13 selects the Default managing mode and an unchecked one
                    // selects SharedStorage; the enum is sent as a byte.
                    if ((bool)table.Rows[i][13])
                    {
                        enuManagingMode = RenlaNix.CIPRemoteConstants.NearlineManagingMode.Default;
                    }
                    else
                    {
                        enuManagingMode = RenlaNix.CIPRemoteConstants.NearlineManagingMode.SharedStorage;
                    }

                    // Rows with a real ID update their existing storage; rows still at -1 are new
                    // and get both a Directory row and a Storage row.
                    if (nID != -1)
                    {
                        #region update an existing Near line "Mapped" Folder
                        if (DirectoryID != null)
                        {
                            // if the directory was changed, we change the name. 
                            if (Name != Prefix)
                            {
                                // The rename only happens when the name in column 1 differs from
                                // the prefix in column 2; it also resets NParentID to 0 and leaves
                                // FullPath as it is.
                                sQuery = "UPDATE Directory SET Name=@2, NParentID=0 WHERE ID=@1";

                                if (FreeUpdate(out Changed, sQuery, DirectoryID, Name) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                {
                                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update Near Line Directories", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // A saved storage that has no directory gets a new level-1 directory
                            // placed after all existing ones.
                            nMaxDirectories = 0;
                            // The new entry takes Left = max + 1 and Right = max + 2. Example: if
                            // the largest Right is 40, the entry gets 41 and 42; with an empty
                            // Directory table MAX returns NULL, the base stays 0 and the entry
                            // gets 1 and 2.
                            sQuery = "SELECT MAX([Right]) FROM Directory";
                            if (FreeSelect(ref iDR, sQuery) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not insert Near Line Directories", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                FreeRollBackTransaction();
                                return false;
                            }
                            else
                            {
                                // No row and a NULL maximum both leave the base at 0.
                                if (iDR.Read())
                                {
                                    if (!iDR.IsDBNull(0))
                                    {
                                        nMaxDirectories = iDR.GetInt32(0);
                                    }
                                    else
                                    {
                                        nMaxDirectories = 0;
                                    }
                                }
                                iDR.Close();
                                iDR = null;
                            }
                            // Because the storage already exists, this insert links it directly
                            // through StorageID as @6.
                            sQuery = "INSERT INTO Directory (Name,FullPath,[Left],[Right],[Level],StorageID) VALUES(@1,@2,@3,@4,@5,@6)";

                            if (FreeInsert(out nDirectoryID, sQuery, Name, Path, nMaxDirectories + 1, nMaxDirectories + 2, 1, nID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not Insert Near Line directories", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                FreeRollBackTransaction();
                                return false;
                            }
                            // The new directory ID reaches the storage through the update that
                            // follows.
                            DirectoryID = nDirectoryID;

                        }

                        // Arguments pair with @1 to @13 in order, so cache size goes to XMLUnitID,
                        // the numeric postfix from column 14 to PLExportType and the raw text from
                        // column 17 to SanNearlinePostfix. Accessible is set to 1 on every save of
                        // an existing row.
                        sQuery = "UPDATE Storage SET Name=@2, WrappingFormat=@3, [Default]=@4, DirectoryID=@5, Accessible=1, XMLUnitID=@6, AuthenticationMethod=@7, [User]=@8, Pass=@9, StorageSystem=@10,"
                               + " ManagingMode=@11, PLExportType=@12, SanNearlinePostfix=@13 WHERE ID=@1";

                        if (FreeUpdate(out Changed, sQuery, nID, Name, WrappingFormat, DefaultPlaceFormat, DirectoryID, cacheSize, nAuthenticationMethod, sUser, sPassword,
                                         nStorageSystem, (byte)enuManagingMode, nSanNearlinePostfix, sRawSanNearPostfix) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)   
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update Near Line Directories", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FreeRollBackTransaction();
                            return false;
                        }
                        #endregion
                    }
                    else
                    {
                        #region create a new Near line "Mapped" Folder
                        // we have to find a place in the tree..
                        // if it's root dirctory we set it to 0  else we attach it to a directory
                        nMaxDirectories = 0;
                        // Uses the same Left/Right placement as above, with NParentID 0. StorageID
                        // is left out because the storage row does not exist yet.
                        sQuery = "SELECT MAX([Right]) FROM Directory";
                        if (FreeSelect(ref iDR, sQuery) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not insert Near Line Directories", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FreeRollBackTransaction();
                            return false;
                        }
                        else
                        {
                            if (iDR.Read())
                            {
                                if (!iDR.IsDBNull(0))
                                {
                                    nMaxDirectories = iDR.GetInt32(0);
                                }
                                else
                                {
                                    nMaxDirectories = 0;
                                }
                            }
                            iDR.Close();
                            iDR = null;
                        }
                        sQuery = "INSERT INTO Directory (Name,FullPath,[Left],[Right],[Level], NParentID) VALUES(@1,@2,@3,@4,@5,0)";

                        if (FreeInsert(out nDirectoryID, sQuery, Name, Path, nMaxDirectories + 1, nMaxDirectories + 2, 1) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not Insert Near Line directories", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FreeRollBackTransaction();
                            return false;
                        }
                        // The order is directory, then storage, then a directory update, because
                        // each row refers to the other's ID. The new directory ID goes into the
                        // storage insert, and the storage ID returned there is written back to the
                        // directory afterwards.
                        DirectoryID = nDirectoryID;
                        // Both dates get the fixed value 1970-1-1. Arguments pair with @1 to @15
                        // in order, with cache size, numeric postfix and raw postfix placed as in
                        // the update above.
                        string request = "INSERT INTO Storage (Name,Type,Mode,UncPath,WrappingFormat,[Default],DirectoryID,DateLastUpdate,CreationDate,Accessible,XMLUnitID,AuthenticationMethod, [User], Pass, StorageSystem, "
                                       + "ManagingMode, PLExportType, SanNearlinePostfix) "
                                       + "VALUES(@1,@2,@3,@4,@5,@6,@7,'1970-1-1','1970-1-1',1,@8,@9, @10, @11, @12, @13, @14, @15)";

                        // FreeInsert returns the new storage ID in nID and replaces the -1, so the
                        // access-rights and cluster sections below write against the new storage.
                        if (FreeInsert( out nID, request, 
                                        Name, 
                                        RenlaNix.CIPRemoteConstants.StorageType.NearLine,
                                        LPTRMaterial,
                                        Path,
                                        WrappingFormat,
                                        DefaultPlaceFormat,
                                        DirectoryID,
                                        cacheSize,
                                        nAuthenticationMethod,
                                        sUser,
                                        sPassword,
                                        nStorageSystem,
                                        (byte)enuManagingMode,
                                        nSanNearlinePostfix,
                                        sRawSanNearPostfix
                                       ) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not Insert Near Line directories", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FreeRollBackTransaction();
                            return false;
                        }
                        // remember the id for the local grid; it is written there after the commit
                        arrNewIds.Add(new KeyValuePair<int, int>(i, nID));

                        // update the directory to set the correct ID
                        sQuery = "UPDATE Directory SET StorageID=@2 WHERE ID=@1";

                        // Without this update the new directory would keep a NULL StorageID, since
                        // the insert above leaves it out.
                        if (FreeUpdate(out Changed, sQuery, DirectoryID, nID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not Insert Near Line directories", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FreeRollBackTransaction();
                            return false;
                        }
                        #endregion
                    }

                    #region Update NearlineGroup Access
                    // Access rights are replaced wholesale: every row for the storage is deleted
                    // and then rebuilt from the rights object in column 15.
                    RemoteProtocol.NearLineAccessRights nearlineAccessRights = (RemoteProtocol.NearLineAccessRights)table.Rows[i][15];

                    // save the nearline group access
                    sQuery = @"DELETE FROM NearLineGroupAccess WHERE StorageID=@1";
                    // if delete succeeds, let's insert new rows
                    if (FreeDelete(out Changed, sQuery, nID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        sQuery = @"INSERT INTO NearLineGroupAccess(StorageID, UserID, [Read], [Write]) VALUES (@1,@2,@3,@4)";
                        foreach (KeyValuePair<int, RemoteProtocol.NearLineAccessRights.NearLineAccessRightsEntry> entry in nearlineAccessRights.Entries)
                        {
                            // An entry with Read false produces no row, whatever its Write value.
                            if (entry.Value.Read)
                            {   // only write read right changes
                                // Keys other than -1 are written as the UserID; key -1 goes to the
                                // else branch and is stored with a NULL UserID.
                                if (entry.Key != -1)
                                {   // a specific user
                                    if (FreeInsert(out Changed, sQuery, nID, entry.Key, entry.Value.Read, entry.Value.Write) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                    {
                                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update Near Line access rights", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        FreeRollBackTransaction();
                                        return false;
                                    }
                                }
                                else
                                {   // default
                                    if (FreeInsert(out Changed, sQuery, nID, null, entry.Value.Read, entry.Value.Write) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                    {
                                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update Near Line access rights", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        FreeRollBackTransaction();
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A failed delete aborts the whole save instead of inserting next to the
                        // old rights.
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update Near Line access rights", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }

                    #endregion
                    #region Update NearlineCluster
                    // Cluster membership is rebuilt the same way from the cluster object in column
                    // 16, with one row per IP address; an empty cluster leaves no rows for the
                    // storage.
                    NearlineCluster nearlineCluster = (NearlineCluster)table.Rows[i][16];

                    // save the nearlinecluster
                    sQuery = @"DELETE FROM StorageCluster WHERE StorageID=@1";
                    // if delete succeeds, let's insert new rows
                    if (FreeDelete(out Changed, sQuery, nID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        sQuery = @"INSERT INTO StorageCluster(StorageID, [IPAddress]) VALUES (@1,@2)";
                        foreach (NearlineClusterEntry entry in nearlineCluster.Entries)
                        {
                                    if (FreeInsert(out Changed, sQuery, nID, entry.IPAddress) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                    {
                                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update Near Line cluster", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        FreeRollBackTransaction();
                                        return false;
                                    }
                        }
                    }
                    else
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update Near Line cluster", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }

                    #endregion

                }
                // Only this commit makes the deletions, updates and inserts of all rows permanent
                // together.
                FreeCommitTransaction();
                // New IDs are copied into the table only after the commit. If they were written
                // earlier, a rollback would leave rows carrying IDs that were never stored, and
                // the next save would update them instead of inserting them.
                foreach (KeyValuePair<int, int> newId in arrNewIds)
                {
                    table.Rows[newId.Key][0] = newId.Value;
                }
                if (bNearLineChanged)
                {
                    // The parameter is set only when something changed, either through the grid
                    // flag or through removed storages.
                    SetParameter("NearLineChanged", Boolean.TrueString);
                }
            }
            catch (Exception e)
            {
                // Any other exception, such as a cast failure on an unexpected cell value, is
                // logged and the transaction rolled back.
                CLog.AddException(m_LogType, e);
                FreeRollBackTransaction();
                return false;
            }
            finally
            {
                // Closes a reader left open when an exception interrupted a read.
                if (iDR != null)
                {
                    iDR.Close();
                    iDR = null;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs before a cell edit is accepted; only grid column 1, the path, is checked. Setting
        /// Cancel keeps the user in the cell until the value is acceptable.
        /// </summary>
        private void gridNearLine_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                DataGridViewCell currentCell = ((DataGridView)sender).CurrentCell;
                int nColumn = e.ColumnIndex;
                switch (nColumn)
                {

                    case 1: // Path
                        {
                            // An empty path passes; any other value must begin with two
                            // backslashes.
                            string sTestPath = e.FormattedValue.ToString().Trim();
                            if (sTestPath != string.Empty && !sTestPath.StartsWith(@"\\"))
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "You must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.Cancel = true;
                                return;
                            }
                            // The existence check only warns. Answering Yes keeps the row with an
                            // unreachable path, and No deletes the bound row.
                            if (sTestPath != string.Empty && !RenlaNix.CPing.Ping.DirectoryExist(sTestPath, false, false))
                            {
                                if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "This path is not recognised by this machine, do you want to keep this Nearline?", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                                {
                                    //Trying to delete the new row
                                    DataRowView drv = (DataRowView)gridNearLine.Rows[e.RowIndex].DataBoundItem;
                                    drv.Delete();
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so the edit is accepted if the check itself throws.
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Makes grid column 4 act like a radio group, so checking it on one row clears it on all
        /// others. Each cleared cell fires this handler again, but with false, so the loop does not
        /// repeat.
        /// </summary>
        private void gridNearLine_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int nRow = e.RowIndex;

                // Changes to the header row arrive with row index -1 and are ignored.
                if (nRow == -1)
                    return;

                // If it's the MappedCheckbox we uncheck all other checkbox
                if (e.ColumnIndex == 4)
                {
                    if (System.Convert.ToBoolean(gridNearLine[4, e.RowIndex].Value))
                    {
                        try
                        {
                            // Layout is suspended while the other rows are cleared, and the
                            // finally block resumes it even when a cell assignment throws.
                            gridNearLine.SuspendLayout();
                            for (int i = 0; i < gridNearLine.Rows.Count; i++)
                            {
                                if (i != e.RowIndex)
                                {
                                    gridNearLine[4, i].Value = false;
                                }
                            }
                        }
                        finally
                        {
                            gridNearLine.ResumeLayout();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// After a storage-system choice in column 2 is accepted, the mapped checkbox in column 4
        /// is cleared and locked when the choice is -1, and unlocked for any other value.
        /// </summary>
        private void gridNearLine_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewCell currentCell = ((DataGridView)sender).CurrentCell;
                // There is nothing to check when no cell is current.
                if (currentCell == null)
                    return;
                int nColumn = e.ColumnIndex;
                int nStorageSystem;
                switch (nColumn)
                {

                    case 2: // StorageSystem
                        {
                            nStorageSystem = (int)gridNearLine[2, e.RowIndex].Value;
                            if (nStorageSystem == -1)
                            {
                                gridNearLine[4, e.RowIndex].Value = false;
                                ((DataGridViewCheckBoxCell)gridNearLine[4, e.RowIndex]).ReadOnly = true;
                            }
                            else
                            {
                                ((DataGridViewCheckBoxCell)gridNearLine[4, e.RowIndex]).ReadOnly = false;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Any row addition raises the nearline change flag before the row's cells are configured.
        /// </summary>
        private void gridNearLine_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                m_NearLineChanged = true;

                // The bound row is read by position; only its ID decides whether the path is
                // locked.
                DataRowView drv = (DataRowView)gridNearLine.Rows[e.RowIndex].DataBoundItem;
                int nID = (int)drv[0];
                int nDefault = (int)drv[5];
                string sName = (string)drv[3];
                string sUNCPath = (string)drv[4];

                // A saved row keeps its path read-only, so a path can be typed only on a new row
                // with ID -1. The combo cells in columns 2 and 3 and the checkbox in column 4 are
                // unlocked in both cases. Only e.RowIndex, the first row of the batch, is
                // configured.
                if (nID != -1)
                {
                    gridNearLine[1, e.RowIndex].ReadOnly = true;
                }
                else
                {
                    gridNearLine[1, e.RowIndex].ReadOnly = false;
                }

                ((DataGridViewComboBoxCell)gridNearLine[2, e.RowIndex]).ReadOnly = false;
                ((DataGridViewCheckBoxCell)gridNearLine[4, e.RowIndex]).ReadOnly = false;

                ((DataGridViewComboBoxCell)gridNearLine[3, e.RowIndex]).ReadOnly = false;

            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        private void gridNearLine_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The delete button is enabled only when exactly one row is selected.
                btnNearLineDelete.Enabled = (gridNearLine.SelectedRows.Count == 1);
            }
            catch (Exception ex)
            {
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Error\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gridNearLine_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // A checkbox edit is committed at once, so CellValueChanged and the
                // exclusive-check logic run on the click rather than when the cell loses focus.
                if (gridNearLine.CurrentCell is DataGridViewCheckBoxCell)
                {
                    gridNearLine.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Grid column 11 opens the access-rights dialog on the object in table column 15, and
        /// column 12 opens the cluster dialog on the object in column 16. Nothing happens in
        /// read-only mode or on the header row.
        /// </summary>
        private void gridNearLine_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            string sCmd = string.Empty;
            try
            {
                if (m_ReadOnly)
                    return;

                if (e.RowIndex == -1)
                    return;

                if (e.ColumnIndex == 11) // right
                {
                    if (m_DataViewNearLine[e.RowIndex][15] != null)
                    {
                        using (frmNearLineAccessRights nearlineAccessRightsForm = new frmNearLineAccessRights((RemoteProtocol.NearLineAccessRights)m_DataViewNearLine[e.RowIndex][15]))
                        {
                            // On OK only the change flag is set; the cell keeps its object, and
                            // SaveNearLine writes whatever rights that object then holds.
                            if (nearlineAccessRightsForm.ShowDialog(this) == DialogResult.OK)
                            {
                                m_NearLineChanged = true;
                            }
                        }
                    }
                }
                else if (e.ColumnIndex == 12) // cluster
                {
                    if (m_DataViewNearLine[e.RowIndex][16] != null)
                    {
                        using (frmStorageCluster nearlineClusterForm = new frmStorageCluster((NearlineCluster)m_DataViewNearLine[e.RowIndex][16]))
                        {
                            if (nearlineClusterForm.ShowDialog(this) == DialogResult.OK)
                            {
                                // The dialog's postfix goes into column 17, the raw postfix text
                                // that SaveNearLine stores.
                                m_DataViewNearLine[e.RowIndex][17] = nearlineClusterForm.NearlineCluster.SanNearlinePostfix;
                                m_NearLineChanged = true;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors here are shown to the user rather than logged.
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Error\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gridNearLine_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Entering any cell counts as a change, so simply visiting the grid makes
                // SaveNearLine set the NearLineChanged parameter.
                m_NearLineChanged = true;
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Applies the gateway table to DC_Gateway in the same pattern as SaveNearLine. Gateways
        /// with Status 2 are ignored, gateways missing from the table go to the delete procedure,
        /// saved rows are updated and rows at -1 are inserted, all in one transaction. Returns true
        /// only after the commit.
        /// </summary>
        public bool SaveDirectorsCut()
        {
            SqlDataReader iDR = null;
            string sQuery;
            int nChanged = 0;
            int nID = -1;


            try
            {
                #region Update Directory structure according to the modification in the Grid

                System.Data.DataTable table = m_DataViewGateways.Table;

                // Mark as deleted already defined Gateway
                sQuery = "SELECT ID FROM DC_Gateway WHERE Status <> 2 AND ID NOT IN(-1,";

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    nID = (int)table.Rows[i][0];
                    if (nID != -1)
                    {
                        sQuery += string.Format("{0},", nID);
                    }
                }
                sQuery = sQuery.Remove(sQuery.Length - 1, 1) + ")";
                List<int> arrIdsToDelete = new List<int>();
                if (FreeSelect(ref iDR, sQuery) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while (iDR.Read())
                    {
                        arrIdsToDelete.Add(iDR.GetInt32(0));
                    }
                    iDR.Close();
                    iDR = null;
                }
                else
                {
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not delete old Gateway Input", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    FreeRollBackTransaction();
                    return false;
                }

                // The gateway deletions and the row updates below share this transaction.
                FreeBeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                if (arrIdsToDelete.Count > 0)
                {
                    try
                    {
                        foreach (int nIDToDelete in arrIdsToDelete)
                        {
                            using (SqlCommand iCmd = new SqlCommand())
                            {
                                iCmd.Connection = this.m_Connection;
                                iCmd.Transaction = this.m_rTransaction;
                                // Each removed gateway is passed to the stored procedure by ID,
                                // inside the open transaction.
                                iCmd.CommandText = "TorbetorSp_DeleteGateway";
                                iCmd.CommandType = CommandType.StoredProcedure;
                                iCmd.Parameters.AddWithValue("@GatewayID", nIDToDelete);
                                iCmd.ExecuteNonQuery();
                            }
                        }
                    }
                    catch
                    {
                        // A failure on any gateway undoes the deletions already made.
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not delete gateway", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }
                }
                #endregion

                #region Apply Changes
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    nID = (int)table.Rows[i][0];
                    string Name = (string)table.Rows[i][1];
                    string IPAddress = (string)table.Rows[i][2];
                    // A row without a port stops the whole save. The rollback also undoes the
                    // deletions and any rows already applied before it.
                    if (table.Rows[i][3] == DBNull.Value)
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Please enter a port for every Gateway", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }
                    int Port = (int)table.Rows[i][3];

                    if (nID != -1)
                    {
                        #region update an existing Gateway
                        // Arguments pair with @1 to @4 in order, with the ID first as the WHERE
                        // key.
                        sQuery = "UPDATE DC_Gateway SET Name=@2, IPAddress=@3 , Port=@4 WHERE ID=@1";

                        if (FreeUpdate(out nChanged, sQuery, nID, Name, IPAddress, Port) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update Gateway Row", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FreeRollBackTransaction();
                            return false;
                        }

                        #endregion
                    }
                    else
                    {
                        #region create a new Gateway
                        // Status is not given, so a new gateway gets whatever the table supplies
                        // for it.
                        sQuery = "INSERT INTO DC_Gateway (Name,IPAddress,Port) VALUES(@1,@2,@3)";
                        if (FreeInsert(out nChanged, sQuery, Name, IPAddress, Port) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not Insert Gateway Entry", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FreeRollBackTransaction();
                            return false;
                        }
                        #endregion
                    }
                }
                #endregion
                FreeCommitTransaction();
            }
            catch (Exception e)
            {
                // Unexpected exceptions, such as a cast failure on a cell, are logged and rolled
                // back.
                CLog.AddException(m_LogType, e);
                FreeRollBackTransaction();
                return false;
            }
            finally
            {
                // Closes a reader left open by an exception during the select.
                if (iDR != null)
                {
                    iDR.Close();
                    iDR = null;
                }

            }
            return true;
        }


        #endregion

        #region Gateway
        /// <summary>
        /// Builds three visible columns bound by name to DIRECTORSCUT_STRING entries 1 to 3. With
        /// AutoGenerateColumns off, the ID column 0 of the table is never shown. Rows can be added
        /// or removed only through the buttons.
        /// </summary>
        private void GatewayInitializeGrid()
        {
            try
            {
                gridGateway.DataSource = null;

                DataGridViewTextBoxColumn text = new DataGridViewTextBoxColumn();
                text.HeaderText = "Name";
                text.DataPropertyName = DIRECTORSCUT_STRING[1];
                // we fix the maximum path length to match the database capacity
                text.MaxInputLength = 64;
                text.Width = 300;

                // Uses the masked IP address column type for input of the address.
                LorviDor.IpdMaskedColumn.IpdIpAddressColumn ipAdress = new LorviDor.IpdMaskedColumn.IpdIpAddressColumn();
                ipAdress.HeaderText = "IP Address";
                ipAdress.DataPropertyName = DIRECTORSCUT_STRING[2];

                DataGridViewTextBoxColumn port = new DataGridViewTextBoxColumn();
                port.HeaderText = "Port";
                port.DataPropertyName = DIRECTORSCUT_STRING[3];

                gridGateway.Columns.Clear();
                gridGateway.Columns.Add(text);
                gridGateway.Columns.Add(ipAdress);
                gridGateway.Columns.Add(port);

                // This is set after the columns are added, so binding the view later adds no extra
                // columns.
                gridGateway.AutoGenerateColumns = false;
                gridGateway.AllowUserToAddRows = false;
                gridGateway.AllowUserToDeleteRows = false;
                gridGateway.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Recreates the gateway table and view from DC_Gateway, leaving out Status 2 and ordering
        /// by name, then binds the grid. If the connection is closed it only logs and leaves the
        /// previous view in place.
        /// </summary>
        private void LoadGateways()
        {
            int nTotalLoaded = 0;
            string sQuery;
            SqlDataReader iDR = null;
            System.Data.DataTable dataTableGateways = null;
            try
            {
                // testing if the connection is opened..
                if (!SqlConnectionOpened())
                {
                    CLog.AddError(m_LogType, "Connexion to the database not open");
                    return;
                }

                try
                {
                    // Create the view.
                    dataTableGateways = new System.Data.DataTable("Gateways");
                    m_DataViewGateways = dataTableGateways.DefaultView;
                    // Create the column definitions.
                    System.Data.DataColumn column = new System.Data.DataColumn(DIRECTORSCUT_STRING[0], typeof(int));
                    // The -1 default marks rows added later as new, so SaveDirectorsCut inserts
                    // them.
                    column.DefaultValue = -1;
                    dataTableGateways.Columns.Add(column);
                    column = new System.Data.DataColumn(DIRECTORSCUT_STRING[1], typeof(string));
                    column.DefaultValue = string.Empty;
                    dataTableGateways.Columns.Add(column);
                    column = new System.Data.DataColumn(DIRECTORSCUT_STRING[2], typeof(string));
                    column.DefaultValue = string.Empty;
                    dataTableGateways.Columns.Add(column);
                    column = new System.Data.DataColumn(DIRECTORSCUT_STRING[3], typeof(int));
                    // The port has no default, so a row added through the button has no port until
                    // one is typed, and SaveDirectorsCut rejects it.
                    column.DefaultValue = null;
                    dataTableGateways.Columns.Add(column);
                }
                catch (Exception)
                {
                    dataTableGateways = null;
                    // Both fields are cleared before the exception reaches the outer handler,
                    // which logs it.
                    m_DataViewGateways = null;
                    throw;
                }


                sQuery = "SELECT * FROM DC_Gateway WHERE Status <> 2 ORDER BY Name";

                if (FreeSelect(ref iDR, sQuery) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    nTotalLoaded = 0;
                    while (iDR.Read())
                    {
                        DataRow row = dataTableGateways.NewRow();
                        // SELECT * is read by position, so this depends on ID, name, IP address
                        // and port being the first four columns of DC_Gateway.
                        row[0] = iDR.GetInt32(0);
                        row[1] = iDR.GetString(1);
                        row[2] = iDR.GetString(2);
                        row[3] = iDR.GetInt32(3);
                        dataTableGateways.Rows.Add(row);
                        nTotalLoaded++;
                    }
                    iDR.Close();
                    iDR = null;
                }
                // The grid is bound even when the select failed, in which case it shows an empty
                // list.
                gridGateway.DataSource = m_DataViewGateways;
            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
            finally
            {
                // Closes a reader left open by an exception while reading rows.
                if (iDR != null)
                {
                    iDR.Close();
                    iDR = null;
                }
            }
        }
        #endregion

        #region Gateway GUI
        /// <summary>
        /// The new row takes the column defaults, ID -1 and empty name and address, so
        /// SaveDirectorsCut will insert it. The grid is rebound and refreshed to show the row
        /// before focus moves to the last line.
        /// </summary>
        private void AddGatewayRow()
        {
            try
            {
                System.Data.DataTable dataTableGateways = m_DataViewGateways.Table;
                System.Data.DataRow newRow;
                newRow = dataTableGateways.NewRow();
                dataTableGateways.Rows.Add(newRow);
                gridGateway.DataSource = m_DataViewGateways;
                gridGateway.Refresh();
                SetFocusOnLastLine(gridGateway, 0);

            }
            catch (Exception e)
            {
                CLog.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Acts only when exactly one row is selected. After the removal the delete button is
        /// disabled.
        /// </summary>
        private void DeleteGatewayRow()
        {
            try
            {
                if (gridGateway.SelectedRows.Count == 1)
                {
                    gridGateway.Rows.Remove(gridGateway.SelectedRows[0]);
                    btnDeleteGateway.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Error\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnNewGateway_Click(object sender, EventArgs e)
        {
            // Errors are handled inside AddGatewayRow.
            AddGatewayRow();
        }

        private void btnDeleteGateway_Click(object sender, EventArgs e)
        {
            // Errors are handled inside DeleteGatewayRow and shown to the user.
            DeleteGatewayRow();
        }

        private void gridGateway_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void gridGateway_CellValidated(object sender, DataGridViewCellEventArgs e)
        {

        }

        #endregion

        #endregion

    }
}
