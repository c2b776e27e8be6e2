/*
 * Builds the SQL filtering for a grid of playlist items by adding conditions to the where and from
 * collections inherited from PluginGrid. The constructor installs COMPLEMENT-tagged conditions
 * that hold for every query and then calls CalculateWhere. CalculateWhere clears the TABLE-tagged
 * conditions and rebuilds them from a hashtable that describes either an online/offline playlist
 * view or a bin view. FilterComboSearch adds SPECIAL-tagged IN subqueries for two combo columns.
 * The two quick-text overrides return token details whose SQL selects item IDs by date, timecode
 * or keyword, and each of these methods logs its exceptions instead of rethrowing them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
	internal class PluginPlayLists : PluginGrid, IDAPluginPlayLists, IDAPluginBase
	{
		/// <summary>
		/// Raw XT and Page values last read by CalculateWhere; they are reset to empty at the start
		/// of each call, so they reflect only the latest hashtable.
		/// </summary>
		private string m_XT = string.Empty;
		private string m_Page = string.Empty;
		/// <summary>
		/// Playlist view type read from the TypePL key and exposed through PLType; only ONLINE and
		/// OFFLINE add conditions, and it stays empty in bin mode or when the key is absent.
		/// </summary>
		private string m_PLType = string.Empty;
		public string PLType
		{
			get
			{
				return m_PLType;
			}
		}

		/// <summary>
		/// Gives the base grid the main table IpdBasedPlaylistItem, its key ID and a default
		/// ascending sort on SortLsmPlaylistNum, along with the hashtable and bin flag.
		/// </summary>
		public PluginPlayLists(Hashtable _Datas, bool _isBin)
			: base(CIPRemoteConstants.PluginGridType.NORMAL, DAElementType.PLAYLIST, "IpdBasedPlaylistItem", "ID", "IpdBasedPlaylistItem.SortLsmPlaylistNum", "ASC", 2, _Datas, _isBin)
		{
			// An exception anywhere here is logged and swallowed, so the object can be returned
			// with only some of its fixed conditions installed.
			try
			{
	            m_AcceptPlaylistIDLSM = true;

                m_DataClass.Add(FactoryPrivate.Instance.CreateIDADataClassPlaylist(m_CurrentPlugin, 0, true, 0, m_IsBin));
				m_SQLWhere.Add(DAFiltersOrigin.COMPLEMENT, DAStatic.Instance.UserManager.PlayListClause);

                // Joins the storage table so the next condition on Storage.State can be evaluated.
                FactoryPrivate.Instance.ColumnFactory.SetJointure(m_MainTableName, "storage", DAFiltersOrigin.COMPLEMENT, m_SQLFrom);
                
                // Ne raméner que les Playlists non "en cours de destruction"
                m_SQLWhere.Add(DAFiltersOrigin.COMPLEMENT, "(Storage.State != " + (Byte)CIPRemoteConstants.StorageState.STORAGE_STATE_TO_BE_DELETED 
                    + " OR IpdBasedPlaylistItem.LsmSerialNum IS NULL OR IpdBasedPlaylistItem.LsmSerialNum=0)");
                
                // Ne pas ramener les items de type segment
                 m_SQLWhere.Add(DAFiltersOrigin.COMPLEMENT, "(IpdBasedPlaylistItem.SQLStatus = " + (byte)CIPRemoteConstants.PlaylistItemSQLStatus.PARENT + " )");            

				// Requete de nombre de résultat optimisé pour le quickfilter
				m_FilterRequestCondition = "(IpdBasedPlaylistItem.SQLStatus = " + (byte)CIPRemoteConstants.PlaylistItemSQLStatus.PARENT + " )";

				// Runs last, after the COMPLEMENT conditions exist, so the initial hashtable also
				// fills in the TABLE conditions.
				CalculateWhere(_Datas);
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}

		public override void CalculateWhere(Hashtable _datas)
		{
			try
			{
				// The base rebuild runs first, and the TABLE conditions are then rebuilt while the
				// lock on the where collection is held.
				base.CalculateWhere(_datas);
				lock (m_SQLWhere)
				{
					m_XT = string.Empty;
					m_Page = string.Empty;
					m_PLType = string.Empty;
					// Clears the where and from entries tagged TABLE, so each call replaces the
					// previous view's filters instead of adding to them.
					m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.TABLE);
					m_SQLFrom.RemoveFilterAll(DAFiltersOrigin.TABLE);
					// A null or empty hashtable leaves no TABLE conditions, so only the fixed and
					// search conditions apply.
					if (_datas != null && _datas.Count > 0)
					{
						if (IsBin == false)
						{
							if (_datas.ContainsKey("TypePL") == true)
							{
								m_PLType = _datas["TypePL"].ToString(); // Online ou Offline
								if (m_PLType == "ONLINE")
								{
									m_SQLWhere.Add(DAFiltersOrigin.TABLE, "(IpdBasedPlaylistItem.LsmPlaylistNum < 100)"); // Le numéro de LSM doit être < à 100
									m_SQLWhere.Add(DAFiltersOrigin.TABLE, "(IpdBasedPlaylistItem.LsmSerialNum IS NOT NULL AND IpdBasedPlaylistItem.LsmSerialNum>0)"); // Le numéro de série LSM est renseigné
									if (_datas.ContainsKey("XT") == true)
									{
										m_XT = _datas["XT"].ToString();
										long serialNum;
										// A non-numeric XT is kept in m_XT but adds no condition.
										if (long.TryParse(m_XT, out serialNum))
											m_SQLWhere.Add(DAFiltersOrigin.TABLE, "(IpdBasedPlaylistItem.LsmSerialNum = " + serialNum + ")"); // Le numéro de série associé à la playlist
									}
									if (_datas.ContainsKey("Page") == true)
									{
										int iWhereMax = -1;
										// Page selects a block of ten playlist numbers: page 3
										// gives 30 to 39, page 1 gives 10 to 19, and page 10 wraps
										// to 0 to 9, from which the condition below removes 0,
										// leaving 1 to 9. A non-numeric Page throws in
										// Convert.ToInt32 and ends in the catch.
										int iLSMPlaylistNum = Convert.ToInt32(_datas["Page"].ToString());
										m_Page = _datas["Page"].ToString();
										if (iLSMPlaylistNum == 10)
											iLSMPlaylistNum = 0;
										else
											iLSMPlaylistNum *= 10;
										iWhereMax = iLSMPlaylistNum + 10;
										// Le numéro de page LSM de la playlist
										m_SQLWhere.Add(DAFiltersOrigin.TABLE, "(IpdBasedPlaylistItem.LsmPlaylistNum >= " + iLSMPlaylistNum + " AND IpdBasedPlaylistItem.LsmPlaylistNum < " + iWhereMax + " AND IpdBasedPlaylistItem.LsmPlaylistNum <> 0)");
									}
								}
								else if (m_PLType == "OFFLINE")
								{
									// Offline playlists have no LSM serial number (null or 0); any
									// other TypePL value adds nothing.
									m_SQLWhere.Add(DAFiltersOrigin.TABLE, "(IpdBasedPlaylistItem.LsmSerialNum IS NULL OR IpdBasedPlaylistItem.LsmSerialNum =0)"); // Le numéro de série LSM n'est pas renseigné
								}

							}
						}
						else
						{
							if (_datas.ContainsKey("ID") == true)
							{
								// In bin mode, a positive ID names a bin, and zero or less means
								// every bin the user may see.
								IDGroup = Convert.ToInt32(_datas["ID"]);
								if (IDGroup > 0)
								{
									
									// BinElem is joined with the TABLE tag, so the next
									// CalculateWhere call removes the join along with the other
									// view filters.
									FactoryPrivate.Instance.ColumnFactory.SetJointure("IpdBasedPlaylistItem", "binelem", DAFiltersOrigin.TABLE, m_SQLFrom);

									// On est dans une corbeille locale, elle est toujours de type TEMPORARY
									if (_datas["BinType"].ToString() == CIPRemoteConstants.BinType.TEMPORARY.ToString())
									{
										// A temporary bin matches only its own elements, and only
										// if the bin passes the user's bin clause. BinType must be
										// in the hashtable whenever ID is positive, because
										// reading it when it is absent throws.
										m_SQLWhere.Add(DAFiltersOrigin.TABLE, "BinElem.BinID = " + IDGroup.ToString() + " AND BinElem.BinID IN (SELECT ID FROM Bin WHERE " + DAStatic.Instance.UserManager.BinClause + ")");
									}
									else // CIPRemoteConstants.BinType.LOCAL
									{
										// Any other bin type matches the elements of the bin and
										// of every bin whose Left/Right interval lies inside its
										// interval, still limited by the user's bin clause. For
										// example, a bin with Left 4 and Right 11 takes in a child
										// with Left 5 and Right 6.
										m_SQLWhere.Add(DAFiltersOrigin.TABLE, "BinElem.BinID IN (SELECT b1.ID FROM Bin b1 WHERE EXISTS(SELECT 0 FROM Bin b2 WHERE b2.ID = " + IDGroup.ToString() + " AND b1.[Left]>=b2.[Left] AND b1.[Right]<=b2.[Right])) AND BinElem.BinID IN (SELECT ID FROM Bin WHERE " + DAStatic.Instance.UserManager.BinClause + ")");
									}
								}
								else
								{
									// Without a specific bin, an item is kept when it appears as
									// an ASSET-type element in any bin the user may see.
									m_SQLWhere.Add(DAFiltersOrigin.TABLE, "(IpdBasedPlaylistItem.ID IN (SELECT BinElem.ElemID FROM BinElem WHERE BinElem.ElemType = " + ((byte)CIPRemoteConstants.PlaylistItemType.ASSET).ToString() + " AND BinElem.BinID IN (SELECT ID FROM Bin WHERE " + DAStatic.Instance.UserManager.BinClause + ")))");
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Each son token is either a chosen value or an OR separator. Columns other than the two
		/// handled here go to the base implementation; sRequest then stays empty, so nothing more
		/// is added afterwards.
		/// </summary>
		public override void FilterComboSearch(IDAColumn _Column, IDAToken _Data)
		{
			string sRequest = string.Empty;
            List<string> joinTables = new List<string>();

			try
			{
				// raz request no p.a est utilisé
				_Column.FilterData.SQLRequest = string.Empty;

				if (_Column != null && _Data != null && _Data.Sons != null && _Data.Sons.Count > 0)
				{
					if (_Column.ColumnName == DAColumnName.IPDBASEDPLAYLISTS_MOTEURM_PROFILE)
					{
						// Son tokens with a null value select playlists without a profile, numeric
						// sons go into an IN list, and non-numeric sons are dropped; OR tokens are
						// skipped because the conditions are always joined with OR. Sons null, OR,
						// 5, OR, 7 give (ProfileID IS NULL OR ProfileID = 0) OR (ProfileID IN
						// (5,7)).
						sRequest = "(SELECT IpdBasedPlaylistItem.ID FROM IpdBasedPlaylistItem, IpdBasedPlaylist WHERE IpdBasedPlaylist.ID = IpdBasedPlaylistItem.IpdBasedPlaylistID AND ";
						bool orWithNullProfile = false;
						List<string> values = new List<string>();

						foreach (IDAToken sonToken in _Data.Sons)
						{
							// on recupère toutes information off le sons token
							if (sonToken.Type != DADetectFormatType.OR)
							{
								if (sonToken.Value == null)
								{
									orWithNullProfile = true;
								}
								else
								{
									long profileID;
									if (long.TryParse(sonToken.Value.ToString(), out profileID))
										values.Add(profileID.ToString());
								}
							}
						}

						List<string> conditions = new List<string>();

						if (orWithNullProfile)
						{
							conditions.Add("(ProfileID IS NULL OR ProfileID = 0)");
						}

						if (values.Count > 0)
						{
							conditions.Add(string.Format("(ProfileID IN ({0}))", string.Join(",", values.ToArray())));
						}

						if (conditions.Count > 0)
						{
							sRequest += string.Join(" OR ", conditions.ToArray());
						}

						sRequest += ")";
					}
					else if (_Column.ColumnName == DAColumnName.PLAYLIST_MSCONTRIB_ASSETST)
					{
						// Collects the joins needed to reach IpdBasedPlaylist from the main table
						// and appends them after the FROM.
						FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, new ColumnField(string.Empty, "IpdBasedPlaylist", string.Empty, false), joinTables, false);

						sRequest = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;

						foreach (string join in joinTables)
						{
							sRequest += " " + join;
						}

						sRequest += " WHERE ";

						// Here the sons are replayed in order: value 1 means the playlist has an
						// MSListID, any other value means it has none, and OR tokens insert OR
						// between them.
						foreach (IDAToken sonToken in _Data.Sons)
						{
							if (sonToken.Type != DADetectFormatType.OR)
							{
								if (sonToken.Value.ToString() == "1")
									sRequest += " IpdBasedPlaylist.MSListID > 0";
								else
									sRequest += " IpdBasedPlaylist.MSListID IS NULL OR IpdBasedPlaylist.MSListID = 0";
							}
							else
							{
								sRequest += " OR ";
							}
						}

						sRequest += ")";
					}
					else
					{
						base.FilterComboSearch(_Column, _Data);
					}

					if (sRequest != string.Empty)
					{
						// Wraps the subquery as main key IN (...) with the SPECIAL tag, separate
						// from the view's TABLE conditions.
						m_SQLWhere.Add(DAFiltersOrigin.SPECIAL, m_MainTableName + "." + m_MainTablePKName + " IN (" + sRequest + ")");
						_Column.FilterData.SQLRequest = sRequest; // sauvegarde dans la colonne pour pouvoir ajouter l'info dans la requete de filtre optimisé pour le quickfilter 
					}
				}
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Returns null when the token is neither a date nor a full timecode, or on error. For a
		/// generic-table column, the match is made in that table and mapped back to items through
		/// IpdBasedPlaylistID; otherwise the column's field is compared on the item table directly.
		/// </summary>
		protected override IDASQLTokenDetail FilterQuickTextSearchTimeCode(IDAToken _Elem, IDAColumn _Colonne, List<string> _RequestListUnion)
		{
			TimeCode tc = null;
			string sRequest = string.Empty;
			IDASQLTokenDetail tokenDetail = null;

			try
			{
				if (_Colonne.Origin == DAColumnOrigin.GENERICTABLE)
				{
					switch (_Elem.Type)
					{
						case DADetectFormatType.TIMECODE:
							// A date token keeps only its year, month and day, so the timecode is
							// midnight of that day and date equality is used.
							tc = new TimeCode();
							tc.SetDateTime(Convert.ToUInt32(((DateTime)_Elem.Value).Year), Convert.ToUInt32(((DateTime)_Elem.Value).Month), Convert.ToUInt32(((DateTime)_Elem.Value).Day), 0, 0, 0, 0, false);

							sRequest += "(SELECT IpdBasedPlaylistItem.ID FROM IpdBasedPlaylistItem WHERE IpdBasedPlaylistItem.IpdBasedPlaylistID IN (SELECT IpdBasedPlaylistID FROM " + _Colonne.Field[0].Table + " WHERE " + TimeCode.GetRequestEqualsDate(_Colonne.Field[0].TableField, tc) + "))";
							break;
						case DADetectFormatType.TIMECODEFULL:
							// The full timecode is copied with its frame and parity and moved
							// forward one day before the equality is built; the non-generic branch
							// below uses the token's timecode unchanged.
							tc = new TimeCode();
							tc.SetDateTime(((TimeCode)_Elem.Value).ToDateTime(), ((TimeCode)_Elem.Value).Frame, ((TimeCode)_Elem.Value).Parity);
							tc.AddDay(1);

							sRequest += "(SELECT IpdBasedPlaylistItem.ID FROM IpdBasedPlaylistItem WHERE IpdBasedPlaylistItem.IpdBasedPlaylistID IN (SELECT IpdBasedPlaylistID FROM " + _Colonne.Field[0].Table + " WHERE " + TimeCode.GetRequestEqualsTC(_Colonne.Field[0].TableField, tc) + "))";

							break;
					}
				}
				else
				{
					switch (_Elem.Type)
					{
						case DADetectFormatType.TIMECODE:
							sRequest += "(SELECT IpdBasedPlaylistItem.ID FROM IpdBasedPlaylistItem WHERE ";
							tc = new TimeCode();
							tc.SetDateTime(Convert.ToUInt32(((DateTime)_Elem.Value).Year), Convert.ToUInt32(((DateTime)_Elem.Value).Month), Convert.ToUInt32(((DateTime)_Elem.Value).Day), 0, 0, 0, 0, false);
							sRequest += TimeCode.GetRequestEqualsDate(_Colonne.Field[0].TableField, tc) + ")";
							break;
						case DADetectFormatType.TIMECODEFULL:
							sRequest += "(SELECT IpdBasedPlaylistItem.ID FROM IpdBasedPlaylistItem WHERE " + TimeCode.GetRequestEqualsTC(_Colonne.Field[0].TableField, (TimeCode)_Elem.Value) + ")";
							break;
					}
				}

				if (sRequest != string.Empty)
				{
					tokenDetail = DAFactory.Instance.CreateFilterIDASQLTokenDetail("PluginAsset");
					tokenDetail.Operator = DASQLTokenDetailOperator.EQUAL;
					tokenDetail.SQL = sRequest;
					// Added to the caller's union list without the duplicate check that the
					// keyword search makes.
					if (_RequestListUnion != null)
						_RequestListUnion.Add(sRequest);
				}
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				tokenDetail = null;
			}

			return tokenDetail;
		}

		/// <summary>
		/// Matches items whose parent playlist holds the keyword in any of its five slots, KWID1 to
		/// KWID5. Each slot is tested by its own subquery, and the results are combined with UNION.
		/// The keyword comes from free text, a keyword ID or a keyword-tree node.
		/// </summary>
		protected override IDASQLTokenDetail FilterQuickTextSearchKeyword(IDAToken _Elem, IDAColumn _Colonne, List<string> _RequestListUnion, bool _Recursive)
		{
			string sValue = string.Empty;
			string finalRequest = string.Empty;
			IDASQLTokenDetail tokenDetail = null;
			string likestatement = string.Empty;
			long numID;

			try
			{
				if (_Elem.Type == DADetectFormatType.TEXT)
				{
					// Surrounding double and single quotes are trimmed and inner single quotes are
					// doubled before the value passes through FilterProtectValue; the LIKE
					// patterns below declare & as their escape character.
					sValue = FactoryPrivate.Instance.Token2SQL.FilterProtectValue(_Elem.Value.ToString().Trim(new char[] { '"', '\'' }).Replace("'", "''"));

					if (_Elem.Prefix == DAStringOption.OFF)
					{
						// With prefix OFF and suffix OFF the pattern is %value%; with suffix ON it
						// is %value, so the keyword must end with the text.
						likestatement = "Value LIKE N" + "'%" + sValue + (_Elem.Suffix == DAStringOption.OFF ? "%" : "") + "' ESCAPE '&' ";
					}
					else if (_Elem.Prefix == DAStringOption.ON)
					{
						// Prefix ON requires the whole keyword to equal the text.
						likestatement = "Value = " + "'" + sValue + "'";
					}
					else
					{
						// Other prefix settings match at word starts. The patterns cover the
						// keyword equal to the text, the text as its last word, and the text
						// inside or at the start; with suffix ON, those last two need a following
						// space.
						if (FactoryPrivate.Instance.Token2SQL.ContainsMagicChaf(sValue))
						{
							likestatement = "Value = " + "'" + sValue + "' OR ";
							likestatement += "Value LIKE N'% " + sValue + "' ESCAPE '&' OR ";

							if (_Elem.Suffix == DAStringOption.OFF)
							{
								likestatement += "Value LIKE N'% " + sValue + "%' ESCAPE '&' OR ";
								likestatement += "Value LIKE N'" + sValue + "%' ESCAPE '&' ";
							}
							else
							{
								likestatement += "Value LIKE N'% " + sValue + " %' ESCAPE '&' OR ";
								likestatement += "Value LIKE N'" + sValue + " %' ESCAPE '&' ";
							}
						}
						else
						{
							if (_Elem.Suffix == DAStringOption.OFF)
							{
								// Otherwise a full-text CONTAINS is used, and suffix OFF makes it
								// a prefix term, so abc becomes "abc*".
								sValue = sValue + '*';
							}

							likestatement = "contains(Value, '\"" + sValue + "\"')";
						}
					}

					finalRequest = "(SELECT IpdBasedPlaylistItem.ID WHERE IpdBasedPlaylistItem.IpdBasedPlaylistID IN (" 
						+ "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID1 IN (SELECT ID FROM Keyword WHERE " + likestatement + "))" 
						 + " UNION " + "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID2 IN (SELECT ID FROM Keyword WHERE " + likestatement + "))"
						 + " UNION " + "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID3 IN (SELECT ID FROM Keyword WHERE " + likestatement + "))"
						 + " UNION " + "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID4 IN (SELECT ID FROM Keyword WHERE " + likestatement + "))"
						 + " UNION " + "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID5 IN (SELECT ID FROM Keyword WHERE " + likestatement + "))" + ")) ";
				}
				else if (_Elem.Type == DADetectFormatType.NUMIDKEYWORD && long.TryParse(Convert.ToString(_Elem.Value), out numID))
				{
					// A numeric keyword ID is compared directly with each slot; a value that does
					// not parse as long gives no condition.
					finalRequest = "(SELECT IpdBasedPlaylistItem.ID WHERE IpdBasedPlaylistItem.IpdBasedPlaylistID IN (" 
						+ "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID1  = " + numID + ")"
						 + " UNION " + "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID2 = " + numID + ")"
						 + " UNION " + "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID3 = " + numID + ")" 
						 + " UNION " + "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID4 = " + numID + ")"
						 + " UNION " + "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID5 = " + numID + ")" + ")) ";
				}
				else if (_Elem.Type == DADetectFormatType.NUMIDNODE && long.TryParse(Convert.ToString(_Elem.Value), out numID))
				{
					string KeyWordRequest = "";

					if (_Recursive)
					{
						// The recursive search takes the keywords of the node and of its
						// descendants, meaning elements of the same tree whose Left/Right interval
						// lies inside the node's interval.
						KeyWordRequest  = "(SELECT KWID FROM KeywordTreeElem WHERE [Left] >= (SELECT [Left] FROM KeywordTreeElem WHERE ID = " + numID + ")"
						+ " AND [Right] <= (SELECT [Right] FROM KeywordTreeElem WHERE ID = " + numID + ")"
						+ " AND KeywordTreeID = (SELECT KeywordTreeID FROM KeywordTreeElem WHERE ID = " + numID + "))";

						finalRequest = "(SELECT IpdBasedPlaylistItem.ID WHERE IpdBasedPlaylistItem.IpdBasedPlaylistID IN (" 
							+ "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID1 IN " + KeyWordRequest + ")" 
							 + " UNION " + "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID2 IN " + KeyWordRequest + ")" 
							 + " UNION " + "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID3 IN " + KeyWordRequest + ")" 
							 + " UNION " + "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID4 IN " + KeyWordRequest + ")" 
							 + " UNION " + "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID5 IN " + KeyWordRequest + ")" + ")) ";
					}
					else
					{
						// The non-recursive search uses only the keyword attached to the node
						// itself.
						KeyWordRequest = "(SELECT KWID FROM KeywordTreeElem WHERE ID = " + numID + ")";

						finalRequest = "(SELECT IpdBasedPlaylistItem.ID WHERE IpdBasedPlaylistItem.IpdBasedPlaylistID IN (" 
						+ "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID1  = " + KeyWordRequest + ")" 
						 + " UNION " + "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID2 = " + KeyWordRequest + ")" 
						 + " UNION " + "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID3 = " + KeyWordRequest + ")" 
						 + " UNION " + "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID4 = " + KeyWordRequest + ")" 
						 + " UNION " + "(SELECT IpdBasedPlaylist.ID FROM IpdBasedPlaylist WHERE IpdBasedPlaylist.KWID5 = " + KeyWordRequest + ")" + ")) ";
					}
				}

				if (finalRequest != string.Empty)
				{
					tokenDetail = DAFactory.Instance.CreateFilterIDASQLTokenDetail("PluginGrid");
					tokenDetail.Operator = DASQLTokenDetailOperator.EQUAL;
					tokenDetail.SQL = finalRequest;
					// A given request string is added to the union list only once.
					if (_RequestListUnion != null && !_RequestListUnion.Contains(finalRequest))
						_RequestListUnion.Add(finalRequest);
				}
			}
			catch (Exception ex)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				tokenDetail = null;
			}

			return tokenDetail;
		}
	}
}
