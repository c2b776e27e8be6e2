/*
 * Holds the CydaRia tab and part of the Targets tab of the config editor form. SaveCydaRia writes
 * the CydaRia grid table and the in-memory m_CydaRiaElementList to the database. It reads the
 * storage IDs that have left the grid, then opens one transaction. Inside it, it disables their
 * directories, updates or inserts Storage rows, inserts Source, Media, SourceItem and MediaItem
 * rows for unsaved ports, and deletes ports that were removed. It then commits and writes two
 * parameters. The grid, text box and button handlers keep the element list and port grid in step
 * and set m_CydaRiaChanged, which SaveCydaRia reads. The Targets handlers filter the current
 * mode's DataView by name and switch modes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IpdDataObject;
using LorviDor;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using Log.CLog;
using RemotingManager;
using RessourceManager;
using TorvoLinReturnCode;
using ErrorManager;
using UserManager;
using RenlaNix;
using CIpDbParamManager;
using TORVOLINMessageBox;
using System.Data.SqlClient;

namespace Remote_Installer
{
    public partial class frmEditConfig : Form
    {
        #region CydaRia

        /// <summary>
        /// Save all Openc Cube modifications
        /// </summary>
        /// <returns>true : succeed ; false otherwise</returns>
        private bool SaveCydaRia()
        {
            string                  sSelect,sOCName,sOCIpAddress;
            int                     nRet,iCpt, iCpt2;
            SqlDataReader           rdr     = null;
            int                     iStoId;
            // Hold the IDs returned by the Source, SourceItem and Media inserts for the port
            // currently being saved; -1 until the first insert.
            int                     iCptSouId = -1, iCptMedId = -1;
            // Snapshot of the SourceItem rows already in the database for the listed storages; it
            // stays null when the element list is empty, and the removed-port pass below is then
            // skipped.
            List<SourceItem>        p_lstSrcItem = null;
            SourceItem              clSrcItem = null;
            List<int>               lstIDToDel = null, lstsrcIDToDel = null;
            try
            {
                // Column 0 is the storage ID (-1 for a row not yet saved), column 1 the name and
                // column 2 the IP address; the loops below read them by position.
                DataTable dtOC = m_DataViewCydaRia.Table;
                // The NOT IN list starts with -1 so it is never empty; each saved ID from the grid
                // is appended followed by a comma.
                sSelect = "SELECT ID FROM Storage WHERE Type=@1 AND DetectedByIpdDrive=0 AND ID NOT IN(-1,";
                for (iCpt = 0; iCpt < dtOC.Rows.Count; iCpt++)
                {
                    if ((int)dtOC.Rows[iCpt][0] != -1)
                        sSelect += String.Format("{0},",(int)dtOC.Rows[iCpt][0]);
                }
                // Drops the trailing comma and closes the list. Example: grid IDs 5, -1, 7 give
                // "NOT IN(-1,5,7)"; with no saved rows "NOT IN(-1," becomes "NOT IN(-1)".
                sSelect = sSelect.Remove(sSelect.Length - 1, 1) + ")";
                List<int> lIdExist = new List<int>();
                // This finds CydaRia storages whose IDs are no longer in the grid. Servers with
                // DetectedByIpdDrive set are never collected, so rows removed from the grid only
                // count when the server was entered by hand.
                if (FreeSelect(ref rdr, sSelect, (int)CIPRemoteConstants.StorageType.CydaRia) !=
                    (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // This select runs before FreeBeginTransaction, so a failure here returns
                    // before any write has been made.
                    ZensaRo.MessageBox.Show(this, "Could not delete old CydaRia Servers", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    FreeRollBackTransaction();
                    return false;
                }
                while (rdr.Read())
                {
                    // Every ID read here is a storage that gets its directory disabled below.
                    lIdExist.Add(rdr.GetInt32(0));
                }
                // The reader is closed and cleared before the next commands so that the variable
                // can be reused and the finally block does not close it a second time.
                rdr.Close();
                rdr = null;

                // From here on all writes share one ReadCommitted transaction, and every failure
                // path below rolls it back before returning false.
                FreeBeginTransaction(System.Data.IsolationLevel.ReadCommitted);

                // Remove Corresponding near line directory
                if (lIdExist.Count > 0)
                {
                    try
                    {
                        // Setting this flag makes a successful save write the CydaRiaChanged
                        // parameter. This happens as soon as any storage is found to be removed.
                        m_CydaRiaChanged = true;
                        // Each removed storage gets one call to TorbetorSp_DisableDirectory with
                        // its ID, the InAddCondition status and the RecorderDown offline value.
                        // The Storage row itself is not deleted in this method.
                        foreach (int id in lIdExist)
                        {
                            using (SqlCommand cmd = new SqlCommand())
                            {
                                // The command is given the form's connection and open transaction,
                                // because SqlClient rejects a command on a connection with a
                                // pending local transaction unless it is enlisted; this also makes
                                // its work roll back with the rest.
                                cmd.Connection = m_Connection;
                                cmd.Transaction = m_rTransaction;
                                cmd.CommandText = "TorbetorSp_DisableDirectory";
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@StorageID", id );
                                cmd.Parameters.AddWithValue("@SQLStatusToDelete", (int)CIPRemoteConstants.SQLStatus.InAddCondition);
                                cmd.Parameters.AddWithValue("@OffLineValue", (int)CIPRemoteConstants.OnlineStatus.RecorderDown);

                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    catch
                    {
                        // Any exception from one of the calls ends the loop, so later storages in
                        // lIdExist are not processed, and the whole save is rolled back.
                        ZensaRo.MessageBox.Show(this, "Could not delete old Near Line Directories", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }
                }



                // Rows with a real ID are updated; rows still holding -1 are inserted and receive
                // their new ID.
                for (iCpt = 0; iCpt < dtOC.Rows.Count; iCpt++)
                {

                    iStoId = (int)dtOC.Rows[iCpt][0];
                    // Names longer than 64 characters are saved as their first 64; a 70-character
                    // name loses its last 6. The grid cell keeps the full text.
                    if (((String)dtOC.Rows[iCpt][1]).Length > 64)
                    {
                        sOCName = ((String)dtOC.Rows[iCpt][1]).Substring(0, 64);
                    }
                    else
                    {
                        sOCName = (String)dtOC.Rows[iCpt][1];
                    }
                    // The casts assume both cells hold strings; a DBNull cell throws
                    // InvalidCastException, which the outer catch logs before rolling back.
                    sOCIpAddress = (String)dtOC.Rows[iCpt][2];

                    if (iStoId != -1)
                    {

                        // Updates only the name and IP; the type, state and other columns of an
                        // existing storage are left as they are.
                        sSelect = "UPDATE Storage SET Name=@2, IpAddress=@3 WHERE ID=@1";
                        if (FreeUpdate(out nRet, sSelect, iStoId, sOCName, sOCIpAddress) !=
                            (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {

                            ZensaRo.MessageBox.Show(this, "Could not update CydaRia Server", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FreeRollBackTransaction();
                            return false;
                        }
                    }
                    else
                    {
                        // New storages get Default false, the CydaRia machine type, the Active
                        // state, and the fixed literal 1970-1-1 for both dates.
                        sSelect = "INSERT INTO Storage (Name,Type,IpAddress,[Default],TypeMachine,[State],DateLastUpdate,CreationDate) VALUES(@1,@2,@3,@4,@5,@6,'1970-1-1','1970-1-1')";
                        if (FreeInsert(out nRet, sSelect, sOCName, (int)CIPRemoteConstants.StorageType.CydaRia, sOCIpAddress, false, (int)CIPRemoteConstants.TypeMachine.CydaRia, (int)CIPRemoteConstants.StorageState.Active) !=
                            (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            ZensaRo.MessageBox.Show(this, "Could not Insert CydaRia Server", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FreeRollBackTransaction();
                            return false;
                        }
                        // The value FreeInsert returns in nRet is taken as the new storage's ID.
                        iStoId = nRet;
                        // The new ID is written back to both the grid row and the element at the
                        // same index. Later steps read storage IDs from m_CydaRiaElementList, so
                        // grid row order and list order must match.
                        dtOC.Rows[iCpt][0] = iStoId;
                        m_CydaRiaElementList[iCpt].OCStorage.ID.Value = iStoId;
                    }
                }

                // Builds a comma list of all element storage IDs, including those inserted just
                // above. Example: IDs 5, 7 and 12 give "5,7,12"; an empty list leaves "" and the
                // select is skipped.
                string lStrStoId = "";


                if (m_CydaRiaElementList.Count > 0)
                {
                    lStrStoId = m_CydaRiaElementList[0].OCStorage.ID.Value.ToString();
                }
                for (iCpt = 1; iCpt < m_CydaRiaElementList.Count; iCpt++)
                {
                    lStrStoId = lStrStoId + "," + m_CydaRiaElementList[iCpt].OCStorage.ID.Value.ToString();
                }

                // Only the ID, StorageID, Name, Port, IpAddress, Type and SourceID columns are read here.
                sSelect = "SELECT ID,StorageID,Name,Port,IpAddress,[Type],SourceID FROM SourceItem WHERE StorageID IN (" + lStrStoId + ") ";

                if (lStrStoId != "")
                {
                    // The snapshot is read before the port insert loop, so it holds only
                    // SourceItems that were already stored; the removed-port pass compares it with
                    // the in-memory lists.
                    if (FreeSelect(ref rdr, sSelect, (int)CIPRemoteConstants.StorageType.CydaRia) ==
                        (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        p_lstSrcItem = new List<SourceItem>();
                        while (rdr.Read())
                        {
                            clSrcItem = new SourceItem();
                            // Each field is set only when its column is not NULL; otherwise the
                            // SourceItem keeps its initial state for that field.
                            if (!rdr.IsDBNull(0))
                                clSrcItem.ID.Value = rdr.GetInt32(0);
                            if (!rdr.IsDBNull(1))
                                clSrcItem.StorageID.Value = rdr.GetInt32(1);
                            if (!rdr.IsDBNull(2))
                                clSrcItem.Name.Value = rdr.GetString(2);
                            if (!rdr.IsDBNull(3))
                                clSrcItem.Port.Value = rdr.GetInt32(3);
                            if (!rdr.IsDBNull(4))
                                clSrcItem.IpAddress.Value = rdr.GetString(4);
                            // GetByte requires a byte column such as tinyint; any other column
                            // type throws InvalidCastException, caught by the outer catch.
                            if (!rdr.IsDBNull(5))
                                clSrcItem.Type.Value = (CIPRemoteConstants.SourceItemType)rdr.GetByte(5);
                            if (!rdr.IsDBNull(6))
                                clSrcItem.SourceID.Value = rdr.GetInt32(6);

                            p_lstSrcItem.Add(clSrcItem);

                        }
                        rdr.Close();
                        rdr = null;
                    }
                    else
                    {
                        ZensaRo.MessageBox.Show(this, "Could not read CydaRia Server SourceItems", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }
                }

                // Ports whose ID is still null were added in the form since the last save. Each
                // gets four inserts in order: Source, Media, SourceItem, MediaItem. SourceItem
                // needs the new Source ID, and MediaItem needs both the Media ID and the
                // SourceItem ID.
                for (iCpt = 0; iCpt < m_CydaRiaElementList.Count; iCpt++)
                {
                    for (iCpt2 = 0; iCpt2 < m_CydaRiaElementList[iCpt].SourceItemList.Count; iCpt2++)
                    {
                        if (m_CydaRiaElementList[iCpt].SourceItemList[iCpt2].ID.IsNull)
                        {
                            sSelect = "INSERT INTO Source (Name) VALUES(@1)";
                            if (FreeInsert(out nRet, sSelect, m_CydaRiaElementList[iCpt].SourceItemList[iCpt2].Name.Value) !=
                                (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {

                                ZensaRo.MessageBox.Show(this, "Could not Insert CydaRia Server Source", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                FreeRollBackTransaction();
                                return false;
                            }
                            iCptSouId = nRet;
                            // Stored on the item so that the SourceItem insert below can pass it
                            // as SourceID.
                            m_CydaRiaElementList[iCpt].SourceItemList[iCpt2].SourceID.Value = iCptSouId;

                            // The Media row takes the port's name, an empty description and the
                            // local current time.
                            sSelect = "INSERT INTO Media (Name,Description,InsertedDate) VALUES(@1,'',@2)";
                            if (FreeInsert(out nRet, sSelect, m_CydaRiaElementList[iCpt].SourceItemList[iCpt2].Name.Value, (object)System.DateTime.Now) !=
                                (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                ZensaRo.MessageBox.Show(this, "Could not Insert CydaRia Media", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                FreeRollBackTransaction();
                                return false;
                            }
                            // Kept only to link the MediaItem inserted below.
                            iCptMedId = nRet;

                            sSelect = "INSERT INTO SourceItem (Name,Type,Role,Online,IpAddress,Port,StorageID,SourceID,Num) VALUES(@1,@2,@3,@4,@5,@6,@7,@8,@9)";

                            // The port is saved with role 0, offline status RecorderDown, its own
                            // IP, port and Num, and the storage ID of its element, which is
                            // already set for storages inserted earlier in this call.
                            if (FreeInsert(out nRet, sSelect, m_CydaRiaElementList[iCpt].SourceItemList[iCpt2].Name.Value, (int)CIPRemoteConstants.SourceItemType.CydaRia, 0, (int)CIPRemoteConstants.OnlineStatus.RecorderDown, m_CydaRiaElementList[iCpt].SourceItemList[iCpt2].IpAddress.Value, m_CydaRiaElementList[iCpt].SourceItemList[iCpt2].Port.Value, m_CydaRiaElementList[iCpt].OCStorage.ID.Value, m_CydaRiaElementList[iCpt].SourceItemList[iCpt2].SourceID.Value, m_CydaRiaElementList[iCpt].SourceItemList[iCpt2].Num.Value) !=
                                (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {

                                ZensaRo.MessageBox.Show(this, "Could not Insert CydaRia Server SourceItem", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                FreeRollBackTransaction();
                                return false;
                            }

                            iCptSouId = nRet;
                            // Giving the item its ID marks it as saved, so a later save will not
                            // insert it again.
                            m_CydaRiaElementList[iCpt].SourceItemList[iCpt2].ID.Value = iCptSouId;

                            sSelect = "INSERT INTO MediaItem (MediaID,Name,Type,Status,Online,SourceItemID,StorageID,IpdVideoFormat) VALUES(@1,@2,@3,@4,@5,@6,@7,@8)";
                            // The MediaItem links the new Media and SourceItem to the storage,
                            // with status ReadyAddedByMediaManager, offline status and
                            // IpdVideoFormat -1.
                            if (FreeInsert(out nRet, sSelect, iCptMedId, m_CydaRiaElementList[iCpt].SourceItemList[iCpt2].Name.Value, (int)CIPRemoteConstants.MediaItemType.CydaRia, (int)CIPRemoteConstants.SQLStatus.ReadyAddedByMediaManager, (int)CIPRemoteConstants.OnlineStatus.RecorderDown, iCptSouId, m_CydaRiaElementList[iCpt].OCStorage.ID.Value, -1) !=
                                (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {

                                ZensaRo.MessageBox.Show(this, "Could not Insert CydaRia Server SourceItem", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                FreeRollBackTransaction();
                                return false;
                            }

                        }
                    }
                }

                //suppression des no source item dans la base maintenant inexistant
                lstIDToDel = new List<int>();
                // Filled in step with lstIDToDel: entry n holds the SourceID of the SourceItem at
                // entry n.
                lstsrcIDToDel = new List<int>();
                bool bExist = false;
                if (p_lstSrcItem != null)
                {


                    // Each stored SourceItem is searched for by ID across every element's port
                    // list, skipping ports with a null ID. One that is not found was removed in
                    // the form. Example: snapshot IDs 10, 11, 12 and lists holding 10 and 12 mark
                    // 11 for deletion.
                    for (iCpt = 0; iCpt < p_lstSrcItem.Count; iCpt++)
                    {
                        bExist = false;
                        for (int iSourceElemList = 0; iSourceElemList < m_CydaRiaElementList.Count; iSourceElemList++)
                        {
                            for (int iSourceItemList = 0; iSourceItemList < m_CydaRiaElementList[iSourceElemList].SourceItemList.Count; iSourceItemList++)
                            {
                                if (!m_CydaRiaElementList[iSourceElemList].SourceItemList[iSourceItemList].ID.IsNull && (p_lstSrcItem[iCpt].ID.Value == m_CydaRiaElementList[iSourceElemList].SourceItemList[iSourceItemList].ID.Value))
                                {
                                    bExist = true;
                                    break;
                                }
                            }
                            if (bExist)
                                break;

                        }
                        if (!bExist)
                        {
                            lstIDToDel.Add(p_lstSrcItem[iCpt].ID.Value);
                            // SourceID was read from the database with the snapshot.
                            lstsrcIDToDel.Add(p_lstSrcItem[iCpt].SourceID.Value);
                        }

                    }

                    if (lstIDToDel.Count > 0)
                    {
                        // Deletes run from the MediaItems that point at the removed SourceItems,
                        // to those SourceItems, to their Source rows, so each delete happens after
                        // the rows that reference the deleted rows are gone.
                        sSelect = "DELETE FROM MediaItem WHERE SourceItemID IN (" + RenlaNix.IEnumerableExtension.JoinToString(lstIDToDel, ",") + ")";
                        if (FreeDelete(out nRet, sSelect) !=
                            (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {

                            ZensaRo.MessageBox.Show(this, "Could not Delete CydaRia MediaItem", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FreeRollBackTransaction();
                            return false;
                        }
                        sSelect = "DELETE FROM SourceItem WHERE ID IN (" + RenlaNix.IEnumerableExtension.JoinToString(lstIDToDel, ",") + ")";
                        if (FreeDelete(out nRet, sSelect) !=
                            (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {

                            ZensaRo.MessageBox.Show(this, "Could not Delete CydaRia SourceItem", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FreeRollBackTransaction();
                            return false;
                        }

                        // Uses the SourceIDs captured with the snapshot, since the SourceItem rows
                        // that held them are already deleted.
                        sSelect = "DELETE FROM Source WHERE ID IN (" + RenlaNix.IEnumerableExtension.JoinToString(lstsrcIDToDel, ",") + ")";
                        if (FreeDelete(out nRet, sSelect) !=
                            (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {

                            ZensaRo.MessageBox.Show(this, "Could not Delete CydaRia Source", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FreeRollBackTransaction();
                            return false;
                        }
                    }

                }

                // Supprimer les CydaRia non prï¿½sents dans la listes des Openube
                List<int> lstSrcIdToDelete = new List<int>();
                // This catches CydaRia SourceItems whose StorageID no longer matches any Storage
                // row. Their SourceIDs are collected first, because the SourceItem delete below
                // removes the link to them.
                sSelect = "SELECT SourceID FROM SourceItem WHERE SourceItem.StorageID NOT IN (SELECT Storage.ID FROM Storage) AND SourceItem.[Type] = @1";
                // Selects the SourceIDs of CydaRia-type SourceItems whose storage no longer
                // exists; rows with a NULL SourceID are skipped.
                if (FreeSelect(ref rdr, sSelect, (int)CIPRemoteConstants.SourceItemType.CydaRia) !=
                    (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    ZensaRo.MessageBox.Show(this, "Could not Delete CydaRia SourceItem", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    FreeRollBackTransaction();
                    return false;
                }
                while (rdr.Read())
                {
                    if (!rdr.IsDBNull(0))
                        lstSrcIdToDelete.Add(rdr.GetInt32(0));
                }
                rdr.Close();
                rdr = null;

                // The orphan delete runs only when at least one non-NULL SourceID was read.
                if (lstSrcIdToDelete.Count > 0)
                {
                    // Uses the same condition as the select above, so it removes the rows whose
                    // SourceIDs were just collected.
                    sSelect = "DELETE FROM SourceItem WHERE SourceItem.StorageID NOT IN (SELECT Storage.ID FROM Storage) AND SourceItem.[Type] = @1";
                    if (FreeDelete(out nRet, sSelect, (int)CIPRemoteConstants.SourceItemType.CydaRia) !=
                        (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {

                        ZensaRo.MessageBox.Show(this, "Could not Delete CydaRia SourceItem", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }
                    sSelect = "DELETE FROM Source WHERE ID IN (" + RenlaNix.IEnumerableExtension.JoinToString(lstSrcIdToDelete, ",") + ")";
                    if (FreeDelete(out nRet, sSelect) !=
                        (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {

                        ZensaRo.MessageBox.Show(this, "Could not Delete CydaRia Source", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }
                }

                // Both parameters are written after the commit. CydaRiaAPIPath is written on every
                // successful save; CydaRiaChanged is written as "True" only when the flag is set.
                FreeCommitTransaction();

                SetParameter("CydaRiaAPIPath", tb_CydaRia_ServicePath.Text);
                if(m_CydaRiaChanged )
                    SetParameter("CydaRiaChanged", true.ToString());

            }
            catch (Exception ex)
            {
                // Any exception is logged and rolled back with no message box, and the method
                // reports false.
                Log.CLog.Log.AddException(m_LogType, ex);
                FreeRollBackTransaction();
                return false;
            }
            finally
            {
                // Closes a reader left open when an exception hit between a select and its Close
                // call.
                if (rdr != null)
                {
                    rdr.Close();
                    rdr = null;
                }
            }
            return true;
        }

       

        /// <summary>
        /// Runs for any cell of the CydaRia grid and always checks both the name cell (index 1) and
        /// the IP cell (index 2) of the current row, whichever column is being validated.
        /// </summary>
        private void gridCydaRia_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridViewCell dgvCell2, dgvCell3;
            bool bIsOk = true;
            try
            {
                dgvCell2 = ((DataGridView)sender).CurrentRow.Cells[1];
                dgvCell3 = ((DataGridView)sender).CurrentRow.Cells[2];

                //If new item Name and Ip are empty
                if (dgvCell2.EditedFormattedValue == string.Empty || dgvCell3.EditedFormattedValue == string.Empty)
                {
                    ZensaRo.MessageBox.Show(this, "Name/IpAddress parameter could not be empty.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bIsOk = false;
                }

                //Check for duplicate name/IP address
                if (bIsOk)
                {
                    // Every other row is compared on name and on IP; a match on either fails
                    // validation. The loop does not stop, so one message appears per matching row.
                    for (int iCpt = 0; iCpt < ((DataGridView)sender).RowCount; iCpt++)
                    {
                        if ((object.Equals(((DataGridView)sender).Rows[iCpt].Cells[1].FormattedValue, dgvCell2.EditedFormattedValue) && ((DataGridView)sender).CurrentRow.Index != iCpt)
                            || (object.Equals(((DataGridView)sender).Rows[iCpt].Cells[2].FormattedValue, dgvCell3.EditedFormattedValue) && ((DataGridView)sender).CurrentRow.Index != iCpt))
                        {
                            bIsOk = false;
                            ZensaRo.MessageBox.Show(this, "Name/IpAddress parameter already exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                // Cancelling keeps the user in the cell until the row is valid.
                if (!bIsOk)
                    e.Cancel = true;
                if (bIsOk)
                {
                    // A valid row whose element has no ports, or a null port list, receives the
                    // two default ports read from the CydaRiaPortChan1 and CydaRiaPortChan2
                    // parameters. A non-numeric parameter makes int.Parse throw, and the exception
                    // is only logged.
                    if (m_CydaRiaElementList[CydaRiaListIndex(((DataGridView)sender).CurrentRow)].SourceItemList == null ||
                        m_CydaRiaElementList[CydaRiaListIndex(((DataGridView)sender).CurrentRow)].SourceItemList.Count <= 0)
                    {
                        if (m_CydaRiaElementList[CydaRiaListIndex(((DataGridView)sender).CurrentRow)].SourceItemList == null)
                        {
                            m_CydaRiaElementList[CydaRiaListIndex(((DataGridView)sender).CurrentRow)].SourceItemList = new List<SourceItem>();
                        }
                        AddPortToCydaRiaObject((int.Parse(CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.CydaRiaPortChan1)), m_CydaRiaElementList[CydaRiaListIndex(((DataGridView)sender).CurrentRow)], ((DataGridView)sender).CurrentRow.Index);
                        AddPortToCydaRiaObject((int.Parse(CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.CydaRiaPortChan2)), m_CydaRiaElementList[CydaRiaListIndex(((DataGridView)sender).CurrentRow)], ((DataGridView)sender).CurrentRow.Index);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            
        }

        /// <summary>
        /// Marks the CydaRia data as changed for every added row. Reading column 0 as int throws
        /// when the row has no bound DataRowView or the value is not an int; that is logged after
        /// the flag is already set.
        /// </summary>
        private void gridCydaRia_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {

            try
            {
                m_CydaRiaChanged = true;
                DataRowView drw = (DataRowView)gridCydaRia.Rows[e.RowIndex].DataBoundItem;
                int id = (int)drw[0];
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Delete and add-port are enabled only when exactly one server row is selected; the port
        /// grid is then filled from that row's element.
        /// </summary>
        private void gridCydaRia_SelectionChanged(object sender, EventArgs e)
        {
            try
            {

                btn_CydaRia_Delete.Enabled = (gridCydaRia.SelectedRows.Count == 1);
                btn_CydaRia_AddPort.Enabled = (gridCydaRia.SelectedRows.Count == 1);
                if (gridCydaRia.SelectedRows.Count > 0)
                {
                    // The bound check compares the list count with the selected row's grid index.
                    // A row beyond the list, such as a new row at index equal to the count, clears
                    // the port grid instead.
                    if (m_CydaRiaElementList.Count > gridCydaRia.SelectedRows[0].Index)
                    {
                        AfficheSourceItemFromCydaRiaElem(m_CydaRiaElementList[CydaRiaListIndex(gridCydaRia.SelectedRows[0])]);

                    }
                    else
                    {
                        dgrid_CydaRia_SourceItem.Rows.Clear();
                    }
                }
                else
                {
                    dgrid_CydaRia_SourceItem.Rows.Clear();
                }

            }
            catch (Exception ex)
            {
                // Unlike the other handlers here, errors are shown to the user rather than only
                // logged.
                ZensaRo.MessageBox.Show(this, "Error\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Entering any cell counts as a change, so a save after this writes the CydaRiaChanged
        /// parameter even if no value was edited.
        /// </summary>
        private void gridCydaRia_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                m_CydaRiaChanged = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Colours the port box: 0 white, 1 to 65535 yellow-green, any other number orange. Text
        /// that int.Parse rejects, including empty text, also turns it orange and is logged.
        /// Example: "80" gives yellow-green, "70000" orange, "abc" orange.
        /// </summary>
        private void ManageCydaRiaTBPort(TextBox _Tb)
        {
            int iPort = -1;

            try
            {
                iPort = int.Parse(_Tb.Text);

                if (iPort >= 0 && iPort <= 65535)
                {
                    if (iPort == 0)
                    {
                        _Tb.BackColor = Color.White;


                    }
                    else
                    {
                        _Tb.BackColor = Color.YellowGreen;
                    }
                }
                else
                {
                    _Tb.BackColor = Color.Orange;
                }
            }
            catch (Exception ex)
            {
                _Tb.BackColor = Color.Orange;
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Rebuilds the port grid with one row per port, holding its name and port in list order.
        /// btn_CydaRia_DelPort_Click relies on that order to map a grid row back to a list index. A
        /// null element or empty list leaves the grid empty.
        /// </summary>
        private void AfficheSourceItemFromCydaRiaElem(CydaRiaElement _OCElem)
        {
            DataGridViewRow dgvrw = null;
            try
            {
                dgrid_CydaRia_SourceItem.Rows.Clear();
                if (_OCElem != null &&
                    _OCElem.SourceItemList != null &&
                    _OCElem.SourceItemList.Count > 0)
                {

                    for (int iCpt = 0; iCpt < _OCElem.SourceItemList.Count; iCpt++)
                    {
                        dgvrw = new DataGridViewRow();
                        dgvrw.CreateCells(dgrid_CydaRia_SourceItem, _OCElem.SourceItemList[iCpt].Name.Value, _OCElem.SourceItemList[iCpt].Port.Value);
                        dgrid_CydaRia_SourceItem.Rows.Add(dgvrw);
                    }

                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Each keystroke recolours the box and marks the data changed, even when the text is not a
        /// valid port.
        /// </summary>
        private void tb_CydaRia_Port_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ManageCydaRiaTBPort(tb_CydaRia_Port);
                m_CydaRiaChanged = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Removes the port only from the in-memory list; SaveCydaRia later deletes its rows
        /// because its ID is missing from the lists. With no server or port row selected,
        /// SelectedRows[0] throws and the exception is logged.
        /// </summary>
        private void btn_CydaRia_DelPort_Click(object sender, EventArgs e)
        {
            try
            {
                m_CydaRiaElementList[CydaRiaListIndex(gridCydaRia.SelectedRows[0])].SourceItemList.RemoveAt(dgrid_CydaRia_SourceItem.SelectedRows[0].Index);
                AfficheSourceItemFromCydaRiaElem(m_CydaRiaElementList[CydaRiaListIndex(gridCydaRia.SelectedRows[0])]);
                // Stays disabled until another port row is selected, since the grid was just
                // rebuilt.
                btn_CydaRia_DelPort.Enabled = false;
                m_CydaRiaChanged = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Adds a port to the selected server's element after range and duplicate checks. Ports
        /// outside 1 to 65535, or text that is not a number, turn the box red.
        /// </summary>
        private void btn_CydaRia_AddPort_Click(object sender, EventArgs e)
        {
            int iPort = -1;
            string sName = String.Empty;
            int iNum = 0;
            try
            {
                iPort = int.Parse(tb_CydaRia_Port.Text);

                if (iPort >= 1 && iPort <= 65535)
                {
                    if (iPort == 0)
                    {
                        tb_CydaRia_Port.BackColor = Color.White;
                    }
                    else
                    {
                        bool bAdd = true;
                        // A port already used on the same element is rejected with a message and
                        // nothing is added.
                        for (int iCpt = 0; iCpt < m_CydaRiaElementList[CydaRiaListIndex(gridCydaRia.SelectedRows[0])].SourceItemList.Count; iCpt++)
                        {
                            if (m_CydaRiaElementList[CydaRiaListIndex(gridCydaRia.SelectedRows[0])].SourceItemList[iCpt].Port.Value == iPort)
                            {
                                bAdd = false;
                                ZensaRo.MessageBox.Show(this, "Port value ( " + iPort + " ) already exist", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
                        }
                        if (bAdd)
                        {
                            SourceItem srcItem = new SourceItem();
                            srcItem.Type.Value = CIPRemoteConstants.SourceItemType.CydaRia;
                            srcItem.Port.Value = iPort;
                            // The name is built from the server's grid name plus "_REC"; a null
                            // cell gives just "_REC".
                            sName = gridCydaRia[1, gridCydaRia.SelectedRows[0].Index].Value + "_REC";

                            bool bFound = false;
                            // Picks the smallest n from 1 up that is not already used as a name on
                            // this element. The loop runs Count+1 times, so a free n always
                            // exists. Example: "Srv_REC1" and "Srv_REC3" existing gives "Srv_REC2"
                            // with Num 2.
                            for (int iCpt = 0; iCpt < m_CydaRiaElementList[CydaRiaListIndex(gridCydaRia.SelectedRows[0])].SourceItemList.Count + 1; iCpt++)
                            {
                                bFound = false;
                                for (int iCpt2 = 0; iCpt2 < m_CydaRiaElementList[CydaRiaListIndex(gridCydaRia.SelectedRows[0])].SourceItemList.Count; iCpt2++)
                                {
                                    if (sName + (iCpt + 1) == m_CydaRiaElementList[CydaRiaListIndex(gridCydaRia.SelectedRows[0])].SourceItemList[iCpt2].Name.Value)
                                    {
                                        bFound = true;
                                        break;
                                    }
                                }

                                if (!bFound)
                                {
                                    sName += (iCpt + 1);
                                    iNum = iCpt + 1;
                                    break;
                                }



                            }

                            srcItem.Name.Value = sName;
                            // The IP and storage ID are copied from the element's storage, and the
                            // ID stays null, so SaveCydaRia will insert this port.
                            srcItem.IpAddress.Value = (String)m_CydaRiaElementList[CydaRiaListIndex(gridCydaRia.SelectedRows[0])].OCStorage.IpAddress.Value;
                            srcItem.StorageID.Value = m_CydaRiaElementList[CydaRiaListIndex(gridCydaRia.SelectedRows[0])].OCStorage.ID.Value;
                            srcItem.Num.Value = (byte)iNum;

                            m_CydaRiaElementList[CydaRiaListIndex(gridCydaRia.SelectedRows[0])].SourceItemList.Add(srcItem);

                            AfficheSourceItemFromCydaRiaElem(m_CydaRiaElementList[CydaRiaListIndex(gridCydaRia.SelectedRows[0])]);

                            m_CydaRiaChanged = true;
                        }

                    }
                }
                else
                {
                    tb_CydaRia_Port.BackColor = Color.Red;
                }
            }
            catch (Exception ex)
            {
                tb_CydaRia_Port.BackColor = Color.Red;
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Delete-port is enabled only when exactly one port row is selected.
        /// </summary>
        private void dgrid_CydaRia_SourceItem_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                btn_CydaRia_DelPort.Enabled = (dgrid_CydaRia_SourceItem.SelectedRows.Count == 1);

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion // CydaRia

        #region Targets

        private void btnTargetsAdd_Click(object sender, EventArgs e)
        {
            AddTargetsRow();
        }

        private void btnTargetsDelete_Click(object sender, EventArgs e)
        {
            DelTargetsRow();
        }

        /// <summary>
        /// Clearing a non-empty box raises txtSearch_TextChanged, which resets the filter to "Name
        /// LIKE '**'".
        /// </summary>
        private void btnShowAll_Click(object sender, EventArgs e)
        {
            try
            {
                txtSearch.Clear();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds a RowFilter for the current mode's DataView that keeps rows whose Name contains
        /// the typed text.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sbSearch = new StringBuilder();
                foreach (char cSearch in txtSearch.Text)
                {
                    // In DataView expressions '*' and '%' are wildcards, and a character in
                    // brackets is taken literally, so wildcards and brackets are wrapped; a single
                    // quote is doubled to stay inside the string literal. Example: "50%" gives
                    // "Name LIKE '*50[%]*'", and "it's" gives "*it''s*".
                    if (cSearch == '*' || cSearch == '%' || cSearch == '[' || cSearch == ']')
                        sbSearch.Append('[').Append(cSearch).Append(']');
                    else if (cSearch == '\'')
                        sbSearch.Append("''");
                    else
                        sbSearch.Append(cSearch);
                }
                m_DataViewTargets[(int)m_TargetMode].RowFilter = String.Format("Name LIKE '*{0}*'",sbSearch.ToString());
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The new mode comes from the clicked button's Tag, and a null Tag means All. Non-button
        /// senders are ignored, a Tag of another type throws and is logged, and a click on the
        /// current mode does nothing.
        /// </summary>
        private void TargetsModeChangeClick(object _sender, EventArgs _e)
        {
            try
            {
                Button btn = _sender as Button;
                if (btn == null) return;
                TargetsMode newMode;
                if(btn.Tag == null) 
                    newMode = TargetsMode.All;   
                else
                    newMode = (TargetsMode)btn.Tag;

                if(newMode == m_TargetMode) return;
                TargetsModeChange(newMode);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion // Targets
    }
}
