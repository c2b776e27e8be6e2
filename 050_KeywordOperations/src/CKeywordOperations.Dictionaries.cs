/*
 * Keyword dictionaries and the queries around them, reached through the shared database connection
 * in m_DB_Connection and logged to m_LogType. Dictionaries are created, updated, locked, unlocked,
 * deleted and loaded as trees of keyword nodes, with dialog-driven wrappers that show a form and
 * then call the plain database methods. Each successful change calls LaunchDictonaryUpdated or
 * LaunchDictonaryDeleted, and remote notifications come back through Event_IpClientKeywordNotify,
 * which re-raises them as typed events. Methods report a TorvoLinCode instead of throwing: NOT_OK
 * is the starting value, and exceptions are logged and swallowed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using CIpRemoteDb;
using CLog = Log.CLog;
using CAVSP;
using ErrorManager;
using PlayerControler;
using LanlaVo;
using JallaDex;
using ScreenManager;

namespace KeywordOperations
{
	public partial class CKeywordOperations
	{
		#region Events right
		/// <summary>
		/// Routes a remote keyword notification to the matching event by its command code. In every
		/// case the payload is read as element 0 of the object array found at index 1 of
		/// objParameters. It is an int id for dictionaries and grids, and a Keyword object for
		/// keyword updates. A command not listed here is ignored. A cast that fails, including the
		/// cast of e itself, is caught below and only logged, so no event fires for that
		/// notification.
		/// </summary>
		internal void Event_IpClientKeywordNotify( object sender, EventArgs e )
		{
			try 
			{
				RenlaNix.CEventData torbetorEvent = (RenlaNix.CEventData)e;
				if (torbetorEvent.intCommande == (int)IpClientKeywordNotify.CMD_DICTIONARY_DELETED_V1)
				{
					int dictId = (int)((object[])((object[])torbetorEvent.objParameters)[1])[0];
					// Raised only when a handler is attached; with no subscribers the notification
					// is dropped.
					if(Event_DictionaryDeleted != null)
						Event_DictionaryDeleted(dictId);
				}
				// if update dictionary
				else if (torbetorEvent.intCommande == (int)IpClientKeywordNotify.CMD_DICTIONARY_UPDATED_V1)
				{
					int dictId = (int)((object[])((object[])torbetorEvent.objParameters)[1])[0];
					if(Event_DictionaryUpdated != null)
						Event_DictionaryUpdated(dictId);
				}

				// if delete keyword grid
				else if (torbetorEvent.intCommande == (int)IpClientKeywordNotify.CMD_KEYWORDGRID_DELETED_V1)
				{
					int gridID = (int)((object[])((object[])torbetorEvent.objParameters)[1])[0];
					if(Event_KeywordGridDeleted != null)
						Event_KeywordGridDeleted(gridID);
				}
					// if update keyword grid
				else if (torbetorEvent.intCommande == (int)IpClientKeywordNotify.CMD_KEYWORDGRID_UPDATED_V1)
				{
					int gridID = (int)((object[])((object[])torbetorEvent.objParameters)[1])[0];
					if(Event_KeywordGridUpdated != null)
						Event_KeywordGridUpdated(gridID);
				}
					//if rename keyword grid
				else if (torbetorEvent.intCommande == (int)IpClientKeywordNotify.CMD_KEYWORDGRID_RENAMED_V1)
				{
					int gridID = (int)((object[])((object[])torbetorEvent.objParameters)[1])[0];
					if(Event_KeywordGridRenamed != null)
						Event_KeywordGridRenamed(gridID);
				}
                    // if keyword updated
                else if (torbetorEvent.intCommande == (int)IpClientKeywordNotify.CMD_KEYWORD_UPDATED_V1)
                {
                    IpdDataObject.Keyword kw = (IpdDataObject.Keyword)((object[])((object[])torbetorEvent.objParameters)[1])[0];
                    if(Event_KeywordUpdated != null)
                        Event_KeywordUpdated(kw);
                }
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		#region Fonctionalities for check keyword grid or dictionary use
		/// <summary>
		/// Lists the distinct dictionary (KeywordTree) ids whose elements refer to the keyword. An
		/// empty list comes back both when no dictionary uses it and when the query fails, so the
		/// caller cannot tell the two apart.
		/// </summary>
		private List<int> GetDictionariesUsingKeyword(int _KeywordID)
		{
			List<int> allIDDico = new List<int>();
			SqlDataReader SQLDr=null;

			try
			{
				string	strQuery = "SELECT DISTINCT KeywordTreeID FROM KeywordTreeElem WHERE KWID=@1";
				if (m_DB_Connection.pIpRemoteDb.Select(ref SQLDr, strQuery,new object [] {_KeywordID}) ==(int) TorvoLinReturnCode.General.Default.OK) 
				{
					while(SQLDr.Read())
					{
						allIDDico.Add(SQLDr.GetInt32(0));
					}
					
					// Closing and nulling the reader on the normal path is what lets the check
					// after the catch tell a reader left open by an exception.
					SQLDr.Close();
					SQLDr=null;
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

			// Reached with a live reader only when Read or GetInt32 threw after Select had opened
			// it; the reader is closed here so the connection is not left busy.
			if (SQLDr !=null)
			{
				CLog.Log.AddError(m_LogType, "GetDictionariesUsingKeyword : DataReader was still opened!! It has been closed.");
				SQLDr.Close();
				SQLDr=null;
			}
			return allIDDico;
		}

		/// <summary>
		/// Returns the distinct keyword grid ids that hold the keyword in any of their tabs, going
		/// from KeywordGridElem through KeywordGridTab to KWGridID. An empty list means no use or a
		/// failed query.
		/// </summary>
		private List<int> GetKeywordGridUsingKeyword(int _KeywordID)
		{

			List<int> allIDGrid = new List<int>();
			SqlDataReader SQLDr=null;

			// This check sits outside the try, so an id below 2 (for example 1 or 0) throws to the
			// caller instead of being logged.
			if(_KeywordID <2)
				throw new ApplicationException("_keywordID worths " +
					_KeywordID.ToString() + "in func private List<int> GetKeywordGridUsingKeyword(int _KeywordID)");

			try
			{

				string	strQuery = "SELECT DISTINCT KWGridID FROM KeywordGridTab ";
				strQuery += "WHERE ID IN( ";
				strQuery += "SELECT TabID FROM KeywordGridElem ";
				strQuery += "WHERE KWID = @1)";


				if (m_DB_Connection.pIpRemoteDb.Select(ref SQLDr, strQuery, new object[] {_KeywordID}) ==(int) TorvoLinReturnCode.General.Default.OK) 
				{
					while(SQLDr.Read())
					{
						allIDGrid.Add(SQLDr.GetInt32(0));
					}
				
					SQLDr.Close();
					SQLDr=null;
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

			// Closes a reader left open by an exception in the read loop; unlike
			// GetDictionariesUsingKeyword, no error is logged here.
			if (SQLDr !=null)
			{
				SQLDr.Close();
				SQLDr=null;
			}
			return allIDGrid;
		}
		#endregion

		#region Management of dictionaries
		/// <summary>
		/// Shows frmDictionary over a new CDictionary filled with the trimmed name and the
		/// description, then creates the dictionary from the values the dialog left in that object.
		/// A dialog result other than OK gives CANCELLED and leaves _dictID at -1.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CreateDictionaryWithForm(Form _form, string _name, string _description, out int _dictID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RetVal = TorvoLinReturnCode.General.Default.NOT_OK;
			_dictID = -1;
			
			try
			{
				CDictionary	newDictionary = new CDictionary(); 
				newDictionary.Name = _name.Trim();
				newDictionary.Description = _description;
				frmDictionary wndNewDictionary = new frmDictionary(newDictionary);
				ScreenManager.ScreenManager.SetFormLocation(wndNewDictionary, _form);

				DialogResult result = wndNewDictionary.ShowDialog(_form);
				if(result == DialogResult.OK)
				{
					// Validation and trimming happen again in CreateDictionary, so values edited
					// in the dialog are checked the same way as direct calls.
					RetVal = CreateDictionary(newDictionary.Name, newDictionary.Description, out _dictID);
				}
				else
				{
					RetVal = TorvoLinReturnCode.General.Default.CANCELLED;	
				}

				wndNewDictionary.Dispose();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			
			return RetVal;
		}

		/// <summary>
		/// Inserts the KeywordTree row, then a KeywordTreeAccess row that makes the current user
		/// its owner (IsProprio true). The new id is returned through _dictID, which stays -1 on
		/// any early failure.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CreateDictionary(string _name, string _description, out int _dictID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RetVal = TorvoLinReturnCode.General.Default.NOT_OK;
			_dictID = -1;

			try
			{
				// Trimming comes before the length test. For example, "  Sports  " becomes
				// "Sports" (6 characters, accepted), while a name of only spaces becomes empty and
				// is rejected with NOT_OK. A null name or description throws and ends up logged as
				// NOT_OK.
				_name = _name.Trim(); 
				// check for a valid name ( 0 < length <= 24 ) and a valid desc ( Length <= 128 )
				if (_name.Length == 0 || _name.Length > 24 || _description.Length > 128)
				{
					RetVal = TorvoLinReturnCode.General.Default.NOT_OK;
				}
				else if (CheckConnectionDB())
				{
					// ok we create the dictionary
					string strQuery = "INSERT INTO KeywordTree(Name,Description) VALUES (@1, @2)";
					RetVal = m_DB_Connection.pIpRemoteDb.Insert(out _dictID,strQuery, new object [] {_name, _description}); 

					if (RetVal != (int)TorvoLinReturnCode.General.Default.OK && RetVal != (int)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
					{
						string strError = "Cannot insert the Dictionary '" + _name + "' in the database. (Error:" + RetVal.ToString() + ")";
						CLog.Log.AddError(m_LogType, "CreateDictionary - Database error : " + strError);
					} 
					else
					{
						// The access row uses the id just returned by the first insert. RetVal is
						// overwritten with this second result, so it alone decides the
						// notification below.
						strQuery = "INSERT INTO KeywordTreeAccess (UserID, KeywordTreeID, IsProprio) VALUES (@1,@2,@3)";
						int insertedID;
						RetVal = m_DB_Connection.pIpRemoteDb.Insert(out insertedID, strQuery, new object[] {UserManager.CUserManager.UserManager.UserID, _dictID, true});
					
						if (RetVal != (int)TorvoLinReturnCode.General.Default.OK)
						{
							if (RetVal != (int)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY) 
							{
								string strError = "Cannot insert the Dictionary '" + _name + "' rights in the database. (Error:" + RetVal.ToString() + ")";
								CLog.Log.AddError(m_LogType, "CreateDictionary - Database error : " + strError);
							}
						} 
					}					
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

			// The update notification is sent only when the whole sequence ends with OK and a real
			// id came back.
			if ((RetVal == (int)TorvoLinReturnCode.General.Default.OK) && _dictID > 0)
			{
				LaunchDictonaryUpdated(_dictID);
			}

			return RetVal;
		}

		/// <summary>
		/// Lets the user edit _updDictionary in frmDictionary and then saves its ID, Name and
		/// Description. The dialog works on the caller's object, so the caller sees the edited
		/// values even when the save fails.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateDictionaryWithForm(Form _form, CDictionary _updDictionary)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RetVal = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				frmDictionary wndNewDictionary = new frmDictionary(_updDictionary);
				ScreenManager.ScreenManager.SetFormLocation(wndNewDictionary, _form);

				DialogResult result = wndNewDictionary.ShowDialog(_form);
				if(result == DialogResult.OK)
				{
					// update dictionary 
					RetVal = UpdateDictionary(_updDictionary.ID, _updDictionary.Name, _updDictionary.Description);
				}
				else
				{
					RetVal = TorvoLinReturnCode.General.Default.CANCELLED;	
				}

				wndNewDictionary.Dispose();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

			return RetVal;
		}

		/// <summary>
		/// Rewrites the name and description of an existing dictionary under the same limits as
		/// CreateDictionary: a trimmed name of 1 to 24 characters, a description of at most 128,
		/// and an id above zero.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateDictionary(int _dictID, string _name, string _description)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RetVal = TorvoLinReturnCode.General.Default.NOT_OK;
			
			try
			{
				_name = _name.Trim(); 
				// check for a valid name ( 0 < length <= 24 ) and a valid desc ( Length <= 128 )
				if (_dictID <= 0 || _name.Length == 0 || _name.Length > 24 || _description.Length > 128)
				{
					RetVal = TorvoLinReturnCode.General.Default.NOT_OK;
				}
				else if (CheckConnectionDB())
				{
					int updatedRows = -1;
					string strQuery = "UPDATE KeywordTree SET Name = @1, Description = @2 WHERE ID = @3";
					RetVal = m_DB_Connection.pIpRemoteDb.Update(out updatedRows, strQuery, new object [] {_name, _description, _dictID}); 
					
					// OK and the duplicate-key code are both treated as success here, and both
					// send the update notification.
					if (RetVal != (int)TorvoLinReturnCode.General.Default.OK && RetVal != (int)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
					{
						string strError = "Cannot update the Dictionary '" + _name + "' in the database. (Error:" + RetVal.ToString() + ")";
						CLog.Log.AddError(m_LogType, "UpdateDictionary - Database error : " + strError);
					} 
					else
					{
						LaunchDictonaryUpdated(_dictID);
						
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

			return RetVal;
		}

		/// <summary>
		/// Marks the dictionary as locked by storing _userID in KeywordTree.LockedBy. No check is
		/// made for an existing lock, so a later call overwrites the earlier holder.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LockDictionary(int _dictID, int _userID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RetVal = TorvoLinReturnCode.General.Default.NOT_OK;
			
			try
			{
				if (_userID <= 0 || _dictID <= 0)
				{
					RetVal = TorvoLinReturnCode.General.Default.NOT_OK;
				}
				else if (CheckConnectionDB())
				{
					int updatedRows = -1;
					string strQuery = "UPDATE KeywordTree SET LockedBy = @1 WHERE ID = @2";
					RetVal = m_DB_Connection.pIpRemoteDb.Update(out updatedRows, strQuery, new object [] {_userID, _dictID}); 
					
					// As in UpdateDictionary, OK and the duplicate-key code both count as success
					// and notify listeners of the change.
					if (RetVal != (int)TorvoLinReturnCode.General.Default.OK && RetVal != (int)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
					{
						string strError = "Cannot lock the Dictionary in the database. (Error:" + RetVal.ToString() + ")";
						CLog.Log.AddError(m_LogType, "LockDictionary - Database error : " + strError);
					} 
					else
					{
						LaunchDictonaryUpdated(_dictID);				
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

			return RetVal;
		}

		/// <summary>
		/// Clears LockedBy for the dictionary. With an id of zero or less, or no connection,
		/// nothing runs and NOT_OK is returned.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UnlockDictionary(int _dictID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RetVal = TorvoLinReturnCode.General.Default.NOT_OK;
			try
			{
				if (_dictID > 0 && CheckConnectionDB())
				{
					int updatedRows = -1;
					string strQuery = "UPDATE KeywordTree SET LockedBy = NULL WHERE ID = @1";
					RetVal = m_DB_Connection.pIpRemoteDb.Update(out updatedRows, strQuery, new object [] {_dictID}); 
					
					if (RetVal != (int)TorvoLinReturnCode.General.Default.OK && RetVal != (int)TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
					{
						string strError = "Cannot lock the Dictionary in the database. (Error:" + RetVal.ToString() + ")";
						CLog.Log.AddError(m_LogType, "LockDictionary - Database error : " + strError);
					} 
					else
					{
						LaunchDictonaryUpdated(_dictID);
						
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

			return RetVal;
		}

		/// <summary>
		/// Removes a dictionary in three steps: access rights, then tree elements, then the
		/// KeywordTree row. Each step runs only when the one before returned OK. Rows that refer to
		/// the dictionary go before the dictionary row itself, and a failure stops the chain with
		/// the later tables left as they are.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteDictionary(int _dictID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RetVal = TorvoLinReturnCode.General.Default.NOT_OK;
			
			try
			{
				if (_dictID > 0 && CheckConnectionDB())
				{
					int updatedRows = -1;

					string strQuery = "";
					
					// delete dictionary rights
					strQuery = "DELETE FROM KeywordTreeAccess WHERE KeywordTreeID = @1";
					RetVal = m_DB_Connection.pIpRemoteDb.Delete(out updatedRows, strQuery, new object[] { _dictID});
					if (RetVal == (int)TorvoLinReturnCode.General.Default.OK)
					{
						// delete dictionary items
						strQuery = "DELETE FROM KeywordTreeElem WHERE KeywordTreeID = @1";
						RetVal = m_DB_Connection.pIpRemoteDb.Delete(out updatedRows, strQuery, new object[] { _dictID});

						if (RetVal == (int)TorvoLinReturnCode.General.Default.OK)
						{
							// delete dictionary		
							strQuery = "DELETE FROM KeywordTree WHERE ID = @1";
							RetVal = m_DB_Connection.pIpRemoteDb.Delete(out updatedRows, strQuery, new object[] { _dictID});

							if (RetVal != (int)TorvoLinReturnCode.General.Default.OK)
							{
								string strError = "Cannot delete the Dictionary from the database. (Error:" + RetVal.ToString() + ")";
								CLog.Log.AddError(m_LogType, "DeleteDictionary - Database error : " + strError);
							} 
							else
							{
								// Users whose last opened dictionary was this one are reset to -1.
								// RetVal becomes the result of this update, but the deleted
								// notification is sent whatever that result is.
								strQuery = "UPDATE UserParams SET LatestDico = -1 WHERE LatestDico = @1";
								RetVal = m_DB_Connection.pIpRemoteDb.Update(out updatedRows, strQuery, new object[] { _dictID});

								LaunchDictonaryDeleted(_dictID);								
							}
						}
						else
						{
							string strError = "Cannot delete the Dictionary items from the database. (Error:" + RetVal.ToString() + ")";
							CLog.Log.AddError(m_LogType, "DeleteDictionary - Database error : " + strError);
						}

					} 
					else
					{
						string strError = "Cannot delete the Dictionary rights from the database. (Error:" + RetVal.ToString() + ")";
						CLog.Log.AddError(m_LogType, "DeleteDictionary - Database error : " + strError);
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return RetVal;
		}
		

		/// <summary>
		/// Fills _Dictionary from the KeywordTree row and then loads its whole node tree into
		/// _Dictionary.Items. On success it also records the id as the current user's
		/// LatestDictionaryID. The object is reset and its ID set before the query, so on failure
		/// it holds only that id and whatever was read.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LoadDictionary(int _id, CDictionary _Dictionary)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RetVal = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				// Check that the Connection to the DB is OK
				if (CheckConnectionDB() && _id > 0)
				{
					string strQuery = "";
					SqlDataReader SQLDr = null;

					try
					{
						_Dictionary.Reset();
						_Dictionary.ID = _id;
						
						strQuery = "SELECT Name,Description,Date,LockedBy FROM KeywordTree WHERE ID = @1";
						if (m_DB_Connection.pIpRemoteDb.Select(ref SQLDr, strQuery, new object [] {_id}) ==(int) TorvoLinReturnCode.General.Default.OK) 
						{
							if (SQLDr.Read())
							{
								_Dictionary.Name = SQLDr.GetString(0).Trim();
								_Dictionary.Description  = SQLDr.GetString(1).Trim();
								_Dictionary.Date		 = SQLDr.GetDateTime(2);
								// LockedByUserID is assigned only when the column is not NULL. An
								// unlocked dictionary keeps the value that Reset left.
								if (!SQLDr.IsDBNull(3)) 
								{
									_Dictionary.LockedByUserID = SQLDr.GetInt32(3);
								}
								RetVal = TorvoLinReturnCode.General.Default.OK;

								UserManager.CUserManager.UserManager.LatestDictionaryID = _id;
							}
							else
							{
								CLog.Log.AddError(m_LogType, "LoadDictionary - Query '"+ strQuery +"' returned no row for ID:" + _id);
							}
							SQLDr.Close();
							SQLDr=null;
						}

						// This runs only when the header row was found; its result then decides
						// RetVal.
						if (RetVal == TorvoLinReturnCode.General.Default.OK)
						{
							RetVal = LoadDictionaryLevel(_Dictionary.ID, -1,ref _Dictionary.Items);
						}
					}
					catch (Exception ex)
					{
						CLog.Log.AddException(m_LogType, ex);
					}

					// A reader still set here was opened before an exception, for example from
					// GetString on a NULL Name or Description, and is closed so the connection is
					// not left busy.
					if (SQLDr != null)
					{
						CLog.Log.AddError(m_LogType, "LoadDictionary - DataReader was still opened!! It has been closed.");
						SQLDr.Close();
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return RetVal;
		}

		/// <summary>
		/// Loads one level of the tree: the elements of _DictID whose parent is _nodeID, in Pos
		/// order, joined to their keyword rows. It then recurses into each of them. A _nodeID of -1
		/// selects the root elements, where ParentNodeID IS NULL, and these roots get -1 as their
		/// ParentNodeID.
		/// </summary>
		private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LoadDictionaryLevel(int _DictID, int _nodeID, ref CDictionaryItem[] _items)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RetVal = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				// Check that the Connection to the DB is OK
				if (CheckConnectionDB() && _DictID > 0)
				{
					ArrayList allLoadedItems = new ArrayList();
					string strQuery = "";
					SqlDataReader SQLDr = null;

					try
					{
						TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode selectRetVal = TorvoLinReturnCode.General.Default.NOT_OK;

						if (_nodeID == -1)
						{
							strQuery  = "SELECT KeywordTreeElem.NodeID, KeywordTreeElem.Pos, KeywordTreeElem.KWID, KeyWord.[Value], KeyWord.Type ";
							strQuery += "FROM KeywordTreeElem INNER JOIN KeyWord ON KeywordTreeElem.KWID = KeyWord.ID ";
							strQuery += "WHERE (KeywordTreeElem.KeywordTreeID = @1) AND (KeywordTreeElem.ParentNodeID IS NULL)";
							strQuery += "ORDER BY KeywordTreeElem.Pos";
							selectRetVal = m_DB_Connection.pIpRemoteDb.Select(ref SQLDr, strQuery, new object[] { _DictID});
						}
						else
						{
							strQuery  = "SELECT KeywordTreeElem.NodeID, KeywordTreeElem.Pos, KeywordTreeElem.KWID, KeyWord.[Value], KeyWord.Type ";
							strQuery += "FROM KeywordTreeElem INNER JOIN KeyWord ON KeywordTreeElem.KWID = KeyWord.ID ";
							strQuery += "WHERE (KeywordTreeElem.KeywordTreeID = @1) AND (KeywordTreeElem.ParentNodeID = @2) "; 
							strQuery += "ORDER BY KeywordTreeElem.Pos";
							selectRetVal = m_DB_Connection.pIpRemoteDb.Select(ref SQLDr, strQuery, new object[] { _DictID, _nodeID});
						}
						if (selectRetVal ==(int) TorvoLinReturnCode.General.Default.OK) 
						{
							while (SQLDr.Read())
							{
								CDictionaryItem newItem = new CDictionaryItem();
								newItem.DictID = _DictID;
								if (!SQLDr.IsDBNull(0)) {newItem.NodeID						= SQLDr.GetInt32(0);}
								if (!SQLDr.IsDBNull(1)) {newItem.Position					= SQLDr.GetInt32(1);}
								if (!SQLDr.IsDBNull(2)) {newItem.KeywordData.PK				= SQLDr.GetInt32(2);}
								if (!SQLDr.IsDBNull(3)) {newItem.KeywordData.Value			= SQLDr.GetString(3).Trim();}
								if (!SQLDr.IsDBNull(4)) {newItem.KeywordData.Type				= SQLDr.GetByte(4);}
								newItem.ParentNodeID = _nodeID;

								allLoadedItems.Add(newItem);
							}
							SQLDr.Close();
							SQLDr=null;

							// An empty level returns OK without assigning _items, so the array
							// passed in keeps its previous value. This is also what ends the
							// recursion at leaf nodes.
							if (allLoadedItems.Count == 0)
							{
								RetVal = TorvoLinReturnCode.General.Default.OK;
								return RetVal;
							}
						}

						// A failed select ends this level here and reports NOT_OK.
						if (selectRetVal !=(int) TorvoLinReturnCode.General.Default.OK)
						{
							return RetVal;
						}
						// Worked case: roots A (node 5) and B (node 9), with C under A. The call
						// for -1 returns [A,B], then 5 returns [C], C's level is empty, and 9 is
						// empty. Every level gives OK.
						_items = (CDictionaryItem[])allLoadedItems.ToArray(typeof(CDictionaryItem));
						TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode levelRetVal = TorvoLinReturnCode.General.Default.OK;
						foreach(CDictionaryItem dictItem in _items)
						{
							// Each child level is loaded with one query per node, recursing depth
							// first. A failing child stops the loading of its later siblings, and
							// its result is returned for this level.
							levelRetVal = LoadDictionaryLevel(_DictID, dictItem.NodeID, ref dictItem.Items);
							if (levelRetVal != TorvoLinReturnCode.General.Default.OK)
							{
								break;
							}
						}
						RetVal = levelRetVal;
					}
					catch (Exception ex)
					{
						CLog.Log.AddException(m_LogType, ex);
					}

					if (SQLDr != null)
					{
						CLog.Log.AddError(m_LogType, "LoadDictionaryLevel - DataReader was still opened!! It has been closed.");
						SQLDr.Close();
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return RetVal;
		}

		/// <summary>
		/// Lets the user pick a dictionary in frmChooseDBTree, which gets the database connection
		/// and writes its choice into theDictionary. Only the id comes back; nothing is loaded
		/// here. A dialog closed with OK but a negative id returns NOT_OK with _dictID at -1.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OpenDictionaryFromDb(Form _form, out int _dictID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RetVal = TorvoLinReturnCode.General.Default.NOT_OK;

			_dictID = -1;
			try
			{
				CDictionary	theDictionary = new CDictionary(); 

				frmChooseDBTree wndOpenDictionary = new frmChooseDBTree(theDictionary, m_DB_Connection.pIpRemoteDb);		
				ScreenManager.ScreenManager.SetFormLocation(wndOpenDictionary, _form);

				DialogResult result = wndOpenDictionary.ShowDialog(_form);
				if(result == DialogResult.OK)
				{
					if (theDictionary.ID >= 0)
					{
						_dictID = theDictionary.ID;

						RetVal = TorvoLinReturnCode.General.Default.OK;	
					}				
				}
				else
				{
					RetVal = TorvoLinReturnCode.General.Default.CANCELLED;	
				}

				wndOpenDictionary.Dispose();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return RetVal;
		}

		/// <summary>
		/// Shows frmDeleteDict, starting from the id in _dictID, and then checks the DELETE right
		/// for the dictionary the dialog chose before deleting it. A missing right reports an error
		/// on the form and returns CANCELLED.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteDictionaryFromDbWithForm(Form _form, int _dictID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RetVal = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				CDictionary	theDictionary = new CDictionary(); 
				theDictionary.ID = _dictID;

				frmDeleteDict wndDeleteDictionary = new frmDeleteDict(theDictionary, m_DB_Connection.pIpRemoteDb);		
				ScreenManager.ScreenManager.SetFormLocation(wndDeleteDictionary, _form);

				DialogResult result = wndDeleteDictionary.ShowDialog(_form);
				if(result == DialogResult.OK)
				{
					if(UserManager.CUserManager.UserManager.CanI(UserManager.DICTIONARY.DELETE, new int[] { theDictionary.ID }))
					{
						// Delect dictionary
						RetVal = DeleteDictionaryFromDb(_form, theDictionary.ID);
					
						// if dictionary is already loaded
						if (RetVal == (int)TorvoLinReturnCode.General.Default.OK)
						{
							// A deletion that succeeded is reported as OK only when the deleted
							// dictionary is the one passed in as _dictID. If the dialog deleted a
							// different one, the caller gets CANCELLED.
							if (theDictionary.ID != _dictID)
							{
								RetVal = TorvoLinReturnCode.General.Default.CANCELLED;
							}
						}

					}
					else
					{
						CErrorManager.ErrorManager.AddError(_form, "KEYWORDOPERATIONS_ERROR_DELETEDICTWRONGRIGHTS");
						RetVal = TorvoLinReturnCode.General.Default.CANCELLED;
					}

				}
				else
				{
					RetVal = TorvoLinReturnCode.General.Default.CANCELLED;	
				}
				
				wndDeleteDictionary.Dispose();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return RetVal;
		}

		/// <summary>
		/// Loads the dictionary first, both to confirm that it exists and to read its lock holder.
		/// If LoadDictionary fails, nothing is deleted and NOT_OK is returned.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteDictionaryFromDb(Form _form, int _dictID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RetVal = TorvoLinReturnCode.General.Default.NOT_OK;
			
			try
			{
				CDictionary	theDictionary = new CDictionary(); 
		
				theDictionary.ID = _dictID;
				if (theDictionary.ID >= 0 && LoadDictionary(theDictionary.ID, theDictionary) == TorvoLinReturnCode.General.Default.OK)
				{
					// ask to confirm deletion if another user uses this tree
					bool bProceedToDelete = true;
					// A lock counts as held by another user when LockedByUserID is zero or more
					// and differs from the current user. The user must then answer Yes, or the
					// method returns CANCELLED without deleting.
					if (theDictionary.LockedByUserID >= 0 && theDictionary.LockedByUserID != UserManager.CUserManager.UserManager.UserID)
					{
						string strMessage = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_MSG_DICT_USED_BY_OTHER");
						// The "%1" placeholder in the resource text is replaced by the lock
						// holder's user name.
						strMessage = strMessage.Replace("%1",UserManager.CUserManager.UserManager.GetUserName(theDictionary.LockedByUserID));
						if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(_form,strMessage, JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_MSG_DELETE_DICTIONARY"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
						{
							bProceedToDelete = false;
							RetVal = TorvoLinReturnCode.General.Default.CANCELLED;
						}
					}
					
					if (bProceedToDelete)
					{
						// delete dictionary data
						RetVal = DeleteDictionary(theDictionary.ID);
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

			return RetVal;
		}
		#endregion


		/// <summary>
		/// Retrieve the list of all keywords
		/// </summary>
		/// <param name="_searchValue">Filter</param>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetKeywordList(string _searchValue, ref CKeywordData[] _arKeywords)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RetVal = TorvoLinReturnCode.General.Default.NOT_OK;
			_arKeywords = null;

			try
			{
				// Check that the Connection to the DB is OK
				if (CheckConnectionDB())
				{
					string strQuery = "";
					SqlDataReader SQLDr = null;

					try
					{
						ArrayList arDictKeywords = new ArrayList();

						// A non-blank filter becomes a case-insensitive prefix match. For example,
						// " ab " becomes "AB%", which matches "Abbey" but not "Cab". A null filter
						// throws here and is logged, and NOT_OK is returned.
						if (_searchValue.Trim().Length > 0)
						{
							// add % to specify 'like'
							string theValue = _searchValue.Trim().ToUpper() + "%";
							strQuery = "SELECT ID,Value,Type FROM KeyWord WHERE (Type = " + (int)CKeywordData.KeywordType.PERSON + " OR Type = " + (int)CKeywordData.KeywordType.CATEGORY +") AND (UPPER([Value]) like @1) ORDER BY [Value]";
							RetVal = m_DB_Connection.pIpRemoteDb.Select(ref SQLDr, strQuery, new object[] { theValue });
						}
						else
						{
							strQuery = "SELECT ID,Value,Type FROM KeyWord WHERE (Type = " + (int)CKeywordData.KeywordType.PERSON + " OR Type = " + (int)CKeywordData.KeywordType.CATEGORY +") ORDER BY [Value]";
							RetVal = m_DB_Connection.pIpRemoteDb.Select(ref SQLDr, strQuery);
						}
						
						if (RetVal ==(int) TorvoLinReturnCode.General.Default.OK) 
						{
							while (SQLDr.Read())
							{
								CKeywordData TempKeyword = new CKeywordData();
								TempKeyword.PK		= SQLDr.GetInt32(0);
								TempKeyword.Value   = SQLDr.GetString(1).Trim();
								TempKeyword.Type    = SQLDr.GetByte(2);
								arDictKeywords.Add(TempKeyword);
							}
							SQLDr.Close();
							SQLDr=null;

							// list available for search
							if (arDictKeywords.Count > 0)
							{
								_arKeywords = (CKeywordData[])arDictKeywords.ToArray(typeof(CKeywordData));
							}
						}
					}
					catch (Exception ex)
					{
						CLog.Log.AddException(m_LogType, ex);
					}

					// Closes a reader that an exception in the read loop left open and logs that
					// it was found open.
					if (SQLDr != null)
					{
						CLog.Log.AddError(m_LogType, "GetKeywordList - DataReader was still opened!! It has been closed.");
						SQLDr.Close();
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return RetVal;
		}
		#endregion
	}
}
