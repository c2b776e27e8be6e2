/*
 * Holds one quick filter together with its parameters and per-plugin queries, loads them by Guid
 * from the database, and turns them into request text for a given plugin grid. LoadFromDB must run
 * first: it fills the filter, then uses the filter's ID to fetch the parameter and query rows,
 * replacing both lists. ValidForPlugin and GetFromClause only read those lists. Both match a query
 * by comparing its Plugin value with the plugin enum cast to int.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLog;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using System.Data.SqlClient;
using System.Linq.Expressions;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class QuickFilterData : IDAQuickFilterData
	{
		#region Attributes

		// Log type
		private static String m_LogType = "DADataObject";

		#region Local attribute

		/// <summary>
		/// Starts as an empty filter; LoadFromDB sets its Guid and loads it in place, so the same
		/// instance is reused across loads.
		/// </summary>
		protected QuickFilter m_QuickFilter = new QuickFilter();
		protected List<IDAQuickFilterParam> m_QuickFilterParams = new List<IDAQuickFilterParam>();
		protected List<IDAQuickFilterQuery> m_QuickFilterQuerys = new List<IDAQuickFilterQuery>();

		#endregion


		#endregion

		#region Properties

		/// <summary>
		/// Gets the quick filter
		/// </summary>
		public IDAQuickFilter QuickFilter
		{
			get
			{
				return this.m_QuickFilter;
			}
		}

		/// <summary>
		/// Gets the params
		/// </summary>
		public List<IDAQuickFilterParam> QuickFilterParams
		{
			get
			{
				return this.m_QuickFilterParams;
			}
		}

		/// <summary>
		/// Gets the query
		/// </summary>
		public List<IDAQuickFilterQuery> QuickFilterQuerys
		{
			get
			{
				return this.m_QuickFilterQuerys;
			}
		}

		#endregion


		#region Ctor

		public QuickFilterData()
		{
		}

		#endregion


		#region Public methods

		/// <summary>
		/// Fill this attribute with quickFilterData from db
		/// </summary>
		/// <param name="_guid">the quickFilter guid</param>
		/// <returns>true is filled</returns>
		public bool LoadFromDB(Guid _guid)
		{
			bool bResult = true;

			try
			{
				// The Guid is placed on the filter object before its own load is called, because
				// that load call takes no key argument.
				QuickFilter.Guid.Value = _guid;
				if (QuickFilter.LoadFromDB(false) == ReturnCode.OK)
				{
					InfraStaticPublic.Instance.Log.AddLog(m_LogType, ("QuickFilter with Guid : '" + _guid.ToString() + "' loaded. Name is '" + QuickFilter.Name.Value + "'"));


					// get params
					QuickFilterParam param = new QuickFilterParam();
					// The ID copied here is only available after the filter load above has
					// succeeded; the returned list then replaces m_QuickFilterParams entirely.
					param.QuickFilterID.Value = QuickFilter.ID.Value;
					m_QuickFilterParams = param.SelectFromDB(false).ReturnValue;
					for (int i = 0; i < this.QuickFilterParams.Count; i++)
					{
						InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Param name : '" + QuickFilterParams[i].Name.Value + "' - Param display : '" + QuickFilterParams[i].Display.Value + "' - Param type : " + QuickFilterParams[i].Type.Value.ToString());
					}

					// get quickFilter query
					QuickFilterQuery query = new QuickFilterQuery();
					query.QuickFilterID.Value = QuickFilter.ID.Value;
					m_QuickFilterQuerys = query.SelectFromDB(false).ReturnValue;
					for (int i = 0; i < this.QuickFilterQuerys.Count; i++)
					{
						InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Query request : '" + QuickFilterQuerys[i].Request.Value + "' - Param display : " + QuickFilterQuerys[i].Plugin.Value.ToString());
					}


				}
				else
				{
					// When the filter load fails, the parameter and query lists are left
					// untouched, so values from an earlier successful load remain.
					bResult = false;
					InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Failed to load the QuickFilter with Guid : '" + _guid.ToString() + "'");
				}
			}
			catch (Exception __Exception)
			{
				bResult = false;
				InfraStaticPublic.Instance.Log.AddException(DADataObject.QuickFilterData.m_LogType, __Exception);
			}
			return bResult;
		}

		/// <summary>
		/// Check if de Quick filter is valid for the plugin
		/// </summary>
		/// <param name="_plugin">the plugin</param>
		/// <returns>true is valid</returns>
		public bool ValidForPlugin(CIPRemoteConstants.PluginGridType _plugin)
		{
			// Becomes true as soon as any query has a Plugin equal to the enum's integer value;
			// with no queries loaded it stays false.
			bool bResult = false;
			try
			{
				for (int i = 0; i < this.QuickFilterQuerys.Count; i++)
				{
					if (QuickFilterQuerys[i].Plugin.Value == (int)_plugin)
					{
						bResult = true;
						break;
					}
				}
			}
			catch (Exception __Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(DADataObject.QuickFilterData.m_LogType, __Exception);
			}
			return bResult;
		}

		/// <summary>
		/// Gets the request for the quick filter
		/// </summary>
		/// <param name="_plugin">the plugin</param>
		/// <param name="_playlistIDs">the playlist</param>
		/// <returns>the request</returns>
		public string GetFromClause(CIPRemoteConstants.PluginGridType _plugin, List<int> _playlistIDs)
		{
			string strRequest = String.Empty;
			try
			{
				// A null or empty playlist list returns an empty string without looking at the
				// queries.
				if (_playlistIDs != null && _playlistIDs.Count > 0)
				{
					// playlistIDs string
					String strPlayListIDs = String.Empty;
					// Builds a comma-separated list, for example IDs 3, 7 and 12 give "3,7,12".
					for (Int32 i = 0; i < _playlistIDs.Count; i++)
					{
						if (strPlayListIDs.Length > 0)
						{
							strPlayListIDs += ",";
						}
						strPlayListIDs += _playlistIDs[i].ToString();
					}


					for (int i = 0; i < this.QuickFilterQuerys.Count; i++)
					{
						// Only the first query for the plugin is used; if none matches, the
						// request stays empty and no substitution runs.
						if (QuickFilterQuerys[i].Plugin.Value == (int)_plugin)
						{
							strRequest = QuickFilterQuerys[i].Request.Value;
							break;
						}
					}

					if (strRequest.Length > 0)
					{
						for (int j = 0; j < this.QuickFilterParams.Count; j++)
						{
							// Every parameter name prefixed with @@ is replaced by the same
							// playlist list, whatever the parameter's type: a request containing
							// "IN (@@Playlists)" with a parameter named Playlists becomes "IN
							// (3,7,12)".
							if (strRequest.Contains("@@" + this.QuickFilterParams[j].Name.Value))
							{
								strRequest = strRequest.Replace("@@" + this.QuickFilterParams[j].Name.Value, strPlayListIDs);
							}
						}

					}
				}
			}
			catch (Exception __Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(DADataObject.QuickFilterData.m_LogType, __Exception);
			}
			return strRequest;
		}


		#endregion
	}
}
