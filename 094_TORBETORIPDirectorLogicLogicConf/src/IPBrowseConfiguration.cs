/*
 * Serves the IP browse configuration: per-grid MAD column slots, default search columns, a small
 * set of key/value settings and a two-step save. Data is read through the DAStatic and DAFactory
 * data-access objects and turned into logic objects made by LogicFactory. Results travel in
 * ReturnCodeGeneric wrappers, and a failing data-access code is passed back to the caller
 * unchanged. Exceptions are logged under m_LogType and turned into a returned result instead of
 * being thrown. A save takes two calls: CreateSaveIPBrowseConfigAction returns a check object, and
 * that object is then passed to Execute; each call creates its own action and destroys it in
 * finally.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicConfiguration
{
	internal partial class IPBrowseConfiguration : MngtActionBase, ILogicIPBrowseConfigurationPrivate
	{
		#region Property Fields
		/// <summary>
		/// Category written with every error and exception this class logs.
		/// </summary>
		protected string m_LogType = "Configuration";
		#endregion

		#region Property FIelds
		/// <summary>
		/// These keys are matched exactly, including case, against each database row's Key in
		/// GetSmallConfigElements.
		/// </summary>
		private const string m_AUTO_LOGOUT_TIMEOUT = "AUTO_LOGOUT_TIMEOUT";
		private const string m_LIMIT_RESULT_COUNT = "LIMIT_RESULT_COUNT";
		private const string m_SHOW_THUMBNAILS = "SHOW_THUMBNAILS";
		private const string m_DEFAULT_SEARCH_IS_CLIP = "DEFAULT_SEARCH_IS_CLIP";
		#endregion

		#region ILogicIPBrowseConfigurationPrivate Members

		/// <summary>
		/// Each of these properties returns its key constant unchanged.
		/// </summary>
		public string AUTO_LOGOUT_TIMEOUT
		{
			get { return m_AUTO_LOGOUT_TIMEOUT; }
		}
		public string LIMIT_RESULT_COUNT
		{
			get { return m_LIMIT_RESULT_COUNT; }
		}
		public string SHOW_THUMBNAILS
		{
			get { return m_SHOW_THUMBNAILS; }
		}
		public string DEFAULT_SEARCH_IS_CLIP
		{
			get { return m_DEFAULT_SEARCH_IS_CLIP; }
		}
		#endregion
		#region Mad columns Cache

		/// <summary>
		/// Serializes the first build of m_MadColumnsCache so that only one thread queries the
		/// database.
		/// </summary>
		private object m_MadColumnsCacheLock = new object();
		/// <summary>
		/// Stays null until both grid queries succeed; after that every call returns this same
		/// dictionary object, so a caller's change to it is seen by later callers.
		/// </summary>
		private Dictionary<LogicDataGridDisplayMode, List<ILogicIPBrowseSelectedColumn>> m_MadColumnsCache;

		/// <summary>
		/// Uses double-checked locking around the cache. A failed query or the default-column path
		/// leaves the cache null, so the next call builds again.
		/// </summary>
		public ReturnCodeGeneric<Dictionary<LogicDataGridDisplayMode, List<ILogicIPBrowseSelectedColumn>>> GetMadColumns()
		{
			ReturnCodeGeneric<Dictionary<LogicDataGridDisplayMode, List<ILogicIPBrowseSelectedColumn>>> l_Return;
			try
			{

				// The unlocked check lets calls skip the lock once the cache is filled; the check
				// at the next level down stops a second thread that also saw null from building
				// again.
				if (m_MadColumnsCache == null)
				{
					lock (m_MadColumnsCacheLock)
					{

						if (m_MadColumnsCache == null)
						{

							// The user-column count (both filters null) chooses between slots
							// loaded from the database and hard-coded defaults.
							ReturnCodeGeneric<int> l_NumberRow = DAStatic.Instance.IPBrowseSelectedColumnStatic.GetUserColumnsCount(null, null);
							if (l_NumberRow == ReturnCode.OK)
							{
								Dictionary<LogicDataGridDisplayMode, List<ILogicIPBrowseSelectedColumn>> l_Dic = new Dictionary<LogicDataGridDisplayMode, List<ILogicIPBrowseSelectedColumn>>();
								if (l_NumberRow.ReturnValue > 0)
								{

									// The clip grid is queried first; if that query fails, its
									// code is returned and the reception grid is not queried.
									ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>> i_APIR = DAStatic.Instance.IPBrowseSelectedColumnStatic.GetIpBrowseMadColumns(DADataGridDisplayMode.ClipForceViewDG);
									if (i_APIR == ReturnCode.OK)
									{
										// Three null slots; ToLogicMadColumns places each row by
										// its ColumnIndex. For example, rows with index 0 and 2
										// give [col0, null, col2].
										List<ILogicIPBrowseSelectedColumn> l_JobList = new List<ILogicIPBrowseSelectedColumn>(new ILogicIPBrowseSelectedColumn[3]);
										l_Dic.Add(LogicDataGridDisplayMode.ClipForceViewDG, l_JobList);

										if (i_APIR.ReturnValue.Count > 0)
										{
											ToLogicMadColumns(l_JobList, i_APIR);
										}

										// This query runs only after the clip grid query
										// succeeded.
										ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>> o_PublicationCodeAPIR = DAStatic.Instance.IPBrowseSelectedColumnStatic.GetIpBrowseMadColumns(DADataGridDisplayMode.ReceptionDG);
										if (o_PublicationCodeAPIR == ReturnCode.OK)
										{
											List<ILogicIPBrowseSelectedColumn> l_Reception = new List<ILogicIPBrowseSelectedColumn>(new ILogicIPBrowseSelectedColumn[3]);
											l_Dic.Add(LogicDataGridDisplayMode.ReceptionDG, l_Reception);

											if (o_PublicationCodeAPIR.ReturnValue.Count > 0)
											{
												ToLogicMadColumns(l_Reception, o_PublicationCodeAPIR);
											}
											// The cache is assigned only here, after both queries
											// succeeded, and it is the same dictionary that is
											// returned.
											m_MadColumnsCache = l_Dic;
											l_Return = new ReturnCodeGeneric<Dictionary<LogicDataGridDisplayMode, List<ILogicIPBrowseSelectedColumn>>>(ReturnCode.OK, l_Dic);
										}
										else
										{
											// The failing code is returned with a null value; the
											// cache stays null.
											l_Return = new ReturnCodeGeneric<Dictionary<LogicDataGridDisplayMode, List<ILogicIPBrowseSelectedColumn>>>(o_PublicationCodeAPIR, null);
										}
									}
									else
									{
										l_Return = new ReturnCodeGeneric<Dictionary<LogicDataGridDisplayMode, List<ILogicIPBrowseSelectedColumn>>>(i_APIR, null);
									}
								}
								else
								{
									// The count is zero or less, so fixed defaults are built:
									// Tape_Barcode, File_Identifier and Thumbnail_File for the
									// clip grid, and Product_Name, Product and Start_Code for
									// reception, all Text with TypeID -1.
									List<ILogicIPBrowseSelectedColumn> l_Result = new List<ILogicIPBrowseSelectedColumn>(new ILogicIPBrowseSelectedColumn[3]);
									l_Dic.Add(LogicDataGridDisplayMode.ClipForceViewDG, l_Result);
									ILogicIPBrowseSelectedColumn l_element = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicIPBrowseSelectedColumn("GetMadColumns");

									l_element.ColumnName = LogicColumnName.Tape_Barcode;
									l_element.Type = CIPRemoteConstants.ColumnSavedType.Text;
									l_element.TypeID = -1; ;
									l_Result[0] = l_element;

									l_element = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicIPBrowseSelectedColumn("GetMadColumns");
									l_element.ColumnName = LogicColumnName.File_Identifier;
									l_element.TypeID = -1;
									l_Result[1] = l_element;
									// Setting Type after the column is stored still reaches the
									// stored item, because the list holds the same object
									// reference.
									l_element.Type = CIPRemoteConstants.ColumnSavedType.Text;

									l_element = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicIPBrowseSelectedColumn("GetMadColumns");
									l_element.ColumnName = LogicColumnName.Thumbnail_File;
									l_element.Type = CIPRemoteConstants.ColumnSavedType.Text;
									l_element.TypeID = -1; ;
									l_Result[2] = l_element;

									// A new list is built for reception; the clip list already
									// added to the dictionary is not affected.
									l_Result = new List<ILogicIPBrowseSelectedColumn>(new ILogicIPBrowseSelectedColumn[3]);
									l_Dic.Add(LogicDataGridDisplayMode.ReceptionDG, l_Result);
									l_element = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicIPBrowseSelectedColumn("GetMadColumns");

									l_element.ColumnName = LogicColumnName.Product_Name;
									l_element.Type = CIPRemoteConstants.ColumnSavedType.Text;
									l_element.TypeID = -1; ;
									l_Result[0] = l_element;

									l_element = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicIPBrowseSelectedColumn("GetMadColumns");
									l_element.ColumnName = LogicColumnName.Product;
									l_element.Type = CIPRemoteConstants.ColumnSavedType.Text;
									l_element.TypeID = -1; ;
									l_Result[1] = l_element;

									l_element = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicIPBrowseSelectedColumn("GetMadColumns");
									l_element.ColumnName = LogicColumnName.Start_Code;
									l_element.Type = CIPRemoteConstants.ColumnSavedType.Text;
									l_element.TypeID = -1; ;
									l_Result[2] = l_element;

									// The defaults are returned but not cached, so every call
									// builds them again under the lock while the count stays zero.
									l_Return = new ReturnCodeGeneric<Dictionary<LogicDataGridDisplayMode, List<ILogicIPBrowseSelectedColumn>>>(ReturnCode.OK, l_Dic);
								}
							}
							else
							{
								l_Return = new ReturnCodeGeneric<Dictionary<LogicDataGridDisplayMode, List<ILogicIPBrowseSelectedColumn>>>(l_NumberRow, null);
							}
							// Leaves from inside the lock with whatever the build produced,
							// success or failure.
							return l_Return;
						}
					}
				}
				// Reached only when the cache was already set at one of the two checks.
				l_Return = new ReturnCodeGeneric<Dictionary<LogicDataGridDisplayMode, List<ILogicIPBrowseSelectedColumn>>>(ReturnCode.OK, m_MadColumnsCache);
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				// After the exception is logged, the result is built from null.
				l_Return = new ReturnCodeGeneric<Dictionary<LogicDataGridDisplayMode, List<ILogicIPBrowseSelectedColumn>>>(null);
			}
			return l_Return;
		}
		#endregion

		#region Columns from the database

		/// <summary>
		/// The default search columns of the user, or the shared ones when no user is given or when
		/// the defaults are asked for (_isReset).
		/// </summary>
		public ReturnCodeGeneric<List<ILogicIPBrowseSelectedColumn>> GetIpBrowseDefaultSearch(LogicDataGridDisplayMode _displayMode, int? _userId, bool _isReset)
		{
			ReturnCodeGeneric<List<ILogicIPBrowseSelectedColumn>> l_Return = new ReturnCodeGeneric<List<ILogicIPBrowseSelectedColumn>>(ReturnCode.NOT_OK, null);
			try
			{
				// The logic grid mode is mapped to the data-access enum before the query.
				DADataGridDisplayMode l_DisplayMode = LogicStaticInternal.Instance.FilterEnumConversion.ConvertDADataGridDisplayMode(_displayMode);
				// The overload without a user is used for a reset or a missing id; for example,
				// user 5 with _isReset false reads that user's columns.
				ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>> l_Columns = (_isReset || _userId == null)
					? DAStatic.Instance.IPBrowseSelectedColumnStatic.GetIpBrowseDefaultSearch(l_DisplayMode)
					: DAStatic.Instance.IPBrowseSelectedColumnStatic.GetIpBrowseDefaultSearch(l_DisplayMode, _userId);
				// The data-access code is copied even on failure; the value stays null unless the
				// code is OK and the list is non-null.
				l_Return.ReturnCode = l_Columns;
				if (l_Columns == ReturnCode.OK && l_Columns.ReturnValue != null)
				{
					// ConvertAll keeps row order and makes one new logic column for each row.
					l_Return.ReturnValue = l_Columns.ReturnValue.ConvertAll(ToLogicColumn);
				}
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				// The value was not yet assigned when an exception is thrown, so the caller gets
				// NOT_OK with null.
				l_Return.ReturnCode = ReturnCode.NOT_OK;
			}
			return l_Return;
		}

		/// <summary>
		/// Puts each loaded column in the slot of its ColumnIndex; a column whose index has no slot
		/// is left out.
		/// </summary>
		private void ToLogicMadColumns(List<ILogicIPBrowseSelectedColumn> _slots, ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>> _columns)
		{
			foreach (IDAIPBrowseSelectedColumn l_DAColumn in _columns.ReturnValue)
			{
				ILogicIPBrowseSelectedColumn l_Column = ToLogicColumn(l_DAColumn);
				if (l_Column.ColumnIndex >= 0 && l_Column.ColumnIndex < _slots.Count)
				{
					// When two rows share a ColumnIndex, the later row in list order overwrites
					// the earlier one.
					_slots[l_Column.ColumnIndex] = l_Column;
				}
			}
		}

		/// <summary>
		/// Creates a fresh column from the factory and casts it to the internal interface so that
		/// From can fill it from the data-access row; a failing cast throws into the caller's
		/// catch.
		/// </summary>
		private static ILogicIPBrowseSelectedColumn ToLogicColumn(IDAIPBrowseSelectedColumn _column)
		{
			ILogicIPBrowseSelectedColumnInternal l_Column = (ILogicIPBrowseSelectedColumnInternal)TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicIPBrowseSelectedColumn("IPBrowseConfiguration");
			l_Column.From(_column);
			return l_Column;
		}

		#endregion
		#region ILogicIPBrowseConfiguration Members

		/// <summary>
		/// Starts from fixed defaults and overrides them with each recognised key/value row read
		/// from the database.
		/// </summary>
		public ReturnCodeGeneric<ILogicIPBrowseConfigSmallElements> GetSmallConfigElements()
		{
			ReturnCodeGeneric<ILogicIPBrowseConfigSmallElements> l_Return;

			try
			{
				// list of ip browse configs in database
				IDAIPBrowseConfig l_IPBCDBObj = DAFactory.Instance.CreateIDAIPBrowseConfig("GetSmallConfigElements");
				ReturnCodeGeneric<List<IDAIPBrowseConfig>> l_IPBCDBObjs = l_IPBCDBObj.SelectFromDB();
				// Rows are read only when the select result tests true as a condition; otherwise
				// its code is returned with a null value.
				if (l_IPBCDBObjs)
				{
					// init return result list with save default values
					ILogicIPBrowseConfigSmallElements l_IPBCObj = LogicFactory.Instance.CreateILogicIPBrowseConfigSmallElements("GetSmallConfigElements");
					// With no rows the result is clip search on, thumbnails on, timeout 20 and
					// limit 100.
					l_IPBCObj.DefaultSearchIsClip = true;
					l_IPBCObj.ShowThumbnails = true;
					l_IPBCObj.AutoLogoutTimeout = 20;
					l_IPBCObj.LimitResultCount = 100;
					// iterate through all database elements and overwrite return result default values
					for (int ctrList = 0; ctrList < l_IPBCDBObjs.ReturnValue.Count; ctrList++)
					{
						// current element
						IDAIPBrowseConfig l_cur_IPBCDBObj = l_IPBCDBObjs.ReturnValue[ctrList];

						int l_minConn;
						int l_maxConn;
						bool l_val;

						// Unknown keys are ignored. If a key appears twice, the last row that
						// parses wins. A value that fails to parse is logged and the earlier value
						// is kept; for example, "abc" for LIMIT_RESULT_COUNT keeps 100.
						switch (l_cur_IPBCDBObj.Key)
						{

							case m_AUTO_LOGOUT_TIMEOUT:
								// int.TryParse has no range limit here, so "0" or "-5" is stored
								// as given.
								if (int.TryParse(l_cur_IPBCDBObj.Value, out l_minConn))
									l_IPBCObj.AutoLogoutTimeout = l_minConn;
								else
									InfraStaticPublic.Instance.Log.AddError(m_LogType, @"Fail to load " + l_cur_IPBCDBObj.Key + @" with value: " + l_cur_IPBCDBObj.Value);
								break;
							case m_LIMIT_RESULT_COUNT:
								if (int.TryParse(l_cur_IPBCDBObj.Value, out l_maxConn))
									l_IPBCObj.LimitResultCount = l_maxConn;
								else
									InfraStaticPublic.Instance.Log.AddError(m_LogType, @"Fail to load " + l_cur_IPBCDBObj.Key + @" with value: " + l_cur_IPBCDBObj.Value);
								break;
							case m_SHOW_THUMBNAILS:
								// bool.TryParse accepts "true" or "false" in any case, and "1"
								// fails.
								if (bool.TryParse(l_cur_IPBCDBObj.Value, out l_val))
									l_IPBCObj.ShowThumbnails = l_val;
								else
									InfraStaticPublic.Instance.Log.AddError(m_LogType, @"Fail to load " + l_cur_IPBCDBObj.Key + @" with value: " + l_cur_IPBCDBObj.Value);
								break;
							case m_DEFAULT_SEARCH_IS_CLIP:
								if (bool.TryParse(l_cur_IPBCDBObj.Value, out l_val))
									l_IPBCObj.DefaultSearchIsClip = l_val;
								else
									InfraStaticPublic.Instance.Log.AddError(m_LogType, @"Fail to load " + l_cur_IPBCDBObj.Key + @" with value: " + l_cur_IPBCDBObj.Value);
								break;
						}
					}
					l_Return = new ReturnCodeGeneric<ILogicIPBrowseConfigSmallElements>(ReturnCode.OK, l_IPBCObj);
				}
				else
					l_Return = new ReturnCodeGeneric<ILogicIPBrowseConfigSmallElements>(l_IPBCDBObjs, null);
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				// After the exception is logged, the result is built from null.
				l_Return = new ReturnCodeGeneric<ILogicIPBrowseConfigSmallElements>(null);
			}

			return l_Return;


		}

		/// <summary>
		/// First save step: the action packs the inputs into params, then CheckParams, with this
		/// instance as owner, yields the check object that Execute later needs.
		/// </summary>
		public ReturnCodeGeneric<ILogicSaveIPBrowseConfigCheck> CreateSaveIPBrowseConfigAction(ILogicIPBrowseColumnConfig _clipFilter, ILogicIPBrowseColumnConfig _logFilter, int _AutoLogoutTimeout, int _LimitResultCount, bool _ShowThumbnails, bool _DefaultSearchIsClip)
		{
			ILogicSaveIPBrowseConfigAction l_IPBrowseConfigSIPBRAction = null;
			ReturnCodeGeneric<ILogicSaveIPBrowseConfigParams> l_IPBrowseConfigParamsRC = null;
			ReturnCodeGeneric<ILogicSaveIPBrowseConfigCheck> l_Return =
				new ReturnCodeGeneric<ILogicSaveIPBrowseConfigCheck>(ReturnCode.NOT_OK, null);

			try
			{
				// Get action
				l_IPBrowseConfigSIPBRAction = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateInstance<ILogicSaveIPBrowseConfigAction>("ILogicIPBrowseConfiguration - CreateSaveIPBrowseConfigAction");
				// If the factory returns null, the result stays NOT_OK with a null value.
				if (l_IPBrowseConfigSIPBRAction != null)
				{
					// Assign input to the params
					l_IPBrowseConfigParamsRC = l_IPBrowseConfigSIPBRAction.CreateParams(_clipFilter, 
						_logFilter, _AutoLogoutTimeout, _LimitResultCount, _ShowThumbnails, _DefaultSearchIsClip);

					// if OK create the check object
					if (l_IPBrowseConfigParamsRC == ReturnCode.OK && l_IPBrowseConfigParamsRC.ReturnValue != null)
					{
						// The check result is returned as the action produced it.
						l_Return = l_IPBrowseConfigSIPBRAction.CheckParams(this, l_IPBrowseConfigParamsRC.ReturnValue);
					}
					else
					{
						// The params failure code is copied and the value stays null.
						l_Return.ReturnCode = l_IPBrowseConfigParamsRC;
					}
				}
			}
			catch (Exception e)
			{
				// The result keeps whatever it held before the throw: NOT_OK, or the copied params
				// code.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
			finally
			{
				// The action is destroyed on every path, including after an exception.
				if (l_IPBrowseConfigSIPBRAction != null)
				{
					TORBETOR.IPDirector.Logic.LogicFactory.Instance.Destroy(l_IPBrowseConfigSIPBRAction);
					l_IPBrowseConfigSIPBRAction = null;
				}
			}
			// Return
			return l_Return;
		}

		/// <summary>
		/// Second save step: runs a check object returned by CreateSaveIPBrowseConfigAction on a
		/// newly created action instance.
		/// </summary>
		public ReturnCodeGeneric<ILogicSaveIPBrowseConfigExecute> Execute(ILogicSaveIPBrowseConfigCheck _checkParams)
		{
			ILogicSaveIPBrowseConfigAction l_IPBrowseConfigSIPBRAction = null;
			ReturnCodeGeneric<ILogicSaveIPBrowseConfigExecute> l_Return = new ReturnCodeGeneric<ILogicSaveIPBrowseConfigExecute>(ReturnCode.NOT_OK, null);

			try
			{
				// Get action
				l_IPBrowseConfigSIPBRAction = LogicFactory.Instance.CreateInstance<ILogicSaveIPBrowseConfigAction>("ILogicIPBrowseConfiguration - Execute - SaveIPBrowseConfig");
				// If CreateInstance returns null, this call throws, the exception is logged, and
				// NOT_OK is returned.
				l_Return = l_IPBrowseConfigSIPBRAction.Execute(this, _checkParams);
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
			finally
			{
				// Destroys the action whether Execute succeeded or threw.
				if (l_IPBrowseConfigSIPBRAction != null)
				{
					LogicFactory.Instance.Destroy(l_IPBrowseConfigSIPBRAction);
					l_IPBrowseConfigSIPBRAction = null;
				}
			}
			// Return
			return l_Return;
		}
		#endregion
	}
}
