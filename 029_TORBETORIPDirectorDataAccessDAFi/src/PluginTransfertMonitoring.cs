/*
 * Builds and checks the SQL filters for the transfer-monitoring grid, which lists rows of the
 * TargetHistoryJob table. The constructor adds a permanent security filter that chooses visible
 * jobs by deleted flag and element type. CalculateWhere turns the parameter table into display
 * filters for the user, current status, the related element and the type. WCanBeDisplayed reuses
 * the grid's request generation: it adds a primary-key filter for a moment, then checks whether
 * one changed row would appear in the grid. FilterComboSearch handles the user column itself and
 * hands every other column to the base class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
	//*************************************************************************
	/// <summary>
	/// Classe représentant un plugin pour la liste 'TransfertMonitoring'
	/// </summary>
	//*************************************************************************
	internal class PluginTransfertMonitoring : PluginGrid, IDAPluginTransfertMonitoring
	{
		
		/// <summary>
		/// User ID from the last CalculateWhere call. It is -1 when no "UserID" key is present or
		/// the value cannot be converted.
		/// </summary>
		private int m_UserID = -1;

		#region Constructors

		// --------------------------------------------------------------------
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="_datas">Paramètres d'entrée</param>
		// --------------------------------------------------------------------
		public PluginTransfertMonitoring(Hashtable _datas)
			: base(CIPRemoteConstants.PluginGridType.PluginGridTransfertMonitoring, DAElementType.ElementTypeTransfertMonitoring, "TargetHistoryJob", "ID", "TargetHistoryJob.ID", "ASC", 1, _datas, false)
		{
			try
			{
				//ajout des columns du Data Access qui vont bien dans la clause where
				//Ajout des Id des elements normalement visible.
				m_DataClass.Add( FactoryPrivate.Instance.CreateIDADataClassTransfertMonitoring(m_CurrentPlugin, 0, true, 0, m_IsBin));

				// Permanent visibility rule. Jobs must not be deleted. Element types 8 and 0 must
				// also pass a subquery on their element, the other listed types pass with no
				// further check, and any type not listed is never shown.
				string clause = "Deleted=0"+
								" AND ((TargetHistoryJob.ElementType = 8 AND TargetHistoryJob.ElementID IN (SELECT Id FROM TimeLine WHERE SQLStatus = 1))"+
								" OR (TargetHistoryJob.ElementType = 0 AND TargetHistoryJob.ElementID IN (SELECT AssetItem.Id FROM AssetItem INNER JOIN Asset ON AssetItem.AssetID=Asset.ID WHERE (AssetItem.Online = 1 OR AssetItem.Type=3)))"+
								" OR (TargetHistoryJob.ElementType = 2)" +
								" OR (TargetHistoryJob.ElementType = 9)" +
								" OR (TargetHistoryJob.ElementType = 7)" +
								" OR (TargetHistoryJob.ElementType = 10)" +
								" OR (TargetHistoryJob.ElementType = 1))";
								
				m_SQLWhere.Add(new FilterString(DAFiltersOrigin.FilterPluginSecurity, clause));
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
		}

		#endregion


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
				//ajout des columns du Data Access qui vont bien dans la clause where
				base.CalculateWhere(_datas);


				// Reset on every call, so a stale user ID never carries over to the next one.
				m_UserID = -1;

				// With a null table, the display filters from the previous call are not removed
				// and stay in effect.
				if (_datas != null)
				{
					// Clearing only the display origin leaves the security filter from the
					// constructor in place.
					m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.FilterPluginDisplay);
					m_SQLFrom.RemoveFilterAll(DAFiltersOrigin.FilterPluginDisplay);


					//Ajout du User dans la clause where
					if (_datas.ContainsKey("UserID"))
					{
						try
						{
							m_UserID = Convert.ToInt32(_datas["UserID"]);
						}
						catch
						{
							// A failed conversion still adds the user filter, with UserID = -1.
							m_UserID = -1;
						}

						m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "(TargetHistoryJob.UserID = " + m_UserID + ")");
					}

					// Only the presence of the "Current" key matters. Its value is ignored.
					if (_datas.ContainsKey("Current"))
					{
						//distingue 'Wainting'(2) et 'Ready'(5) pour l'affichage des Job TMG
						m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "(TargetHistoryJob.Status = 5 OR TargetHistoryJob.Status = 2)");
					}

					//Filtre 
					if (_datas.ContainsKey("ID"))
					{
						int elementID;
						// A value that does not parse gives elementID 0, and the filter then uses
						// that 0.
						int.TryParse(_datas["ID"].ToString(), out elementID);

						// The element kinds are tested in a fixed order, and the first key found
						// wins. "Asset" takes priority over "AssetItem", and so on.
						if (_datas.ContainsKey("Asset"))
						{
							// Matches jobs on any item of the asset (types 0 or 9), and also
							// playlist-element jobs (type 7) whose element refers to one of those
							// items.
							m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, " (((TargetHistoryJob.ElementType = 0" + 
																				" OR TargetHistoryJob.ElementType = 9)" +
																				" AND (TargetHistoryJob.ElementID IN (SELECT Id FROM AssetItem WHERE AssetID = " + elementID + "))) OR " +
																				" (TargetHistoryJob.ElementType = 7 AND (TargetHistoryJob.ElementID IN (SELECT Id FROM IpdBasedPlaylistElem WHERE AssetItemID IN (SELECT ID FROM AssetItem WHERE AssetID = " + elementID + ")))))");
						}
						else if (_datas.ContainsKey("AssetItem"))
						{
							m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "(TargetHistoryJob.ElementType = 0 OR TargetHistoryJob.ElementType = 9)");
							m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "(TargetHistoryJob.ElementID = " + elementID + ")");
						}
                        else if (_datas.ContainsKey("Timeline"))
						{
							m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "(TargetHistoryJob.ElementType = 8)");
							m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "(TargetHistoryJob.ElementID = " + elementID + ")");
						}
						else if (_datas.ContainsKey("Media"))
						{
							m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "(TargetHistoryJob.ElementType = 9)");
							m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "(TargetHistoryJob.ElementID = " + elementID + ")");
						}
						else if (_datas.ContainsKey("IpdBasedPlayList"))
						{
							m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "(TargetHistoryJob.ElementType = 2)");
							m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "(TargetHistoryJob.ElementID = " + elementID + ")");
						}
						else
						{
							// An "ID" with no known element-kind key adds a condition that is
							// always false, so the grid shows nothing.
							m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "(1=0)");
						}
					}

					DAFactory.Instance.CreateIDATargetHistoryJob("PluginTransfertMonitoring");
					// The type filter is added alongside the others. Combined with an element-kind
					// filter for a different type, it returns no rows.
					if (_datas.ContainsKey("Type"))
					{
						int elementType;
						int.TryParse(_datas["Type"].ToString(), out elementType);
						m_SQLWhere.Add(DAFiltersOrigin.FilterPluginDisplay, "(TargetHistoryJob.ElementType = " + elementType + ")");
					}
				}
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
		}


		
		// --------------------------------------------------------------------
		/// <summary>
		/// Permet de savoir si l'element venant d'être modifié en base fait partie des résultats de la requête
		/// </summary>
		/// <param name="_type">Type de l'élément venant d'être modifié</param>
		/// <param name="_currentOrderColumn">Colonne de tri courante pour l'affichage</param>
		/// <param name="_currentSearchListColumn">Liste des Colonne courantes pour la recherche</param>
		/// <param name="_id">Id de l'élément venant de le modifié</param>
		/// <returns>True si l'element est visible, False sinon</returns>
		// --------------------------------------------------------------------
		public bool WCanBeDisplayed(DAElementType _type, IDAColumn _currentOrderColumn, IDAListColumn _currentSearchListColumn, int _id, bool _created)
		{
			bool result = false;
			IInfraRemoteDb tmpRemoteDB = null;
			string requestSave = string.Empty;
			string generatedRequest = string.Empty;
			SqlDataReader dataReader = null;

			try
			{
			    // Under the filter-list lock, a filter on the primary key equal to _id is added
			    // for a moment. The request is generated, and then the filter is removed again.
			    lock (m_SQLWhere)
			    {
			        m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.FilterPluginSpecific);
			        m_SQLWhere.Add(DAFiltersOrigin.FilterPluginSpecific, "(" + m_MainTableName + "." + m_MainTablePKName + " = " +
			                                                             _id + ")");

			        // m_SQLRequest is saved before generation and restored after it. The generated
			        // text is taken out, and the grid's own current request stays as it was.
			        requestSave = m_SQLRequest;
			        GenerateRequestID(_currentOrderColumn, _currentSearchListColumn, UseThesaurus);
			        generatedRequest = m_SQLRequest;
			        m_SQLRequest = requestSave;

			        m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.FilterPluginSpecific);
			    }

			    m_Counter.StartCounter();

                //Correction bug à l'envoi d'un element
			    string tmp = generatedRequest;
                // For a newly created job, the status condition added for "Current" is removed
                // from the SQL text. The job is then matched whatever its status. The replacement
                // needs that exact text, including the leading AND; if the text differs, nothing
                // is removed.
                if(_created)
                    tmp = tmp.Replace("AND (TargetHistoryJob.Status = 5 OR TargetHistoryJob.Status = 2)", "");

				// A separate remote-database connection is opened for this check and destroyed in
				// the finally block.
				tmpRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("WCanBeDisplayed", m_LogType);
                tmpRemoteDB.Select(ref dataReader, tmp);

				// The element counts as displayed if the query returns at least one row.
				if (dataReader.Read())
				{
					result = true;
				}
				else
				{
					result = false;
				}

				// The executed query and its timing go into the SQL history. This happens only
				// when the query succeeded.
				m_SQLHistoryList.Push( m_CurrentPlugin+ " WCanBeDisplayed", tmp, m_Counter.StopCounter());
				m_RequestCount++;
			}
			catch (Exception e)
			{
				// On any exception the result stays false, so the element is treated as not
				// displayed.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
			finally
			{
				// Cleanup has its own try, so a failure while closing is logged and the computed
				// result is still returned.
				try
				{
					if (dataReader != null)
					{
						dataReader.Close();
						dataReader = null;
					}

					if (tmpRemoteDB != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(tmpRemoteDB);
						tmpRemoteDB = null;
					}
				}
				catch (Exception e)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				}
			}


			return result;
		}

		// --------------------------------------------------------------------
		/// <summary>
		/// Filtre le resultat de la recherche (Bouton GO)
		/// </summary>
		/// <param name="_Column">Colonne de la table que l'on veut filtrer</param>
		/// <param name="_Data">Element IDAToken de base</param>
		// --------------------------------------------------------------------
        public override void FilterComboSearch(IDAColumn _Column, IDAToken _Data)
        {
            string request = string.Empty;
            List<string> listIds = new List<string>();
            List<string> listInnerjoin = new List<string>();
            List<string> _RequestListUnion = new List<string>();
            List<DAColumnType> listType = new List<DAColumnType>();

            string proprio = string.Empty;

            try
            {
                _Column.FilterData.SQLRequest = string.Empty;
                // Nothing is filtered unless the token has child tokens. The loop below reads each
                // child as a separate choice.
                if (_Column != null && _Data != null && _Data.Sons != null && _Data.Sons.Count > 0)
                {
                    switch (_Column.ColumnName)
                    {
                        case DAColumnName.TargetHistoryJobUserID:
                            {
                                // Worked example: children "12" with Param 1 and "5" with Param 0
                                // give (SELECT main PK FROM main table WHERE UserID IN (0,12) OR
                                // (UserID IN (SELECT ChildID FROM UserTree WHERE ParentID IN
                                // (5)))). User 0 is always included.
                                request = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;
                                request += " WHERE UserID IN (0,";
                                bool haveXTGenericUser = false;
                                foreach (IDAToken tmp in _Data.Sons)
                                {
                                    if (tmp.Type != DADetectFormatType.EMPTY_STRING)
                                    {
                                        // The "XT Generic User" entry is matched by its display
                                        // text, not by an ID.
                                        if (tmp.Value.ToString() == "XT Generic User")
                                        {
                                            haveXTGenericUser = true;
                                        }
                                        else if (tmp.Param == 0)
                                        {
                                            int parentId;
                                            if (int.TryParse(tmp.Value.ToString(), out parentId))
                                            {
                                                listIds.Add(parentId.ToString());
                                            }
                                        }
                                        else
                                        {
                                            int userId;
                                            if (int.TryParse(tmp.Value.ToString(), out userId))
                                            {
                                                request += userId.ToString() + ",";
                                            }
                                        }
                                    }
                                }
                                // Removes the comma left after the last ID. When no direct IDs
                                // were given, the list becomes just (0).
                                request = request.TrimEnd(',') + ")";

                                if (listIds.Count > 0)
                                {
                                    request += " OR (UserID IN (SELECT ChildID FROM UserTree WHERE ParentID IN (";
                                    for (int i = 0; i < listIds.Count; i++)
                                    {
                                        request += listIds[i] + ",";
                                    }
                                    request = request.TrimEnd(',') + ")))";
                                }

                                if (haveXTGenericUser)
                                {
                                    // A UNION adds jobs whose UserID has no matching row in Users.
                                    request = request + " UNION " + "SELECT " + m_MainTableName + "." + m_MainTablePKName+" FROM "+m_MainTableName + " WHERE NOT EXISTS (SELECT 0 FROM Users WHERE Users.ID = " + m_MainTableName + ".UserID)";
                                    foreach (string item in _RequestListUnion)
                                    {
                                        proprio = item;
                                        if (proprio.Contains("LEFT OUTER JOIN AssetItemAccess"))
                                        {
                                            proprio += " AND AssetItemAccess.IsProprio = 1 ";
                                        } else if (proprio.Contains("LEFT OUTER JOIN LogsheetAccess"))
                                        {
                                            proprio += " AND LogsheetAccess.IsProprio = 1 ";
                                        }
                                        else if (proprio.Contains("LEFT OUTER JOIN IpdBasedPlaylistAccess"))
                                        {
                                            proprio += " AND IpdBasedPlaylistAccess.IsProprio = 1 ";
                                        }
                                        else if (proprio.Contains("LEFT OUTER JOIN TimeLineAccess"))
                                        {
                                            proprio += " AND TimeLineAccess.IsProprio = 1 ";
                                        }
                                        request = request + " " + proprio;
                                    }

                                    if (_Column.ColumnName == DAColumnName.AssetItemCopy)
                                    {
                                        request = request + " WHERE (AssetItemAccess.IsProprio IS NULL  AND AssetItem.OnLine = 1)";
                                    }
                                    else if (_Column.ColumnName == DAColumnName.LogsheetModification)
                                    {
                                        request = request + " WHERE (LogsheetAccess.IsProprio IS NULL)";
                                    }
                                    else if (_Column.ColumnName == DAColumnName.IPDirectorBasedPlaylistCreated)
                                    {
                                        request = request + " WHERE (IpdBasedPlaylistAccess.IsProprio IS NULL)";
                                    }
                                    else if (_Column.ColumnName == DAColumnName.TimelineCreation)
                                    {
                                        request = request + " WHERE (TimeLineAccess.IsProprio IS NULL)";
                                    }

                                }

                                // Closes the parenthesis opened at the start of the subquery.
                                request = request + ")";

                                break;
                            }
                        default:
                            // Other columns are handled by the base class. Request stays empty, so
                            // nothing more is added here.
                            base.FilterComboSearch(_Column, _Data);
                            break;
                    }

                    if (request != string.Empty)
                    {
                        // The subquery becomes a combo-search filter on the primary key. It is
                        // also stored on the column's filter data.
                        m_SQLWhere.Add(DAFiltersOrigin.FilterComboSearch, m_MainTableName + "." + m_MainTablePKName + " IN (" + request + ")");
                        _Column.FilterData.SQLRequest = request;
                    }
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
	}
}
