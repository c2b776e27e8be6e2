/*
 * Base for the grid data classes that turn a list of record IDs into row objects. GetDatas builds
 * one SELECT from the visible columns, the subclass's extra columns from AddSpecialColumn, the
 * joins from ColumnFactory, the stored filters, the requested IDs and UserClause; it runs the
 * query through a CIpRemoteDb connection and hands every row, with a name-to-ordinal map, to the
 * subclass's CreateRowByReader. DecodeUserfield and GetIndexColumnName read values back through
 * that same map. Subclasses must set m_maintTableName, m_PKName and the column list before
 * GetDatas is called. DisplayUF adds user-field columns for profile IDs, which GetCurrentProfile
 * works out from the user's session or logsheet profile. Errors are logged with m_LogType and
 * swallowed, so methods return empty, partial or default results instead of throwing.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using JallaDex;
using RenlaNix;
using static RenlaNix.CUtilities;
using IpdDataObject;
using LanlaVo;
using CIpRemoteDb;
using Log;
using MetadataII;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using UserManager;
namespace IpdDataGridControl
{
   public abstract class DataClassBase : IDisposable, IListType
   {
      #region statics
      /// <summary>
      /// Size of Asset's Thumbnails :allow to read the correct DB record.
      /// </summary>
      protected static int s_thumbSize = 170;
      /// <summary>
      /// Size of building images
      /// </summary>
      protected static int s_imageSizeX = 160;
      protected static int s_imageSizeY = 120;

      //set sep values as static not readonly to update SQL2000->2005
      public static char RECORD_SEPARATOR = '³';
      /// <summary>
      /// These are static and shared by every data class; GetKeywordString trims RECORD_SEPARATOR
      /// from both ends of a keyword value.
      /// </summary>
      public static char FIELD_SEPARATOR = 'Ä';
      /// <summary>
      /// NULL is computed once, when the type is initialized, from the value RECORD_SEPARATOR has
      /// then, so later assignments to RECORD_SEPARATOR do not change it.
      /// </summary>
      public static readonly string NULL = RECORD_SEPARATOR + "NULL" + RECORD_SEPARATOR;
      /// <summary>
      /// GetKeywordString puts this string, followed by one space, between keywords.
      /// </summary>
      public static string KeywordSeparator = ";";
      /// <summary>
      /// Passed to every exception log call in this class except GetIndexColumnName, which is
      /// static and uses its own value.
      /// </summary>
      protected static int m_LogType = 93;
     #endregion

      #region Properties
      protected int m_DisplayOrder = -1;
      /// <summary>
      /// Level of the grid
      /// </summary>
      protected int m_Level = -1;
      /// <summary>
      /// filters of the grid
      /// </summary>
      protected List<string> m_WhereClause = new List<string>();
      /// <summary>
      /// columns to displayed
      /// </summary>
      protected ListColumn m_ColumnsList;
      /// <summary>
      /// Type of the grid
      /// </summary>
      protected CIPRemoteConstants.GridElementType m_Type;
      /// <summary>
      /// Display mode(details,thumbnails,...)
      /// </summary>
      protected CIPRemoteConstants.PluginDisplayMode m_DisplayMode;
      /// <summary>
      /// father grid
      /// </summary>
      protected PluginGrid m_PluginFather;
      /// <summary>
      /// Is last level of the grid
      /// </summary>
      private bool m_isLastLevel;
      /// <summary>
      /// from
      /// </summary>
      protected string m_maintTableName;
      /// <summary>
      /// pk name
      /// </summary>
      protected string m_PKName;
      /// <summary>
      /// counter for nb sql request and time spent by each sql request
      /// </summary>
      protected CCounter counter;
      #endregion

      /// <summary>
      /// Fields are assigned first and SetDisplayMode is called next; the counter is created last.
      /// If anything throws, the exception is only logged, so the object can be left with a null
      /// counter; GetDatas would then fail at StartCounter and return an empty list.
      /// </summary>
      protected DataClassBase(int _level, 
                              bool _isLastLevel, 
                              CIPRemoteConstants.PluginDisplayMode _displayMode, 
                              CIPRemoteConstants.GridElementType _type, 
                              int _DisplayOrder, 
                              PluginGrid _PluginFather)
      {
         try
         {
            m_Level = _level;
            m_isLastLevel = _isLastLevel;
            m_Type = _type;
            m_DisplayMode = _displayMode;
            m_DisplayOrder = _DisplayOrder;
            m_PluginFather = _PluginFather;
            // The abstract SetDisplayMode runs here, inside the base constructor, before the
            // subclass constructor body and before the counter exists, so overrides must not
            // depend on either.
            SetDisplayMode(_displayMode);
            counter = new CCounter();
         }
         catch (Exception ex)
         {
            Log.CLog.Log.AddException(m_LogType, ex);
         }
      }


      /// <summary>
      /// Called once per row by GetDatas; the dictionary maps each result column name to its first
      /// ordinal, and GetIndexColumnName or DecodeUserfield can be used with it to locate fields.
      /// </summary>
      public abstract GridManagedData CreateRowByReader(SqlDataReader _Reader, Dictionary<string, int> _ColumnPosition);

      /// <summary>
      /// Get the list of the IDs of the son
      /// </summary>
      /// <param name="_Id"></param>
      /// <param name="_SonListColumn"></param>
      /// <returns></returns>
      public abstract int[] GetListSon(int _Id, ListColumn _SonListColumn);

      /// <summary>
      /// Get the type of the son of the ID
      /// </summary>
      /// <param name="_id"></param>
      /// <returns></returns>
      public abstract CIPRemoteConstants.GridElementType GetTypeSon(int _id);

      /// <summary>
      /// Loads the rows for the given primary-key values in a single query and returns one object
      /// per row read. A null or empty array, a failed query or any exception gives an empty or
      /// partial list instead of an error.
      /// </summary>
      public virtual List<GridManagedData> GetDatas(int[] _id)
      {
         bool extendedColumnsPresent = false;
         CIpRemoteDb.CIpRemoteDb l_db = null;
         SqlDataReader l_reader = null;
         List<GridManagedData> returnedList = new List<GridManagedData>();
         List<string> tableList = new List<string>();
         List<string> whereConditionsList = new List<string>();
         Dictionary<string, int> columnPosition = new Dictionary<string, int>();

         try
         {
            l_db = new CIpRemoteDb.CIpRemoteDb("GetDatas", m_LogType);
            counter.StartCounter();

            // The main table goes into the list first so that the FROM loop below can recognise it
            // and skip it.
            tableList.Add(m_maintTableName.Trim());

            // ajout des conditions d'origine puis autres conditions ajoutées
            whereConditionsList.AddRange(m_WhereClause);

            // Construire la requete enfant correspondante
            // Ne prendre que les colonnes du plugin qui sont visibles
            string l_request = "SELECT " + m_maintTableName + "." + m_PKName + " ";

            // prendre les colonnes à afficher
            if (m_ColumnsList != null)
            {
					// The lock is held while the query is built and executed and its rows are
					// read, so other code locking the same list waits for the whole database round
					// trip.
					lock (m_ColumnsList)
					{
						foreach (Column l_column in m_ColumnsList)
						{
							if (l_column.Visible)
							{
								if (l_column.ColumnName == ColumnName.UserField)
								{
									// A visible user-field column enables the bin group
									// restriction that is added after the ID list.
									extendedColumnsPresent = true;
								}

								List<ColumnField> l_listfield = l_column.Field;
								// Avoid extrem cut of script if columns containing 205 and 207 known values
								if (l_column.ColumnName == ColumnName.Asset_Storage)
								{
									if (l_column.IsFieldOffline)
									{
										l_listfield = l_column.FieldOffline;
									}
								}
								else if (m_PluginFather.m_View.ShowOffline && l_column.IsFieldOffline)
								{
									l_listfield = l_column.FieldOffline;
								}

								foreach (ColumnField l_field in l_listfield)
								{
									// A field with a function is emitted as an aliased expression,
									// otherwise as table.name or a bare name. For a user-field
									// column named 12 with function f, this gives ", f AS UF12",
									// the alias that DecodeUserfield looks up.
									if (l_field.Function != "")
									{
										if (l_column.Origin == ColumnOrigin.UserField)
										{
											l_request += ", " + l_field.Function + " AS UF" + l_column.Name;
										}
										else
										{
											l_request += ", " + l_field.Function + " AS " + l_field.Name;
										}
									}
									else if (l_field.Table != "")
									{
										l_request += ", " + l_field.Table + "." + l_field.Name;
									}
									else
									{
										l_request += ", " + l_field.Name;
									}
								}
							}
						}

						//each child class manages its own special columns and jointures
						l_request = AddSpecialColumn(l_request, tableList, whereConditionsList);

						// Join clauses for the visible columns are added to tableList, after any
						// added by AddSpecialColumn.
						ColumnFactory.GetJointuresColumnsVisible(m_maintTableName, m_ColumnsList, tableList);

                  l_request += " FROM " + m_maintTableName;
						foreach (string l_table in tableList)
						{
							// Every entry other than the main table is appended verbatim after
							// FROM, so entries must carry their own join syntax; blank entries are
							// skipped.
							if (l_table.Trim() != m_maintTableName.Trim() && l_table.Trim() != "")
							{
								l_request += " " + l_table + " ";
							}
						}

						// The constant true condition lets every later filter start with AND,
						// whether or not any filter exists.
						l_request += " WHERE (1=1) ";

						foreach (string l_cond in whereConditionsList)
						{
							l_request += " AND " + l_cond + " ";
						}

						l_request += " AND " + m_maintTableName + "." + m_PKName + " IN (";

						// For _id {3, 7} this produces "IN (3, 7)"; callers need to pass at least
						// one ID, since none leaves "IN ()".
						for (int i = 0; i < _id.Length; i++)
						{
							l_request += _id[i];
							if (i + 1 < _id.Length)
							{
								l_request += ", ";
							}
						}

						l_request += ")";

						// Restriction sur les groupes
						if (extendedColumnsPresent)
						{
							// Restricts rows to bins nested inside the parent grid's group: a bin
							// qualifies when its Left/Right range lies within the group bin's
							// range. The clause names BinElem, so that table must be part of the
							// query when it applies.
							if (m_PluginFather.m_IDGroup > 0)
							{
								// should only be set for asset grids
								l_request += " AND BinElem.BinID IN (SELECT b1.ID FROM Bin b1 WHERE EXISTS(SELECT 0 FROM Bin b2 WHERE b2.ID = " + m_PluginFather.m_IDGroup + " AND b1.[Left]>=b2.[Left] AND b1.[Right]<=b2.[Right]))";
							}
						}

						// #7282 - Filter MD with user functions
						l_request += " AND " + UserClause;


						// Rows are read only when Select reports OK; any other code leaves the
						// list empty.
						if ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK == l_db.Select(ref l_reader, l_request))
						{
							if (l_reader != null)
							{
								for (int i = 0; i < l_reader.FieldCount; i++)
								{
									// If two result columns share a name, the first ordinal is
									// kept.
									if (!columnPosition.ContainsKey(l_reader.GetName(i)))
									{
										columnPosition.Add(l_reader.GetName(i), i);
									}
								}

								while (l_reader.Read())
								{
									// Each row is turned into an object by the subclass, and the
									// result is added as returned.
									returnedList.Add(CreateRowByReader(l_reader, columnPosition));
								}
							}
						}

						if (m_PluginFather != null)
						{
							// Each executed query is counted on the parent grid and pushed to its
							// SQL history with the grid type and elapsed time.
							m_PluginFather.m_RequestCount++;
							m_PluginFather.m_SQLHistoryList.Push(m_Type.ToString(), l_request, counter.StopCounter());
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				// The reader is closed before the connection is destroyed; failures here are
				// logged so the collected rows are still returned.
				try
				{
					if (l_reader != null)
					{
						l_reader.Close();
						l_reader = null;
					}
					if (l_db != null)
					{
						l_db.Destroy();
						l_db = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
				}
			}
			return returnedList;
		}

      /// <summary>
      /// Get the String of keywords with the correct separator
      /// </summary>
      /// <param name="_Value"></param>
      /// <param name="_sep"></param>
      /// <returns></returns>
      public string GetKeywordString(string _Value, char _sep)
      {
         // Splits on _sep and rejoins with KeywordSeparator and a space, trimming trailing spaces
         // from each piece. With ";" as KeywordSeparator, "a ;b" and ';' give "a; b", while "a; b"
         // gives "a;  b" because leading spaces are kept. A null value is returned as null.
         string l_keywords = _Value;
         try
         {
            if (null != _Value)
            {
               _Value = _Value.TrimStart(RECORD_SEPARATOR);
               _Value = _Value.TrimEnd(RECORD_SEPARATOR);

               l_keywords = "";

               string l_kw = _Value;
               string l_newKW;
               int l_pos = l_kw.IndexOf(_sep);
               while (l_pos >= 0)
               {
                  l_newKW = l_kw.Substring(0, l_pos);
                  l_newKW = l_newKW.TrimEnd(' ');
                  l_kw = l_kw.Substring(l_pos + 1, l_kw.Length - (l_pos + 1));
                  l_keywords += l_newKW + KeywordSeparator + " ";
                  l_pos = l_kw.IndexOf(_sep);
               }
               l_newKW = l_kw;
               l_newKW = l_newKW.TrimEnd(' ');
               l_keywords += l_newKW;
            }
         }
         catch (Exception ex)
         {
            Log.CLog.Log.AddException(m_LogType, ex);
            // On failure the value is returned with the outer record separators already removed.
            l_keywords = _Value;
         }
         return l_keywords;
      }

      //add columns from the child class (see video conform, snapshot, ...)
      protected virtual string AddSpecialColumn(string _Request, List<string> _ListFrom, List<string> _ListWhere)
      {
         // The default adds nothing; overrides can append select items and add entries to the FROM
         // and WHERE lists, which GetDatas emits afterwards.
         return _Request;
      }

      /// <summary>
      /// Reads the "UF"+Name alias produced by GetDatas and returns "" when that column is absent.
      /// Dates are reformatted, with "" if parsing fails; timecodes are decoded from their stored
      /// integer, with the DBCLIENT_N_A resource text if that fails; other types keep the raw
      /// string. A database null becomes "" through DBNull's ToString.
      /// </summary>
      protected virtual object DecodeUserfield(SqlDataReader _Reader, UserfieldColumn _UFColumn, Dictionary<string, int> _ColumnPosition)
      {
         String l_val = "";
         try
         {
            int l_index = DataClassBase.GetIndexColumnName("UF" + _UFColumn.Name.ToString(), _ColumnPosition);
            if (l_index >= 0)
            {
               l_val = _Reader.GetValue(l_index).ToString();

               switch (_UFColumn.UFDefinition.FieldType.Value)
               {
                  case CIPRemoteConstants.UFType.DATE:
                     {
                        try
                        {
                           if (l_val != "")
                           {
                              l_val = CUtil.DateTimeToDateString(Convert.ToDateTime(l_val));
                           }
                        }
                        catch
                        {
                           l_val = "";
                        }
                        break;
                     }
                  case CIPRemoteConstants.UFType.TIMECODE:
                     {
                        try
                        {
                           TimeCode l_tc = null;
                           if (l_val != "")
                           {
                              l_tc = new TimeCode();
                              l_tc.FromDB(Convert.ToUInt64(l_val));
                              l_val = l_tc.ToString();
                           }
                        }
                        catch
                        {
                           l_val = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_N_A");
                        }
                        break;
                     }
               }
            }
         }
         catch (Exception ex)
         {
            Log.CLog.Log.AddException(m_LogType, ex);
         }
         return l_val;
      }

      #region Manage Properties
      public int Level
      {
         get { return m_Level; }
         set { m_Level = value; }
      }

      /// <summary>
      /// Columns to display
      /// </summary>
      public ListColumn ColumnsList
      {
         get { return m_ColumnsList; }
         set { m_ColumnsList = value; }
      }

      /// <summary>
      /// Type of grid for this data class
      /// </summary>
      public CIPRemoteConstants.GridElementType Type
      {
         get { return m_Type; }
      }

      /// <summary>
      /// Last level of the grid
      /// </summary>
      public bool IsLastLevel
      {
         get { return m_isLastLevel; }
         set { m_isLastLevel = value; }
      }

      /// <summary>
      /// Display mode for the grid
      /// </summary>
      public CIPRemoteConstants.PluginDisplayMode DisplayMode
      {
         get { return m_DisplayMode; }
         // The setter delegates to the subclass, so the getter changes only if that override
         // assigns m_DisplayMode.
         set { SetDisplayMode(value); }
      }
      /// <summary>
      /// Get the display order of the grid
      /// </summary>
      public int DisplayOrder
      {
         get { return m_DisplayOrder; }
      }

		// #7282 - Filter MD with user functions
		internal virtual string UserClause
		{
			// Appended with AND to every GetDatas query; this default is always true, and
			// overrides can return a condition that limits the rows returned.
			get { return " 1=1 "; }
		}
		#endregion
		#region Manage DisplayMode
		public abstract void SetDisplayMode(CIPRemoteConstants.PluginDisplayMode _mode);

      public abstract ListColumn GetDefaultListColumn(CIPRemoteConstants.PluginDisplayMode _mode, bool _ApplyMode);

      internal virtual void DisplayUF(int[] _ListProfilIDs, ListColumn _ListColumn)
      {
         // Clears the existing user-field columns and uses this grid's own type.
         DisplayUF(_ListProfilIDs, _ListColumn, true, m_Type);
      }

      /// <summary>
      /// Fetches the user-field definitions linked to the positive profile IDs, in the profiles'
      /// display order, and adds one column per row. Profile IDs {0, 5, 8} give "IN (5,8)"; if none
      /// is positive, the clause ends up as "IN ()". Existing user-field columns are removed only
      /// after the query succeeds, so a failed query leaves the list unchanged.
      /// </summary>
      internal virtual void DisplayUF(int[] _ListProfilIDs, ListColumn _ListColumn, bool _ClearUF, CIPRemoteConstants.GridElementType _Type)
      {
         string l_requete = "";
         CIpRemoteDb.CIpRemoteDb l_db = null;
         SqlDataReader l_reader = null;
         try
         {
            if (_ListProfilIDs != null && _ListProfilIDs.Length > 0)
            {
               l_requete = "SELECT ProfileUFs.UFProfileDefinitionID FROM [Profile], ProfileUFs, UFProfileDefinition WHERE Profile.ID IN (";

               for (int i = 0; i < _ListProfilIDs.Length; i++)
               {
                  if (_ListProfilIDs[i] > 0)
                  {
                     l_requete += _ListProfilIDs[i].ToString() + ",";
                  }
               }
               l_requete = l_requete.TrimEnd(',') + ") AND  Profile.ID = ProfileUFs.ProfileId AND ProfileUFs.UFProfileDefinitionID = UFProfileDefinition.ID ORDER BY ProfileUFs.DisplayOrder;";

               l_db = new CIpRemoteDb.CIpRemoteDb("DisplayUF", m_LogType);

               if (l_db.Select(ref l_reader, l_requete) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
               {
                  if (_ClearUF)
                  {
                     _ListColumn.RemoveUFColumn();
                  }
                  while (l_reader.Read())
                  {
                     _ListColumn.Add(ColumnFactory.GetColumn(l_reader.GetInt32(0), 0, _Type, true));
                  }
                  l_reader.Close();
                  l_reader = null;
               }


            }
         }
         catch (Exception ex)
         {
            Log.CLog.Log.AddException(m_LogType, ex);
         }
         finally
         {
            try
            {
               if (l_reader != null)
               {
                  l_reader.Close();
                  l_reader = null;
               }
               if (l_db != null)
               {
                  l_db.Destroy();
                  l_db = null;
               }
            }
            catch (Exception ex)
            {
               Log.CLog.Log.AddException(m_LogType, ex);
            }
         }
      }

      /// <summary>
      /// Returns the profile IDs that apply to this grid type for the current user, keeping only
      /// non-null, positive values. Logsheet grids take the AK and logsheet profiles from the meta
      /// profile; other grids take one session profile, with METADATA and CLIP sharing the asset
      /// profile. Any other type, or a failed load, gives an empty list.
      /// </summary>
      protected System.Collections.Generic.List<int> GetCurrentProfile()
      {
         System.Collections.Generic.List<int> l_ret = null;
         UserSessionProfiles l_profile = null;
         try
         {
            l_ret = new System.Collections.Generic.List<int>();
            if (m_Type == CIPRemoteConstants.GridElementType.LOGSHEET)
            {
               LogsheetMetaProfile l_metaprofile = MetadataII.MetadataManager.LoadCurrentMetaProfile(CUserManager.UserManager.UserID);
               if (l_metaprofile != null)
               {
                  if (!l_metaprofile.AKProfileID.IsNull && l_metaprofile.AKProfileID.Value > 0)
                  {
                     l_ret.Add(l_metaprofile.AKProfileID.Value);
                  }
                  if (!l_metaprofile.LogsheetProfileID.IsNull && l_metaprofile.LogsheetProfileID.Value > 0)
                  {
                     l_ret.Add(l_metaprofile.LogsheetProfileID.Value);
                  }
               }
            }
            else
            {
               l_profile = new UserSessionProfiles();
               l_profile.UserID.Value = CUserManager.UserManager.UserID;
               if (l_profile.LoadFromDB(false))
               {
                  switch(m_Type)
                  {
                     case CIPRemoteConstants.GridElementType.METADATA:
                     case CIPRemoteConstants.GridElementType.CLIP:
                        if(!l_profile.AssetProfile.IsNull && l_profile.AssetProfile.Value >0)
                        {
                           l_ret.Add(l_profile.AssetProfile.Value);
                        }
                        break;
                     case CIPRemoteConstants.GridElementType.PLAYLIST:
                        if(!l_profile.PlaylistProfile.IsNull && l_profile.PlaylistProfile.Value >0)
                        {
                           l_ret.Add(l_profile.PlaylistProfile.Value);
                        }
                        break;
                     case CIPRemoteConstants.GridElementType.TIMELINE:
                        if(!l_profile.TimeLineProfile.IsNull && l_profile.TimeLineProfile.Value >0)
                        {
                           l_ret.Add(l_profile.TimeLineProfile.Value);
                        }
                        break;
                     // no profile for other type (CONTACTS, BACKUP, SERVER_BACKUP, ARCHIVE, SERVER_ARCHIVE, ...)
                  }
               }
            }
         }
         catch (Exception ex)
         {
            Log.CLog.Log.AddException(m_LogType, ex);
         }
         return l_ret;
      }

      public virtual ListColumn GetStaticColumns()
      {
         // Builds a fresh column list for this level and type on each call.
         return new ListColumn(m_Level, m_Type, true);
      }
      #endregion

      /// <summary>
      /// Strips square brackets before the lookup, so "[Name]" finds the key "Name"; returns -1
      /// when the name is absent or on any exception.
      /// </summary>
      public static Int32 GetIndexColumnName(string _Name, Dictionary<string, int> _ColumnPosition)
      {
         int l_ret = -1;
         string l_name = "";

         try
         {
            l_name = _Name.Replace("[", "").Replace("]", "");

            if (_ColumnPosition.ContainsKey(l_name))
            {
               l_ret = _ColumnPosition[l_name];
            }
         }
         catch (Exception ex)
         {
            Log.CLog.Log.AddException(43, ex);
         }
         return l_ret;
      }

      #region IDisposable Members

      /// <summary>
      /// Only drops the parent grid reference; subclasses that hold more resources can override
      /// this.
      /// </summary>
      public virtual void Dispose()
      {
         try
         {
            if (m_PluginFather != null)
            {
               m_PluginFather = null;
            }
         }
         catch (Exception ex)
         {
            Log.CLog.Log.AddException(m_LogType, ex);
         }
      }

      #endregion
   }
}
