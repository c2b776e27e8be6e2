/*
 * Shows timelines in a data grid, either as a general list or as the contents of one bin and its
 * sub-bins. The constructor sets up one timeline data level and the fixed SQL filters, and
 * subscribes to the client timeline notify event. CalculateWhere rebuilds the per-request filters
 * each time it runs. The WAVSP handlers keep the displayed rows in step with server notifications
 * while holding m_LockObjectList. The quick-search overrides turn timecode and keyword tokens into
 * SQL fragments, and Dispose removes the event subscription that the constructor added.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using LoggingManager;

using IPClipManager;
using IpdDataObject;
using PlayerControler;
using ComponentManager;
using CAVSP;
using ErrorManager;
using BinManager;
using TimeLineObjects;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using UserManager;
using MonitoringManager;
using CIpRemoteDb;
using CIpDbParamManager;
using LanlaVo;
using Log;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using IpdContextMenu;

namespace IpdDataGridControl
{
	/// <summary>
	/// Grid plugin for timelines, with a single data level (level 0, DataClassTimeLine) in Detail
	/// mode; IsBin switches every handler between bin-content mode and list mode.
	/// </summary>
	public class PluginTimeLine : PluginGrid
	{
		#region public constructor
		/// <summary>
		/// Convenience constructor that builds the plugin in list mode (IsBin false).
		/// </summary>
		public PluginTimeLine(IpdGridView _view, Hashtable _datas)
			: this(_view, _datas, false)
		{
		}

		/// <summary>
		/// Holds the "XT" text from the latest CalculateWhere call; it is reset to empty on every
		/// call, so it never keeps a value from an earlier filter.
		/// </summary>
		private string m_XT = "";

		/// <summary>
		/// Passes a level count of 1 to the base. Any exception here is only logged, so the object
		/// can end up half initialised. If a step before the subscription throws, the handler is
		/// never attached, and the later -= in Dispose then has no effect.
		/// </summary>
		public PluginTimeLine(IpdGridView _view, Hashtable _datas, bool _isBin)
            : base(_view, GridElementType.TimeLine, 1, _datas, PluginGridType.TimeLine, _isBin)
		{
			try
			{
				//Initialization
				m_AllowDisplayMode = PluginDisplayMode.Detail;
                m_AcceptTimeLineIDLSM = true;
                // The level list is built for Detail mode only, which matches m_AllowDisplayMode
                // above.
                m_DataClass = new ListsTypeMode<DataClassBase>(m_NbLevel, PluginDisplayMode.Detail);
                m_DataClass.Add(new DataClassTimeLine(0, true, PluginDisplayMode.Detail, 0, this));


				m_MainTablePKName = "ID";
				m_MainTableName = "TimeLine";
				// The Storage join is registered as a FixField filter so that it survives the
				// MainRequest resets in CalculateWhere; the Storage.State condition below depends
				// on this join.
				ColumnFactory.SetJointure(m_MainTableName,"storage",enumFiltersOrigin.FixField,m_SQLFrom);
				
				//Base Request                                      
				m_SQLWhere.Add(enumFiltersOrigin.FixField, "(Storage.State != 0) ");
				m_SQLWhere.Add(enumFiltersOrigin.FixField, 	"(TimeLine.SQLStatus = 1 )");
                // The user-specific timeline clause is added once here as a fixed filter, so it
                // applies to every request this plugin builds.
                m_SQLWhere.Add(enumFiltersOrigin.FixField, UserManager.CUserManager.UserManager.TimelineClause);
                // Repeats the SQLStatus condition on its own, apart from the m_SQLWhere list.
                m_FilterRequestCondition = "(TimeLine.SQLStatus = 1 )";

                // Subscribes to the static timeline notify event; this instance stays referenced
                // by it until Dispose releases the subscription.
                CAVSP.IpClientTimeLineNotify.Event_DataReceived += this.EventNACKRespond;
            }
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(PluginGrid.m_LogType, _e);
			}
		}
		#endregion public constructor

		//'''''''''''''''''''''''''''RESTRICTION
		#region restriction
		//***************************************************************/
		//This is the filtration where, depending on the type of plugin
		//this is the WHERE custom request which
		//selects the type of elements (according to visibility for the user etc...)
		//***************************************************************/
		/// <summary>
        /// Calculate the SQL where part,  according to if this is a binContent and/or a relatives of timeline 
        /// Filtration.
		/// </summary>
		/// <param name="_datas"></param>
		internal override void 
			CalculateWhere(System.Collections.Hashtable _datas)
		{
			// The base filters are computed first. The timeline-specific part then runs under a
			// lock on m_SQLWhere, so a concurrent reader never sees the list halfway through a
			// rebuild.
			try
			{
				//Call Reflexion to update common where
				base.CalculateWhere(_datas);
			
				//Call overriden function
				lock(m_SQLWhere)
				{
                    m_XT = "";
					// Only MainRequest filters are cleared, so each call rebuilds them from _datas
					// while the FixField filters from the constructor stay in place.
					m_SQLWhere.RemoveFilterAll(enumFiltersOrigin.MainRequest);
					if(IsBin == true)
					{
						//Avec BinBack
						if(_datas.ContainsKey("ID"))
						{ 
							// m_IDGroup keeps the bin id; KeyPress and the bin-element handlers
							// use it later to decide what belongs to this view.
							m_IDGroup = Convert.ToInt32(_datas["ID"]);	
							if(m_IDGroup > 0) 
							{
								// The BinElem join is added as a MainRequest filter, so the next
								// rebuild drops it together with the conditions below.
								ColumnFactory.SetJointure("timeline", "binelem", enumFiltersOrigin.MainRequest, m_SQLFrom);
								// BinType "0" matches only the selected bin itself. Any other
								// value uses the nested Left/Right ranges: with bin 5 spanning
								// Left 2 to Right 9, a bin spanning 3 to 4 is included and its
								// timelines are shown too.
								if(_datas["BinType"].ToString() == "0")
								{
									m_SQLWhere.Add(enumFiltersOrigin.MainRequest, "BinElem.BinID = " + m_IDGroup.ToString());
								}
								else
								{
                                    m_SQLWhere.Add(enumFiltersOrigin.MainRequest, "BinElem.BinID IN (SELECT b1.ID FROM Bin b1 WHERE EXISTS(SELECT 0 FROM Bin b2 WHERE b2.ID = " + m_IDGroup + 
                                                                        " AND b1.[Left]>=b2.[Left] AND b1.[Right]<=b2.[Right]))");

                                }
							}
							else
							{
								// A bin id of zero or less shows every timeline that sits in any
								// bin, matched through BinElem rows of the timeline element type.
								m_SQLWhere.Add(enumFiltersOrigin.MainRequest, "(TimeLine.ID IN (SELECT BinElem.ElemID FROM BinElem WHERE BinElem.ElemType = " + ((int)BinElemType.BinTimeline).ToString() + "))");
							}
						}
					}
                    else if (_datas != null && _datas.Count > 0 && this.m_CurrentPlugin == PluginGridType.TimeLine)
                    {
                        // In list mode with filter data, only timelines that have an LSM serial
                        // number are shown.
                        m_SQLWhere.Add(enumFiltersOrigin.MainRequest, "(Timeline.LsmSerialNum IS NOT NULL)");
                        if (_datas.ContainsKey("XT"))
                        {
                            m_XT = _datas["XT"].ToString();
                            long serialNum;
                            // A numeric XT gives an exact serial match, for example "12" yields
                            // "(Timeline.LsmSerialNum = 12)". A value that does not parse, such as
                            // "abc", yields "(1 = 0)", so the grid shows no rows instead of
                            // ignoring the filter.
                            m_SQLWhere.Add(enumFiltersOrigin.MainRequest, long.TryParse(m_XT, out serialNum) ? "(Timeline.LsmSerialNum = " + serialNum.ToString() + ")" : "(1 = 0)");
                        }
                    }
                    // This condition is added in every mode, even when _datas is empty and no
                    // other MainRequest filter was added.
                    m_SQLWhere.Add(enumFiltersOrigin.MainRequest, "(Timeline.LsmTimeLineNum >= 10)");

				}
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(PluginGrid.m_LogType, _e);
			}
		}
        #endregion restriction
		#region keypress

		/// <summary>
		/// The base handles the key first. Only Delete pressed with a count of one triggers
		/// deletion here.
		/// </summary>
		internal override void KeyPress(KeyEventArgs _Keys, int _nb)
		{
            try
            {
                base.KeyPress(_Keys, _nb);
                
                if (_Keys.KeyCode == Keys.Delete && _nb == 1)
                {
					List<int> ids = new List<int>();

					// Collects the IDs of every selected row, so a multi-row selection is handled
					// in a single call.
					foreach(ManagedDataStatusElement MDM in m_Selected)
					{
						ids.Add(MDM.ID);
					}

                    // ListID and IsBin are set on the shared context menu before the checks,
                    // because the menu acts on whatever state was set last.
                    m_View.m_ContextMenuTimeline.ListID = ids;
                    m_View.m_ContextMenuTimeline.IsBin = IsBin;

					// In bin mode the timelines are only removed from the current bin (m_IDGroup);
					// otherwise the timelines themselves are deleted. In both cases the action
					// runs only if the matching ICan check returns true.
					if (this.IsBin)
					{
						if(m_View.m_ContextMenuTimeline.ICanDeleteBinOnly(ids, m_IDGroup))
							m_View.m_ContextMenuTimeline.DeleteBinOnly(ids, m_IDGroup);
					}
					else
					{
						if(m_View.m_ContextMenuTimeline.ICanDelete(ids))
							m_View.m_ContextMenuTimeline.Delete(ids);
					}
				}
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(PluginGrid.m_LogType, _e);
		    }
        }

        #endregion keypress

        #region WAVEP

		/// <summary>
		/// The payload is an object[] whose [0] is the CMsgInfo and whose [1] is an object[] with
		/// the timeline id at index 2. Bin mode ignores this event, because bin contents arrive
		/// through WAVSPBinElemInserted. Returns the insert result, or false when nothing is
		/// inserted or an exception occurs.
		/// </summary>
		protected override bool WAVSPTimelineCreated(RenlaNix.CEventData _PData)
		{
            int IDTimeline = -1;
            bool returnValue = false;
            try
			{
                //Timeline Information
                if (IsBin != true)
                {
                    IDTimeline = Convert.ToInt32(((object[])((object[])_PData.objParameters)[1])[2]);
                    if (WCanBeDisplayed(GridElementType.TimeLine, IDTimeline) == true)
                    {
                        ManagedDataIndexGridElement newElem;

                        lock (m_LockObjectList)
                        {
                            newElem = new ManagedDataIndexGridElement(GridElementType.TimeLine, IDTimeline,0, 0,"");
                            // Find returns -1 when the timeline is not yet indexed. This check
                            // stops a repeated notification from adding a duplicate row, and it
                            // runs inside the lock so two notifications cannot both pass it.
                            if (m_PrincipalIndex.Find(GridElementType.TimeLine, 0, IDTimeline) == -1)
                            {
								// The status entry is registered before WElemInsert is called; -1
								// is passed as the insert position.
								m_Status.Add(GridElementType.TimeLine, IDTimeline, "", 0);

                                returnValue=WElemInsert(newElem, -1, (CMsgInfo)((object[])_PData.objParameters)[0]);
                            }
                        }
                    }
                }
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(PluginGrid.m_LogType, _e);
                returnValue = false;
			}
            return returnValue;
        }


		/// <summary>
		/// Uses the same payload layout as the created handler. It runs in both modes and does not
		/// check first whether the row is shown, leaving that to WElemDelete.
		/// </summary>
		protected override bool WAVSPTimelineDeleted (RenlaNix.CEventData _PData)
		{
			int tmpID = -1;
			bool returnValue = false;
			try
			{
				//Timeline Information
				tmpID = Convert.ToInt32(((object[])((object[])_PData.objParameters)[1])[2]);
				returnValue = WElemDelete(GridElementType.TimeLine, tmpID, 0);
			}                                
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(PluginGrid.m_LogType, _e);
				returnValue = false;
			}
			return returnValue;
		}

		/// <summary>
		/// Runs in both modes and has three outcomes. A displayable timeline that is already shown
		/// is updated. A displayable timeline that is not shown is inserted, so one that becomes
		/// visible after an edit appears. A non-displayable timeline that is shown is removed.
		/// </summary>
		protected override bool WAVSPTimelineUpdated (RenlaNix.CEventData _PData)
		{
			int elemID = -1;
			bool returnValue = false;
            bool isTimelineInPlugin = false;

            try
			{
                elemID = Convert.ToInt32(((object[])((object[])_PData.objParameters)[1])[2]);

                if (WCanBeDisplayed(GridElementType.TimeLine, elemID) == true)
                {
                    lock (m_LockObjectList)
                    {
                        int Index = m_PrincipalIndex.Find(GridElementType.TimeLine, 0, elemID);
                        if (Index != -1)
                        {
                            returnValue = WElemUpdate(GridElementType.TimeLine, elemID, 0, -1);
                            // Only the in-place update sets this flag, so the quick search is
                            // refreshed only when an existing row changed, not after an insert or
                            // a removal.
                            isTimelineInPlugin = true;

                        }
                        else
                        {
                            ManagedDataIndexGridElement newElem = new ManagedDataIndexGridElement(GridElementType.TimeLine, elemID, 0, 0, "");
							m_Status.Add(GridElementType.TimeLine, elemID, "", 0);
                            returnValue = WElemInsert(newElem, -1, (CMsgInfo)((object[])_PData.objParameters)[0]);
                        }
                    }
                }
                else
                {
                    lock (m_LockObjectList)
                    {
                        if (m_PrincipalIndex.Find(GridElementType.TimeLine, 0, elemID) != -1)
                            returnValue |= WElemDelete(GridElementType.TimeLine, elemID, 0);

                    }
                }

                
				//if update item concern this plugin  
                if (isTimelineInPlugin == true)
                    m_View.QuickSearch.ElemUpdated();
			}                                
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(PluginGrid.m_LogType, _e);
				returnValue = false;
			}
			return returnValue;
		}

		/// <summary>
		/// The inner payload array holds the element id at [0], the bin id at [1] and the element
		/// type at [2]. The type is unboxed as int, then narrowed to byte before becoming
		/// BinElemType. The handler applies only in bin mode, and only when the bin is the current
		/// bin or one of its descendants.
		/// </summary>
		protected override bool WAVSPBinElemInserted (RenlaNix.CEventData _PData)
		{
			int binId = -1;
			int elemId = -1;
			int position = -1;
			bool returnValue = false;

			try
			{
				if (IsBin) 
				{
					binId = (int) ((object[]) ((object[])_PData.objParameters)[1]) [1];
					position = (int) ((object[]) ((object[])_PData.objParameters)[1]) [0];
					BinElemType type = (BinElemType)(byte)(int) ((object[]) ((object[])_PData.objParameters)[1]) [2];

                    // Search if one of the father is the current bin.
                    if (binId == m_IDGroup || BinManager.BinManager.Instance.IsTheSonOf(binId,m_IDGroup))
					{

						//We add only if the element is inside the bin
						if (type == BinElemType.BinTimeline)
						{
							lock (m_LockObjectList)
							{
								// Despite the names, position holds the timeline id and elemId
								// holds the row index, with -1 meaning the timeline is not yet
								// shown.
								elemId = m_PrincipalIndex.Find(GridElementType.TimeLine, 0, position);
								if (elemId == -1
									&& WCanBeDisplayed(GridElementType.TimeLine, position) == true)
								{
                                    ManagedDataIndexGridElement newElem = new ManagedDataIndexGridElement(GridElementType.TimeLine, position, 0, 0, "");
									m_Status.Add(GridElementType.TimeLine, position, "", 0);
                                    returnValue = WElemInsert(newElem, -1, (CMsgInfo)((object[])_PData.objParameters)[0]);
                                }
                            }
                        }
					}
				}
			}                                
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(PluginGrid.m_LogType, _e);
				returnValue = false;
			}
			return returnValue;
		}


        /// <summary>
        /// Uses the same payload layout as WAVSPBinElemInserted, with [0] as the element id. It
        /// acts only on timeline elements leaving the current bin or one of its descendants.
        /// </summary>
        protected override bool WAVSPBinElemRemoved(RenlaNix.CEventData _PData)
		{
            int IDBin = -1;
            int IDElem = -1;
            bool returnValue = false;
            try
			{
				if(IsBin == true)
				{
					IDBin = (int )((object [])((object[])_PData.objParameters)[1])[1];
					IDElem = (int )((object [])((object[])_PData.objParameters)[1])[0];
					BinElemType type = (BinElemType)(byte)(int)((object[])((object[])_PData.objParameters)[1])[2];
					if(IDBin == m_IDGroup || BinManager.BinManager.Instance.IsTheSonOf(IDBin,m_IDGroup))
					{
						if(type == BinElemType.BinTimeline)
                            returnValue = WElemDelete(GridElementType.TimeLine, IDElem, 0);
					}
				}
			}                                
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(PluginGrid.m_LogType, _e);
				returnValue = false;
			}
			return returnValue;
		}
		#endregion WAVEP

		#region FilterQuickTextSearch
		/// <summary>
		/// Handles only timecode tokens on UserRequest columns. It builds an equality test on the
		/// column's first field, using the timecode's ToDB value. For any other token or column it
		/// returns null.
		/// </summary>
		protected override SQLTokenDetail FilterQuickTextSearchTimeCode(Token _Elem, Column _Colonne, List<string> _RequestListOr)
		{
			SQLTokenDetail SQLToken = null;
			List<string> _RequestListIn = new List<string>();

			try 
			{ 
				if(_Elem.Type == DetectFormatType.TC && _Colonne.Origin == ColumnOrigin.UserRequest)
				{
					SQLToken = new SQLTokenDetail();
					SQLToken.Operator = eSQLTokenDetailOperator.EQUAL;
					SQLToken.SQL = "("+_Colonne.Field[0].Table+"."+_Colonne.Field[0].Name+" = "+((TimeCode)_Elem.Value).ToDB().ToString() +")";
					if(_RequestListIn != null) 
						_RequestListIn.Add(SQLToken.SQL);
				}
			} 			     
			catch(Exception e) 
			{ 
                Log.CLog.Log.AddException(PluginGrid.m_LogType, e); SQLToken = null; 
			}
			return SQLToken;
		}

		/// <summary>
		/// Builds a subquery of Timeline IDs whose keyword slots KWID1 to KWID5 match the token,
		/// combined with UNION. A timeline matches if any one slot matches. Returns null when the
		/// token type is not handled, or when an exception occurs.
		/// </summary>
		protected override SQLTokenDetail FilterQuickTextSearchKeyword(Token _Elem, Column _Colonne, List<string>  _RequestListUnion, bool _Recursive)
		{
			string value = "";
			string tmp="";
			string SQLRequest = "";

			SQLTokenDetail SQLToken = null;	
			
			try
			{
				if(_Elem.Type == DetectFormatType.STRING)
				{
					// Outer quotes are stripped and single quotes are doubled before
					// FilterProtectValue runs, so a value such as O'Neil ends up as O''Neil inside
					// the literal.
					value = Token2SQL.FilterProtectValue(_Elem.Value.ToString().Trim(new char[]{'"', '\''}).Replace("'", "''"));	//Protect the register name
					// A prefix token matches values that end with the text, or that contain it
					// when a suffix is also set. For example, "news" with a suffix yields "Value
					// LIKE '%news%' ESCAPE '&' ".
					if(_Elem.Prefix == StringOption.Prefix)
					{
						tmp = "Value LIKE '%"+ value + (_Elem.Suffix == StringOption.Suffix ? "%" : "")+"' ESCAPE '&' ";
					}
					else if(_Elem.Prefix == StringOption.Forced) //Equal
					{
						tmp = "Value = '"+ value + "'";
					}
					else
					{
                        // When ContainsMagicChaf is true, full-text search is not used.
                        // Word-boundary LIKE patterns are used instead: the exact value, the value
                        // as the last word, and the value as a middle or first word. With a
                        // suffix, the middle and first word may also be prefixes.
                        if (Token2SQL.ContainsMagicChaf(value))
                        {
                            tmp ="Value = '" + value + "' OR Value LIKE '% "+value+"' ESCAPE '&' OR ";

                            if (_Elem.Suffix == StringOption.Suffix)
                                tmp += "Value LIKE '% " + value + "%' ESCAPE '&' OR Value LIKE '" + value + "%' ESCAPE '&' ";
                            else
                                tmp += "Value LIKE '% " + value + " %' ESCAPE '&' OR Value LIKE '" + value + " %' ESCAPE '&' ";

                        }
			         	else
						{
							// Otherwise full-text contains is used; a suffix adds * for prefix
							// matching, so "news" becomes contains(Value, '"news*"').
							if (_Elem.Suffix == StringOption.Suffix)
							{
								value = value+'*';
							}
							tmp = "contains(Value, '\""+ value + "\"')";
						}
					}

					// We select all the Timeline, even if there are no clip in this timeline  !!!!!
					SQLRequest = "((SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID1 IN (SELECT ID FROM Keyword WHERE "+ tmp+"))"+
                                 " UNION "+
                                 "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID2 IN (SELECT ID FROM Keyword WHERE "+ tmp+"))"+
                                 " UNION "+
                                 "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID3 IN (SELECT ID FROM Keyword WHERE "+ tmp+"))"+
                                 " UNION "+
                                 "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID4 IN (SELECT ID FROM Keyword WHERE "+ tmp+"))"+
                                 " UNION "+
                                 "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID5 IN (SELECT ID FROM Keyword WHERE "+ tmp+"))) ";

				}
				else if(_Elem.Type == DetectFormatType.ID)
				{
					// We select all the Timeline, even if there are no clip in this timeline  !!!!!
                    SQLRequest = "((SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID1  = " + _Elem.Value + ")" +
                                 " UNION " +
                                 "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID2 = " + _Elem.Value + ")" +
                                 " UNION " +
                                 "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID3 = " + _Elem.Value + ")" +
                                 " UNION " +
                                 "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID4 = " + _Elem.Value + ")" +
                                 " UNION " +
                                 "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID5 = " + _Elem.Value + ")) ";
                }
                else if ((int)_Elem.Type == 128)
                {
                    string tmp2 = "";
                    // In recursive mode the nested Left/Right ranges of the keyword tree collect
                    // the KWIDs of the element and of every element below it within the same tree,
                    // and all of those are matched.
                    if (_Recursive)
                    {
                        tmp2 = "(SELECT KWID FROM KeywordTreeElem WHERE [Left] >= (SELECT [Left] FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ") AND [Right] <= (SELECT [Right] FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ") AND KeywordTreeID = (SELECT KeywordTreeID FROM KeywordTreeElem WHERE ID = " + _Elem.Value + "))";
                        SQLRequest = "((SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID1 IN " + tmp2 + ")" +
                                     " UNION " +
                                     "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID2 IN " + tmp2 + ")" +
                                     " UNION " +
                                     "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID3 IN " + tmp2 + ")" +
                                     " UNION " +
                                     "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID4 IN " + tmp2 + ")" +
                                     " UNION " +
                                     "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID5 IN " + tmp2 + ")) ";
                    }
                    else
                    {
                        // In non-recursive mode only the given tree element's own KWID is matched,
                        // through a single-row subquery.
                        tmp2 = "(SELECT KWID FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ")";
                        SQLRequest = "((SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID1  = " + tmp2 + ")" +
                                     " UNION " +
                                     "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID2 = " + tmp2 + ")" +
                                     " UNION " +
                                     "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID3 = " + tmp2 + ")" +
                                     " UNION " +
                                     "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID4 = " + tmp2 + ")" +
                                     " UNION " +
                                     "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID5 = " + tmp2 + ")) ";
                    }

                }

				// The fragment is added to the union list only once, so a repeated token does not
				// duplicate a subquery.
				if(SQLRequest != "")
				{
					SQLToken = new SQLTokenDetail();
					SQLToken.Operator = eSQLTokenDetailOperator.EQUAL;
					SQLToken.SQL = SQLRequest;
					if(_RequestListUnion != null) 
						if(_RequestListUnion.Contains(SQLRequest) == false)
							_RequestListUnion.Add(SQLRequest);
				}
			}
			catch(Exception e)
			{
                Log.CLog.Log.AddException(PluginGrid.m_LogType, e); SQLToken = null;
			}
			return SQLToken;
		}
        #endregion FilterQuickTextSearch


        /// <summary>
        /// Reacts only to NACKRespond commands whose inner array has at least four entries, with an
        /// int timeline id at [0] and a UInt16 code at [3]. The is checks ensure that the unboxing
        /// casts below cannot throw.
        /// </summary>
        private void EventNACKRespond(object sender, System.EventArgs e)
        {
            try
            {
                CEventData Command = e as CEventData;

                if (Command != null && Command.intCommande == CAVSP.NACKRespond.FAMILLE_NUM)
                {
                    object[] OAData = null;
                    if (Command.objParameters != null && ((object[])Command.objParameters).Length > 1)
                    {
                        OAData = ((object[])Command.objParameters)[1] as object[];
                        if (OAData != null && OAData.Length > 3 && OAData[0] is int && OAData[3] is UInt16)
                        {
                            int tlId = (int)OAData[0];
                            ushort errorCode = (ushort)OAData[3];

                            // Only this one error code is reported; every other code is ignored
                            // without a message.
                            if (errorCode == 4132)
                            {
                                Timeline tl = TimeLineObjects.TimeLineDBManager.TimeLineDBMgr.getTimeLineInfo(tlId);
                                string cont = string.Empty;
                                // The message text is the trimmed name followed by the LSM number,
                                // for example "Promo (12) ". If the timeline is not found, or
                                // either field is null, an empty string is passed instead.
                                if (tl != null && !tl.Name.IsNull && !tl.LsmTimeLineNum.IsNull)
                                {
                                    cont = tl.Name.Value.Trim() + " (" + tl.LsmTimeLineNum.Value + ") ";
                                }
                                ErrorManager.CErrorManager.ErrorManager.AddError(null, "TIMELINE_ERROR_TIMELINELOADED", new object[] { cont, string.Empty });
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Removing the handler from the static event drops the only reference the event holds to
        /// this instance, so a disposed grid stops receiving NACK notifications.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                base.Dispose();
                CAVSP.IpClientTimeLineNotify.Event_DataReceived -= this.EventNACKRespond;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
	}
}
