/*
 * Loads three target tables from the SQL database into slots 5, 6 and 7 of m_DataViewTargets, and
 * checks the rows held in slots 1, 2 and 3 before the form accepts them. Each loader first checks
 * that the connection is open. It then builds the table's columns with defaults and stores the
 * table's DefaultView in its slot. Next it reads the Target rows of one Type value and runs one
 * extra query per row to attach its user list; the group loader also attaches its member targets.
 * Each validator walks its view in order and stops at the first rule a row breaks. It shows a
 * message box only when Closing is true and returns false.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Management;
using System.IO;
using System.Xml;

using TORVOLINMessageBox;
using TorvoLinReturnCode;
using System.ServiceProcess;

using RemoteProtocol;
using System.Security.AccessControl;
using Log;



using General = TorvoLinReturnCode.General;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
namespace Remote_Installer
{
    public partial class frmEditConfig : System.Windows.Forms.Form
    {
        #region IPD online

		/// <summary>
		/// Fills slot 5 from Target rows of Type 4. Ports outside 1..65535 and page numbers above 9
		/// are logged and left empty. The user list of each row is loaded once all rows have been
		/// read.
		/// </summary>
		private void LoadDataTargetsXT()
		{
			string query;
			System.Data.SqlClient.SqlDataReader reader = null;
			DataTable table = null;

			try
			{
				// Returns before any table is built, so slot 5 keeps whatever view it held before
				// the call.
				if (!SqlConnectionOpened())
				{
					Log.CLog.Log.AddError(m_LogType, "Connexion to the database not open");
					return;
				}

				DataColumn column;
				try
				{
					table = new DataTable(TARGETS_MODE_STRING[5]);
					// The view is stored before any rows are added, so later rows show up through
					// it. If the column setup fails, the catch below sets the slot back to null.
					m_DataViewTargets[5] = table.DefaultView;

					column = new DataColumn(TARGETS_XT_STRING[0], typeof(int));
					column.DefaultValue = -1;
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_XT_STRING[1], typeof(string));
					column.DefaultValue = string.Empty;
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_XT_STRING[2], typeof(string));
					column.DefaultValue = string.Empty;
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_XT_STRING[3], typeof(int));
					// The port and page columns default to DBNull rather than 0, so an absent or
					// rejected value leaves the cell empty.
					column.DefaultValue = System.DBNull.Value;
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_XT_STRING[4], typeof(string));
					column.DefaultValue = string.Empty;
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_XT_STRING[5], typeof(int));
					column.DefaultValue = System.DBNull.Value;
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_XT_STRING[6], typeof(string));
					column.DefaultValue = string.Empty;
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_XT_STRING[7], typeof(string));
					column.DefaultValue = string.Empty;
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_XT_STRING[8], typeof(byte));
					column.DefaultValue = System.DBNull.Value;
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_XT_STRING[9], typeof(int));
					// A NULL XMLUnitID read from the database leaves this default of -2 in the
					// cell, not the -1 used by the ID column.
					column.DefaultValue = -2;
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_XT_STRING[10], typeof(string));
					column.DefaultValue = string.Empty;
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_XT_STRING[11], typeof(bool));
					column.DefaultValue = false;
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_XT_STRING[12], typeof(UserList));
					// Rows read from the database get their own list in the loop further down,
					// which replaces this default in column 12.
					column.DefaultValue = new UserList();
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_XT_STRING[13], typeof(string));
					// Column 13 is never read from the database; every row starts with
					// PUBLISH_BUTTON_TEXT.
					column.DefaultValue = PUBLISH_BUTTON_TEXT;
					table.Columns.Add(column);
				}
				catch (Exception)
				{
					// The partly built table is dropped and the slot cleared before rethrowing.
					// The outer catch only logs, so the caller finds slot 5 null.
					table = null;
					m_DataViewTargets[5] = null;
					throw;
				}

				// The twelve selected fields map one-to-one onto row columns 0 to 11 by position.
				// Reordering the SELECT list means changing every index below.
				query = "SELECT ID,Name, XT_IPAddress1, XT_Port1, XT_IPAddress2, XT_Port2, XT_Login, XT_Password, XT_Dest_Page ,XMLUnitID,XMLPath, KeepIDs FROM Target WHERE Type=@1 ORDER BY ID";
				// FreeSelect opens the reader through the ref argument and binds the object array
				// to @1, here Type 4. If it does not return OK, the table stays empty and the user
				// loop below runs zero times.
				if (FreeSelect(ref reader, query, new object[] { 4 }) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
				{
					while (reader.Read())
					{
						DataRow row = table.NewRow();
						// The ID is kept in a local so that the port and page log lines can name
						// the row.
						int id = reader.GetInt32(0);
						row[0] = id;
						row[1] = reader.GetString(1);

						if (!reader.IsDBNull(2))
						{
							row[2] = reader.GetString(2);
						}

						if (!reader.IsDBNull(3))
						{
							int srcPort = reader.GetInt32(3);
							// The accepted range is 1 to 65535. For example, 8080 is stored, while
							// 0 or 70000 is logged and the cell stays DBNull.
							if (srcPort > 0 && srcPort < 65536)
							{
								row[3] = srcPort;
							}
							else
							{
								Log.CLog.Log.AddError(m_LogType, string.Format("Unknown SrcPort:{0} for id={1}", srcPort, id));
							}
						}

						if (!reader.IsDBNull(4))
						{
							row[4] = reader.GetString(4);
						}

						if (!reader.IsDBNull(5))
						{
							int dstPort = reader.GetInt32(5);
							if (dstPort > 0 && dstPort < 65536)
							{
								row[5] = dstPort;
							}
							else
							{
								Log.CLog.Log.AddError(m_LogType, string.Format("Unknown DstPort:{0} for id={1}", dstPort, id));
							}
						}

						if (!reader.IsDBNull(6))
						{
							row[6] = reader.GetString(6);
						}

						if (!reader.IsDBNull(7))
						{
							row[7] = reader.GetString(7);
						}

						if (!reader.IsDBNull(8))
						{
							byte page = reader.GetByte(8);
							// A byte cannot be negative, so only the upper bound needs checking: 0
							// to 9 is stored, while 12 is logged and left DBNull.
							if (page <= 9)
							{
								row[8] = page;
							}
							else
							{
								Log.CLog.Log.AddError(m_LogType, string.Format("Unknown PageNumber:{0} for id={1}", page, id));
							}
						}

						if (!reader.IsDBNull(9))
						{
							row[9] = reader.GetInt32(9);
						}

						if (!reader.IsDBNull(10))
						{
							row[10] = reader.GetString(10);
						}

						if (!reader.IsDBNull(11))
						{
							row[11] = reader.GetBoolean(11);
						}

						table.Rows.Add(row);
					}
					// The reader is closed and set to null so that the per-row queries can reuse
					// the same variable. The finally block then closes only a reader left open by
					// an exception.
					reader.Close();
					reader = null;
				}

				// Runs one TargetAccess query per loaded target, so ten targets cost ten more
				// round trips.
				for (int i = 0; i < table.Rows.Count; i++)
				{
					UserList users = new UserList();
					// Only access rows with IsProprio = 0 are listed, joined to Users to get each
					// name.
					query = "SELECT t.UserID, u.Name FROM TargetAccess t INNER JOIN Users u ON t.UserID = u.ID WHERE t.TargetID=@1 AND t.IsProprio=0";
					if (FreeSelect(ref reader, query, new object[] { (int)table.Rows[i][0] }) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
					{
						while (reader.Read())
						{
							User user = new User();
							user.Id = reader.GetInt32(0);
							// A NULL user name becomes an empty string, so every User in the list
							// has a non-null Name.
							user.Name = reader.IsDBNull(1) ? string.Empty : reader.GetString(1);
							users.Add(user);
						}
						reader.Close();
						reader = null;
					}
					// The list is stored even when the query failed, so such a row ends up with an
					// empty list of its own instead of the column default.
					table.Rows[i][12] = users;
				}
			}
			catch (Exception ex)
			{
				// Errors are logged and not rethrown. A failure part way through leaves slot 5
				// with only the rows added so far.
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				// Reached when an exception happened while a reader was open. It closes that
				// reader so the connection can run later commands.
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}
			}
		}


		/// <summary>
		/// Fills slot 6 from Target rows of Type 5. It follows the same steps as the slot 5 loader,
		/// with only ID, Name, Directory, a user list in column 3 and the button text in column 4.
		/// </summary>
		private void LoadDataTargetsXML()
		{
			string query;
			System.Data.SqlClient.SqlDataReader reader = null;
			DataTable table = null;

			try
			{
				if (!SqlConnectionOpened())
				{
					Log.CLog.Log.AddError(m_LogType, "Connexion to the database not open");
					return;
				}

				DataColumn column;
				try
				{
					table = new DataTable(TARGETS_MODE_STRING[6]);
					// The view is published to slot 6 before rows are added, and cleared again by
					// the catch below if the column setup throws.
					m_DataViewTargets[6] = table.DefaultView;

					column = new DataColumn(TARGETS_XML_STRING[0], typeof(int));
					column.DefaultValue = -1;
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_XML_STRING[1], typeof(string));
					column.DefaultValue = string.Empty;
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_XML_STRING[2], typeof(string));
					column.DefaultValue = string.Empty;
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_XML_STRING[3], typeof(UserList));
					column.DefaultValue = new UserList();
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_XML_STRING[4], typeof(string));
					column.DefaultValue = PUBLISH_BUTTON_TEXT;
					table.Columns.Add(column);
				}
				catch (Exception)
				{
					table = null;
					m_DataViewTargets[6] = null;
					throw;
				}

				query = "SELECT ID,Name,Directory FROM Target WHERE Type=@1 ORDER BY ID";
				// Type 5 is bound to @1; a NULL Directory leaves the empty-string default in
				// column 2.
				if (FreeSelect(ref reader, query, new object[] { 5 }) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
				{
					while (reader.Read())
					{
						DataRow row = table.NewRow();
						row[0] = reader.GetInt32(0);
						row[1] = reader.GetString(1);
						if (!reader.IsDBNull(2))
						{
							row[2] = reader.GetString(2);
						}
						table.Rows.Add(row);
					}
					reader.Close();
					reader = null;
				}

				for (int i = 0; i < table.Rows.Count; i++)
				{
					UserList users = new UserList();
					query = "SELECT t.UserID, u.Name FROM TargetAccess t INNER JOIN Users u ON t.UserID = u.ID WHERE t.TargetID=@1 AND t.IsProprio=0";
					// Same non-owner access query as the other loaders, keyed on the ID in column
					// 0 of each row.
					if (FreeSelect(ref reader, query, new object[] { (int)table.Rows[i][0] }) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
					{
						while (reader.Read())
						{
							User user = new User();
							user.Id = reader.GetInt32(0);
							user.Name = reader.IsDBNull(1) ? string.Empty : reader.GetString(1);
							users.Add(user);
						}
						reader.Close();
						reader = null;
					}
					// Column 3 holds the user list here, unlike column 12 in the slot 5 table.
					table.Rows[i][3] = users;
				}
			}
			catch (Exception ex)
			{
				// Logs the error only; slot 6 may hold a view with some rows added, or none.
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}
			}
		}


		/// <summary>
		/// Fills slot 7 from Target rows of Type 6. For each of those rows it loads the member
		/// targets listed in TargetGroup into column 2, then the non-owner user list into column 4.
		/// </summary>
		private void LoadDataTargetsGroup()
		{
			string query;
			System.Data.SqlClient.SqlDataReader reader = null;
			DataTable table = null;

			try
			{
				if (!SqlConnectionOpened())
				{
					Log.CLog.Log.AddError(m_LogType, "Connexion to the database not open");
					return;
				}

				DataColumn column;
				try
				{
					table = new DataTable(TARGETS_MODE_STRING[7]);
					// Published before any rows exist and reset to null by the catch if adding a
					// column throws.
					m_DataViewTargets[7] = table.DefaultView;

					column = new DataColumn(TARGETS_GROUP_STRING[0], typeof(int));
					column.DefaultValue = -1;
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_GROUP_STRING[1], typeof(string));
					column.DefaultValue = string.Empty;
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_GROUP_STRING[2], typeof(TargetList));
					column.DefaultValue = new TargetList();
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_GROUP_STRING[3], typeof(string));
					// Column 3 starts with the caption "Choose" instead of the publish text used
					// by the other tables.
					column.DefaultValue = "Choose";
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_GROUP_STRING[4], typeof(UserList));
					column.DefaultValue = new UserList();
					table.Columns.Add(column);

					column = new DataColumn(TARGETS_GROUP_STRING[5], typeof(string));
					column.DefaultValue = PUBLISH_BUTTON_TEXT;
					table.Columns.Add(column);
				}
				catch (Exception)
				{
					table = null;
					m_DataViewTargets[7] = null;
					throw;
				}

				query = "SELECT ID,Name FROM Target WHERE Type=@1 ORDER BY ID";
				// Only ID and Name come from this query; columns 2 and 4 are filled by the two
				// loops after it.
				if (FreeSelect(ref reader, query, new object[] { 6 }) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
				{
					while (reader.Read())
					{
						DataRow row = table.NewRow();
						row[0] = reader.GetInt32(0);
						row[1] = reader.GetString(1);
						table.Rows.Add(row);
					}
					reader.Close();
					reader = null;
				}

				for (int i = 0; i < table.Rows.Count; i++)
				{
					// Members are found through TargetGroup, where TargetGroupID is this row's ID
					// and TargetID points at the member Target row.
					TargetList targets = new TargetList();
					query = "SELECT t.ID, t.Name FROM Target t INNER JOIN TargetGroup tg ON t.ID = tg.TargetID WHERE tg.TargetGroupID=@1";
					if (FreeSelect(ref reader, query, new object[] { (int)table.Rows[i][0] }) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
					{
						while (reader.Read())
						{
							Target target = new Target();
							target.Id = reader.GetInt32(0);
							// A member with a NULL name is added with an empty Name, not skipped.
							target.Name = reader.IsDBNull(1) ? string.Empty : reader.GetString(1);
							targets.Add(target);
						}
						reader.Close();
						reader = null;
					}
					// The list is stored even if the query failed, so such a row keeps an empty
					// list rather than the column default.
					table.Rows[i][2] = targets;
				}

				// A second full pass over the rows, issuing one more query each. A group with
				// three rows therefore costs six extra queries.
				for (int i = 0; i < table.Rows.Count; i++)
				{
					UserList users = new UserList();
					query = "SELECT t.UserID, u.Name FROM TargetAccess t INNER JOIN Users u ON t.UserID = u.ID WHERE t.TargetID=@1 AND t.IsProprio=0";
					if (FreeSelect(ref reader, query, new object[] { (int)table.Rows[i][0] }) == (TorvoLinReturnDefinition.TorvoLinCode)General.Default.OK)
					{
						while (reader.Read())
						{
							User user = new User();
							user.Id = reader.GetInt32(0);
							user.Name = reader.IsDBNull(1) ? string.Empty : reader.GetString(1);
							users.Add(user);
						}
						reader.Close();
						reader = null;
					}
					// The user list goes into column 4 of the group table.
					table.Rows[i][4] = users;
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}
			}
		}


		private bool ValidateTargetsSharedDrive(bool Closing)
		{
			bool Value	= true;
			DataView dataView = null;

			try
			{
				dataView = m_DataViewTargets[1];
				// Checks run only in these edit modes, with 0 accepted as well. In any other mode
				// the method returns true without looking at a row.
				if (m_EditMode == EditMode.General || 
					m_EditMode == 0				    || 
					EditMode.GeneralWithIPDRunning     == m_EditMode || 
					EditMode.GeneralWithSynchroRunning == m_EditMode  )
				{
					// Holds the trimmed names seen so far. Contains compares strings exactly, so
					// "Out" and "out" are both allowed, while " Out" and "Out " clash.
					System.Collections.ArrayList nameList = new System.Collections.ArrayList();

					for (int i = 0; i < dataView.Count; i++)
					{
						string name = dataView[i][1].ToString().Trim();
						if (name == string.Empty)
						{
							if (Closing == true)
							{
								// The {0} argument is never used by this format string, so the
								// message does not name the row.
								ZensaRo.MessageBox.Show(this, string.Format("Empty names are not allowed for a 'Shared Drive' target.", name), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}

							Value = false;
							break;
						}
						else if (!nameList.Contains(name))
						{
							nameList.Add(name);
						}
						else
						{
							if (Closing == true)
							{
								ZensaRo.MessageBox.Show(this, string.Format("The name '{0}' is already used for another 'Shared Drive' target. Please choose another one.", name), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}

							Value = false;
							break;
						}

						
						if (!dataView[i][2].Equals(System.DBNull.Value) && 
							dataView[i][2].ToString().Trim() != string.Empty && 
							!((string)dataView[i][2]).Trim().StartsWith(@"\\")	&&
							(!m_AcceptFtpPath || !((string)dataView[i][2]).Trim().ToLower().StartsWith(@"ftp://")))
						{
							if (Closing == true)
							{
								ZensaRo.MessageBox.Show(this, string.Format("The destination path for the 'File on shared drive' Target {0}: {1} is not a valid directory.\n\nYou must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", (string)dataView[i][1], (string)dataView[i][2]), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}

							Value = false;
							break;
						}

						// A filled HiRes path needs the unit in column 4 to be something other
						// than -1.
						if (dataView[i][2].ToString().Trim() != string.Empty && (int)dataView[i][4] == -1)
						{
							if (Closing == true)
							{
								ZensaRo.MessageBox.Show(this, string.Format("Please choose an XML Unit for 'File on shared drive' target: '{0}'", (string)dataView[i][1]), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							Value = false;
							break;
						}
						// Column 3 at -1 fails the row even when no HiRes path is set, so a
						// LoRes-only row still needs this choice.
						if ((int)dataView[i][3] == -1)
						{
							if (Closing == true)
							{
								ZensaRo.MessageBox.Show(this, string.Format("Please choose an HiRes file format 'File on shared drive' target: '{0}'", (string)dataView[i][1]), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							Value = false;
							break;
				        }




						/* LoRes */


						if (!dataView[i][5].Equals(System.DBNull.Value) && 
							dataView[i][5].ToString().Trim() != string.Empty && 
							!((string)dataView[i][5]).Trim().StartsWith(@"\\")	&&
							(!m_AcceptFtpPath || !((string)dataView[i][5]).Trim().ToLower().StartsWith(@"ftp://")))
						{
							// Column 5, the LoRes destination, is held to the same UNC or ftp rule
							// as column 2.
							if (Closing == true)
							{
								ZensaRo.MessageBox.Show(this, string.Format("The LoRes destination path for the 'File on shared drive' Target {0}: {1} is not a valid directory.\n\nYou must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", (string)dataView[i][1], (string)dataView[i][5]), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}

							Value = false;
							break;
						}

						// A filled LoRes path needs the unit in column 6 to be something other
						// than -1.
						if (dataView[i][5].ToString().Trim() != string.Empty && (int)dataView[i][6] == -1)
						{
							if (Closing == true)
							{
								ZensaRo.MessageBox.Show(this, string.Format("Please choose an XML Unit LoRes for 'File on shared drive' target: '{0}'", (string)dataView[i][1]), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							Value = false;
							break;
						}


						/* HiRes or LoRes required */

						if ((dataView[i][2].Equals(System.DBNull.Value) || 
							dataView[i][2].ToString().Trim() == string.Empty) && 
							(dataView[i][5].Equals(System.DBNull.Value) || 
							dataView[i][5].ToString().Trim() == string.Empty))
						{
							if (Closing == true)
							{
								// Reached only when both columns 2 and 5 are DBNull or blank.
								// Either one alone is optional, but a row needs at least one.
								ZensaRo.MessageBox.Show(this, string.Format("You must at least choose an HiRes or a LoRes destination for the 'File on shared drive' Target {0}.", (string)dataView[i][1]), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							Value = false;
							break;
						}
						

						/* Xml Path */

						if (Convert.ToBoolean(dataView[i][7]).Equals(true))
						{
							// Column 7 is a flag that turns on the XML path check for column 8. A
							// null, DBNull or blank column 8 passes even when the flag is set.
							if (dataView[i][8] != null && 
								!dataView[i][8].Equals(System.DBNull.Value) && 
								((string)dataView[i][8]).Trim() != string.Empty && 
								!((string)dataView[i][8]).Trim().StartsWith(@"\\")	&&
								(!m_AcceptFtpPath || !((string)dataView[i][8]).Trim().ToLower().StartsWith(@"ftp://")))
							{
								if (Closing == true)
								{
									ZensaRo.MessageBox.Show(this, string.Format("The XML Path for the 'File on shared drive' Target {0}: {1} is not a valid directory.\n\nYou must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", (string)dataView[i][1], (string)dataView[i][8]), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}

								Value = false;
								break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception is shown whatever Closing is. The method then returns Value as it
				// stood, which is true if no row had failed yet.
				ZensaRo.MessageBox.Show(this, "Error\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 	
			}
			return Value;
		}


		/// <summary>
		/// Checks the rows in slot 2. The mode number in column 2 decides which of the host, user,
		/// destination, backup-type and workspace columns must be filled. Every row needs a unique
		/// non-blank name and column 9 other than -1.
		/// </summary>
		private bool ValidateTargetsBraveren(bool Closing)
		{
			bool Value = true;
			DataView dataView = null;

			try
			{
				dataView = m_DataViewTargets[2];
				if (m_EditMode == EditMode.General || 
					m_EditMode == 0				    || 
					EditMode.GeneralWithIPDRunning     == m_EditMode || 
					EditMode.GeneralWithSynchroRunning == m_EditMode  )
				{
					System.Collections.ArrayList nameList = new System.Collections.ArrayList();

					for (int i = 0; i < dataView.Count; i++)
					{
						string name = dataView[i][1].ToString().Trim();
						if (name == string.Empty)
						{
							if (Closing == true)
							{
								ZensaRo.MessageBox.Show(this, string.Format("Empty names are not allowed for an 'Braveren' target.", name), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}

							Value = false;
							break;
						}
						else if (!nameList.Contains(name))
						{
							nameList.Add(name);
						}
						else
						{
							if (Closing == true)
							{
								ZensaRo.MessageBox.Show(this, string.Format("The name '{0}' is already used for another 'Braveren' target. Please choose another one.", name), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}

							Value = false;
							break;
						}
						
						
						// Mode 1 sets IsWebServices, 2 sets IsISISWebServices and 3 sets
						// IsStandAlone. Any other value leaves all three false, so only the name
						// and column 9 checks apply.
						bool IsStandAlone = false, IsISISWebServices = false, IsWebServices = false;
						if ((int)dataView[i][2] == 2)
						{
							IsISISWebServices = true;
						}
						else if ((int)dataView[i][2] == 3)
						{
							IsStandAlone = true;
						}
						else if ((int)dataView[i][2] == 1)
						{
							IsWebServices = true;
						}

						/* Server Ingest */ 
				
						if (IsWebServices || IsISISWebServices)
						{
							// Modes 1 and 2 both need the host in column 3.
							if (dataView[i][3].ToString().Trim() == string.Empty)
							{
								if (Closing == true)
								{
									ZensaRo.MessageBox.Show(this, string.Format("Please enter a 'Braveren Ingest Device / Web services Host' for the 'Braveren' target: '{0}'", name), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
								Value = false;
								break;
							}
						}

						if (IsISISWebServices)
						{
							// Only mode 2 needs the user in column 5.
							if (dataView[i][5].ToString().Trim() == string.Empty)
							{
								if (Closing == true)
								{
									ZensaRo.MessageBox.Show(this, string.Format("Please enter a user for the Web Services 'Braveren' target: '{0}'", name), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
								Value = false;
								break;
							}
						}


						/* Destination Path */

						if (IsISISWebServices || IsStandAlone)
						{
							// Modes 2 and 3 need a destination in column 7, and the message
							// depends on which of the two applies.
							if (dataView[i][7].ToString().Trim() == string.Empty)
							{
								if (Closing == true)
								{
									if (IsStandAlone)
										ZensaRo.MessageBox.Show(this, string.Format("Please enter a Destination Path for the Stand Alone 'Braveren' target: '{0}'", name), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
									else
										ZensaRo.MessageBox.Show(this, string.Format("Please enter a Destination Path for the Web Services 'Braveren' target: '{0}'", name), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}

								Value = false;
								break;
							}
						}

						/* Intelligent Path */

						if (IsISISWebServices)
						{
							// Mode 2 also needs column 10, and after it column 4, in that order,
							// so a row missing both reports column 10 first.
							if (dataView[i][10].ToString().Trim() == string.Empty)
							{
								if (Closing == true)
								{
									ZensaRo.MessageBox.Show(this, string.Format("Please choose a PL/TL backup type for 'Braveren' target: '{0}'", name), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}

								Value = false;
								break;
							}
						}

						if (IsISISWebServices)
						{
							if (dataView[i][4].ToString().Trim() == string.Empty)
							{
								if (Closing == true)
								{
									ZensaRo.MessageBox.Show(this, string.Format("Please enter a Workspace Name/Interplay URI for 'Braveren' target: '{0}'", name), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
								Value = false;
								break;
							}
						}

						// Column 9 at -1 fails the row in every mode, including modes other than 1
						// to 3.
						if ((int)dataView[i][9] == -1)
						{
							if (Closing == true)
							{
								ZensaRo.MessageBox.Show(this, string.Format("Please choose an XML Unit for 'Braveren' target: '{0}'", name), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							Value = false;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ZensaRo.MessageBox.Show(this, "Error\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 		
			}
			return Value;
		}


		/// <summary>
		/// Checks the rows in slot 3. Each row needs a unique non-blank name, a destination in
		/// column 2 starting with \\, and columns 3 and 4 other than -1. When the flag in column 6
		/// is set, column 7 must be non-blank.
		/// </summary>
		private bool ValidateTargetsFCP(bool Closing)
		{
			bool Value	= true;
			DataView dataView = null;

			try
			{
				dataView = m_DataViewTargets[3];
				if (m_EditMode == EditMode.General || 
					m_EditMode == 0				    || 
					EditMode.GeneralWithIPDRunning     == m_EditMode || 
					EditMode.GeneralWithSynchroRunning == m_EditMode  )
				{
					System.Collections.ArrayList nameList = new System.Collections.ArrayList();

					for (int i = 0; i < dataView.Count; i++)
					{
						string name = dataView[i][1].ToString().Trim();
						if (name == string.Empty)
						{
							if (Closing == true)
							{
								ZensaRo.MessageBox.Show(this, string.Format("Empty names are not allowed for a 'Final Cut Pro' target.", name), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}

							Value = false;
							break;
						}
						else if (!nameList.Contains(name))
						{
							nameList.Add(name);
						}
						else
						{
							if (Closing == true)
							{
								ZensaRo.MessageBox.Show(this, string.Format("The name '{0}' is already used for another 'Final Cut Pro' target. Please choose another one.", name), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}

							Value = false;
							break;
						}
						
						// Unlike the slot 1 check, a blank path fails here and ftp paths are never
						// accepted, whatever m_AcceptFtpPath holds. A DBNull cell becomes an empty
						// string through ToString and fails too.
						if (!dataView[i][2].ToString().Trim().StartsWith(@"\\")	)
						{
							if (Closing == true)
							{
								ZensaRo.MessageBox.Show(this, string.Format("The destination path for the 'Final Cut Pro' Target {0}: {1} is not a valid directory.\n\nYou must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", (string)dataView[i][1], (string)dataView[i][2]), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}

							Value = false;
							break;
						}

						// The format in column 3 and then the unit in column 4 are checked in that
						// order; -1 means nothing was chosen.
						if ((int)dataView[i][3] == -1)
						{
							if (Closing == true)
							{
								ZensaRo.MessageBox.Show(this, string.Format("Please choose an HiRes file format 'Final Cut Pro' target: '{0}'", (string)dataView[i][1]), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							Value = false;
							break;
				        }
						if ((int)dataView[i][4] == -1)
						{
							if (Closing == true)
							{
								ZensaRo.MessageBox.Show(this, string.Format("Please choose an XML Unit for 'Final Cut Pro' target: '{0}'", (string)dataView[i][1]), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							Value = false;
							break;
						}

						// Column 6 is cast straight to bool. When it is true, column 7 must be
						// neither DBNull nor blank after trimming.
						if ((bool)dataView[i][6]) 
						{
							if (dataView[i][7]==DBNull.Value || ((string)dataView[i][7]).Trim().Length==0) 
							{
								if (Closing == true)
								{
									ZensaRo.MessageBox.Show(this, string.Format("Please define a value for the QT Movie Local Path for 'Final Cut Pro' target: '{0}'", (string)dataView[i][1]), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
								Value = false;
								break;
							}
						}
				        
					}
				}
			}
			catch (Exception ex)
			{
				// Shows the exception text and returns Value unchanged, as the other two
				// validators do.
				ZensaRo.MessageBox.Show(this, "Error\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 	
			}
			return Value;
		}


		#endregion IPD online
    }
}
