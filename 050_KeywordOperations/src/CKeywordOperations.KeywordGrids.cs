/*
 * Reads, creates, reshapes, renames, locks, unlocks and deletes keyword grids held in the
 * KeywordGrid, KeywordGridTab, KeywordGridElem and KeywordGridAccess tables, all through
 * m_DB_Connection.pIpRemoteDb after CheckConnectionDB succeeds. LoadKeywordGrid is the hub:
 * CreateKeywordGrid, UpdateGridTabRowCol and DeleteGrid write to the database and then call it to
 * rebuild the CKeywordGrid from stored rows. Results come back as TorvoLinCode values, and
 * failures are mostly logged through CLog with m_LogType. CreateKeywordGrid is the exception: it
 * throws for most non-OK results. A successful load records the grid ID in the CUserManager
 * singleton, and writes announce changes through LaunchKeywordGridUpdated or
 * LaunchKeywordGridRenamed.
 */
namespace KeywordOperations
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Windows.Forms;

	using CLog = Log.CLog;
	using TorvoLinReturnCode;
	using JallaDex;
	using CIpRemoteDb;
	using ErrorManager;
	using UserManager;

	using System.Drawing;

	/// <summary>
	/// Class : CKeywordOperations
	/// Summary : Class to manage the Keyword operations
	/// </summary>
	public partial class CKeywordOperations
	{
		#region KeywordGrid related

		/// <summary>
		/// Method		: LoadKeywordGrid
		/// Summary		: Load all the grid informations.
		///				: This fonction is used when we want to create/modify a KeywordGrid.
		///				: This function loads the grid itself, the tabs and all the keywords in their positions on the tabs
		/// </summary>
		/// <param name="_gridID">Grid ID to load</param>
		/// <param name="_KeyWordGrid">Grid Object that is to be filled when we load the informations of the KeywordGrid, all the tabs and elements defined in this grid</param>
		/// <returns>Success or failure</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LoadKeywordGrid(int _gridID, ref CKeywordGrid _KeyWordGrid)
		{
			// One reader serves all three queries in turn. Each normal use closes and nulls it, so
			// the finally block only has to close a reader left open by an early return or an
			// exception.
			SqlDataReader reader = null;
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;

			// Check if the User can access the grid
			CUserManager l_UserManager = CUserManager.UserManager;
			KEYWORDGRID l_Right = KEYWORDGRID.ACCESS;
			// The ACCESS right is checked before anything else. A refused user gets NOT_ALLOWED
			// and keeps whatever grid reference was passed in, because the reference is nulled
			// only after this check.
			if (l_UserManager.CanI(l_Right, new int[] { _gridID }) == false)
			{
				return TorvoLinReturnCode.General.Default.NOT_ALLOWED;
			}

			// The caller's object is dropped here and rebuilt only if the grid row is found, so
			// not-found, query-failure and not-connected paths all leave the reference null.
			_KeyWordGrid = null;
			try
			{
				//get the grid name,description, and check if it is locked
				 
                string query = "SELECT Name,Description,LockedBy,[Date],ThirdParty_ID, NumberOfColumns, NumberOfRows, NumberOfTabs FROM KeywordGrid WHERE ID=@1";
                
				
				if (CheckConnectionDB())
				{
					// @1 is bound to _gridID. A failed Select logs the query text and returns
					// NOT_OK.
					if (m_DB_Connection.pIpRemoteDb.Select(ref reader, query, _gridID) == TorvoLinReturnCode.General.Default.OK)
					{
						if (reader.Read() == true)
						{
							_KeyWordGrid = new CKeywordGrid();
							_KeyWordGrid.ID = _gridID;
							_KeyWordGrid.Name = reader.GetString(0).Trim();
							_KeyWordGrid.Description = reader.GetString(1).Trim();
							// A NULL LockedBy means the grid is unlocked and is mapped to -1. This
							// is the value UnlockKeywordGrid produces by writing NULL.
							if (reader.IsDBNull(2) == true)
							{
								_KeyWordGrid.LockedByUserID = -1;
							}
							else
							{
								_KeyWordGrid.LockedByUserID = reader.GetInt32(2);
							}

							_KeyWordGrid.Date = reader.GetDateTime(3);

							// A NULL ThirdParty_ID becomes an empty string, so callers never see
							// null here.
							if (reader.IsDBNull(4) == true)
							{
								_KeyWordGrid.ThirdPartyID = "";
							}
							else
							{
								_KeyWordGrid.ThirdPartyID = reader.GetString(4).Trim();
							}
							// GetByte is used for the counts, so these columns must hold
							// byte-sized values or the read throws and the catch below logs it.
							_KeyWordGrid.ColCount = reader.GetByte(5);
							_KeyWordGrid.RowCount = reader.GetByte(6);
							_KeyWordGrid.TabCount = reader.GetByte(7);
						}
						else
						{
							CLog.Log.AddError(m_LogType, "LoadKeywordGrid - KeywordGrid Not Found. Grid ID is " + _gridID.ToString());
							// The reader is still open at this point; the finally block closes it
							// on the way out.
							return retCode;
						}
						//Free DB
						reader.Close();
						reader = null;
					}
					else
					{
						CLog.Log.AddError(m_LogType, "LoadKeywordGrid - Failed to load KeywordGrid info : " + query);
						return retCode;
					}

					#region Extract Grid Infos
					//_KeyWordGrid defined => extract grid infos

					// Load the tabs
					if (_KeyWordGrid.TabCount > 0)
					{
						// The array is sized from NumberOfTabs in the grid row, not from how many
						// tab rows exist. Fewer tab rows leave trailing null slots, which the
						// element loop skips.
						_KeyWordGrid.Tabs = new CKeywordGridTab[_KeyWordGrid.TabCount];
						query = "SELECT ID, Number, Name FROM KeywordGridTab WHERE KWGridID=@1 order by Number";
						if (m_DB_Connection.pIpRemoteDb.Select(ref reader, query, _gridID) == TorvoLinReturnCode.General.Default.OK)
						{
							byte nbItems = 0;
							while (reader.Read())
							{
								// More tab rows than NumberOfTabs throws. The catch logs it and
								// the method returns NOT_OK, but _KeyWordGrid is left holding the
								// partly filled grid rather than null.
								if (nbItems >= _KeyWordGrid.TabCount)
								{
									throw new ApplicationException("Too many tabs in Grid: '" + _KeyWordGrid.Name + "' in LoadKeywordGrid");
								}
								_KeyWordGrid.Tabs[nbItems] = new CKeywordGridTab();
								_KeyWordGrid.Tabs[nbItems].ID = reader.GetInt32(0);
								// Tabs are renumbered by position instead of copying the stored
								// Number. For example, stored numbers 2, 5 and 9 (read in that
								// order) become 1, 2 and 3.
								_KeyWordGrid.Tabs[nbItems].Number = (byte)(nbItems + 1);
								_KeyWordGrid.Tabs[nbItems].Name = reader.GetString(2).Trim();
								_KeyWordGrid.Tabs[nbItems].KWGridID = _gridID;
								nbItems++;

							}
							//Free DB
							reader.Close();
							reader = null;
						}
						else
						{
							CLog.Log.AddError(m_LogType, "LoadKeywordGrid - Failed to load KeywordGridTabs info : " + query);
							_KeyWordGrid = null;
							return retCode;
						}


						// Load the tab elements (keyword)
						query = " SELECT KWID,Type,[Value], Num, PositionX,PositionY,BackColor,ForeColor,Hide FROM KeywordGridElem,KeyWord WHERE ";
						// The join pulls each keyword's Type and Value along with its placement.
						// The same query text is reused for every tab, with only @1 (the tab ID)
						// changing.
						query += "KeywordGridElem.KWID=KeyWord.ID AND TabID=@1 ORDER BY Num";
						foreach (CKeywordGridTab tab in _KeyWordGrid.Tabs)
						{
							if (tab != null)
							{
								if (m_DB_Connection.pIpRemoteDb.Select(ref reader, query, tab.ID) == TorvoLinReturnCode.General.Default.OK)
								{
									while (reader.Read())
									{
										CKeywordGridItem item = new CKeywordGridItem();
										// Absent position, color or Hide values leave the item's
										// own defaults in place. The drag-and-drop leave colors
										// are copied only when both colors are present.
										bool active = true;
										item.TabID = tab.ID;
										item.KeywordData.PK = reader.GetInt32(0);
										item.KeywordData.Type = reader.GetByte(1);
										item.KeywordData.Value = reader.GetString(2).Trim();
										item.KeywordData.Num = reader.GetInt32(3);
										item.KeywordData.TabNum = tab.Number;
										item.KeywordData.Num = reader.GetInt32(3);

										if (!reader.IsDBNull(4)) item.X = reader.GetByte(4);
										if (!reader.IsDBNull(5)) item.Y = reader.GetByte(5);
										if (!reader.IsDBNull(6)) item.BackColor = Color.FromArgb(reader.GetInt32(6));
										else active = false;
										if (!reader.IsDBNull(7)) item.ForeColor = Color.FromArgb(reader.GetInt32(7));
										else active = false;
										if (active)
										{
											item.KeywordData.BackColorDDLeave = item.BackColor;
											item.KeywordData.ForeColorDDLeave = item.ForeColor;
										}
										if (!reader.IsDBNull(8)) item.Hide = reader.GetBoolean(8);

										tab.KeywordGridItem.Add(item);
									}
								}
								else
								{
									// A failure on any single tab discards the whole grid and
									// leaves the method at once. The finally block still runs.
									CLog.Log.AddError(m_LogType, "LoadKeywordGrid - Failed to load KeywordGridTabs info : " + query);
									_KeyWordGrid = null;
									retCode = TorvoLinReturnCode.General.Default.NOT_OK;
									if (reader != null) reader.Close();
									reader = null;
									return retCode; // Force exit from the whole method
								}
								//Free DB
								reader.Close();
								reader = null;

								// OK is set only after a non-null tab has loaded its elements. If
								// TabCount is positive but no tab rows exist, every slot is null
								// and the result stays NOT_OK.
								retCode = TorvoLinReturnCode.General.Default.OK;
							}
						}
					}
					else
					{
						// With zero tabs, neither the tab query nor the element query runs.
						retCode = TorvoLinReturnCode.General.Default.OK; //successfull, done here, no tabs for this grid.
					}
					#endregion
				}
				else
				{
					// The result stays NOT_OK and _KeyWordGrid stays null.
					CLog.Log.AddError(m_LogType, "LoadKeywordGrid - Not Connected to the database");
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					// LatestKeywordGridID is updated only on a fully successful load. Its own try
					// keeps a failure here from escaping the method.
					if (retCode == TorvoLinReturnCode.General.Default.OK) CUserManager.UserManager.LatestKeywordGridID = _gridID;
					if (reader != null)
					{
						//Free DB
						reader.Close();
						reader = null;
					}
				}
				catch (Exception e)
				{
					CLog.Log.AddException(m_LogType, e);
				}
			}
			return (retCode);
		}

		/// <summary>
		/// Method		: CreateKeywordGrid
		/// Summary		: Create Object in DB (single rows)
		///				: will call loadKeywordGrid method after creation successful
		/// </summary>
		/// <param name="_KeywordGrid">Grid Object that is almost empty</param>
		/// <returns>Success or failure</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CreateKeywordGrid(ref CKeywordGrid _KeywordGrid)
		{
			// Callers of this overload cannot see which error key was set.
			string l_errorCode = null;
			return CreateKeywordGrid(ref _KeywordGrid, ref l_errorCode);
		}

		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CreateKeywordGrid(ref CKeywordGrid _KeywordGrid, ref string _errorCode)
		{
			// Uses the shared CUserManager instance both for the rights check and as the owner of
			// the new grid.
			return CreateKeywordGrid(ref _KeywordGrid, CUserManager.UserManager, ref _errorCode);
		}

		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CreateKeywordGrid(ref CKeywordGrid _KeywordGrid, CUserManager _UserManager, ref string _errorCode)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
			int identityInserted = -1;

			try
			{
				// Check if the User can access the grid
				CUserManager l_UserManager = _UserManager;
				KEYWORDGRID l_Right = KEYWORDGRID.CREATE;
				// The CREATE right is checked against -1 because no grid ID exists yet.
				if (l_UserManager.CanI(l_Right, new int[] { -1 }) == false)
				{
					_errorCode = "KEYWORDOPERATIONS_ERROR_CREATEKWGRIDWRONGRIGHTS";
					CErrorManager.ErrorManager.AddError((Form)null, _errorCode);
					return TorvoLinReturnCode.General.Default.NOT_ALLOWED;
				}
                // Name and Description are normalized with ToOurCase before the length limits are
                // applied: Name must be 1 to 24 characters and Description at most 128.
                _KeywordGrid.Name = m_Util.ToOurCase(_KeywordGrid.Name);
                _KeywordGrid.Description = m_Util.ToOurCase(_KeywordGrid.Description);

				if (_KeywordGrid.Name.Length == 0 || _KeywordGrid.Name.Length > 24 || _KeywordGrid.Description.Length > 128)
				{
					// This return, like the NOT_ALLOWED one above, leaves from inside the try and
					// so skips the throw at the end. Both are reported quietly, while other
					// failures throw.
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}
				

                //create grid owner rights

                
                if (CheckConnectionDB())
				{
                    //Create the Entity
					string query = "INSERT INTO KeywordGrid(Name,Description, NumberOfColumns,NumberOfRows,NumberOfTabs,ThirdParty_ID) VALUES (@1, @2, @3, @4, @5, @6)";

					// The row is inserted with NumberOfTabs 0. The requested tab count is kept
					// aside and the tabs are added afterwards through AddPage.
					retCode = m_DB_Connection.pIpRemoteDb.Insert(out identityInserted, query, _KeywordGrid.Name, _KeywordGrid.Description, _KeywordGrid.ColCount, _KeywordGrid.RowCount, 0, _KeywordGrid.ThirdPartyID);

					// A duplicate-key result is handled like OK, so identityInserted is taken as
					// the grid ID and the access row is still written.
					if ((retCode != TorvoLinReturnCode.General.Default.OK) && (retCode != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY))
					{
						string l_ErrorMsg = "Cannot insert the KeywordGrid '" + _KeywordGrid.Name + "' in the database. (Error:" + retCode + ")";
						CLog.Log.AddError(m_LogType, "CreateKeywordGrid - Logical error : " + l_ErrorMsg);
					}
					else
					{
						_KeywordGrid.ID = identityInserted;

						//Create the right
						query = "INSERT INTO KeywordGridAccess (UserID, KeywordGridID, IsProprio) VALUES (@1,@2,@3)";
						int deletedRows = 0;

						// The creating user is recorded as owner (IsProprio true). The out count
						// is not used.
						retCode = m_DB_Connection.pIpRemoteDb.Insert(out deletedRows, query, _UserManager.UserID, identityInserted, true);
						if ((retCode != TorvoLinReturnCode.General.Default.OK) && (retCode != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY))
						{
							_errorCode = "KEYWORDOPERATIONS_ERROR_CANTCONNECTDB";
							string l_ErrorMsg = "Cannot insert Grid '" + _KeywordGrid.Name + "' rights in the database. (Error:" + retCode + ")";
							CLog.Log.AddError(m_LogType, "CreateKeywordGrid -  Logical error : " + l_ErrorMsg);
						}
					}

					// Tabs are created only when the access insert returned exactly OK. A
					// duplicate-key result there skips the tabs and ends in the throw below.
					if (retCode == TorvoLinReturnCode.General.Default.OK)
					{
						// TabCount is reset to 0 before the loop, and the loop bound comes from
						// the saved value. Each page gets the localized page label plus its
						// 1-based number, so tab 0 is named with the label followed by " 1".
						int _TabCount = _KeywordGrid.TabCount;
						_KeywordGrid.TabCount = 0;
						for (byte tabNumber = 0; tabNumber < _TabCount; tabNumber++)
						{
							if (AddPage(_KeywordGrid, tabNumber, global::JallaDex.JallaDex.RsxMgr.GetString("KEYWORDOPERATIONS_KWGRID_PAGE") + " " + (tabNumber + 1).ToString(), false) != TorvoLinReturnCode.General.Default.OK)
							{
								throw new ApplicationException("AddPage failed for tab number " + tabNumber.ToString() + "in func CreateKeywordGrid(ref CKeywordGrid _KeywordGrid)");
							}
						}
					}

					// Successfully created the Entity. Now, load the corresponding 
					if (retCode == TorvoLinReturnCode.General.Default.OK)
					{
						// Listeners are notified first. The reload then replaces the caller's
						// reference with the grid as stored, including the tab IDs assigned by the
						// database. The reload is subject to LoadKeywordGrid's own ACCESS check.
						LaunchKeywordGridUpdated(identityInserted);
						this.LoadKeywordGrid(identityInserted, ref _KeywordGrid);
					}
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

            // Any remaining non-OK result becomes an ApplicationException, including database
            // errors and the not-connected case where retCode was never changed. Callers must
            // catch it.
            if (retCode != TorvoLinReturnCode.General.Default.OK)
			{
				throw new ApplicationException("Create KeywordGrid refused. Return Code is " + retCode.ToString());
			}
			return retCode;
		}

		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateGridTabRowCol(ref CKeywordGrid _KeyWordGrid, byte _row, byte _col)
		{
			// Defaults to the mode that redistributes keywords across recomputed tabs.
			return this.UpdateGridTabRowCol(ref _KeyWordGrid, _row, _col, false);
		}

		/// <summary>
		/// Method		: UpdateGridTabRowCol
		/// Summary		: Modify a KeywordGrid Rows/Cols, which also modifies the number of tabs
		/// </summary>
		/// <param name="_KeyWordGrid">Grid Object that is to be updated</param>
		/// <param name="_row">new number of rows</param>
		/// <param name="_col">new number of columns</param>
		/// <returns></returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateGridTabRowCol(ref CKeywordGrid _KeyWordGrid, byte _row, byte _col, bool _APIMode)
		{
			// Receives the out value of every Insert and Delete call. It is read only after each
			// tab insert, where it supplies the new tab's ID.
			int identityInserted;
			string query = "";

			if (_KeyWordGrid == null) return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;
			if (!CheckConnectionDB()) return TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;
			// The byte operands are promoted to int before multiplying, so row times column cannot
			// overflow.
			if (_row < 1) return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_2;
			if (_col < 1) return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_3;
			// Integer division rejects any layout with fewer than 4 cells. For example, 2 by 2
			// gives 200/4 = 50 and passes, while 1 by 3 gives 200/3 = 66 and is refused.
			if (200 / (_row * _col) > 50) return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_3;
			if (_row * _col < 2) return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_3;

			try
			{
				// Only the scalar fields are copied into the new grid. Tabs and items are rebuilt
				// below, and RowCount and ColCount are then replaced with the new size.
				CKeywordGrid l_newKeywordGrid = new CKeywordGrid();

				#region Duplicate
				l_newKeywordGrid.ColCount = _KeyWordGrid.ColCount;
				l_newKeywordGrid.Date = _KeyWordGrid.Date;
				l_newKeywordGrid.Description = _KeyWordGrid.Description;
				l_newKeywordGrid.ID = _KeyWordGrid.ID;
				l_newKeywordGrid.LockedByUserID = _KeyWordGrid.LockedByUserID;
				l_newKeywordGrid.Name = _KeyWordGrid.Name;
				l_newKeywordGrid.TabCount = _KeyWordGrid.TabCount;
				l_newKeywordGrid.ThirdPartyID = _KeyWordGrid.ThirdPartyID;
				#endregion

				#region Update New
				l_newKeywordGrid.RowCount = _row;
				l_newKeywordGrid.ColCount = _col;

				if (!_APIMode)
				{
					// Enough tabs are allocated to hold every old slot. For example, an old
					// TabCount times NbKeywordsByTab of 36 with 4 rows and 5 columns gives 36/20 =
					// 1 remainder 16, so 2 tabs. The byte cast truncates results above 255.
					l_newKeywordGrid.TabCount = (byte)(_KeyWordGrid.TabCount * _KeyWordGrid.NbKeywordsByTab / (_row * _col));
					if ((_KeyWordGrid.TabCount * _KeyWordGrid.NbKeywordsByTab) % (_row * _col) != 0)
					{
						l_newKeywordGrid.TabCount++;
					}
				}
				#endregion

				#region Fill Page Tab Number/Name in the new KeywordGrid
				// Each new tab gets a default name showing its slot range, then takes the old
				// tab's name when one exists at the same index. For example, index 1 with 20
				// keywords per tab is named "21 -> 40".
				l_newKeywordGrid.Tabs = new CKeywordGridTab[l_newKeywordGrid.TabCount];
				for (int tabIndex = 0; tabIndex < l_newKeywordGrid.Tabs.Length; tabIndex++)
				{
					l_newKeywordGrid.Tabs[tabIndex] = new CKeywordGridTab();
					l_newKeywordGrid.Tabs[tabIndex].Number = (byte)(tabIndex + 1);
					l_newKeywordGrid.Tabs[tabIndex].Name = ((tabIndex * l_newKeywordGrid.NbKeywordsByTab) + 1) +
																" -> " +
															(tabIndex * l_newKeywordGrid.NbKeywordsByTab + l_newKeywordGrid.NbKeywordsByTab);
					if (tabIndex < _KeyWordGrid.Tabs.Length)
					{
						l_newKeywordGrid.Tabs[tabIndex].Name = _KeyWordGrid.Tabs[tabIndex].Name;
					}
				}
				#endregion

				#region Transfer all the KeywordGridItem to the new KeywordGrid without conversion
				// API mode keeps each item on its own tab at the same X and Y. Items outside the
				// new column or row bounds are dropped. Num is recomputed column by column, so X 3
				// and Y 2 with 4 rows gives (3-1)*4+2 = 10.
				if (_APIMode)
				{
					for (int tabIndex = 0; tabIndex < _KeyWordGrid.Tabs.Length; tabIndex++)
					{
						for (int itemIndex = 0; itemIndex < _KeyWordGrid.Tabs[tabIndex].KeywordGridItem.Count; itemIndex++)
						{
							if (_KeyWordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].X <= _col &&
								_KeyWordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].Y <= _row &&
								tabIndex < _KeyWordGrid.TabCount)
							{
								int newNum = (_KeyWordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].X - 1) * _row + _KeyWordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].Y;
								_KeyWordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].KeywordData.Num = newNum;
								l_newKeywordGrid.Tabs[tabIndex].KeywordGridItem.Add(_KeyWordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex]);
							}
						}
					}
				}
				else
				{
					// The same item objects are moved into the new grid and changed in place, so
					// the old grid's items are altered as well.
					for (int tabIndex = 0; tabIndex < _KeyWordGrid.Tabs.Length; tabIndex++)
					{
						for (int itemIndex = 0; itemIndex < _KeyWordGrid.Tabs[tabIndex].KeywordGridItem.Count; itemIndex++)
						{
							// The item's Num is turned into a slot number across the whole grid,
							// then split back into a tab and a local number. For example, old
							// per-tab 12 with Num 5 on tab index 2 gives 29. With new per-tab 20,
							// that lands on tab index 1 with Num 9.
							int newNum = tabIndex * _KeyWordGrid.NbKeywordsByTab + _KeyWordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].KeywordData.Num;
							_KeyWordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].KeywordData.Num = newNum - (((newNum - 1) / l_newKeywordGrid.NbKeywordsByTab) * l_newKeywordGrid.NbKeywordsByTab);
							_KeyWordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].X = (short)getXPositionFromNum(_KeyWordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].KeywordData.Num, l_newKeywordGrid.RowCount);
							_KeyWordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].Y = (short)getYPositionFromNum(_KeyWordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].KeywordData.Num, l_newKeywordGrid.RowCount);
							l_newKeywordGrid.Tabs[(newNum - 1) / l_newKeywordGrid.NbKeywordsByTab].KeywordGridItem.Add(_KeyWordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex]);
						}
					}
				}
				#endregion

				#region Delete Keywording Tabs
				// Elements are deleted before tabs because this subquery finds them through their
				// tab rows. If the tabs were deleted first, these elements could no longer be
				// reached.
				query = "DELETE FROM KeywordGridElem WHERE TabID IN (SELECT ID FROM KeywordGridTab WHERE KWGridID=@1)";
				if (m_DB_Connection.pIpRemoteDb.Delete(out identityInserted, query, _KeyWordGrid.ID) != TorvoLinReturnCode.General.Default.OK)
				{
					CLog.Log.AddError(m_LogType, "UpdateGridTabRowCol : Failed to Remove ElemKeyWordGrid");
					// Each database failure from here on logs, asks pIpRemoteDb to roll back and
					// returns NOT_OK.
					m_DB_Connection.pIpRemoteDb.RollBackTransaction();

					return TorvoLinReturnCode.General.Default.NOT_OK;
				}
				query = "DELETE FROM KeywordGridTab WHERE KWGridID=@1";
				if (m_DB_Connection.pIpRemoteDb.Delete(out identityInserted, query, _KeyWordGrid.ID) != TorvoLinReturnCode.General.Default.OK)
				{
					CLog.Log.AddError(m_LogType, "UpdateGridTabRowCol : Failed to Remove KeyWordTab");
					m_DB_Connection.pIpRemoteDb.RollBackTransaction();

					return TorvoLinReturnCode.General.Default.NOT_OK;
				}
				#endregion

				#region Insert New Tabs
				query = "INSERT INTO KeywordGridTab(KWGridID,Number,Name) VALUES(@1,@2,@3)";
				for (int tabIndex = 0; tabIndex < l_newKeywordGrid.Tabs.Length; tabIndex++)
				{
					if (m_DB_Connection.pIpRemoteDb.Insert(out identityInserted, query, _KeyWordGrid.ID, l_newKeywordGrid.Tabs[tabIndex].Number, l_newKeywordGrid.Tabs[tabIndex].Name) != TorvoLinReturnCode.General.Default.OK)
					{
						CLog.Log.AddError(m_LogType, "UpdateGridTabRowCol : Failed to INSERT KeyWordGridTab");
						m_DB_Connection.pIpRemoteDb.RollBackTransaction();

						return TorvoLinReturnCode.General.Default.NOT_OK;
					}
					// The identity of each new tab row is kept so the element inserts below can
					// reference it by TabID.
					l_newKeywordGrid.Tabs[tabIndex].ID = identityInserted;
				}
				#endregion

				#region Insert New Keywords
				query = "INSERT INTO KeywordGridElem(TabID,Num,KWID,PositionX,PositionY,BackColor,ForeColor,Hide) VALUES(@1,@2,@3,@4,@5,@6,@7,@8)";
				for (int tabIndex = 0; tabIndex < l_newKeywordGrid.Tabs.Length; tabIndex++)
				{
					for (int itemIndex = 0; itemIndex < l_newKeywordGrid.Tabs[tabIndex].KeywordGridItem.Count; itemIndex++)
					{
						// Colors are stored with ToArgb, which LoadKeywordGrid reverses with
						// Color.FromArgb.
						if (m_DB_Connection.pIpRemoteDb.Insert(out identityInserted, query,
							l_newKeywordGrid.Tabs[tabIndex].ID,
							l_newKeywordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].KeywordData.Num,
							l_newKeywordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].KeywordData.PK,
							l_newKeywordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].X,
							l_newKeywordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].Y,
							l_newKeywordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].BackColor.ToArgb(),
							l_newKeywordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].ForeColor.ToArgb(),
							l_newKeywordGrid.Tabs[tabIndex].KeywordGridItem[itemIndex].Hide) != TorvoLinReturnCode.General.Default.OK)
						{
							CLog.Log.AddError(m_LogType, "UpdateGridTabRowCol : Failed to INSERT ElemKeyWordGrid");
							m_DB_Connection.pIpRemoteDb.RollBackTransaction();

							return TorvoLinReturnCode.General.Default.NOT_OK;
						}
					}
				}
				#endregion

				#region Update KeywordGrid
				query = "UPDATE KeywordGrid SET NumberOfColumns=@1, NumberOfRows=@2, NumberOfTabs=@3 WHERE ID=@4";
				// The grid row's size and tab count are written last, after all tabs and elements
				// are in place. The out count is not used.
				if (m_DB_Connection.pIpRemoteDb.Delete(out identityInserted, query, l_newKeywordGrid.ColCount, l_newKeywordGrid.RowCount, l_newKeywordGrid.TabCount, l_newKeywordGrid.ID) != TorvoLinReturnCode.General.Default.OK)
				{
					CLog.Log.AddError(m_LogType, "UpdateGridTabRowCol : Failed to Update KeyWordGrid");
					m_DB_Connection.pIpRemoteDb.RollBackTransaction();

					return TorvoLinReturnCode.General.Default.NOT_OK;
				}
				#endregion

				// The reload replaces the caller's grid with the stored state, including the new
				// tab IDs. Listeners are notified afterwards.
				this.LoadKeywordGrid(l_newKeywordGrid.ID, ref _KeyWordGrid);
				LaunchKeywordGridUpdated(_KeyWordGrid.ID);
				return TorvoLinReturnCode.General.Default.OK;
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
				// Any exception during the rebuild is logged, followed by a rollback request, and
				// the method returns NOT_OK.
				m_DB_Connection.pIpRemoteDb.RollBackTransaction();
			}
			return TorvoLinReturnCode.General.Default.NOT_OK;
		}


		/// <summary>
		/// Method		: UpdateKeywordGrid
		/// Summary		: update of a KeywordGrid, in DB (name & description)
		/// </summary>
		/// <param name="_gridID">ID of the Grid that is to be updated</param>
		/// <param name="_name">New Name</param>
		/// <param name="_description">New Description</param>
		/// <returns>Success or failure</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateKeywordGrid(int _gridID, string _name, string _description)
		{
			// This overload passes an empty string, so it also overwrites any stored
			// ThirdParty_ID.
			return UpdateKeywordGrid(_gridID, _name, _description, "");
		}

		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateKeywordGrid(int _gridID, string _name, string _description, string _ThirdPartyID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
                _name = m_Util.ToOurCase(_name);
                _description = m_Util.ToOurCase(_description);

				// The same length limits as creation apply after ToOurCase, and the ID must be
				// positive. Invalid input returns NOT_OK without touching the database.
				if (_gridID <= 0 || _name.Length == 0 || _name.Length > 24 || _description.Length > 128)
				{
					retCode = TorvoLinReturnCode.General.Default.NOT_OK;
				}
				else
				{
					if (CheckConnectionDB())
					{
						int deletedRows = -1;
						
						string query = "UPDATE KeywordGrid SET Name = @1, Description = @2, ThirdParty_ID = @3 WHERE ID = @4";
	
						retCode = m_DB_Connection.pIpRemoteDb.Update(out deletedRows, query, _name, _description, _ThirdPartyID, _gridID);

						// A duplicate-key result is handled like success and still raises the
						// renamed notification.
						if ((retCode != TorvoLinReturnCode.General.Default.OK) && (retCode != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY))
						{
							string l_ErrorMsg = "Cannot update the KeywordGrid '" + _name + "' in the database. (Error:" + retCode + ")";
							   
							CLog.Log.AddError(m_LogType, "UpdateKeywordGrid - Logical error : " + l_ErrorMsg);
						}
						else
						{
							LaunchKeywordGridRenamed(_gridID);
						}
					}
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return retCode;
		}

		/// <summary>
		/// Method		: LockKeywordGrid
		/// Summary		: Lock a KeywordGrid
		/// </summary>
		/// <param name="_gridID">ID of the Grid that is to be locked</param>
		/// <param name="_userID">ID of the user locking the Grid</param>
		/// <returns>Success or failure</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode LockKeywordGrid(int _gridID, int _userID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
			try
			{
				// Both IDs must be positive. Otherwise NOT_OK is returned with nothing logged.
				if (_userID <= 0 || _gridID <= 0)
				{
					retCode = TorvoLinReturnCode.General.Default.NOT_OK;
				}
				else
				{
					if (CheckConnectionDB())
					{
						int deletedRows = -1;

						// LockedBy is written whatever its current value is. LoadKeywordGrid
						// reports this value as LockedByUserID.
						string query = "UPDATE KeywordGrid SET LockedBy = @1 WHERE ID = @2";
						retCode = m_DB_Connection.pIpRemoteDb.Update(out deletedRows, query, _userID, _gridID);

						if ((retCode != TorvoLinReturnCode.General.Default.OK) && (retCode != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY))
						{
							string l_ErrorMsg = "Cannot lock the KeywordGrid in the database. (Error:" + retCode.ToString() + ")";
							
							CLog.Log.AddError(m_LogType, "LockKeywordGrid - Logical error : " + l_ErrorMsg);
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return retCode;
		}

		/// <summary>
		/// Method		: UnlockKeywordGrid
		/// Summary		: Unlock a KeywordGrid
		/// </summary>
		/// <param name="_gridID">ID of the Grid that is to be unlocked</param>
		/// <returns>Success or failure</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UnlockKeywordGrid(int _gridID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;
			try
			{
				// A non-positive ID returns NOT_OK with nothing logged.
				if (_gridID > 0)
				{
					if (CheckConnectionDB())
					{ 
						int deletedRows = -1;
						
						// Writing NULL is what LoadKeywordGrid reads back as the unlocked value
						// -1.
						string query = "UPDATE KeywordGrid SET LockedBy = NULL WHERE ID = @1";
						retCode = m_DB_Connection.pIpRemoteDb.Update(out deletedRows, query, _gridID);

						if ((retCode != TorvoLinReturnCode.General.Default.OK) && (retCode != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY))
						{
							string l_ErrorMsg = "Cannot lock the KeywordGrid in the database. (Error:" + retCode.ToString() + ")";
							
							CLog.Log.AddError(m_LogType, "LockKeywordGrid - Logical error : " + l_ErrorMsg);
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return retCode;
		}


		/// <summary>
		/// Method		: DeleteGrid
		/// Summary		: Delete a Grid Object, from it's ID
		/// </summary>
		/// <param name="_KwGridID">Grid Object ID that is to be deleted</param>
		/// <returns>Success or failure</returns>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteGrid(int _KwGridID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = TorvoLinReturnCode.General.Default.NOT_OK;

			try
			{
				CKeywordGrid l_keywordGrid = new CKeywordGrid();
				if (_KwGridID <= 0) return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;
				// The full grid, with its tabs and items, is loaded first and then passed to the
				// DeleteGrid overload that takes a grid object. The load requires the ACCESS
				// right, and its return code is not checked.
				this.LoadKeywordGrid(_KwGridID, ref l_keywordGrid);
				return DeleteGrid(l_keywordGrid);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return retCode;
		}
		#endregion
	}

}
