/*
 * Event handlers and database routines for a configuration-editing form. They cover the connection
 * checklist, the serial-number list, the machine-list enabling driven by the connection-mode radio
 * buttons, the options that depend on the clip-to-log checkbox, the storage-priority grid and the
 * XML-unit grid (gridXFile). The XML-unit grid is the shared state: its column-0 cell holds the
 * unit name as Value and the database ID as Tag, with -1 marking a row not yet in the database.
 * LoadDataXMLUnit fills the grid, bNew_Click and bDelete_Click edit it in memory, RefreshXmlUnit
 * updates one row's flag columns, and SaveXMLUnit writes the grid back in one transaction.
 */
using System;
using System.Text;
using System.Data;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.AccessControl;
using ICSharpCode.SharpZipLib.Zip;
using RemoteProtocol;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;

namespace Remote_Installer
{
	public partial class frmEditConfig : System.Windows.Forms.Form
	{
		#region private void bClearAll_Click(object sender, System.EventArgs e)
		private void bClearAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Unchecks every entry of the connection checklist; an empty list leaves the loop
				// with nothing to do.
				for(int i = 0; i < this.clbConnexion.Items.Count; i++)
				{
					clbConnexion.SetItemCheckState(i, CheckState.Unchecked);
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region private void btnAdvanceConnection_Click(object sender, System.EventArgs e)
		private void btnAdvanceConnection_Click(object sender, System.EventArgs e)
		{
			try
			{
                // The dialog gets true when any one of the three running flags is set. It edits
                // the routing configuration passed in next.
                var webForm = new frmUsbMatrice(IsVtrRunning || IsRoutageRunning || IsIPDRunning);
				webForm.RoutageConfig = m_RoutageConfig;
				// The edited configuration is copied back only on OK, so Cancel or closing the
				// dialog keeps the previous m_RoutageConfig.
				if (webForm.ShowDialog(this) == DialogResult.OK)
				{
					m_RoutageConfig = webForm.RoutageConfig;
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region private void rbStandAlone_CheckedChanged(object sender, System.EventArgs e)
		private void rbStandAlone_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{ 
			    // The handler does not read Checked, so it runs both when this button is checked
			    // and when it is unchecked, disabling the machine list each time.
			    this.gbMachineList.Enabled = false;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region private void rbRestrictedStandAlone_CheckedChanged(object sender, System.EventArgs e)
		private void rbRestrictedStandAlone_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{ 
				// The machine list is enabled only while rbXTRestrictedStandAlone is enabled. This
				// handler never disables the list; the other mode handlers do that.
				if(rbXTRestrictedStandAlone.Enabled)
			    	this.gbMachineList.Enabled = true;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region private void rbNetwork_CheckedChanged(object sender, System.EventArgs e)
		private void rbNetwork_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
			    // Like the other mode handlers, this disables the machine list on every change of
			    // the button's state.
			    this.gbMachineList.Enabled = false;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region private void rbNone_CheckedChanged(object sender, System.EventArgs e)
		private void rbNone_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
                this.gbMachineList.Enabled = false;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion
		
		#region private void tbSerialNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		private void tbSerialNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Return adds the serial number only when bAdd is enabled, which
				// tbSerialNumber_TextChanged allows only for a value in range. This works because
				// tbSerialNumber_Enter clears AcceptButton, so Return is not taken by the form's
				// default button.
				if(e.KeyCode == Keys.Return &&
				   bAdd.Enabled)
				{
					bAdd.PerformClick();
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region private void bAdd_Click(object sender, System.EventArgs e)
		private void bAdd_Click(object sender, System.EventArgs e)
		{
			try
			{				
				bool bFound = false;
										
				// Duplicates are found by exact text comparison against the trimmed input, so
				// "012345" and "12345" count as different entries even though both parse to the
				// same number.
				for(int i = 0; i < lvSerialNum.Items.Count; i++)
				{
					if(lvSerialNum.Items[i].Text == tbSerialNumber.Text.Trim())
					{
						bFound = true;
						break;
					}
				}
				
				if(!bFound)
				{
					lvSerialNum.Items.Add(new ListViewItem(tbSerialNumber.Text.Trim()));
					// The list is re-sorted after each insertion, so entries stay in the list
					// view's sort order rather than in the order they were typed.
					lvSerialNum.Sort();
				}
				
				// Selecting the text lets the next typed serial number replace the previous one.
				// This also happens when the entry was a duplicate and nothing was added.
				tbSerialNumber.SelectAll();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion
		
		#region private void tbSerialNumber_TextChanged(object sender, System.EventArgs e)
		private void tbSerialNumber_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				int iValue = -1;
				
				// Empty or whitespace-only text disables bAdd without trying to parse.
				if(tbSerialNumber.Text.Trim() != "")
				{
					// Non-numeric text makes int.Parse throw; the catch below then disables bAdd
					// and logs the exception.
					iValue = int.Parse(tbSerialNumber.Text.Trim());

					// Only values from 10000 to 999999 inclusive enable bAdd. For example, "9999"
					// disables it, "10000" and "123456" enable it, and "1000000" disables it.
					if(iValue < 10000 || iValue > 999999 )
					{
						bAdd.Enabled = false;
					}
					else
					{
						bAdd.Enabled = true;
					}
				}
				else
				{
					bAdd.Enabled = false;
				}
				
			}
			catch (Exception ex)
			{
				bAdd.Enabled = false;
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region private void bRemoveSerialNum_Click(object sender, System.EventArgs e)
		private void bRemoveSerialNum_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Each pass removes the first selected item. Removal shifts the remaining indices,
				// so reading SelectedIndices[0] afresh each time removes every selected item
				// however many there are.
				while(lvSerialNum.SelectedIndices.Count != 0)
				{
					lvSerialNum.Items.RemoveAt(lvSerialNum.SelectedIndices[0]);
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region private void bRemoveAllSerialNum_Click(object sender, System.EventArgs e)
		private void bRemoveAllSerialNum_Click(object sender, System.EventArgs e)
		{
			try
			{
				lvSerialNum.Items.Clear();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region private void lvSerialNum_SelectedIndexChanged(object sender, System.EventArgs e)

		private void lvSerialNum_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The remove button is enabled only while at least one serial number is selected.
				if(lvSerialNum.SelectedIndices.Count > 0)
				{
					bRemoveSerialNum.Enabled = true;
				}
				else
				{
					bRemoveSerialNum.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region private void tbSerialNumber_Enter(object sender, System.EventArgs e)
		private void tbSerialNumber_Enter(object sender, System.EventArgs e)
		{
			try
			{
				// Clearing AcceptButton while the serial box has focus lets Return reach
				// tbSerialNumber_KeyDown to add the number instead of activating bSave.
				// tbSerialNumber_Leave restores it.
				this.AcceptButton = null;
				tbSerialNumber.SelectAll();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region private void tbSerialNumber_Leave(object sender, System.EventArgs e)
		private void tbSerialNumber_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Restores bSave as the form's default button once focus leaves the serial box.
				this.AcceptButton = bSave;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		private void checkBoxAutoCliptoLog_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// When the checkbox is disabled, its dependent controls are left untouched.
				if(!checkBoxAutoCliptoLog.Enabled) return;

				if(checkBoxAutoCliptoLog.Checked == true)
				{
					// Checking the option only enables the four dependent options; their checked
					// state is left as the user set it.
					checkBoxNotifyAssociation.Enabled			= true;
					cbAutoAssociatedClipAtStartUp.Enabled	= true;
					checkBoxAutoKeywordstoClip.Enabled        = true;
					checkBoxAutoLeveltoClip.Enabled           = true;
				}
				else
				{
					// Unchecking the option both disables and unchecks the four dependent options,
					// so none of them can stay set while clip-to-log is off.
					checkBoxNotifyAssociation.Enabled			= false; 
					cbAutoAssociatedClipAtStartUp.Enabled	= false;
					checkBoxAutoKeywordstoClip.Enabled        = false;
					checkBoxAutoLeveltoClip.Enabled           = false;    
					checkBoxNotifyAssociation.Checked			= false;
					cbAutoAssociatedClipAtStartUp.Checked	= false;
					checkBoxAutoKeywordstoClip.Checked        = false;
					checkBoxAutoLeveltoClip.Checked           = false;       
										
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		#region XFile

        /// <summary>
        /// Fills the storage-priority grid with one row per StoragePriority record whose ActionType
        /// is NULL, in ascending Priority order, and labels each row header with its 1-based
        /// position. When no row is added, because the connection is not open, the query fails or
        /// every record is skipped, three default rows are written instead.
        /// </summary>
        private void InitStoragePriorityData()
        {
            try
            {
                SqlDataReader dataSQLDataReader = null;
                string strSQL;
                Int32 iJobType;
                int iNbJobTypes = 0;
                // The grid is cleared first, so repeated calls rebuild it rather than append to
                // it.
                gridPriority.Rows.Clear();

                if (SqlConnectionOpened())
                {
                    strSQL = "SELECT Priority, StorageType FROM StoragePriority WHERE ActionType IS NULL ORDER BY Priority ";
                    if (FreeSelect(ref dataSQLDataReader, strSQL) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (dataSQLDataReader.Read())
                        {
                            iJobType = 0;
                            // A NULL StorageType falls back to AllStorages, and a NULL Priority
                            // leaves iJobType at 0.
                            CIPRemoteConstants.StorageTypeForEDL iStorageType = CIPRemoteConstants.StorageTypeForEDL.AllStorages;
                            if (!dataSQLDataReader.IsDBNull(0))
                                iJobType = dataSQLDataReader.GetInt32(0);
                            if (!dataSQLDataReader.IsDBNull(1))
                                iStorageType = (CIPRemoteConstants.StorageTypeForEDL)dataSQLDataReader.GetByte(1);

                            // Records whose Priority is zero, negative or NULL are skipped.
                            // iNbJobTypes therefore counts only added rows, and iNbJobTypes - 1 is
                            // the index of the row just added.
                            if (iJobType > 0)
                            {
                                iNbJobTypes++;
                                gridPriority.Rows.Add();
                                gridPriority.Rows[iNbJobTypes - 1].HeaderCell.Value = iNbJobTypes.ToString();
                                gridPriority[0, iNbJobTypes - 1].Value = iStorageType.ToString(); ;
                            }
                        }
                        dataSQLDataReader.Close();
                        dataSQLDataReader = null;
                    }
                }
                // The default order written here is EmergencyLoading, MainStorages, AllStorages,
                // in rows labelled 1, 2 and 3.
                if (iNbJobTypes == 0)
                {
                    iNbJobTypes++;
                    gridPriority.Rows.Add();
                    gridPriority.Rows[iNbJobTypes - 1].HeaderCell.Value = iNbJobTypes.ToString();
                    gridPriority[0, 0].Value = CIPRemoteConstants.StorageTypeForEDL.EmergencyLoading.ToString();
                    iNbJobTypes++;
                    gridPriority.Rows.Add();
                    gridPriority.Rows[iNbJobTypes - 1].HeaderCell.Value = iNbJobTypes.ToString();
                    gridPriority[0, 1].Value = CIPRemoteConstants.StorageTypeForEDL.MainStorages.ToString();
                    iNbJobTypes++;
                    gridPriority.Rows.Add();
                    gridPriority.Rows[iNbJobTypes - 1].HeaderCell.Value = iNbJobTypes.ToString();
                    gridPriority[0, 2].Value = CIPRemoteConstants.StorageTypeForEDL.AllStorages.ToString();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

		/// <summary>
		/// Re-reads the function flags, directory type and alive flag of one XML unit and writes
		/// them into columns 7 to 13 of the matching gridXFile row. The name, path and other
		/// editable columns are not touched. IDs of 0 or less, including the -1 of unsaved rows,
		/// are ignored.
		/// </summary>
		public void RefreshXmlUnit(int _xmlUnitID)
		{
			SqlDataReader dataSQLDataReader = null;
			try{
				
				if(_xmlUnitID > 0)
				{
					string strSQL = "SELECT FunctClipBackup, FunctGrab, FunctPlaylistBackup, FunctStream,FunctXTGateway,DirectoryType,XFileAlive FROM XMLUnit WHERE ID =@1";
					if(FreeSelect(ref dataSQLDataReader,strSQL,_xmlUnitID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
					{
						if(dataSQLDataReader.Read())
						{
							bool isXfileAlive;
							// An unknown directory type code is not cast blindly. A NULL or a byte
							// that is not a defined XFileDirectoryType value leaves the type at
							// SDTI.
							CIPRemoteConstants.XFileDirectoryType eDirType = CIPRemoteConstants.XFileDirectoryType.SDTI; 
							if (!dataSQLDataReader.IsDBNull(5))
							{
								byte iDirTypeCode = dataSQLDataReader.GetByte(5); 
								if (Enum.IsDefined(typeof(CIPRemoteConstants.XFileDirectoryType), iDirTypeCode))
								{
									eDirType = (CIPRemoteConstants.XFileDirectoryType)Enum.ToObject(typeof(CIPRemoteConstants.XFileDirectoryType), iDirTypeCode);
								}
							}
							// A NULL XFileAlive is shown as false.
							if(!dataSQLDataReader.IsDBNull(6))
							{
								isXfileAlive = dataSQLDataReader.GetBoolean(6);
							}
							else
							{
								isXfileAlive = false;
							}
							object iInGridProbeID;
							for(int i=0; i<gridXFile.Rows.Count; i++)
							{
								iInGridProbeID = gridXFile[0,i].Tag;
								// The matching row is found through the ID stored in the column-0
								// Tag. Tags that are null, DBNull or not an int never match, and
								// only the first matching row is updated.
								if(iInGridProbeID != null && iInGridProbeID!=System.DBNull.Value && iInGridProbeID is int && _xmlUnitID == (int)iInGridProbeID)	
								{
									// The five function flags are read without a NULL check, so a
									// NULL in any of them throws; the catch logs it and the
									// finally closes the reader.
									gridXFile[7,i].Value = dataSQLDataReader.GetBoolean(0);
									gridXFile[8,i].Value = dataSQLDataReader.GetBoolean(1);
									gridXFile[9,i].Value = dataSQLDataReader.GetBoolean(2);
									gridXFile[10,i].Value = dataSQLDataReader.GetBoolean(3);
									gridXFile[11,i].Value = dataSQLDataReader.GetBoolean(4);
									gridXFile[12,i].Value = eDirType;
									gridXFile[13,i].Value = isXfileAlive;
									break;
								}
							}
						}
						dataSQLDataReader.Close();
						dataSQLDataReader = null;
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				// The finally closes a reader left open when an exception skipped the normal
				// Close; a failure while closing is only logged.
				try{
				if(dataSQLDataReader != null)
				{
					dataSQLDataReader.Close();
					dataSQLDataReader = null;
				}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		/// <summary>
		/// Rebuilds gridXFile from every XMLUnit record ordered by Name. Each row stores the unit
		/// ID in the column-0 Tag, which SaveXMLUnit, RefreshXmlUnit and bDelete_Click rely on. A
		/// second pass fills each row's fallback-unit combo box. Finally the thumbnail and target
		/// add buttons are enabled according to whether any unit exists.
		/// </summary>
		public void LoadDataXMLUnit()
		{
			SqlDataReader dataSQLDataReader = null;
			string strSQL;
			int i=0;
			try
			{
				// CellValueChanged is detached while rows are filled, so loading values does not
				// run gridXFile_CellValueChanged. It is attached again at the end of the try
				// block.
				gridXFile.CellValueChanged -= new DataGridViewCellEventHandler(gridXFile_CellValueChanged);
				gridXFile.Rows.Clear();
				((DataGridViewComboBoxColumn)(gridXFile.Columns[3])).Items.Clear();
				((DataGridViewComboBoxColumn)(gridXFile.Columns[3])).Items.Add("SDTI");
				((DataGridViewComboBoxColumn)(gridXFile.Columns[3])).Items.Add("Hybrid");
				((DataGridViewComboBoxColumn)(gridXFile.Columns[3])).Items.Add("IP");
				((DataGridViewComboBoxColumn)(gridXFile.Columns[4])).ValueMember = "ID";
				((DataGridViewComboBoxColumn)(gridXFile.Columns[4])).DisplayMember = "Name";

				if(SqlConnectionOpened())
				{
					strSQL = "SELECT ID,Name,BackupPath,[Default],BackupUnitType,FallbackXFile,XMLFilePrefix, FunctClipBackup, FunctGrab, FunctPlaylistBackup,FunctStream,FunctXTGateway,DirectoryType,XFileAlive FROM XMLUnit ORDER BY Name";
					if(FreeSelect(ref dataSQLDataReader,strSQL) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
					{
						while(dataSQLDataReader.Read())
						{
							int iXMLUnitID = dataSQLDataReader.GetInt32(0);
							string sXMLUnitName;
							if(!dataSQLDataReader.IsDBNull(1))
								sXMLUnitName = dataSQLDataReader.GetString(1);
							else
								sXMLUnitName = "";

							string sXMLUnitBackup;
							if(!dataSQLDataReader.IsDBNull(2))
								sXMLUnitBackup = dataSQLDataReader.GetString(2);
							else
								sXMLUnitBackup = "";
                            
							// As in RefreshXmlUnit, a NULL or undefined directory type code shows
							// as SDTI, and a NULL XFileAlive shows as false.
							CIPRemoteConstants.XFileDirectoryType eDirType = CIPRemoteConstants.XFileDirectoryType.SDTI; 
							if (!dataSQLDataReader.IsDBNull(12))
							{
								byte iDirTypeCode = dataSQLDataReader.GetByte(12); 
								if (Enum.IsDefined(typeof(CIPRemoteConstants.XFileDirectoryType), iDirTypeCode))
								{
									eDirType = (CIPRemoteConstants.XFileDirectoryType)Enum.ToObject(typeof(CIPRemoteConstants.XFileDirectoryType), iDirTypeCode);
								}
							}
							bool isXfileAlive;
							if(!dataSQLDataReader.IsDBNull(13))
							{
								isXfileAlive = dataSQLDataReader.GetBoolean(13);
							}
							else
							{
								isXfileAlive = false;
							}
							
							
							// Rows are only appended after Clear, so the counter i always equals
							// the index of the row just added.
							gridXFile.Rows.Add();
							gridXFile[0,i].Value = sXMLUnitName;
							gridXFile[0,i].Tag = iXMLUnitID;
							gridXFile[1,i].Value = sXMLUnitBackup;
							gridXFile[2,i].Value = dataSQLDataReader.GetBoolean(3);
							// BackupUnitType 0 shows as "SDTI" and 1 as "Hybrid". Any other byte
							// shows as "IP"; SaveXMLUnit maps these strings back to 0, 1 and 2.
							if(dataSQLDataReader.GetByte(4) == 0)
								gridXFile[3,i].Value = "SDTI";
							else if(dataSQLDataReader.GetByte(4) == 1)
								gridXFile[3,i].Value = "Hybrid";
							else
								gridXFile[3,i].Value = "IP";

							// A NULL FallbackXFile is shown as -1, which matches the "N/A" item
							// added to every fallback combo box.
							if(!dataSQLDataReader.IsDBNull(5))
								gridXFile[4,i].Value = dataSQLDataReader.GetInt32(5);
							else 
								gridXFile[4,i].Value = -1;
							if(!dataSQLDataReader.IsDBNull(6))
								gridXFile[5,i].Value = dataSQLDataReader.GetString(6);
							else 
								gridXFile[5,i].Value = string.Empty;
							// Column 6 always shows the fixed label "View config".
							gridXFile[6,i].Value = "View config";
							gridXFile[7,i].Value = dataSQLDataReader.GetBoolean(7);
							gridXFile[8,i].Value = dataSQLDataReader.GetBoolean(8);
							gridXFile[9,i].Value = dataSQLDataReader.GetBoolean(9);
							gridXFile[10,i].Value = dataSQLDataReader.GetBoolean(10);
							gridXFile[11,i].Value = dataSQLDataReader.GetBoolean(11);
							gridXFile[12,i].Value = eDirType;
							gridXFile[13,i].Value = isXfileAlive;
							i++;
						}					
						dataSQLDataReader.Close();
						dataSQLDataReader = null;
					}
					// One query per row fills its fallback combo box with "N/A" followed by every
					// other unit. The row's own ID is excluded so a unit cannot be its own
					// fallback.
					for(int j=0; j<gridXFile.RowCount; j++)
					{
						((DataGridViewComboBoxCell)gridXFile[4,j]).Items.Add(new frmEditConfig.ForeignKeyObject(-1,"N/A"));
						strSQL = "SELECT ID, Name FROM XMLUnit WHERE ID != @1 ORDER BY Name";
						if(FreeSelect(ref dataSQLDataReader, strSQL, gridXFile[0,j].Tag) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
						{
							while(dataSQLDataReader.Read())
							{
								((DataGridViewComboBoxCell)gridXFile[4,j]).Items.Add(new frmEditConfig.ForeignKeyObject(dataSQLDataReader.GetInt32(0),dataSQLDataReader.GetString(1)));
							}
							dataSQLDataReader.Close();
							dataSQLDataReader = null;
						}
					}
				}
				if(gridXFile.RowCount > 0)
				{
					// The thumbnail add button needs at least one XML unit. The target add button
					// is also enabled with no units when the current target mode is XML.
					btnThumbnailsAdd.Enabled = true;
					btnTargetsAdd.Enabled = true;
				}
				else
				{
					btnThumbnailsAdd.Enabled = false;
					btnTargetsAdd.Enabled = (m_TargetMode == TargetsMode.XML);
				}
				gridXFile.CellValueChanged += new DataGridViewCellEventHandler(gridXFile_CellValueChanged);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}


		/// <summary>
		/// Writes gridXFile back to the database inside one ReadCommitted transaction. It first
		/// removes database units whose IDs no longer appear in the grid, then updates saved rows
		/// and inserts new ones. It returns true only after the commit; any failed statement rolls
		/// back, shows a message where one is given, and returns false.
		/// </summary>
		public bool SaveXMLUnit()
		{
			string strSQL;
			int XMLUnitID,iCurrentVersion;
			
			try
			{
				FreeBeginTransaction(System.Data.IsolationLevel.ReadCommitted);
				// The NOT IN list starts with -1 so it is never empty. Each saved row ID is
				// appended with a trailing comma, then the last character is dropped and ")"
				// added. For example, IDs 4 and 7 give "NOT IN(-1,4,7)", and with no saved rows
				// "NOT IN(-1," becomes "NOT IN(-1)".
				strSQL = "DELETE FROM XMLUnitSerialNum WHERE XMLUnitID NOT IN(-1," ;
				for(int i=0;i<gridXFile.RowCount;i++)
				{
					XMLUnitID = (int)gridXFile[0,i].Tag; 
					if(XMLUnitID!=-1)
					{
						strSQL=strSQL+XMLUnitID+",";
					}
				}
				strSQL=strSQL.Remove(strSQL.Length-1, 1)+")";
				// Serial-number links of removed units are deleted first and Storage references
				// are cleared next. Only then are the XMLUnit rows themselves deleted.
				if(FreeDelete(out iCurrentVersion, strSQL) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
				{
					TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,"Could not delete old XML Units - serial numbers" , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					FreeRollBackTransaction();
					return false;
				}

				// Storage rows that pointed at a removed unit are kept, with their XMLUnitID set
				// to NULL.
				strSQL = "UPDATE Storage SET XMLUnitID=null WHERE XMLUnitID NOT IN(-1," ;
				for(int i=0;i<gridXFile.RowCount;i++)
				{
					XMLUnitID = (int)gridXFile[0,i].Tag; 
					if(XMLUnitID!=-1)
					{
						strSQL=strSQL+XMLUnitID+",";
					}
				}
				strSQL=strSQL.Remove(strSQL.Length-1, 1)+")";
				if(FreeUpdate(out iCurrentVersion, strSQL) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
				{
					TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,"Could not delete old XML Units" , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					FreeRollBackTransaction();
					return false;
				}
				strSQL = "DELETE FROM XMLUnit WHERE ID NOT IN(-1,";
				for(int i=0;i<gridXFile.RowCount;i++)
				{
					XMLUnitID = (int)gridXFile[0,i].Tag; 
					if(XMLUnitID!=-1)
					{
						strSQL=strSQL+XMLUnitID+",";
					}
				}
				strSQL=strSQL.Remove(strSQL.Length-1, 1)+")";
				if(FreeDelete(out iCurrentVersion, strSQL) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
				{
					TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,"Could not delete old XML Units" , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					FreeRollBackTransaction();
					return false;
				}
				string strValue;
				// Backup paths are trimmed and given a trailing backslash unless empty, and
				// written back into the grid so the update below uses the normalised value. For
				// example, " D:\Backup " becomes "D:\Backup\". A null cell makes Trim throw, which
				// rolls the whole save back.
				for(int i=0;i<gridXFile.RowCount;i++)
				{
					strValue = (string)gridXFile[1,i].Value;
					strValue = strValue.Trim();
					if(strValue != string.Empty && !strValue.EndsWith("\\"))
					{
						strValue = strValue + "\\";
					}
					gridXFile[1,i].Value = strValue;
				}
				string strBackup,strUnitType,strDefault,strFallbackXFile;
				byte unitType;

				for(int i=0;i<gridXFile.RowCount;i++)
				{
					XMLUnitID = (int)gridXFile[0,i].Tag; 
					// An empty or null Default cell converts to "" and is saved as false.
					strDefault = Convert.ToString(gridXFile[2,i].Value);
					bool bDefault;
					if(strDefault !="" && Convert.ToBoolean(strDefault)) 
						bDefault = true;
					else 
						bDefault = false;

					strUnitType= Convert.ToString(gridXFile[3,i].Value);
					// This reverses the mapping in LoadDataXMLUnit. An unrecognised string is
					// logged and saved as 0.
					switch(strUnitType)
					{
						case "SDTI":
							unitType = 0;
							break;
						case "Hybrid":
							unitType = 1;
							break;
						case "IP":
							unitType = 2;
							break;
						default:
							unitType = 0;
							Log.CLog.Log.AddError(m_LogType,string.Format("Unknown UnitType:{0}",strUnitType));
							break;
					}

					// The chosen fallback unit is kept only if another row of the grid carries
					// that ID; otherwise it becomes -1, which is saved as NULL. For example, if
					// the row points at unit 7 and unit 7's row was deleted, the loop reaches
					// RowCount and the fallback is cleared.
					int iSelectedXMLUnitID = -1;
					if(gridXFile[4,i].Value != null)
					{
						iSelectedXMLUnitID = (int)gridXFile[4,i].Value;
						int j=0;
						for(;j<gridXFile.RowCount;j++)
						{
							if(j != i && ((int)gridXFile[0,j].Tag == iSelectedXMLUnitID))
							{
								break;
							}
						}
						if(j == gridXFile.RowCount)
						{
							iSelectedXMLUnitID = -1;
						}
					}
					else
						iSelectedXMLUnitID = -1;



					// The column-5 text, trimmed, is the value stored in XMLFilePrefix; a null
					// cell is stored as an empty string.
					strFallbackXFile = string.Empty;
					if((string)gridXFile[5,i].Value!=null)
					{
						strFallbackXFile = (string)gridXFile[5,i].Value;
						if (strFallbackXFile.Length > 0)
							strFallbackXFile = strFallbackXFile.Trim();
					}

					// Rows tagged -1 were created by bNew_Click and are inserted; every other row
					// updates its existing record by ID.
					if(XMLUnitID!=-1)
					{
						strSQL="UPDATE XMLUnit SET Name=@2, BackupPath=@3, [Default]=@4,BackupUnitType=@5,FallbackXFile=@6,XMLFilePrefix=@7  WHERE ID=@1";

						if(FreeUpdate(out iCurrentVersion, strSQL,XMLUnitID,(string)gridXFile[0,i].Value,(string)gridXFile[1,i].Value, bDefault, unitType, iSelectedXMLUnitID>-1?(object)iSelectedXMLUnitID:(object)null,strFallbackXFile) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
						{
							FreeRollBackTransaction();
							TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,"Could not update Backup Unit" , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}
					}
					else
					{
						strSQL = "INSERT INTO XMLUnit (Name,BackupPath,[Default],BackupUnitType,FallbackXFile,XMLFilePrefix) VALUES(@1,@2,@3,@4,@5,@6)";
						if(FreeInsert(out iCurrentVersion, strSQL,(string)gridXFile[0,i].Value,(string)gridXFile[1,i].Value, bDefault, unitType, iSelectedXMLUnitID>-1?(object)iSelectedXMLUnitID:(object)null,strFallbackXFile) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
						{
							FreeRollBackTransaction();
							TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,"Could not Insert  Backup Unit" , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}
						XMLUnitID=iCurrentVersion;
					}
				}
				// The commit runs only after every row has been written, so a failure on any row
				// leaves the database as it was before the call.
				FreeCommitTransaction();
			}
			catch (Exception ex)
			{
				FreeRollBackTransaction();
				Log.CLog.Log.AddException(m_LogType, ex);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Appends an unsaved row to gridXFile with default values and a Tag of -1, then fills its
		/// fallback combo box and moves the selection to the new row. Nothing reaches the database
		/// until SaveXMLUnit runs.
		/// </summary>
		private void bNew_Click(object sender, System.EventArgs e)
		{
			SqlDataReader dataSQLDataReader = null;
			try
			{
				gridXFile.Rows.Add();
				gridXFile[0,gridXFile.RowCount-1].Tag = -1;
				gridXFile[0,gridXFile.RowCount-1].Value = "";
				gridXFile[1,gridXFile.RowCount-1].Value = "";
				gridXFile[2,gridXFile.RowCount-1].Value = false;
				gridXFile[3,gridXFile.RowCount-1].Value = "IP";
				gridXFile[5,gridXFile.RowCount-1].Value = string.Empty;
				gridXFile[6,gridXFile.RowCount-1].Value = "View config";
				gridXFile[7,gridXFile.RowCount-1].Value = false;
				gridXFile[8,gridXFile.RowCount-1].Value = false;
				gridXFile[9,gridXFile.RowCount-1].Value = false;
				gridXFile[10,gridXFile.RowCount-1].Value = false;
				gridXFile[11,gridXFile.RowCount-1].Value = false;
				gridXFile[12,gridXFile.RowCount-1].Value = CIPRemoteConstants.XFileDirectoryType.SDTI;
				gridXFile[13,gridXFile.RowCount-1].Value = false;

				// Any items already in the new row's fallback cell are cleared first, so the list
				// holds only the "N/A" entry and the query results below.
				if(((DataGridViewComboBoxCell)gridXFile[4,gridXFile.RowCount-1]).Items.Count>0)
				{
					((DataGridViewComboBoxCell)gridXFile[4,gridXFile.RowCount-1]).Items.Clear();
				}
				((DataGridViewComboBoxCell)gridXFile[4,gridXFile.RowCount-1]).Items.Add(new frmEditConfig.ForeignKeyObject(-1,"N/A"));
				// The fallback candidates come from the database, not the grid. Only stored units
				// with a non-empty BackupPath are listed, so other unsaved rows are not offered.
				string strSQL = "SELECT ID, Name FROM XMLUnit WHERE BackupPath !=''" + "ORDER BY Name";
				if(FreeSelect(ref dataSQLDataReader,strSQL) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
				{
					while(dataSQLDataReader.Read())
					{
						((DataGridViewComboBoxCell)gridXFile[4,gridXFile.RowCount-1]).Items.Add(new frmEditConfig.ForeignKeyObject(dataSQLDataReader.GetInt32(0),dataSQLDataReader.GetString(1)));
					}
					dataSQLDataReader.Close();
					dataSQLDataReader = null;
				}
				// After scrolling to the new row, Validate is called to validate the control that
				// currently has focus.
				SetFocusOnLastLine(gridXFile,0);
				this.Validate();
			}
			catch (Exception ex)
			{
				TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,"Error\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if(dataSQLDataReader!=null)
				{
					dataSQLDataReader.Close();
					dataSQLDataReader = null;
				}
			}
		}
		/// <summary>
		/// Scrolls _grid to its last row, clears the current selection and selects the cell in
		/// column _col of that row if it is visible. An empty grid is left unchanged.
		/// </summary>
		private void SetFocusOnLastLine(DataGridView _grid, int _col)
		{
			try
			{
				if(_grid.Rows.Count > 0)
				{
					_grid.FirstDisplayedScrollingRowIndex = _grid.RowCount - 1;
					if(_grid.SelectedCells.Count > 0)
					{
						// Cells are deselected from the end backwards, because each deselection
						// removes the cell from SelectedCells and would shift the indices of the
						// cells after it.
						for(int i=_grid.SelectedCells.Count - 1; i>=0; i--)
						{
							_grid.SelectedCells[i].Selected = false;
						}
					}
                
					if(_grid.Rows[_grid.RowCount - 1].Cells[_col].Visible)
					{
						_grid.Rows[_grid.RowCount - 1].Cells[_col].Selected = true;
					}
				}
			}
			catch (Exception ex)
			{
				TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,"Error\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// After a Yes confirmation, removes the selected XML-unit rows from the grid. Targets and
		/// nearline routings that referred to those units are first repointed in the in-memory
		/// DataViews. The database records are removed only later, when SaveXMLUnit finds their IDs
		/// missing from the grid.
		/// </summary>
		private void bDelete_Click(object sender, System.EventArgs e)
		{
			SqlDataReader dataSQLDataReader = null;
			try
			{
				if(gridXFile.SelectedRows.Count > 0)
				{
					int iXMLUnitID;
					string strXMLUnitName = "";

					if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,"All targets associated to the XML Units selected will be reset to '" + DEFAULTXMLUNIT + "'","Warning",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Warning)==DialogResult.Yes)
					{
						// Targets are repointed before any row is removed, because removing rows
						// would change SelectedRows while this loop reads it.
						for (int i = 0; i < gridXFile.SelectedRows.Count; i++)
						{
							// Reads each selected row in turn.
							iXMLUnitID = (int)gridXFile.SelectedRows[i].Cells[0].Tag;
							strXMLUnitName = (string)gridXFile.SelectedRows[i].Cells[0].Value;
							//Move alerts to default unit backup
							DataView dvAlert = m_DataViewTargets[(int)TargetsMode.Alerts];
							// Alert, email, paging and SMS targets keep the unit ID in column 4,
							// while notification and FTP targets keep it in column 9. Each match
							// is set to -2, the value used for the default unit named in the
							// warning.
							for(int j=0;j<dvAlert.Count;j++)
							{
								if((int)dvAlert[j][4] == iXMLUnitID)
									dvAlert[j][4]= -2;
							}

							//Move emails to default unit backup
							DataView dvEmail = m_DataViewTargets[(int)TargetsMode.Emails];
							for(int j=0;j<dvEmail.Count;j++)
							{
								if((int)dvEmail[j][4] == iXMLUnitID)
									dvEmail[j][4]= -2;
							}
							
							//Move Notif to default unit backup
							DataView dvNotif = m_DataViewTargets[(int)TargetsMode.Notifications];
							for(int j=0;j<dvNotif.Count;j++)
							{
								if((int)dvNotif[j][9] == iXMLUnitID)
									dvNotif[j][9]= -2;
							}

							//Move Paging to default unit backup
							DataView dvPaging = m_DataViewTargets[(int)TargetsMode.Paging];
							for(int j=0;j<dvPaging.Count;j++)
							{
								if((int)dvPaging[j][4] == iXMLUnitID)
									dvPaging[j][4]= -2;
							}

							//Move SMS to default unit backup
							DataView dvSMS = m_DataViewTargets[(int)TargetsMode.SMS];
							for(int j=0;j<dvSMS.Count;j++)
							{
								if((int)dvSMS[j][4] == iXMLUnitID)
									dvSMS[j][4]= -2;
							}

							//Move FTP to default unit backup
							DataView dvFTP = m_DataViewTargets[(int)TargetsMode.FTP];
							for(int j=0;j<dvFTP.Count;j++)
							{
								if((int)dvFTP[j][9] == iXMLUnitID)
									dvFTP[j][9]= -2;
							}
							
							//Reset nearline routing to no backup unit
							DataView dvRouting = m_DataViewNearLine;
							// Nearline routings keep the unit ID in column 6 and are set to -1
							// rather than -2, leaving them with no backup unit.
							for(int j=0;j<dvRouting.Count;j++)
							{
								if((int)dvRouting[j][6] == iXMLUnitID)
									dvRouting[j][6]= -1;
							}
							((DataGridViewComboBoxColumn)gridTargets.Columns[(int)Columns.OutputTargets]).Items.Remove(new frmEditConfig.ForeignKeyObject(iXMLUnitID,strXMLUnitName));

						}

						// Always removing SelectedRows[0] empties the selection one row at a time,
						// however many rows were selected.
						while (gridXFile.SelectedRows.Count > 0)
							gridXFile.Rows.Remove(gridXFile.SelectedRows[0]);
						// With the last unit gone, target adding stays possible only in XML target
						// mode. The delete button is disabled because no row remains selected.
						btnTargetsAdd.Enabled = (gridXFile.RowCount > 0 || m_TargetMode == TargetsMode.XML);
						btnXMLUnitDelete.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,"Error\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				if(dataSQLDataReader!=null)
				{
					dataSQLDataReader.Close();
					dataSQLDataReader = null;
				}
			}
		}
		#endregion

	}
}
