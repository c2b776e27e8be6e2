/*
 * Builds the SQL filters for a timeline grid, on top of the shared PluginGrid machinery. The
 * constructor adds the permanent security filters and the base join to storage. CalculateWhere
 * runs once per query and swaps the display filters for a new set built from the parameter table,
 * in one of two modes: bin browsing, or a lookup by serial number. The two quick-search overrides
 * each turn one search token into a subquery that returns timeline IDs. The parent query combines
 * these subqueries, and some are also recorded in the union list it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
	// ************************************************************************
	/// <summary>
	/// Classe qui implémente l'interface IDAPluginTimeLine
	/// </summary>
	// ************************************************************************
	internal class PluginTimeLine : PluginGrid, IDAPluginTimeLine
	{
		/// <summary>
		/// Serial-number text taken from the "XT" key on the last CalculateWhere call. It is reset
		/// to empty at the start of every call.
		/// </summary>
		private string m_XT = string.Empty;
		
		// --------------------------------------------------------------------
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="_datas"></param>
		/// <param name="_isBin"></param>
		// --------------------------------------------------------------------
		public PluginTimeLine(System.Collections.Hashtable _datas, bool _isBin)
			: base(CIPRemoteConstants.PluginGridType.PluginGridTimeline, DAElementType.ElementTypeTimeLine, "TimeLine", "ID", "TimeLine.SortLsmTimeLineNum", "ASC", 1, _datas, _isBin)
		{
			try
			{
				this.m_AcceptTimeLineIDLSM = true;
				// Registers the timeline data class for this plugin, with the bin flag passed to
				// the constructor.
				m_DataClass.Add( FactoryPrivate.Instance.CreateIDADataClassTimeLine(m_CurrentPlugin, 0, true, 0, m_IsBin));
				// Joins the main table to storage under the security origin. CalculateWhere clears
				// only display-origin joins, so this join lasts for the life of the plugin.
				FactoryPrivate.Instance.ColumnFactory.SetJointure( m_MainTableName, "storage", DAFiltersOrigin.FilterPluginSecurity, m_SQLFrom);

				// Security filters are added only here. The display-filter reset in CalculateWhere
				// leaves them in place, so every query keeps these conditions.
				m_SQLWhere.Add(DAFiltersOrigin.FilterPluginSecurity, "(Storage.State != " + (byte)CIPRemoteConstants.StorageState.Offline + ") ");

				m_SQLWhere.Add(DAFiltersOrigin.FilterPluginSecurity,"(TimeLine.SQLStatus = " + (byte)CIPRemoteConstants.SQLStatus.Completed+" )");
				m_SQLWhere.Add(DAFiltersOrigin.FilterPluginSecurity, DAStatic.Instance.UserManager.TimelineClause);

				// The same completed-status condition is also kept separately as the request
				// condition, apart from the WHERE filter list.
				m_FilterRequestCondition = "(TimeLine.SQLStatus = " + (byte)CIPRemoteConstants.SQLStatus.Completed + " )"; 
			}
			catch (System.Exception e)
			{
				// A failure is only logged. The plugin is still built, with whichever filters were
				// added before the exception.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
		}
		
		
		// --------------------------------------------------------------------
		/// <summary>
		/// Calcul de la clause where liée SuperGet
		/// </summary>
		/// <param name="_datas">paramètres</param>
		// --------------------------------------------------------------------
		public override void CalculateWhere(System.Collections.Hashtable _datas)
		{	
			try
			{
				// The base class builds its own part of the WHERE clause first. This method then
				// adds only the timeline-specific display filters.
				base.CalculateWhere(_datas);

                // The display filters are cleared and rebuilt under a lock on the filter list. The
                // other code that adds filters temporarily also locks this list, so the two cannot
                // interleave.
                lock (m_SQLWhere)
                {
                    this.m_XT = string.Empty;

                    // Clears both WHERE and FROM entries of display origin, so repeated calls
                    // never pile up filters or joins from earlier parameters.
                    m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.FilterPluginDisplay);
                    m_SQLFrom.RemoveFilterAll(DAFiltersOrigin.FilterPluginDisplay);

                    // In bin mode, nothing bin-specific is added when the table has no "ID" key.
                    // Only the studio-title filter at the end then applies.
                    if (IsBin)
                    {
                        if (_datas.ContainsKey("ID"))
                        {
                            // A value that Convert cannot turn into an integer throws. The catch
                            // logs it, and the rest of the display filters, including the
                            // studio-title one, are not added.
                            this.IDGroup = System.Convert.ToInt32(_datas["ID"]);
                            if (this.IDGroup > 0)
                            {
                                // A positive group ID restricts results through the bin-element
                                // join. Zero or a negative value means the root of the bin tree.
                                FactoryPrivate.Instance.ColumnFactory.SetJointure("timeline", "binelem", DAFiltersOrigin.FilterPluginDisplay, m_SQLFrom);

                                // A folder matches only its own bin. Any other bin type takes in
                                // the whole subtree. If "BinType" is missing, ToString on the null
                                // value throws and the catch ends the rebuild.
                                if (_datas["BinType"].ToString() == CIPRemoteConstants.ID_BINTYPE_FOLDER.ToString())
                                {
                                    m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "BinElem.BinID = " + this.IDGroup.ToString() + " AND BinElem.BinID IN (SELECT ID FROM Bin WHERE " + DAStatic.Instance.UserManager.BinClause + ")");
                                }
                                else
                                {
                                    // Uses nested-set bounds. For example, if group bin 7 has
                                    // Left=2 and Right=9, a bin with Left=3 and Right=4 lies
                                    // inside that range and is matched, as is bin 7 itself. Every
                                    // matched bin must also pass the user's bin clause.
                                    m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "BinElem.BinID IN (SELECT b1.ID FROM Bin b1 WHERE EXISTS(SELECT 0 FROM Bin b2 WHERE b2.ID = " + this.IDGroup.ToString() + " AND b1.[Left]>=b2.[Left] AND b1.[Right]<=b2.[Right])) AND BinElem.BinID IN (SELECT ID FROM Bin WHERE " + DAStatic.Instance.UserManager.BinClause + ")");
                                }
                            }
                            else
                            {
                                //timeline root
                                m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "(TimeLine.ID IN (SELECT BinElem.ElemID FROM BinElem WHERE BinElem.ElemType = 2 AND BinElem.BinID IN (SELECT ID FROM Bin WHERE " + DAStatic.Instance.UserManager.BinClause + ")))");
                            }
                        }
                    }
                    else if (_datas != null && _datas.Count > 0 && m_CurrentPlugin == CIPRemoteConstants.PluginGridType.PluginGridTimeline)
                    {
                        // Only runs for a non-empty table in the timeline plugin type. Timelines
                        // without a serial number are always excluded in this mode.
                        m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "(Timeline.LsmSerialNum IS NOT NULL)");

                        if (_datas.ContainsKey("XT"))
                        {
                            this.m_XT = _datas["XT"].ToString();
                            long serialNum;
                            // If parsing fails, serialNum stays 0, so the filter becomes
                            // LsmSerialNum = 0 rather than being dropped.
                            long.TryParse(this.m_XT, out serialNum);
                            m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "(Timeline.LsmSerialNum = " + serialNum + ")");
                        }
                    }
                    //On  ne veut pas voir les titres réservé au studio
                    m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "(Timeline.LsmTimeLineNum >= 10)");
                }
			}
			catch (System.Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// Implmentation de la méthode virtuelle FilterQuickTextSearch
		/// </summary>
		/// <param name="_Elem">Element à mettre dans la table</param>
		/// <param name="_Colonne">Element de la table</param>
		/// <param name="_RequestListUnion">Liste des requêtes table externes</param>
		/// <returns>Resultat de la requête</returns>
		// --------------------------------------------------------------------
		protected override IDASQLTokenDetail FilterQuickTextSearchTimeCode(IDAToken _Elem, IDAColumn _Colonne, List<string> _RequestListUnion)
		{
			// Holds a TimeCode built from the token. It is needed either because the token is a
			// DateTime, or because the timecode must be shifted before it is compared.
			TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode temp = null;
			string Request = string.Empty;
			IDASQLTokenDetail Filter = null;
			
			try
			{
				// Extended columns live in another table that is linked back by TimelineID. Native
				// columns are queried directly on Timeline.
				if (_Colonne.Origin == DAColumnOrigin.Extend)
				{
					switch (_Elem.Type)
					{
						case DADetectFormatType.DATE_TIME:
							{
								temp = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
								// Only the year, month and day of the date are kept. The time
								// fields are set to zero, so the comparison is by whole day.
								temp.SetDateTime(System.Convert.ToUInt32(((DateTime)_Elem.Value).Year), System.Convert.ToUInt32(((DateTime)_Elem.Value).Month), System.Convert.ToUInt32(((DateTime)_Elem.Value).Day), 0, 0, 0, 0, false);


								Request += "(SELECT TimelineID FROM " + _Colonne.Field[0].Table + " WHERE " + TimeCode.GetRequestEqualsDate(_Colonne.Field[0].TableField, temp) + ")";
								break;
							}
						case DADetectFormatType.TIME_CODE:
							{
								temp = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
								temp.SetDateTime(((TimeCode)_Elem.Value).ToDateTime(), ((TimeCode)_Elem.Value).Frame, ((TimeCode)_Elem.Value).Parity);
								// For extended columns, a copy of the timecode is moved forward
								// one day before the comparison. The native branch uses the
								// token's value as is.
								temp.AddDay(1);

								Request += "(SELECT TimelineID FROM " + _Colonne.Field[0].Table + " WHERE " + TimeCode.GetRequestEqualsTC(_Colonne.Field[0].TableField, temp) + ")";
								break;
							}
					}
				}
				else
				{
					switch (_Elem.Type)
					{
						case DADetectFormatType.DATE_TIME:
							{
								Request +="(SELECT Timeline.ID FROM Timeline WHERE ";
								
								temp = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
								temp.SetDateTime(System.Convert.ToUInt32(((DateTime)_Elem.Value).Year), System.Convert.ToUInt32(((DateTime)_Elem.Value).Month), System.Convert.ToUInt32(((DateTime)_Elem.Value).Day), 0, 0, 0, 0, false);

								Request += TimeCode.GetRequestEqualsDate(_Colonne.Field[0].TableField, temp) + ")";
								break;
							}
						case DADetectFormatType.TIME_CODE:
							{
								Request += "(SELECT Timeline.ID FROM Timeline WHERE " + TimeCode.GetRequestEqualsTC(_Colonne.Field[0].TableField, (TimeCode)_Elem.Value) + ")";
								break;
							}
					}
				}

				// Token types other than date or timecode leave Request empty, and the method
				// returns null.
				if (Request != string.Empty)
				{
					Filter = DAFactory.Instance.CreateFilterIDASQLTokenDetail("PluginAsset");
					Filter.Operator = DASQLTokenDetailOperator.BiggerOpe;
					Filter.SQL = Request;

					// This method adds to the union list without checking for duplicates, unlike
					// the keyword search.
					if (_RequestListUnion != null)
						_RequestListUnion.Add(Request);
				}
			}
			catch (System.Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				// On an exception the method returns null, even if a filter had already been
				// created.
				Filter = null;
			}
			
			return Filter;
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// Implmentation de la méthode virtuelle FilterQuickTextSearch
		/// </summary>
		/// <param name="_Elem">Element à mettre dans la table</param>
		/// <param name="_Colonne">Element de la table</param>
		/// <param name="_RequestListUnion">Liste des requêtes table externes</param>
		/// <returns>Resultat de la requête</returns>
		// --------------------------------------------------------------------
		protected override IDASQLTokenDetail FilterQuickTextSearchKeyword(IDAToken _Elem, IDAColumn _Colonne, System.Collections.Generic.List<string> _RequestListUnion, bool _Recursive)
		{
			string temp = string.Empty;
			string Request = string.Empty;
			IDASQLTokenDetail Filter = null;
			string stockFullTextSearch = string.Empty;

			try
			{
				if (_Elem.Type == DADetectFormatType.STRING)
				{
					// Strips enclosing quotes, doubles single quotes, and then applies the
					// project's value protection. The result is placed inside the literals built
					// below.
					temp = FactoryPrivate.Instance.Token2SQL.FilterProtectValue(_Elem.Value.ToString().Trim('\"', '\'').Replace("'", "''"));

			        if(_Elem.Prefix == DAStringOption.StartBy)
                    {
						// For a "starts by" prefix, a leading % is always added, and a trailing %
						// only when the suffix is EndBy. For example, with temp "abc" and EndBy,
						// the condition is Value LIKE N'%abc%'.
						stockFullTextSearch = "Value LIKE N'%" + temp + (_Elem.Suffix == DAStringOption.EndBy ? "%" : "") + "' ESCAPE '&' ";
                    }
					else if (_Elem.Prefix == DAStringOption.Equals)
			        {
						stockFullTextSearch = "Value = '" + temp + "'";
			        }
                    else
                    {
                        // When ContainsMagicChaf is true, LIKE patterns are used instead of a
                        // full-text query. They match the term as a whole word: on its own, at the
                        // end after a space, or surrounded by spaces. With EndBy, the word may
                        // continue after the term.
                        if (FactoryPrivate.Instance.Token2SQL.ContainsMagicChaf(temp))
                        {
							stockFullTextSearch = "Value = '" + temp + "' OR Value LIKE N'% " + temp + "' ESCAPE '&' OR ";

                            if (_Elem.Suffix == DAStringOption.EndBy)
                            {
								stockFullTextSearch += "Value LIKE N'% " + temp + "%' ESCAPE '&' OR Value LIKE N'" + temp + "%' ESCAPE '&' ";
                            }
                            else
                            {
								stockFullTextSearch += "Value LIKE N'% " + temp + " %' ESCAPE '&' OR Value LIKE N'" + temp + " %' ESCAPE '&' ";
                            }
                        }
                        else
                        {
                            if (_Elem.Suffix == DAStringOption.EndBy)
                            {
                                // An EndBy suffix turns the full-text term into a prefix search.
                                // For example, "abc" becomes "abc*".
                                temp = temp + '*';
                            }

							stockFullTextSearch = "contains(Value, '\"" + temp + "\"')";
                        }
                    }


                    // A timeline has five keyword slots, so each slot is tested and the results
                    // are combined with UNION. The same keyword condition is repeated once per
                    // slot.
                    Request = "((SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID1 IN (SELECT ID FROM Keyword WHERE " + stockFullTextSearch + ")) UNION " +
                              "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID2 IN (SELECT ID FROM Keyword WHERE " + stockFullTextSearch + ")) UNION " +
                              "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID3 IN (SELECT ID FROM Keyword WHERE " + stockFullTextSearch + ")) UNION " +
                              "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID4 IN (SELECT ID FROM Keyword WHERE " + stockFullTextSearch + ")) UNION " +
                              "(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID5 IN (SELECT ID FROM Keyword WHERE " + stockFullTextSearch + "))) ";
				}
				else if (_Elem.Type == DADetectFormatType.NUMBER)
				{
					// A numeric token is compared directly with the keyword IDs in each of the
					// five slots.
					Request = "((SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID1  = " +
								_Elem.Value +
								") UNION " +
								"(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID2 = " +
								_Elem.Value +
								") UNION " +
								"(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID3 = " +
								_Elem.Value +
								") UNION " +
								"(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID4 = " +
								_Elem.Value +
								") UNION " +
								"(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID5 = " +
								_Elem.Value +
								")) ";
				}
				else if (_Elem.Type == DADetectFormatType.KEYWORD_ID)
				{
					temp = string.Empty;
					if (_Recursive)
					{

						// A recursive search uses nested-set bounds within the same keyword tree.
						// It takes the keyword of the given tree node and of every node below it.
						temp = "(SELECT KWID FROM KeywordTreeElem WHERE [Left] >= (SELECT [Left] FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ") " +
								"AND [Right] <= (SELECT [Right] FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ") " +
								"AND KeywordTreeID = (SELECT KeywordTreeID FROM KeywordTreeElem WHERE ID = " + _Elem.Value + "))";

						Request = "((SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID1 IN " + temp + ") UNION " +
								"(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID2 IN " + temp + ") UNION " +
								"(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID3 IN " + temp + ") UNION " +
								"(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID4 IN " + temp + ") UNION " +
								"(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID5 IN " + temp + ")) ";
					}
					else
					{
						// A non-recursive search takes only the keyword attached to that single
						// tree node.
						temp = "(SELECT KWID FROM KeywordTreeElem WHERE ID = " + _Elem.Value + ")";
						Request = "((SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID1  = " +
									temp +
									") UNION " +
									"(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID2 = " +
									temp +
									") UNION " +
									"(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID3 = " +
									temp +
									") UNION " +
									"(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID4 = " +
									temp +
									") UNION " +
									"(SELECT Timeline.ID FROM Timeline WHERE Timeline.KWID5 = " +
									temp +
									")) ";
					}
				}

				if (Request != string.Empty)
				{
					Filter = DAFactory.Instance.CreateFilterIDASQLTokenDetail("PluginGrid");
					Filter.Operator = DASQLTokenDetailOperator.BiggerOpe;
					Filter.SQL = Request;

					// A request is added to the union list only once. The same text produced by
					// several tokens therefore appears a single time.
					if (_RequestListUnion != null && _RequestListUnion.Contains(Request) == false)
						_RequestListUnion.Add(Request);
				}
			}
			catch (System.Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				Filter = null;
			}

			return Filter;
		}
		

		
	}
}
