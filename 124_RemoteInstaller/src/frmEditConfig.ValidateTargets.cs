/*
 * Checks the rows of the target grids held in m_DataViewTargets and writes the 'Shared Drive'
 * targets back to the database. Each of the four Validate methods takes one DataView by its
 * DGridTargets index and runs only in four general edit modes. It walks the rows in view order,
 * stops at the first failing row and returns false; the Closing flag decides whether most failures
 * are shown. SaveTargetsSharedDrive normalizes the path columns, then inside one transaction
 * removes SHAR targets missing from the grid with their history and group links, updates or
 * inserts each row and rewrites its access list. It commits and only then copies new IDs back into
 * the rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;

using CIpDbParamManager;

using TorvoLinReturnCode;


using Configuration;


namespace Remote_Installer
{
	public partial class frmEditConfig : System.Windows.Forms.Form
	{
        #region Validation CE
        /// <summary>
        /// Checks the 'Clean Edit' grid: each name must be non-blank and unique, any HiRes or LoRes
        /// path must be UNC with its combos chosen, and at least one of the two paths must be set.
        /// An empty grid, or an edit mode outside the four general ones, returns true with no
        /// checks. With Closing false the same checks run and the result is the same, but nothing
        /// is shown, so a caller can test the grid silently.
        /// </summary>
        private bool ValidateTargetsCE(bool Closing)
        {
            // Starts true and is set false only by a failing check. An exception is reported by
            // the catch and leaves this at whatever it held when the exception was raised.
            bool l_Return = true;
            System.Data.DataView l_GridTarget = null;
            try
            {
                // Reads from the DataView, not its table, so the view's current sort and filter
                // decide which rows are checked and in what order.
                l_GridTarget = m_DataViewTargets[(int)DGridTargets.ClEd];
                // In any other edit mode the whole loop is skipped and the method returns true.
                if (m_EditMode == EditMode.General || m_EditMode == EditMode.All || m_EditMode == EditMode.GeneralWithIPDRunning || m_EditMode == EditMode.GeneralWithSynchroRunning)
                {
                    string l_Name;
                    // Holds the trimmed names seen so far in this grid only, so a name may repeat
                    // across grids. ArrayList.Contains compares strings exactly: " Edit1 " and
                    // "Edit1" clash after Trim, but "edit1" and "Edit1" do not.
                    System.Collections.ArrayList l_Names = new System.Collections.ArrayList();
                    for (int l_Index = 0; l_Index < l_GridTarget.Count; l_Index++)
                    {
                        // A DBNull name gives an empty string from ToString, so a missing name
                        // falls into the empty-name branch rather than throwing.
                        l_Name = l_GridTarget[l_Index][(int)CEColumnIndex.Name].ToString().Trim();
                        if (l_Name == string.Empty)
                        {
                            // Every failing check follows this pattern: show the message only when
                            // Closing, clear the result, then break, so only the first failing row
                            // and the first failing rule are reported.
                            if (Closing) TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("Empty names are not allowed for a 'Clean Edit' target.", l_Name), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            l_Return = false;
                            break;
                        }
                        else if (!l_Names.Contains(l_Name))
                        {
                            l_Names.Add(l_Name);
                        }
                        else
                        {
                            if (Closing) TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("The name '{0}' is already used for another 'Clean Edit' target. Please choose another one.", l_Name), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            l_Return = false;
                            break;
                        }
                        // The HiRes path is optional; a blank or DBNull value passes, and a filled
                        // value must start with two backslashes. For example "\\srv\share" passes
                        // while "C:\out" fails.
                        if ((l_GridTarget[l_Index][(int)CEColumnIndex.HRDir] != DBNull.Value) &&
                            (l_GridTarget[l_Index][(int)CEColumnIndex.HRDir].ToString().Trim() != string.Empty) &&
                            (!l_GridTarget[l_Index][(int)CEColumnIndex.HRDir].ToString().Trim().StartsWith(@"\\")))
                        {
                            if (Closing) TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("The HiRes destination path for the 'Clean Edit' Target {0}: {1} is not a valid directory.\n\nYou must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", (string)(l_GridTarget[l_Index][(int)CEColumnIndex.Name]), (string)(l_GridTarget[l_Index][(int)CEColumnIndex.HRDir])), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            l_Return = false;
                            break;
                        }
                        // Once a HiRes path is given, both its file format and its XML unit must
                        // be chosen, and -1 stands for nothing chosen. The (int) cast needs a
                        // boxed int in the cell; any other value throws and ends in the catch.
                        if ((l_GridTarget[l_Index][(int)CEColumnIndex.HRDir] != DBNull.Value) && (l_GridTarget[l_Index][(int)CEColumnIndex.HRDir].ToString().Trim() != string.Empty))
                        {
                            if ((int)l_GridTarget[l_Index][(int)CEColumnIndex.HRWrap] == -1)
                            {
                                if (Closing) TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("Please choose an HiRes file format 'Clean Edit' target: '{0}'", (string)(l_GridTarget[l_Index][(int)CEColumnIndex.Name])), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                l_Return = false;
                                break;
                            }
                            if ((int)l_GridTarget[l_Index][(int)CEColumnIndex.HRXmlUnit] == -1)
                            {
                                if (Closing) TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("Please choose an XML Unit for 'Clean Edit' target: '{0}'", (string)(l_GridTarget[l_Index][(int)CEColumnIndex.Name])), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                l_Return = false;
                                break;
                            }
                        }
                        // The LoRes path follows the same UNC rule as the HiRes path: optional,
                        // but a filled value must begin with two backslashes.
                        if (
                            (l_GridTarget[l_Index][(int)CEColumnIndex.LRDir] != DBNull.Value)
                            && (l_GridTarget[l_Index][(int)CEColumnIndex.LRDir].ToString().Trim() != string.Empty)
                            && (!l_GridTarget[l_Index][(int)CEColumnIndex.LRDir].ToString().Trim().StartsWith(@"\\"))
                            )
                        {
                            if (Closing) TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("The LoRes destination path for the 'Clean Edit' Target {0}: {1} is not a valid directory.\n\nYou must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", (string)(l_GridTarget[l_Index][(int)CEColumnIndex.Name]), (string)(l_GridTarget[l_Index][(int)CEColumnIndex.LRDir])), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            l_Return = false;
                            break;
                        }

                        // A LoRes destination needs only an XML unit; unlike HiRes, no file format
                        // is checked for it.
                        if ((l_GridTarget[l_Index][(int)CEColumnIndex.LRDir] != DBNull.Value)
                            && (l_GridTarget[l_Index][(int)CEColumnIndex.LRDir].ToString().Trim() != string.Empty)
                            && ((int)l_GridTarget[l_Index][(int)CEColumnIndex.LRXmlUnit] == -1))
                        {
                            if (Closing) TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("Please choose an XML Unit for 'Clean Edit' target: '{0}'", (string)(l_GridTarget[l_Index][(int)CEColumnIndex.Name])), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            l_Return = false;
                            break;
                        }
                        //Neither HiRes Nor Lores are defined
                        if (
                            (
                                (l_GridTarget[l_Index][(int)CEColumnIndex.HRDir] == DBNull.Value)
                                || (l_GridTarget[l_Index][(int)CEColumnIndex.HRDir].ToString().Trim() == string.Empty)
                            )
                            && (
                                 (l_GridTarget[l_Index][(int)CEColumnIndex.LRDir] == DBNull.Value)
                                 || (l_GridTarget[l_Index][(int)CEColumnIndex.LRDir].ToString().Trim() == string.Empty)
                           )
                          )
                        {
                            // Reached only when both paths are blank or DBNull, so a row passes
                            // only with at least one destination. A row with only "\\srv\lo" and a
                            // chosen LoRes unit passes.
                            if (Closing) TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("You must at least choose an HiRes or a LoRes destination for the 'Clean Edit' Target {0}.", (string)(l_GridTarget[l_Index][(int)CEColumnIndex.Name])), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            l_Return = false;
                            break;
                        }

                    }
                }
            }
            catch (System.Exception l_Ex)
            {
                // Exceptions are shown whether or not Closing is set, since they come from the
                // data rather than from a rule.
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Error\n\n" + l_Ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            // False means a rule failed; true means every row passed, the checks were skipped, or
            // an exception came before any failure.
            return l_Return;
        }
        #endregion

        #region Validation XT
        /// <summary>
        /// Checks the 'XT' grid: unique non-blank names, IP 1 and port 1 filled, port 2 whenever IP
        /// 2 is filled, a publication group chosen and, if given, a UNC path. The rules form one
        /// else-if chain, so each row stops at its first failure.
        /// </summary>
        private bool ValidateTargetsXT(bool Closing)
        {
            bool l_Return = true;
            System.Data.DataView l_GridTarget = null;
            try
            {
                l_GridTarget = m_DataViewTargets[(int)DGridTargets.XTBis];
                if (m_EditMode == EditMode.General || m_EditMode == EditMode.All || m_EditMode == EditMode.GeneralWithIPDRunning || m_EditMode == EditMode.GeneralWithSynchroRunning)
                {
                    string l_Name;
                    System.Collections.ArrayList l_Names = new System.Collections.ArrayList();
                    for (int l_Index = 0; l_Index < l_GridTarget.Count; l_Index++)
                    {
                        // Uses the same per-grid list of trimmed names as the other validators, so
                        // only duplicates within this grid are caught.
                        l_Name = l_GridTarget[l_Index][(int)XTBisColumnIndex.Name].ToString().Trim();
                        
                        if (l_Name == string.Empty)
                        {
                            if (Closing) TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("Empty names are not allowed for a 'XT' target.", l_Name), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            l_Return = false;
                            break;
                        }
                        else if (!l_Names.Contains(l_Name))
                        {
                            l_Names.Add(l_Name);
                        }
                        else
                        {
                            if (Closing) TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("The name '{0}' is already used for another 'XT' target. Please choose another one.", l_Name), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            l_Return = false;
                            break;
                        }

                        // The IP and port messages are shown even when Closing is false, unlike
                        // the other checks here. Each call that meets such a row therefore opens a
                        // message box.
                        if (l_GridTarget[l_Index][(int)XTBisColumnIndex.IpAdrNet1].ToString().Trim() == string.Empty)
                        {
                            l_Return = false;
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("You have to enter the IP 1 of XT  for 'An XT on another network' target: '{0}'", (string)(l_GridTarget[l_Index][(int)XTBisColumnIndex.Name])), "XT IP Address", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                        else if (l_GridTarget[l_Index][(int)XTBisColumnIndex.PortNet1] == DBNull.Value)
                        {
                            l_Return = false;
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("You have to enter the port 1 of XT  for 'An XT on another network' target: '{0}'", (string)(l_GridTarget[l_Index][(int)XTBisColumnIndex.Name])), "XT Port", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                        else if (l_GridTarget[l_Index][(int)XTBisColumnIndex.ipNet2].ToString().Trim() != string.Empty && l_GridTarget[l_Index][(int)XTBisColumnIndex.PortNet2] == DBNull.Value)
                        {
                            l_Return = false;
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("You have to enter the port 2 of XT for 'An XT on another network' target: '{0}' or clean the IP Address 2 field", (string)(l_GridTarget[l_Index][(int)XTBisColumnIndex.Name])), "XT IP Address", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                        else if ((int)l_GridTarget[l_Index][(int)XTBisColumnIndex.PublicationGroupBis] == -1)
                        {
                            if (Closing) TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("Please choose an XML Unit for 'An XT on another network' target: '{0}'", (string)(l_GridTarget[l_Index][(int)XTBisColumnIndex.Name])), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            l_Return = false;
                            break;
                        }
                        else if (!l_GridTarget[l_Index][(int)XTBisColumnIndex.Path].ToString().Trim().StartsWith(@"\\") && l_GridTarget[l_Index][(int)XTBisColumnIndex.Path].ToString().Trim() != string.Empty)
                        {
                            if (Closing) TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("The destination XML path for the 'An XT on another network' Target {0}: {1} is not a valid directory.\n\nYou must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", (string)(l_GridTarget[l_Index][(int)XTBisColumnIndex.Name]), (string)(l_GridTarget[l_Index][(int)XTBisColumnIndex.Path])), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            l_Return = false;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception l_Ex)
            {
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Error\n\n" + l_Ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return l_Return;
        }
        #endregion

        #region Validation XML
        /// <summary>
        /// Checks the 'XML file on Shared Drive' grid: unique non-blank names and a path that must
        /// be a UNC path.
        /// </summary>
        private bool ValidateTargetsXML(bool Closing)
        {
            bool l_Return = true;
            System.Data.DataView l_GridTarget = null;
            try
            {
                l_GridTarget = m_DataViewTargets[(int)DGridTargets.XMLFileOnSharedDrive];
                if (m_EditMode == EditMode.General || m_EditMode == EditMode.All || m_EditMode == EditMode.GeneralWithIPDRunning || m_EditMode == EditMode.GeneralWithSynchroRunning)
                {
                    string l_Name;
                    System.Collections.ArrayList l_Names = new System.Collections.ArrayList();
                    for (int l_Index = 0; l_Index < l_GridTarget.Count; l_Index++)
                    {
                        // A DBNull name becomes "" through ToString and so fails as an empty name.
                        l_Name = l_GridTarget[l_Index][(int)XMLColumnIndex.Name].ToString().Trim();
                        if (l_Name == string.Empty)
                        {
                            if (Closing) TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("Empty names are not allowed for a 'XML' target.", l_Name), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            l_Return = false;
                            break;
                        }
                        else if (!l_Names.Contains(l_Name))
                        {
                            l_Names.Add(l_Name);
                        }
                        else
                        {
                            if (Closing) TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("The name '{0}' is already used for another 'XML' target. Please choose another one.", l_Name), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            l_Return = false;
                            break;
                        }
                        // Unlike the CE and XT grids, the path is required here: a blank or DBNull
                        // value gives "", which does not start with two backslashes, so the row
                        // fails.
                        if (!l_GridTarget[l_Index][(int)XMLColumnIndex.Path].ToString().Trim().StartsWith(@"\\"))
                        {
                            if (Closing) TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("The destination path for the 'XML file on Shared Drive' Target {0}: {1} is not a valid directory.\n\nYou must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", (string)(l_GridTarget[l_Index][(int)XMLColumnIndex.Name]), (string)(l_GridTarget[l_Index][(int)XMLColumnIndex.Path])), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            l_Return = false;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception l_Ex)
            {
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Error\n\n" + l_Ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return l_Return;
        }
        #endregion

        #region Validation groups
        /// <summary>
        /// Checks the 'Group' grid for blank and duplicate names only; groups have no path or combo
        /// rules.
        /// </summary>
        private bool ValidateTargetsGroup(bool Closing)
        {
            bool l_Return = true;
            System.Data.DataView l_GridTarget = null;
            try
            {
                l_GridTarget = m_DataViewTargets[(int)DGridTargets.Groups];
                if (m_EditMode == EditMode.General || m_EditMode == EditMode.All || m_EditMode == EditMode.GeneralWithIPDRunning || m_EditMode == EditMode.GeneralWithSynchroRunning)
                {
                    string l_Name;
                    System.Collections.ArrayList l_Names = new System.Collections.ArrayList();
                    for (int l_Index = 0; l_Index < l_GridTarget.Count; l_Index++)
                    {
                        // Name handling matches the other grids: the value is trimmed, the
                        // comparison is exact, and the first failing row ends the loop.
                        l_Name = l_GridTarget[l_Index][(int)GroupColumnIndex.Name].ToString().Trim();
                        if (l_Name == string.Empty)
                        {
                            if (Closing) TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("Empty names are not allowed for a 'Group' target.", l_Name), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            l_Return = false;
                            break;
                        }
                        else if (!l_Names.Contains(l_Name))
                        {
                            l_Names.Add(l_Name);
                        }
                        else
                        {
                            if (Closing) TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, string.Format("The name '{0}' is already used for another 'Group' target. Please choose another one.", l_Name), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            l_Return = false;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception l_Ex)
            {
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Error\n\n" + l_Ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return l_Return;
        }
        #endregion


        #region SaveTargetSharedDrive
		/// <summary>
		/// Sauvegarde des cibles 'Shared Drive'
		/// </summary>
		public bool SaveTargetsSharedDrive()
		{
			// Returns true only after the commit succeeds. Any failed delete, update or insert
			// shows a message, rolls back and returns false. Rows whose TargetID is -1 are new and
			// are inserted; all others are updated by ID.
			int i = 0;
			int l_Ret;
			string l_Request;
			System.Data.SqlClient.SqlDataReader l_SqlDataReader = null;
			// These two lists stay parallel: the row index and the new ID sit at the same
			// position. They are applied to the table only after the commit.
			System.Collections.ArrayList l_InsertedRows = new System.Collections.ArrayList();
			System.Collections.ArrayList l_InsertedIds = new System.Collections.ArrayList();
			try
			{
				// Works on the view's underlying table, so every row is saved and the deletes
				// below see every ID, whatever the view shows.
				System.Data.DataTable l_DataTable = m_DataViewTargets[(int)DGridTargets.SharedDrive].Table;
				for (i = 0; i < l_DataTable.Rows.Count; i++)
				{
					string l_SharePath = string.Empty;
					string l_LORes = string.Empty;
					if (l_DataTable.Rows[i][(int)SHARColumnIndex.SharedDrivePath] != DBNull.Value)
						l_SharePath = (string)l_DataTable.Rows[i][(int)SHARColumnIndex.SharedDrivePath];
					if (l_DataTable.Rows[i][(int)SHARColumnIndex.SharedLoresPath] != DBNull.Value)
						l_LORes = (string)l_DataTable.Rows[i][(int)SHARColumnIndex.SharedLoresPath];
					l_SharePath = l_SharePath.Trim();
					l_LORes = l_LORes.Trim();

					if (l_SharePath != string.Empty && !l_SharePath.EndsWith("\\") && !l_SharePath.ToLower().StartsWith("ftp://"))
						l_SharePath = l_SharePath + "\\";
					if (l_LORes != string.Empty && !l_LORes.EndsWith("\\") && !l_LORes.ToLower().StartsWith("ftp://"))
						l_LORes = l_LORes + "\\";
					// Writing the cleaned strings back replaces DBNull with "", which is what lets
					// the later (string) casts on these two columns succeed. The changes stay in
					// the table even if the save fails later.
					l_DataTable.Rows[i][(int)SHARColumnIndex.SharedDrivePath] = l_SharePath;
					l_DataTable.Rows[i][(int)SHARColumnIndex.SharedLoresPath] = l_LORes;
				}

				// Everything from here to the commit runs in one transaction, and every failure
				// path below rolls it back before returning.
				FreeBeginTransaction(System.Data.IsolationLevel.ReadCommitted);

				// Builds the list of IDs still in the grid, starting with -1. With saved rows 5,
				// -1 and 8, the text ends "NOT IN(-1,5,8," and the Remove below drops the last
				// comma. With no saved rows it drops the comma after -1, giving "NOT IN(-1))", so
				// all SHAR targets are matched. The IDs are formatted ints, so only digits and
				// minus signs enter the SQL.
				l_Request = "DELETE FROM TargetHistoryJob WHERE TargetID IN (SELECT ID FROM Target WHERE Type=@1 AND ID NOT IN(-1,";
				for (i = 0; i < l_DataTable.Rows.Count; i++)
				{
					int l_TargetID = (int)l_DataTable.Rows[i][(int)SHARColumnIndex.TargetID];
					if (l_TargetID != -1)
					{
						l_Request += string.Format("{0},", l_TargetID);
					}
				}
				l_Request = l_Request.Remove(l_Request.Length - 1, 1);
				l_Request += "))";
				// @1 is bound to the SHAR type, so only shared-drive targets are deleted. History
				// rows go first, then group links, then the targets themselves.
				if (FreeDelete(out l_Ret, l_Request, (int)TargetType.SHAR) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
				{
					TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not delete old Target", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					FreeRollBackTransaction();
					return false;
				}
				// The ID list is rebuilt with the same rule for the group links of the targets
				// being removed.
				l_Request = "DELETE FROM TargetGroup WHERE TargetID IN (SELECT ID FROM Target WHERE Type=@1 AND ID NOT IN(-1,";
				for (i = 0; i < l_DataTable.Rows.Count; i++)
				{
					int l_TargetID = (int)l_DataTable.Rows[i][(int)SHARColumnIndex.TargetID];
					if (l_TargetID != -1)
					{
						l_Request += string.Format("{0},", l_TargetID);
					}
				}
				l_Request = l_Request.Remove(l_Request.Length - 1, 1);
				l_Request += "))";
				if (FreeDelete(out l_Ret, l_Request, (int)TargetType.SHAR) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
				{
					TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not delete SharedDrive Target from TargetGroup", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					FreeRollBackTransaction();
					return false;
				}

				// This statement has no subquery, so it closes with one parenthesis instead of
				// two.
				l_Request = "DELETE FROM Target WHERE Type=@1 AND ID NOT IN(-1,";
				for (i = 0; i < l_DataTable.Rows.Count; i++)
				{
					int l_TargetID = (int)l_DataTable.Rows[i][(int)SHARColumnIndex.TargetID];
					if (l_TargetID != -1)
					{
						l_Request += string.Format("{0},", l_TargetID);
					}
				}
				l_Request = l_Request.Remove(l_Request.Length - 1, 1);
				l_Request += ")";
				if (FreeDelete(out l_Ret, l_Request, (int)TargetType.SHAR) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
				{
					TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not delete old Target", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					FreeRollBackTransaction();
					return false;
				}
				// Third pass: each row is written by update or insert, and its access list is
				// rebuilt afterwards.
				for (i = 0; i < l_DataTable.Rows.Count; i++)
				{
					int? l_WrappingFormat;
					int? l_AVXmlUnitID;
					int? l_LoresXmlUnitID;
					string l_LoResPath;
					// Column 9 is read by position and supplies the PLExportType value, which is
					// the last parameter in both statements.
					int l_PLType = (int)l_DataTable.Rows[i][9];
					TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_bInsertFlag;

					int l_TargetID = (int)l_DataTable.Rows[i][(int)SHARColumnIndex.TargetID];
					string l_Name = (string)l_DataTable.Rows[i][(int)SHARColumnIndex.Name];
					string l_Dir = (string)l_DataTable.Rows[i][(int)SHARColumnIndex.SharedDrivePath];
					// A -1 in the combo columns is passed as null. The AV XML unit uses <= -1, so
					// any negative value there becomes null, while the other two columns map only
					// exactly -1 to null.
					l_WrappingFormat = (int)l_DataTable.Rows[i][(int)SHARColumnIndex.SharedDriveWrap];
					if (l_WrappingFormat == -1)
						l_WrappingFormat = null;
					l_AVXmlUnitID = (int)l_DataTable.Rows[i][(int)SHARColumnIndex.XMLUnitID];
					if (l_AVXmlUnitID <= -1)
						l_AVXmlUnitID = null;
					l_LoresXmlUnitID = (int)l_DataTable.Rows[i][(int)SHARColumnIndex.LoresXMLUnitID];
					if (l_LoresXmlUnitID == -1)
						l_LoresXmlUnitID = null;
					l_LoResPath = (string)l_DataTable.Rows[i][(int)SHARColumnIndex.SharedLoresPath];
					bool l_WrappingFlag = (bool)l_DataTable.Rows[i][(int)SHARColumnIndex.WriteReadFlag];
					string l_MetaData;
					if (l_DataTable.Rows[i][(int)SHARColumnIndex.SharedDriveXML] != DBNull.Value)
						l_MetaData = (string)l_DataTable.Rows[i][(int)SHARColumnIndex.SharedDriveXML];
					else
						l_MetaData = string.Empty;

					// A TargetID of -1 marks a row that has no database record yet.
					if (l_TargetID != -1)
					{
						// Parameters bind by position in the call, so @1 is the ID and @2 through
						// @10 follow the argument order.
						l_Request = "UPDATE Target SET Name=@2, Directory=@3, WrappingFormat=@4, XMLUnitID=@5, XMLUnitLoResID=@6, LoResPath=@7, XMLMetaData=@8, XMLPath=@9, PLExportType=@10 WHERE ID=@1";
						if (FreeUpdate(out l_Ret, l_Request, l_TargetID, l_Name, l_Dir, l_WrappingFormat, l_AVXmlUnitID, l_LoresXmlUnitID, l_LoResPath, l_WrappingFlag, l_MetaData, l_PLType) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
						{
							TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update Target", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							FreeRollBackTransaction();
							return false;
						}
					}
					else
					{
						// Type comes from TargetType.SHAR and SendAVMaterial is fixed at 1. The
						// arguments after the query fill @1 to @10 in order.
						l_Request = "INSERT INTO Target (Name, Directory, WrappingFormat,XMLUnitID,XMLUnitLoResID,LoResPath,XMLMetaData,XMLPath,Type,SendAVMaterial, PLExportType) VALUES(@1,@2,@3,@4,@5,@6,@7,@8,@9,1, @10)";

						l_bInsertFlag = FreeInsert(out l_Ret,
                            l_Request,
                            l_Name,
                            l_Dir,
                            l_WrappingFormat,
                            l_AVXmlUnitID,
                            l_LoresXmlUnitID,
                            l_LoResPath,
                            l_WrappingFlag,
                            l_MetaData,
                            (int)TargetType.SHAR,
                            l_PLType);

						if (l_bInsertFlag != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
						{
							TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not Insert Target", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							FreeRollBackTransaction();
							return false;
						}
						// After an insert, l_Ret carries the new ID. It is written back to the row
						// after the commit so that a later save updates this target instead of
						// inserting it again.
						l_TargetID = l_Ret; //LastInsertedID
						// Records the row and its new ID for the write-back after the commit.
						l_InsertedRows.Add(i);
						l_InsertedIds.Add(l_TargetID);
					}
					// Column 10 holds a UserList whose IDs become TargetAccess rows. Only rows
					// with IsProprio=0 are replaced, so owner rows stay. If the delete fails, the
					// inserts are skipped without a message. A failed insert is only logged and
					// does not roll back the save.
					int[] l_UserIds = ((UserList)l_DataTable.Rows[i][10]).IdToArray();
					if (FreeDelete(out l_Ret, "DELETE FROM TargetAccess WHERE TargetID=@1 AND IsProprio=0", l_TargetID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
						for (int l_IndexTgt = 0; l_IndexTgt < l_UserIds.Length; l_IndexTgt++)
							if (FreeInsert(out l_Ret, "INSERT INTO TargetAccess(TargetID,UserID,IsProprio) VALUES(@1,@2,@3)", l_TargetID, l_UserIds[l_IndexTgt], false, true) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
								Log.CLog.Log.AddError(m_LogType, "frmEditConfig --- ApplyPublish() --- Insert publish group --- INSERT INTO TargetAccess(TargetID,UserID,IsProprio) VALUES(@1,@2,@3) Elem:" + l_TargetID);
				}
				// New IDs are copied into the rows only after the commit. If a later step rolls
				// back, the rows keep -1 and the next save inserts them again.
				FreeCommitTransaction();
				for (int l_IndexIns = 0; l_IndexIns < l_InsertedRows.Count; l_IndexIns++)
					l_DataTable.Rows[(int)l_InsertedRows[l_IndexIns]][(int)SHARColumnIndex.TargetID] = (int)l_InsertedIds[l_IndexIns];
			}
			catch (System.Exception l_err)
			{
				// Any exception is logged and rolled back. New IDs are not written to the rows,
				// because that step comes after the commit.
				Log.CLog.Log.AddException(m_LogType, l_err);
				FreeRollBackTransaction();
				return false;
			}
			finally
			{
				if (l_SqlDataReader != null)
				{
                    l_SqlDataReader.Close();
                    l_SqlDataReader = null;
				}
			}
			return true;
		}
        #endregion
	}
}
