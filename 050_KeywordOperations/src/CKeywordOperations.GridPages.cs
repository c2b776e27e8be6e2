/*
 * Keeps keyword grids, their tabs and their keyword cells in step between the database and an
 * in-memory CKeywordGrid. Each method checks its input and connection, runs SQL through
 * m_DB_Connection.pIpRemoteDb, and then patches the passed grid object to match. Most methods then
 * raise a grid-updated or grid-deleted event. Tabs sit zero-based in the Tabs array but are stored
 * with a one-based Number column, so page operations add one when they convert and renumber
 * neighbouring tabs in both places. Most failures become exceptions inside a try block, are logged
 * through CLog with m_LogType, and come back as NOT_OK, which is the default result.
 */
#region using directives 

using System.Drawing;
using System.Data.SqlClient;
using TorvoLinReturnCode;
using CLog = Log.CLog;

#endregion

namespace KeywordOperations
{
	/// <summary>
	/// Summary description for CKeywordOperations.
	/// </summary>
	public partial class CKeywordOperations
	{

		#region Delete + LaunchKeywordGridDeleted
	
		///<summary>
		///Modified  : 2006/08/27
		///Purpose     : Delete grid
		///Parameters  :
		/// @ _KwGrid grid ID that we want to delete
		/// @Return Torbetor Return Code
		///Exceptions  : -
		///Follow up   : 
		///</summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteGrid(CKeywordGrid _KwGrid)
		{
			// 0. Init vars
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _result = TorvoLinReturnCode.General.Default.NOT_OK;
			
			// 1. Check variables
			try
			{
				// A null grid is reported as BAD_PARAMETER_1 before any database access.
				if(_KwGrid == null)
					return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;
				
				// 2. Deletion of DB entries
				if(_KwGrid.ID > 0 && CheckConnectionDB()) 
				{
					// If the grid ID is not positive or the connection check fails, the whole
					// block is skipped and NOT_OK is returned without a log entry.
					int nbRow = -1;
					int i = 0;
					string strQuery = "";
					// Dependent rows go first: access rows, then cells per tab, then tabs, then
					// the grid row itself.
					strQuery = "DELETE FROM KeywordGridAccess WHERE KeywordGridID = @1";
					if(m_DB_Connection.pIpRemoteDb.Delete(out nbRow, strQuery, _KwGrid.ID) != TorvoLinReturnCode.General.Default.OK)
						throw new System.ApplicationException("Query '"+strQuery+"' failed to be executed");

					// Cells are keyed by tab ID rather than grid ID, so one delete runs per tab in
					// the in-memory Tabs array.
					strQuery = "DELETE FROM KeywordGridElem WHERE TabID = @1";
					for(i = 0; i < _KwGrid.Tabs.Length; i ++)
					{
						// Null slots in Tabs are skipped, so cells of a tab that is not loaded in
						// the object are not deleted by this loop.
						if(_KwGrid.Tabs[i] != null)
						{
							if(m_DB_Connection.pIpRemoteDb.Delete(out nbRow, strQuery, _KwGrid.Tabs[i].ID) != TorvoLinReturnCode.General.Default.OK)
								throw new System.ApplicationException("Query '"+strQuery+"' failed to be executed");
						}
					}

					// Removes every tab row of the grid in one statement, after their cells are
					// gone.
					strQuery = "DELETE KeywordGridTab WHERE KWGridID = @1";
					if(m_DB_Connection.pIpRemoteDb.Delete(out nbRow, strQuery, _KwGrid.ID) != TorvoLinReturnCode.General.Default.OK)
						throw new System.ApplicationException("Query '"+strQuery+"' failed to be executed");

					strQuery = "DELETE FROM KeywordGrid WHERE ID = @1";
					if(m_DB_Connection.pIpRemoteDb.Delete(out nbRow, strQuery, _KwGrid.ID) != TorvoLinReturnCode.General.Default.OK)
						throw new System.ApplicationException("Query '"+strQuery+"' failed to be executed");
					
					// Update the userParams table so that the next query is
					// right and gets all the grid list

					strQuery = "UPDATE UserParams SET LatestKwGrid = -1 WHERE LatestKwGrid = @1";
					// Any user whose LatestKwGrid pointed at this grid is reset to -1.
					if(m_DB_Connection.pIpRemoteDb.Update(out nbRow, strQuery, _KwGrid.ID) != TorvoLinReturnCode.General.Default.OK)
						throw new System.ApplicationException("Query '"+strQuery+"' failed to be executed");
					
					// The deleted event fires only after every statement has succeeded; any throw
					// above skips it and leaves the result NOT_OK.
					LaunchKeywordGridDeleted(_KwGrid.ID);
					_result = TorvoLinReturnCode.General.Default.OK;
				}	
			}
			catch(System.Exception _Exc)
			{
				// Exceptions from any query end up here, so callers only see NOT_OK and must read
				// the log for the failing statement.
				CLog.Log.AddException(m_LogType, _Exc);
			}

			return _result;
		}

		#endregion

		#region AddPage + LaunchKeywordGridUpdated
	
		///<summary>
		///Modified  : 2006/08/27
		///Purpose     : Add a tab in grid
		///Parameters  :
		/// @ _KwGrid grid ID that we want to add a page in
		/// @ _tabindex Insert position
		/// @ _tabname Tab Name
		/// @Return Torbetor Return Code
		///Exceptions  : -
		///Follow up   : 
		///</summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AddPage(CKeywordGrid _KwGrid, byte _tabindex, string _tabname)
		{
			// The public overload always notifies listeners; the private one lets internal callers
			// add a page silently.
			return AddPage(_KwGrid, _tabindex, _tabname, true);
		}

		///<summary>
		///Modified  : 2006/08/27
		///Purpose     : Add a tab in grid
		///Parameters  :
		/// @ _KwGrid grid ID that we want to add a page in
		/// @ _tabindex Insert position
		/// @ _tabname Tab Name
		/// @ _Notify Notify flag
		/// @Return Torbetor Return Code
		///Exceptions  : -
		///Follow up   : 
		///</summary>
		private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AddPage(CKeywordGrid _KwGrid, byte _tabindex, string _tabname, bool _Notify)
		{
			// 1. Init Vars
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _result = TorvoLinReturnCode.General.Default.NOT_OK;
			// ans receives affected-row counts that are not checked.
			int ans = 0;
			// Receives the new tab's ID from the insert call and is copied into the in-memory tab.
			int newKwTabID = -1;

			// 2. Add page to database
			try
			{
				// Only an explicit CONNECTED status allows the insert; any other status is logged
				// as not connected.
				if(m_DB_Connection.pIpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
				{
					string strQuery = "";
					// Update numbers of already existing tabs
					if(_KwGrid.TabCount >= (_tabindex+1))
					{
						// DB Numbers are one-based, so inserting at array index k shifts every tab
						// numbered k+1 or higher. Example: 3 tabs, _tabindex 1, so Numbers 2 and 3
						// become 3 and 4, freeing Number 2 for the new tab.
						strQuery = "UPDATE KeywordGridTab SET Number = Number + 1 WHERE Number >= @1 and KWGridID = @2";

						// This shift runs only when the new tab goes before the end; appending at
						// index TabCount needs no renumbering.
						if(m_DB_Connection.pIpRemoteDb.Update(out ans, strQuery, (_tabindex+1),_KwGrid.ID) != TorvoLinReturnCode.General.Default.OK)
						{
							// This layer will notify
							CLog.Log.AddError(m_LogType, "AddPage : Failed to update Page");
							// Each failure returns NOT_OK right away, so earlier statements in
							// this method are not undone here.
							return _result;
						}
					}

					// Insert new page
					strQuery = "INSERT INTO KeywordGridTab(KWGridID,Number,Name) VALUES(@1,@2,@3)";

					// The new row takes Number _tabindex+1, the slot freed by the shift above.
					if(m_DB_Connection.pIpRemoteDb.Insert(out newKwTabID, strQuery, _KwGrid.ID,(_tabindex+1),_tabname) != TorvoLinReturnCode.General.Default.OK)
					{
						// This layer will notify
						CLog.Log.AddError(m_LogType, "AddPage : Failed to InsertPage Page");
						return _result;
					}

					// Update number of tabs
					strQuery = "UPDATE KeywordGrid SET NumberOfTabs = NumberOfTabs + 1 WHERE ID = @1";
					// NumberOfTabs in KeywordGrid is kept equal to the tab row count by adding one
					// here.
					if(m_DB_Connection.pIpRemoteDb.Update(out ans, strQuery,_KwGrid.ID) != TorvoLinReturnCode.General.Default.OK)
					{
						// This layer will notify
						CLog.Log.AddError(m_LogType, "AddPage : Failed to update KeywordGrid");
						return _result;
					}

					// Update current object
					CKeywordGridTab[] currentTabs = _KwGrid.Tabs;
					// TabCount is a byte, so the array is rebuilt one larger by hand rather than
					// resized.
					_KwGrid.TabCount = (byte)(_KwGrid.TabCount + 1);

					_KwGrid.Tabs = new CKeywordGridTab[_KwGrid.TabCount];
					// Tabs before the insert point are copied as they are, the new tab takes the
					// insert point, and later tabs move up one slot with their Number raised by
					// one.
					for(byte i = 0; i < _KwGrid.TabCount; i ++)
					{
						if(i < _tabindex)
						{
							// Same object references are reused, not copies, so callers holding a
							// tab see its later changes.
							_KwGrid.Tabs[i] = currentTabs[i];
						}
						else if(i == _tabindex)
						{
							// The new tab starts with no keyword items; only ID, name, grid ID and
							// Number are set.
							_KwGrid.Tabs[i] = new CKeywordGridTab();
							_KwGrid.Tabs[i].ID = newKwTabID;
							_KwGrid.Tabs[i].Name = _tabname;
							_KwGrid.Tabs[i].KWGridID = _KwGrid.ID;
							// Number is the one-based position, matching the value inserted into
							// the database.
							_KwGrid.Tabs[i].Number = (byte)(i+1);
						}
						else
						{										
							// With an old Tabs array as long as the old TabCount this test always
							// passes; the fallback runs only when that array is shorter.
							if(currentTabs.Length > i-1)
							{
								// Example: old tabs A,B,C with new tab at index 1, so i=2 takes B
								// and i=3 takes C, each Number raised by one.
								_KwGrid.Tabs[i] = currentTabs[i-1];
								_KwGrid.Tabs[i].Number++;
							}
							else
							{
								// The fallback fills the slot with another tab carrying the new ID
								// and name, numbered one past the previous slot.
								_KwGrid.Tabs[i] = new CKeywordGridTab();
								_KwGrid.Tabs[i].ID = newKwTabID;
								_KwGrid.Tabs[i].Name = _tabname;
								_KwGrid.Tabs[i].KWGridID = _KwGrid.ID;
								_KwGrid.Tabs[i].Number = (byte)(_KwGrid.Tabs[i-1].Number+1);
							}
						}
					}
					// The event fires only after both the database and the object are updated.
					if(_Notify)
						LaunchKeywordGridUpdated(_KwGrid.ID);

					_result = TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					// No exception here, so this path logs an error and returns NOT_OK.
					CLog.Log.AddError(m_LogType, "AddPage : Not Connected to the database");
				}
			}
			catch(System.Exception _Exc)
			{
				CLog.Log.AddException(m_LogType, _Exc);
			}
			// NOT_OK is returned unless every step reached the OK assignment.
			return _result;
		}

		#endregion

		#region RenamePage + LaunchKeywordGridUpdated

		///<summary>
		///Modified  : 2006/08/27
		///Purpose     : Rename a grid tab
		///Parameters  :
		/// @ _KwGrid grid ID that we want to rename page in
		/// @ _Index Nuber of the tab to rename
		/// @Return Torbetor Return Code
		///Exceptions  : -
		///Follow up   : 
		///</summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RenamePage(CKeywordGrid _KwGrid, byte _Index)
		{
			// 0. Init Variables
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _result = TorvoLinReturnCode.General.Default.NOT_OK;

			// 1. Check parameters
			try
			{
				// Checks run in order: grid null, connection, grid ID, then index, each with its
				// own return code.
				if(_KwGrid == null)
					return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;

				// A failed connection check returns TEST_CONNECTION_FAILED rather than NOT_OK.
				if(!CheckConnectionDB())
					return TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;

				// Only negative IDs are rejected here, so a grid with ID 0 passes.
				if(_KwGrid.ID < 0)
					return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;

				// With an empty Tabs array Length-1 is -1, so every index is rejected as
				// BAD_PARAMETER_2.
				if(_Index > _KwGrid.Tabs.Length-1)
					return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_2;

				// 2. Set database
				int nGridTabID = _KwGrid.Tabs[_Index].ID;
				// The new name is read from the in-memory tab, so the caller must set
				// Tabs[_Index].Name before calling; this method only writes it to the database.
				string sGridName = _KwGrid.Tabs[_Index].Name;
				// The update must touch exactly one row; zero or several rows are treated as a
				// failure.
				int nbrRow = -1;
				string strQuery = "UPDATE KeywordGridTab SET Name = @1 WHERE ID = @2";

				// A failed call and a wrong row count both throw, so no event is raised and NOT_OK
				// is returned.
				if(m_DB_Connection.pIpRemoteDb.Update(out nbrRow, strQuery, sGridName, nGridTabID) != TorvoLinReturnCode.General.Default.OK ||
					nbrRow != 1)		
					throw new System.ApplicationException("Query '"+strQuery+"' failed to be executed");

				// Listeners are told about the grid only after the single-row update is confirmed.
				LaunchKeywordGridUpdated(_KwGrid.ID);
				_result = TorvoLinReturnCode.General.Default.OK;
			}
			catch(System.Exception _Exc)
			{
				CLog.Log.AddException(m_LogType, _Exc);
			}

			// Returns OK only when the rename reached the end of the try block.
			return _result;
		}

		#endregion

		#region DeletePage + LaunchKeywordGridUpdated
	
		///<summary>
		///Modified  : 2006/08/27
		///Purpose     : Deletion of a keyword grid tab
		///Parameters  :
		/// @Return Torbetor Return Code
		///Exceptions  : -
		///Follow up   : 
		///</summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeletePage(CKeywordGrid _KwGrid, byte _Index)
		{
			// The public short overload deletes without raising the updated event.
			return DeletePage(_KwGrid, _Index, false);
		}

		///<summary>
		///Modified  : 2006/08/27
		///Purpose     : Deletion of a keyword grid tab
		///Parameters  :
		/// @ _KwGrid grid ID that we want to delete page from
		/// @ _Index Number of the tab to delete
		/// @ _Notify Notify flag
		/// @Return Torbetor Return Code
		///Exceptions  : -
		///Follow up   : 
		///</summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeletePage(CKeywordGrid _KwGrid, byte _Index, bool _Notify)
		{
			// 0. Init vars
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _result = TorvoLinReturnCode.General.Default.NOT_OK;

			// 1. Check parameters
			try
			{

				// Only an explicit NOT_CONNECTED status stops the call here; other statuses go on
				// to the queries.
				if(m_DB_Connection.pIpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.NOT_CONNECTED)
					return TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;

				// TabCount is a byte promoted to int, so with zero tabs the bound is -1 and any
				// index throws.
				if(_Index > _KwGrid.TabCount-1)
					throw new System.ApplicationException("_Index is out of range");

				// The tab ID is read before any change, since the array is rebuilt below.
				int tabID = _KwGrid.Tabs[_Index].ID;

				
				// 2. Set database
				string strQuery = "DELETE KeywordGridElem WHERE TabID = @1";
				int nbRow = -1;
		
				// Cells of the tab are removed before the tab row they refer to.
				if(m_DB_Connection.pIpRemoteDb.Delete(out nbRow, strQuery, tabID) != TorvoLinReturnCode.General.Default.OK)
					throw new System.ApplicationException("Query: '"+strQuery+"' failed to be executed in func KeywordOperations:public TorvoLinCode DeletePage(Int32 _gridID, byte _Index)");

				strQuery = "DELETE KeywordGridTab WHERE ID = @1";
				
				if(m_DB_Connection.pIpRemoteDb.Delete(out nbRow, strQuery, tabID) != TorvoLinReturnCode.General.Default.OK)
					throw new System.ApplicationException("Query: '"+strQuery+"' failed to be executed in func KeywordOperations:public TorvoLinCode DeletePage(Int32 _gridID, byte _Index)");
				// Deleting the tab must affect exactly one row; more or zero rows throw after the
				// delete has already run.
				if(nbRow > 1)
					throw new System.ApplicationException("Query: '"+strQuery+"' returned more than one row in func KeywordOperations:public TorvoLinCode DeletePage(Int32 _gridID, byte _Index)");

				if(nbRow == 0)
					throw new System.ApplicationException("Query: '"+strQuery+"' returned zero row in func KeywordOperations:public TorvoLinCode DeletePage(Int32 _gridID, byte _Index)");

				// Tabs after the deleted one move down by one. Example: 4 tabs, delete index 1
				// (Number 2), so Numbers 3 and 4 become 2 and 3.
				strQuery = "UPDATE KeywordGridTab SET Number = (Number - 1) WHERE KWGridID = @1 AND Number > @2";
			
				if(m_DB_Connection.pIpRemoteDb.Update(out nbRow, strQuery, _KwGrid.ID, _Index+1) != TorvoLinReturnCode.General.Default.OK)
					throw new System.ApplicationException("Query '"+strQuery+"' failed to be executed");

				// NumberOfTabs goes down by one to match the removed row.
				strQuery = "UPDATE KeywordGrid SET NumberOfTabs = (NumberOfTabs -1) WHERE ID = @1";
				
				if(m_DB_Connection.pIpRemoteDb.Update(out nbRow, strQuery, _KwGrid.ID) != TorvoLinReturnCode.General.Default.OK)
					throw new System.ApplicationException("Query: '"+strQuery+"' failed to be executed in func KeywordOperations:public TorvoLinCode DeletePage(Int32 _gridID, byte _Index)");
				// Any count other than one throws, whatever the message text says.
				if(nbRow != 1)
					throw new System.ApplicationException("Query: '"+strQuery+"' updated more than one row in func KeywordOperations:public TorvoLinCode DeletePage(Int32 _gridID, byte _Index)");


				// 3. Update .cs object
				CKeywordGridTab[] currentTabs = _KwGrid.Tabs;
				// The array is rebuilt one shorter: slots before _Index are kept and later ones
				// shift down one.
				_KwGrid.TabCount = (byte)(_KwGrid.TabCount - 1);

				_KwGrid.Tabs = new CKeywordGridTab[_KwGrid.TabCount];
				for(byte i = 0; i < _KwGrid.TabCount; i ++)
				{
					if(i < _Index)
					{
						_KwGrid.Tabs[i] = currentTabs[i];
					}
					else
					{										
						// Example: old tabs A,B,C,D with _Index 1, so slot 1 takes C and slot 2
						// takes D, renumbered 2 and 3.
						_KwGrid.Tabs[i] = currentTabs[i+1];
						// Numbers are reset from the position, keeping the object in step with the
						// renumbering done in the database.
						_KwGrid.Tabs[i].Number = (byte)(i+1);
					}
				}

				// Raised only when the caller asked for it; the two-argument overload passes
				// false.
				if(_Notify)
					LaunchKeywordGridUpdated(_KwGrid.ID);

				_result = TorvoLinReturnCode.General.Default.OK;
			}
			catch(System.Exception _Exc)
			{
				CLog.Log.AddException(m_LogType, _Exc);
				// Sets NOT_OK again so an exception after an earlier result change still reports
				// failure.
				_result = TorvoLinReturnCode.General.Default.NOT_OK;
			}

			return _result;
		}

		#endregion

		#region ClearPage + LaunchKeywordGridUpdated

		///<summary>
		///Modified  : 2006/08/27
		///Purpose     : Keywords grid clearing
		///Parameters  :
		/// @Return Torbetor Return Code
		///Exceptions  : -
		///Follow up   : 
		///</summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ClearPage(CKeywordGrid _KwGrid, byte _Index)
		{
			// 0. Init vars
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _result = TorvoLinReturnCode.General.Default.NOT_OK;
			// Row count from the delete is not checked; clearing an already empty tab succeeds.
			int nbRow = -1;
			int tabID;
			string strQuery;

			// 1. Check parameters
			try
			{
				// Same status test as DeletePage: only NOT_CONNECTED is rejected.
				if(m_DB_Connection.pIpRemoteDb.Status ==  (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.NOT_CONNECTED)
					return TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;

				// An index past the last tab throws and is logged, rather than returning a
				// parameter code.
				if(_Index > _KwGrid.TabCount-1)
					throw new System.ApplicationException("_Index is out of range");

				// The tab row and its position stay; only its cells are removed.
				tabID = _KwGrid.Tabs[_Index].ID;

				// 2. Set database
				strQuery = "DELETE KeywordGridElem WHERE TabID = @1";
		
				// Deletes every cell of the tab in the database.
				if(m_DB_Connection.pIpRemoteDb.Delete(out nbRow, strQuery, tabID) != TorvoLinReturnCode.General.Default.OK)
					throw new System.ApplicationException("Query '"+strQuery+"' did not work...");
			
				// 3. Update Object
				_KwGrid.Tabs[_Index].KeywordGridItem.Clear();

				// The list is cleared and then checked to be empty before OK is set.
				if(_KwGrid.Tabs[_Index].KeywordGridItem.Count == 0)
					_result = TorvoLinReturnCode.General.Default.OK;
				else
					throw new System.ApplicationException("Cannot update object KeywordGridItem");
				
				// The event receives the grid ID negated, unlike the other methods here, which
				// pass it as is.
				LaunchKeywordGridUpdated(-_KwGrid.ID);
			}
			catch(System.Exception _Exc)
			{
				CLog.Log.AddException(m_LogType, _Exc);
			}
			// OK is set before the event fires, so it is still returned if the event is raised
			// without error.
			return _result;
		}

		#endregion

		#region InsertExistingKWinGrid
	
		///<summary>
		///Modified  : 2006/09/15
		///Purpose     : Insert new keyword
		///Parameters  :
		/// @Return Torbetor Return Code
		///Exceptions  : -
		///Follow up   : 
		///</summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertExistingKWinGrid(ref CKeywordGrid _CurrentGrid, int _KWID, int _Num, int _PageNumber, out string _Value, out byte _Type, Color _BackColor, Color _ForeColor)
		{
			// 0. Init vars
			_Value = "";
			// Out values start empty so callers get defined values even on an early return.
			_Type = 0;
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _result = TorvoLinReturnCode.General.Default.NOT_OK;
		
			// 1. Check parameters
			SqlDataReader dataReader = null;
			// The reader is declared outside the try so the finally block can close it.
			try
			{
				if(_CurrentGrid == null)
					return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;

				if(_KWID < 1)
					return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_2;

				// _PageNumber is one-based, from 1 to TabCount, and becomes array index
				// _PageNumber-1 below.
				if(_PageNumber < 1 || _PageNumber > _CurrentGrid.TabCount)
					return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_3;

				// _Num is one-based here, as in RemoveExistingKWFromGrid: from 1 to NbKeywordsByTab.
				if(_Num  < 1 || _Num > _CurrentGrid.NbKeywordsByTab )
					return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_4;

				// Connection is checked last, after all argument checks pass.
				if(!CheckConnectionDB())
					return TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;

				// 2. Setup Vars
				CKeywordGridItem keyword = new CKeywordGridItem();
				keyword.KeywordData.Num = _Num;
				// TabNum keeps the one-based page number, not the array index.
				keyword.KeywordData.TabNum = (byte)_PageNumber;
				keyword.KeywordData.PK = _KWID;
				keyword.TabID = _CurrentGrid.Tabs[_PageNumber-1].ID;
				keyword.BackColor = _BackColor;
				keyword.ForeColor = _ForeColor;
				// X and Y are derived from the cell number and the grid's RowCount, then narrowed
				// to short.
				keyword.X = (short)getXPositionFromNum(_Num, _CurrentGrid.RowCount);
				keyword.Y = (short)getYPositionFromNum(_Num, _CurrentGrid.RowCount);
				keyword.Hide = false;

				// 3. Update Database...
				// Delete first so if exists no primary key erreur
				string strQuery = "DELETE FROM KeywordGridElem WHERE TabID=@1 AND Num=@3 ";

				// ans receives the insert call's out value, which is not used afterwards.
				int ans = -1;
				
				// One batch first clears the target cell, then inserts only if the keyword is not
				// already on this page of this grid. If it is already elsewhere on the page, the
				// cell is emptied and nothing is inserted.
				strQuery += "IF NOT EXISTS (SELECT KWID FROM KeywordGridElem,KeywordGridTab WHERE TabID = KeywordGridTab.ID AND KWGridID = "+_CurrentGrid.ID+" AND KWID =  "+keyword.KeywordData.PK+" AND KeywordGridTab.Number = "+_PageNumber.ToString()+") INSERT INTO KeywordGridElem(TabID, KWID, Num,PositionX,PositionY,BackColor,ForeColor,Hide) VALUES(@1,@2,@3,@4,@5,@6,@7,@8)";

				// Arguments map to @1..@8 in order: tab ID, keyword ID, cell number, X, Y, colours
				// as ARGB ints, then Hide.
				_result = m_DB_Connection.pIpRemoteDb.Insert(out ans, strQuery, _CurrentGrid.Tabs[_PageNumber-1].ID, keyword.KeywordData.PK, keyword.KeywordData.Num, keyword.X, keyword.Y, keyword.BackColor.ToArgb(), keyword.ForeColor.ToArgb(), keyword.Hide);
				if(_result != TorvoLinReturnCode.General.Default.OK)
					throw new System.ApplicationException("Cannot insert keyword #"+_KWID+" into Grid #"+_CurrentGrid.ID);

				// 4. Update object
				strQuery = "SELECT Value, Type FROM KeyWord JOIN KeywordGridElem ON ID = KWID WHERE TabID = @1 AND Num = @2";

				// Reads back the keyword now in that cell to fill the out values and the item.
				if((_result = m_DB_Connection.pIpRemoteDb.Select(ref dataReader, strQuery, _CurrentGrid.Tabs[_PageNumber-1].ID, _Num)) == TorvoLinReturnCode.General.Default.OK)
				{
					// With no row, nothing is added to the in-memory tab, yet the result stays OK
					// from the select.
					if(dataReader.Read())
					{
						// A NULL value leaves _Value empty; a text value is trimmed of surrounding
						// spaces.
						if(!dataReader.IsDBNull(0))
						{
							_Value = System.Convert.ToString(dataReader.GetValue(0));
							_Value = _Value.Trim();
						}
						// A NULL type leaves _Type at 0.
						if(!dataReader.IsDBNull(1))
							_Type = System.Convert.ToByte(dataReader.GetValue(1));

						keyword.KeywordData.Type = _Type;
						keyword.KeywordData.Value = _Value;
						// The item is appended, not put at a position, so list order follows
						// insertion order.
						_CurrentGrid.Tabs[_PageNumber-1].KeywordGridItem.Add(keyword);
					}
					// The reader is closed and nulled here so the finally block does not close it
					// twice.
					dataReader.Close();
					dataReader = null;
				}
			}
			catch(System.Exception _Exc)
			{
				// Logged only; _result keeps whatever the last call set, so a failed insert
				// returns that call's code.
				CLog.Log.AddException(m_LogType, _Exc);
			}
			finally
			{
				// Closing is wrapped so an error while closing is logged rather than thrown from
				// finally.
				try
				{
					if(dataReader != null)
					{
						dataReader.Close(); 
						dataReader = null;
					}
				}
				catch(System.Exception exc)
				{
					CLog.Log.AddException(m_LogType, exc);
				}
			}
			// No grid event is raised by this method; callers must notify if needed.
			return _result;
		}

		#endregion

		#region RemoveExistingKWFromGrid
	
		///<summary>
		///Modified  : 2006/09/15
		///Purpose     : Remove existing keyword from grid
		///Parameters  :
		/// @Return Torbetor Return Code
		///Exceptions  : -
		///Follow up   : 
		///</summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RemoveExistingKWFromGrid(ref CKeywordGrid _CurrentGrid, int _Num, int _PageNumber)
		{
			// 0. Init vars
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _result = TorvoLinReturnCode.General.Default.NOT_OK;
			// This reader is never opened in this method; the finally block only closes it if set.
			SqlDataReader dataReader = null;

			try
			{
				// 1. Check parameters
				if(_CurrentGrid == null)
					return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;

				// _Num must be in 1..NbKeywordsByTab; both bounds return BAD_PARAMETER_2.
				if(_Num < 1)
					return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_2;

				if( _Num > _CurrentGrid.NbKeywordsByTab)
					return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_2;

				if(_PageNumber < 1 || _PageNumber > _CurrentGrid.TabCount)
					return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_3;

				if(!CheckConnectionDB())
					return TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;

				// 2. Update Database...
				int nbRow = -1;
				// The tab is found by grid ID and one-based Number, so the caller's tab IDs are
				// not used.
				string strQuery = "DELETE KeywordGridElem WHERE TabID=(SELECT ID FROM KeywordGridTab WHERE KWGridID = @1 AND Number = @2) AND Num = @3";

				_result = m_DB_Connection.pIpRemoteDb.Delete(out nbRow, strQuery, _CurrentGrid.ID, _PageNumber, _Num);
				// A delete that matches no row still returns OK, and the method goes on to update
				// the object.
				if(_result != TorvoLinReturnCode.General.Default.OK)
					throw new System.ApplicationException("Cannot delete keyword #"+_Num+" from Grid #"+_CurrentGrid.ID);

				// 3. Update Object
				for(int i = 0; i < _CurrentGrid.Tabs[_PageNumber-1].KeywordGridItem.Count; i ++)
				{
					// Only the first item with the matching cell number is removed; the loop stops
					// there.
					if(((CKeywordGridItem)_CurrentGrid.Tabs[_PageNumber-1].KeywordGridItem[i]).KeywordData.Num == _Num)
					{
						_CurrentGrid.Tabs[_PageNumber-1].KeywordGridItem.RemoveAt(i);
						break;
					}
				}

				// The event fires even if no in-memory item matched.
				LaunchKeywordGridUpdated(_CurrentGrid.ID);
			}
			catch(System.Exception _Exc)
			{
				CLog.Log.AddException(m_LogType, _Exc);
			}
			finally
			{
				try
				{
					if(dataReader != null)
					{
						dataReader.Close(); 
						dataReader = null;
					}
				}
				catch(System.Exception exc)
				{
					CLog.Log.AddException(m_LogType, exc);
				}
			}
			// The result is the delete call's code, or NOT_OK if parameters or connection never
			// got that far.
			return _result;
		}

		#endregion

		#region UpdateKWColor
	
		///<summary>
		///Modified  : 2006/09/15
		///Purpose     : Update the colors of the existing keyword
		///Parameters  :
		/// @Return Torbetor Return Code
		///Exceptions  : -
		///Follow up   : 
		///</summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateKWColor(int _kwID, int _kwNum, int _gridID, int _tabNum, Color _backColor, Color _foreColor)
		{
			// 0. Init vars
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _result = TorvoLinReturnCode.General.Default.NOT_OK;
			// This reader is never opened here; the finally block handles it only if set.
			SqlDataReader dataReader = null;

			try
			{
				// 1. Check parameters
				if(_kwID < 1)
					return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;

				if(_kwNum < 1)
					return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_2;

				// _tabNum is not checked; a page with no matching tab makes the subquery find
				// nothing, so no row is updated.
				if( _gridID < 1)
					return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_3;

				if(!CheckConnectionDB())
					return TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;

				// 2. Update Database...
				int nbRow = -1;
				// Placeholders are numbered out of order in the text but bound by position: @1
				// keyword, @2 grid, @3 cell, @4 tab Number, @5 and @6 colours.
				string strQuery = "UPDATE KeywordGridElem SET BackColor=@5,ForeColor=@6 WHERE KWID = @1  AND TabID=(SELECT ID FROM KeywordGridTab WHERE KWGridID = @2 AND Number=@4) AND Num=@3";

				// Colours are stored as ARGB ints, the same encoding used when inserting a cell.
				_result = m_DB_Connection.pIpRemoteDb.Update(out nbRow, strQuery, _kwID, _gridID, _kwNum, _tabNum, _backColor.ToArgb(), _foreColor.ToArgb());
				// A failed update is logged, not thrown, so the event below still fires and the
				// failing code is returned.
				if(_result != TorvoLinReturnCode.General.Default.OK)
					CLog.Log.AddError(m_LogType, string.Format("Cannot modify existing keyword {0} {1} {2} {3}", _kwID.ToString(), _gridID.ToString(), _kwNum.ToString(), _tabNum.ToString()) );
				
				// The updated event is raised whether or not the update succeeded.
				LaunchKeywordGridUpdated(_gridID);
			}
			catch(System.Exception _Exc)
			{
				CLog.Log.AddException(m_LogType, _Exc);
			}
			finally
			{
				try
				{
					if(dataReader != null)
					{
						dataReader.Close(); 
						dataReader = null;
					}
				}
				catch(System.Exception exc)
				{
					CLog.Log.AddException(m_LogType, exc);
				}
			}
			// Returns the update call's code, or NOT_OK after an exception.
			return _result;
		}

		#endregion
	}
}
