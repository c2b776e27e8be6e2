/*
 * Writes each kind of target from its grid view back to the database inside a transaction. Each
 * SaveTargets* method passes SaveTargets a table, a type number, the column holding the publish
 * list, the database column names, and a lambda that builds the matching values from a row.
 * SaveTargets deletes the targets of that type that are missing from the view, updates or inserts
 * the rest, and then rewrites their TargetAccess rows. SaveTargetsGroup calls SaveTargets first
 * and then, in a second transaction, replaces each group's TargetGroup rows. Failed shows an error
 * box and rolls back; a failed TargetAccess insert is only logged.
 */
using System;
using System.Data;
using RenlaNix;

namespace Remote_Installer
{
    // Saving the targets of the kinds other than shared drive (SaveTargetsSharedDrive, frmEditConfig.ValidateTargets.cs, saves
    // those), from the views that LoadDataTargets* fill (frmEditConfig.LoadTargetsByKind.cs, frmEditConfig.LoadValidateTargets.cs).
    public partial class frmEditConfig
    {
        private bool SaveTargetsCE()
        {
            // The name array and the value array must keep the same length and order, because
            // SaveTargets pairs _Columns[i] with values[i]. Id sends -1 and below to NULL for the
            // wrapping format and both XML units, and the other cells go through as read.
            return SaveTargets(m_DataViewTargets[(int)TargetsMode.CE].Table, 1, TARGETS_CE_INDEX.LIST_GROUP,
                new[] { "Name", "Directory", "WrappingFormat", "XMLUnitID", "LoResPath", "XMLUnitLoResID", "DSN_DB", "DSN_User", "DSN_Pwd", "XMLMetaData", "XMLPath", "PLExportType" },
                row => new[] { row[TARGETS_CE_INDEX.TARGET_NAME], row[TARGETS_CE_INDEX.TARGET_DIRECTORY], Id(row[TARGETS_CE_INDEX.WRAPPING_FORMAT]),
                    Id(row[TARGETS_CE_INDEX.XMLUNIT]), row[TARGETS_CE_INDEX.LORES_PATH], Id(row[TARGETS_CE_INDEX.XMLUNIT_LORES]), row[TARGETS_CE_INDEX.DSN_DB],
                    row[TARGETS_CE_INDEX.DSN_USER], row[TARGETS_CE_INDEX.DSN_PWD], row[TARGETS_CE_INDEX.XMLMETADATA], row[TARGETS_CE_INDEX.XMLPATH],
                    row[TARGETS_CE_INDEX.PLTASKACTION] });
        }

        private bool SaveTargetsFCP()
        {
            return SaveTargets(m_DataViewTargets[(int)TargetsMode.FCP].Table, (int)CIPRemoteConstants.Targets_Type_Enum.TARGET_FCP_2, TARGETS_FCP_INDEX.LIST_GROUP,
                new[] { "Name", "Directory", "WrappingFormat", "XMLUnitID", "FCPXml", "QTMovieLocalPath", "FCPPaddOutputToIMX50", "FCPStereoMono", "FCPAudioBitsNumber", "PLExportType", "XMLPath", "XMLMetaData" },
                row =>
                {
                    // When the advanced-parameters cell holds no FCPAdvancedParameters, for
                    // example DBNull on a new row, the three FCP fields are saved from a fresh
                    // instance instead.
                    FCPAdvancedParameters advanced = row[TARGETS_FCP_INDEX.ADVANCED_PARAMETERS] as FCPAdvancedParameters ?? new FCPAdvancedParameters();
                    return new[] { row[TARGETS_FCP_INDEX.TARGET_NAME], row[TARGETS_FCP_INDEX.TARGET_DIRECTORY], Id(row[TARGETS_FCP_INDEX.WRAPPING_FORMAT]),
                        Id(row[TARGETS_FCP_INDEX.XMLUNIT]), row[TARGETS_FCP_INDEX.LOCALPATH], row[TARGETS_FCP_INDEX.LORES_PATH], advanced.FCPPadOutputToIMX50,
                        advanced.FCPStereoMono, advanced.FCPAudioBitsNumber, row[TARGETS_FCP_INDEX.PLTASKACTION], row[TARGETS_FCP_INDEX.XMLPATH],
                        row[TARGETS_FCP_INDEX.XMLMETADATA] };
                });
        }

        private bool SaveTargetsBraveren()
        {
            return SaveTargets(m_DataViewTargets[(int)TargetsMode.Braveren].Table, (int)CIPRemoteConstants.Targets_Type_Enum.TARGET_BRAVEREN_2,
                TARGETS_BRAVEREN_INDEX.LIST_GROUP,
                new[] { "Name", "TMName", "XMLUnitID", "WorkspaceName", "PLExportType", "Directory", "BraverenUser", "BraverenPassword", "BraverenType", "AAFFilePath" },
                row => new[] { row[TARGETS_BRAVEREN_INDEX.TARGET_NAME], row[TARGETS_BRAVEREN_INDEX.TMNAME], Id(row[TARGETS_BRAVEREN_INDEX.XMLUNIT]),
                    row[TARGETS_BRAVEREN_INDEX.WORKSPACENAME], row[TARGETS_BRAVEREN_INDEX.PLTASKACTION], row[TARGETS_BRAVEREN_INDEX.TARGET_DIRECTORY],
                    row[TARGETS_BRAVEREN_INDEX.WORKSPACEPROJECT], row[TARGETS_BRAVEREN_INDEX.LORESWORKSPACEPROJECT], row[TARGETS_BRAVEREN_INDEX.AVIDTYPE],
                    row[TARGETS_BRAVEREN_INDEX.AAF_FILE_PATH] });
        }

        private bool SaveTargetsXT()
        {
            // XT rows are read by position: cell 0 is the ID, cells 1 to 11 map in order onto the
            // eleven columns, and cell 12 holds the publish list.
            return SaveTargets(m_DataViewTargets[(int)TargetsMode.XT].Table, 4, 12,
                new[] { "Name", "XT_IPAddress1", "XT_Port1", "XT_IPAddress2", "XT_Port2", "XT_Login", "XT_Password", "XT_Dest_Page", "XMLUnitID", "XMLPath", "KeepIDs" },
                row => new[] { row[1], row[2], row[3], row[4], row[5], row[6], row[7], row[8], Id(row[9]), row[10], row[11] });
        }

        private bool SaveTargetsXML()
        {
            // Only Name and Directory are written, and cell 3 holds the publish list.
            return SaveTargets(m_DataViewTargets[(int)TargetsMode.XML].Table, 5, 3, new[] { "Name", "Directory" }, row => new[] { row[1], row[2] });
        }

        /// <summary>Group targets, then the targets of each group (table TargetGroup).</summary>
        private bool SaveTargetsGroup()
        {
            DataTable table = m_DataViewTargets[(int)TargetsMode.Group].Table;
            // SaveTargets has already committed by this point and written the new IDs into row[0],
            // so newly added groups have real IDs here. If this second transaction then fails, the
            // group targets themselves stay saved.
            if (!SaveTargets(table, 6, 4, new[] { "Name" }, row => new[] { row[1] }))
                return false;
            int ret;
            FreeBeginTransaction(IsolationLevel.ReadCommitted);
            foreach (DataRow row in table.Rows)
            {
                int groupID = (int)row[0];
                // Membership is replaced as a whole: every row for the group is deleted, then one
                // row is inserted per ID in the TargetList. A cell that is not a TargetList leaves
                // the group with no members.
                if (FreeDelete(out ret, "DELETE FROM TargetGroup WHERE TargetGroupID=@1", groupID) != TorvoLinReturnCode.General.Default.OK)
                    return Failed("Could not update the targets of group " + row[1]);
                if (row[2] is TargetList)
                    foreach (int targetID in ((TargetList)row[2]).IdToArray())
                        if (FreeInsert(out ret, "INSERT INTO TargetGroup(TargetGroupID,TargetID) VALUES(@1,@2)", groupID, targetID) != TorvoLinReturnCode.General.Default.OK)
                            return Failed("Could not update the targets of group " + row[1]);
            }
            FreeCommitTransaction();
            return true;
        }

        /// <summary>
        /// Writes the targets of one Type back to table Target, as SaveTargetsSharedDrive does: the targets removed
        /// from the view are deleted (with their history and group membership), the others updated, the new ones
        /// (ID -1) inserted, then the users each target is published to (column _UsersColumn, table TargetAccess).
        /// _Values gives, for a row, the values of the columns _Columns.
        /// </summary>
        private bool SaveTargets(DataTable _Table, int _Type, int _UsersColumn, string[] _Columns, Func<DataRow, object[]> _Values)
        {
            int ret;
            try
            {
                // For rows with IDs 7, -1 and 12, kept becomes "-1,7,12". The leading -1 keeps the
                // IN list valid when the view holds no saved rows, and in that case every target
                // of this Type is deleted.
                string kept = "-1";
                foreach (DataRow row in _Table.Rows)
                    if ((int)row[0] != -1)
                        kept += "," + (int)row[0];
                System.Collections.Generic.Dictionary<DataRow, int> inserted = new System.Collections.Generic.Dictionary<DataRow, int>();
                FreeBeginTransaction(IsolationLevel.ReadCommitted);
                // History and group rows are removed before the Target rows they point to, using
                // the same NOT IN list. This keeps them from referring to deleted targets.
                foreach (string request in new[] {
                    "DELETE FROM TargetHistoryJob WHERE TargetID IN (SELECT ID FROM Target WHERE Type=@1 AND ID NOT IN(" + kept + "))",
                    "DELETE FROM TargetGroup WHERE TargetID IN (SELECT ID FROM Target WHERE Type=@1 AND ID NOT IN(" + kept + "))",
                    "DELETE FROM Target WHERE Type=@1 AND ID NOT IN(" + kept + ")" })
                {
                    if (FreeDelete(out ret, request, _Type) != TorvoLinReturnCode.General.Default.OK)
                        return Failed("Could not delete old Target");
                }
                foreach (DataRow row in _Table.Rows)
                {
                    object[] values = _Values(row);
                    for (int i = 0; i < values.Length; i++)
                        if (values[i] == DBNull.Value)
                            values[i] = null;
                    int targetID = (int)row[0];
                    object[] parameters = new object[values.Length + 1];
                    string request;
                    if (targetID != -1)
                    {
                        // For an update, @1 is the ID and the columns take @2 onward. For XML with
                        // ID 9 this gives "UPDATE Target SET Name=@2, Directory=@3 WHERE ID=@1"
                        // with parameters {9, name, directory}.
                        request = "UPDATE Target SET ";
                        for (int i = 0; i < _Columns.Length; i++)
                            request += (i > 0 ? ", " : "") + _Columns[i] + "=@" + (i + 2);
                        request += " WHERE ID=@1";
                        parameters[0] = targetID;
                        values.CopyTo(parameters, 1);
                        if (FreeUpdate(out ret, request, parameters) != TorvoLinReturnCode.General.Default.OK)
                            return Failed("Could not update Target");
                    }
                    else
                    {
                        // For an insert, the columns take @1 to @n and Type takes @n+1. For XML
                        // this gives "INSERT INTO Target (Name,Directory,Type) VALUES(@1,@2,@3)"
                        // with parameters {name, directory, 5}, and FreeInsert returns the new ID
                        // in targetID.
                        request = "INSERT INTO Target (" + string.Join(",", _Columns) + ",Type) VALUES(";
                        for (int i = 0; i <= _Columns.Length; i++)
                            request += (i > 0 ? "," : "") + "@" + (i + 1);
                        request += ")";
                        values.CopyTo(parameters, 0);
                        parameters[values.Length] = _Type;
                        if (FreeInsert(out targetID, request, parameters) != TorvoLinReturnCode.General.Default.OK)
                            return Failed("Could not Insert Target");
                        inserted[row] = targetID;
                    }
                    // Only access rows with IsProprio=0 are replaced, so owner rows stay. If the
                    // cell holds no UserList, or the delete fails, the existing access rows are
                    // kept and the save goes on. A failed insert of one user is logged and does
                    // not stop the save.
                    if (row[_UsersColumn] is UserList
                        && FreeDelete(out ret, "DELETE FROM TargetAccess WHERE TargetID=@1 AND IsProprio=0", targetID) == TorvoLinReturnCode.General.Default.OK)
                    {
                        foreach (int userID in ((UserList)row[_UsersColumn]).IdToArray())
                            if (FreeInsert(out ret, "INSERT INTO TargetAccess(TargetID,UserID,IsProprio) VALUES(@1,@2,@3)", targetID, userID, false) != TorvoLinReturnCode.General.Default.OK)
                                Log.CLog.Log.AddError(m_LogType, "Could not publish target " + targetID + " to user " + userID);
                    }
                }
                FreeCommitTransaction();
                // the new IDs reach the rows only once committed: a rolled-back row is inserted again
                foreach (System.Collections.Generic.KeyValuePair<DataRow, int> pair in inserted)
                    pair.Key[0] = pair.Value;
                return true;
            }
            catch (Exception ex)
            {
                // This path rolls back without a message box, unlike Failed, so the user sees only
                // the false return.
                Log.CLog.Log.AddException(m_LogType, ex);
                FreeRollBackTransaction();
                return false;
            }
        }

        /// <summary>A unit, format or type ID of a view: -1 and below (none, default) are stored as NULL.</summary>
        private static object Id(object _Value)
        {
            // Example: -2 and -1 give null, and 5 stays 5. A non-int value such as DBNull is
            // returned as is, and SaveTargets later turns DBNull into null.
            return _Value is int && (int)_Value <= -1 ? null : _Value;
        }

        private bool Failed(string _Message)
        {
            // Rolling back here ends whichever transaction is open, and returning false lets
            // callers write "return Failed(...)" in one step.
            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, _Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            FreeRollBackTransaction();
            return false;
        }

        /// <summary>A new target (ID -1, the views' default values) in the view of the kind shown.</summary>
        private void AddTargetsRow()
        {
            DataTable table = m_DataViewTargets[(int)m_TargetMode].Table;
            // NewRow fills the row with the table's column defaults.
            table.Rows.Add(table.NewRow());
            // Moves the cursor to the Name cell of the new last row so the user can type the
            // target name at once.
            SetFocusOnLastLine(gridTargets, (int)TargetsColumn.Name);
        }

        /// <summary>The target selected leaves the view; the next save deletes it.</summary>
        private void DelTargetsRow()
        {
            // Nothing happens unless exactly one row is selected, so no row is removed when none
            // or several are selected.
            if (gridTargets.SelectedRows.Count == 1)
                gridTargets.Rows.Remove(gridTargets.SelectedRows[0]);
        }
    }
}
