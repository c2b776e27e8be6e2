/*
 * Drives a two-level grid in which level 0 rows are assets and level 1 rows are asset items. Its
 * SQL filters come from three sources: the node the view opens on (bin, LSM storage, XFiler
 * directory or network range), the user's login restriction, and combo or quick-text searches.
 * Notification handlers insert, refresh, re-expand or delete rows while holding m_LockObjectList.
 * Several of them call WCanBeDisplayed, which reruns the current filters pinned to one id to
 * decide whether a row still belongs. A process-wide AssetAssetItemLink cache is filled by
 * asset-item update events and expires after thirty minutes; it lets job progress events for a
 * level-1 id also refresh the level-0 parent.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using CIpRemoteDb;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using LanlaVo;
using IpdDataObject;
using DragDropManager;
using RenlaNix;
using CAVSP;
using CLog = Log.CLog;
using System.Linq;

namespace IpdDataGridControl
{
	/// <summary>
	/// Determines the class which corresponds to the asset plugin
	/// </summary>
	internal class PluginAsset : PluginGrid
    {
        #region Classes

        /// <summary>
        /// Stores the assets correspondence
        /// </summary>
		internal class AssetAssetItemLink
		{
			#region Declarations ...
			/// <summary>
			/// Shared by every PluginAsset instance, this maps one int key to the set of ids
			/// recorded with it. Every read or write of the dictionary happens inside
			/// lock(m_cacheLock), and the per-entry lists change only through Add, which holds that
			/// lock too.
			/// </summary>
			protected static Dictionary<int, AssetAssetItemLink> m_cache = new Dictionary<int, AssetAssetItemLink>();
			protected static object m_cacheLock = new object();
			/// <summary>
			/// Distinct ids for this key, in insertion order; AddAssetItemId skips an id already
			/// present.
			/// </summary>
			protected List<int> m_assetItemIds;
			/// <summary>
			/// Time the last new id was added. RemoveOldEntries compares it with TTL, so re-adding
			/// an id already present does not extend the entry's life.
			/// </summary>
			protected DateTime m_updated;
			#endregion

			#region Constantes ...
			/// <summary>
			/// The comparison is strictly greater than, and expiry happens only on a lookup: an
			/// entry last changed 31 minutes before a lookup is dropped, one changed 29 minutes
			/// before stays.
			/// </summary>
			protected static readonly TimeSpan TTL = TimeSpan.FromMinutes(30);
			#endregion

			#region Properties ...
			public int AssetId
			{
				get;
				protected set;
			}
			#endregion

			#region Properties Complement ...
			/// <summary>
			/// Returns a ToArray copy so callers cannot alter the cached list outside the lock. A
			/// null list, or an exception that is logged, gives an empty array.
			/// </summary>
			public int[] AssetItemIds
			{
				get
				{
					try
					{
						if (m_assetItemIds != null) return m_assetItemIds.ToArray();
					}
					catch(Exception ex)
					{
						CLog.Log.AddException(PluginGrid.m_LogType, ex);
					}
					return new int[0];
				}
			}
			#endregion

			#region Methods (Private) ...
			/// <summary>
			/// Called only from Add while m_cacheLock is held. It creates the list if needed and
			/// refreshes m_updated only when the id is new.
			/// </summary>
			protected void AddAssetItemId(int _assetItemId)
            {
			    try
			    {
                    if (m_assetItemIds == null) m_assetItemIds = new List<int>();

                    if( !m_assetItemIds.Contains(_assetItemId))
                    {
				        m_assetItemIds.Add(_assetItemId);
                        m_updated = System.DateTime.Now;
                    }
			    }
                catch (Exception ex)
                {
                    CLog.Log.AddException(PluginGrid.m_LogType, ex);
                }
            }
            #endregion

            #region Methods (Constructor) ...
            /// <summary>
            /// Sets both the timestamp and the list, so a new entry starts with an empty list
            /// rather than null and is not already expired.
            /// </summary>
            protected AssetAssetItemLink()
			{
				m_updated = System.DateTime.Now;
				m_assetItemIds = new List<int>();
			}

			protected AssetAssetItemLink(int _assetId) : this()
			{
				AssetId = _assetId;
			}
			#endregion

			#region Methods (Processing) ...
			/// <summary>
			/// Expiry is lazy: GetAssetItemIds and GetAssetId call this, Add never does. Expired
			/// keys are collected first and removed after the loop, because removing from a
			/// Dictionary while enumerating it throws. Entries whose value is null are skipped and
			/// kept.
			/// </summary>
			protected static void RemoveOldEntries()
			{
                try
                {
                    DateTime now = DateTime.Now;
                    List<int> toBeRemoved = new List<int>();
                    lock (m_cacheLock)
                    {
                        foreach (KeyValuePair<int, AssetAssetItemLink> keyPair in m_cache)
                        {
                            if (keyPair.Value != null)
                            {
                                if (now - keyPair.Value.m_updated > TTL)
                                {
                                    toBeRemoved.Add(keyPair.Key);
                                }
                            }
                        }

                        foreach (int keyToBeRemoved in toBeRemoved)
                        {
                            m_cache.Remove(keyToBeRemoved);
                        }
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(PluginGrid.m_LogType, ex);
                }
            }

			/// <summary>
			/// Creates the entry on first use of the key, then appends the id. Both steps share one
			/// lock, so two concurrent callers cannot both create the same key.
			/// </summary>
			public static void Add(int _assetId, int _assetItemId)
            {
                try
                {
                    lock (m_cacheLock)
                    {
                        AssetAssetItemLink assetLink = null;
                        if (!m_cache.TryGetValue(_assetId, out assetLink))
                        {
                            assetLink = new AssetAssetItemLink(_assetId);
                            m_cache.Add(_assetId, assetLink);
                        }

                        assetLink.AddAssetItemId(_assetItemId);
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(PluginGrid.m_LogType, ex);
                }
            }

            /// <summary>
            /// Purges expired entries first, then returns a copy of the ids stored under the key. A
            /// missing, expired or null entry gives an empty array.
            /// </summary>
            public static int[] GetAssetItemIds(int _assetId)
			{
			    try
			    {
                    RemoveOldEntries();
                    lock (m_cacheLock)
                    {
                        AssetAssetItemLink assetLink = null;
                        if (m_cache.TryGetValue(_assetId, out assetLink))
                        {
                            if (assetLink != null)
                            {
                                return assetLink.AssetItemIds;
                            }
                        }
                    }
			    }
                catch (Exception ex)
                {
                    CLog.Log.AddException(PluginGrid.m_LogType, ex);
                }
                return new int[0];
            }

			/// <summary>
			/// Reverse lookup by linear scan after expiry. It returns the first key, in dictionary
			/// enumeration order, whose ids contain the value, or null when none matches or an
			/// exception is logged.
			/// </summary>
			public static int? GetAssetId(int _assetItemId)
			{
			    try
			    {
                    RemoveOldEntries();
                    lock (m_cacheLock)
                    {
                        foreach (var entry in m_cache)
                        {
                            int[] assetItemIds = entry.Value.AssetItemIds;
                            if (assetItemIds.Contains(_assetItemId)) return entry.Key;
                        }
                    }
			    }
                catch (Exception ex)
                {
                    CLog.Log.AddException(PluginGrid.m_LogType, ex);
                }
                return null;
            }
            #endregion
        }
        #endregion
        #region Membres privés
		/// <summary>
		/// Set once a TC_IN or TC_OUT column has produced its timecode subquery in a quick search,
		/// so the other column of the pair adds nothing; FilterQuickTextSearchInternalClear resets
		/// it.
		/// </summary>
		private bool m_TCIn;
        /// <summary>
        /// Same role as m_TCIn, for the LIMIT_IN and LIMIT_OUT columns.
        /// </summary>
        private bool m_Limit;
        #endregion

        #region Constructeur
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_view">Window with asset display</param>
        /// <param name="_Datas">The datas</param>
        /// <param name="_IsIngest">Determines if this is for an ingest</param>
        public PluginAsset(IpdGridView _view, Hashtable _Datas, bool _IsIngest) :
			this(_view, _Datas, _IsIngest, false)
		{
			
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_view">Window with asset display</param>
        /// <param name="_Datas">The datas</param>
        /// <param name="_IsIngest">Determines if this is for an ingest</param>
        /// <param name="_isBin">Determines if this is for a bin</param>
        public PluginAsset(IpdGridView _view, Hashtable _Datas, bool _IsIngest, bool _isBin) : 
            base(_view, CIPRemoteConstants.GridElementType.ASSET, 2, _Datas, CIPRemoteConstants.PluginGridType.ASSET, _isBin)
        {
            try
            {
				m_AllowDisplayMode = CIPRemoteConstants.PluginDisplayMode.DISPLAY_MODE_ALL;
				// Construction de la liste des données de travail des niveaux
				m_DataClass = new ListsTypeMode<DataClassBase>(m_NbLevel, CIPRemoteConstants.PluginDisplayMode.DISPLAY_MODE_LIST);
				// Level 0 holds assets and level 1 asset items. The notification handlers below
				// rely on these numbers, looking up ASSET rows at level 0 and ASSET_ITEM rows at
				// level 1.
				m_DataClass.Add(new DataClassAsset(0, false, CIPRemoteConstants.PluginDisplayMode.DISPLAY_MODE_LIST, 0, this, true));
                m_DataClass.Add(new DataClassAssetItem(1, true, CIPRemoteConstants.PluginDisplayMode.DISPLAY_MODE_LIST, 1, this));

                // Sql request constitution 
                m_MainTablePKName = "ID";

				// on definit la table utilisé pour le tri
				m_MainTableName = "Asset";
				// on recupere toutes les clauses restrictives prevc placées dans le login
                if (!UserManager.CUserManager.UserManager.IsUserAdmin)
                {
                    // Non-admin users get their asset-item restriction as a LocalLogin filter.
                    // CalculateWhere here only clears Sql-origin filters, so it does not remove
                    // this one.
                    m_SQLWhere.Add(enumFiltersOrigin.LocalLogin, UserManager.CUserManager.UserManager.AssetItemClause);
                }

				// on construit le tri 
				m_OrderDefault = "Asset.Name";
				m_OrderDefaultType = "ASC";

                // The AssetItem join is registered under LocalLogin, so it outlives the Sql-origin
                // rebuild in CalculateWhere, whose online filter always references AssetItem
                // columns.
                ColumnFactory.SetJointure(m_MainTableName, "assetitem", enumFiltersOrigin.LocalLogin, m_SQLFrom);
				// Asset items are shown under their assets when the caller passes a
				// "VisibleAssetItem" key, whatever its value, or when the grid is a bin.
				if( (_Datas != null && _Datas.Contains("VisibleAssetItem")) || IsBin)
				{
 					((DataClassAsset)m_DataClass.Get(0, CIPRemoteConstants.GridElementType.ASSET)).IsVisibleAssetItem = true;
				}
				else
				{
					((DataClassAsset)m_DataClass.Get(0, CIPRemoteConstants.GridElementType.ASSET)).IsVisibleAssetItem = false;
				}				
			}
            catch (Exception ex)
            {
				CLog.Log.AddException(m_LogType, ex);
			}
        }
        #endregion

        #region Membres Public

		#region Calculate the request
		/// <summary>
		/// Calculate the initial request
		/// </summary>
		/// <param name="_datas"></param>
		internal override void CalculateWhere(Hashtable _datas)
		{
            try
            {
                // The base filters are computed first; everything below only touches Sql-origin
                // entries of m_SQLWhere and m_SQLFrom.
                base.CalculateWhere(_datas);
				string sType = "";
				string sSQL = "";
				int nStart = 0;
				int nEnd = 0;
				uint nIP1 = 0;
				uint nIP2 = 0;
				FilterStringList pFilerSQLWhere = m_SQLWhere;
				lock (pFilerSQLWhere)
				{
					// Dropping every Sql-origin filter and join first means each call rebuilds the
					// node-specific clauses from _datas instead of stacking them on the previous
					// call's.
					m_SQLWhere.RemoveFilterAll(enumFiltersOrigin.Sql);
					m_SQLFrom.RemoveFilterAll(enumFiltersOrigin.Sql);
					// With ShowOffline off only online items match. With it on, XFile items whose
					// Status is below 128 also match even when not online.
					if (!m_View.ShowOffline)
						m_SQLWhere.Add(enumFiltersOrigin.Sql, "(AssetItem.Online = " + (byte)CIPRemoteConstants.AssetItemOnline.ON_LINE + ")");
					else
						m_SQLWhere.Add(enumFiltersOrigin.Sql, "(AssetItem.Online = " + (byte)CIPRemoteConstants.AssetItemOnline.ON_LINE + " OR (AssetItem.Type = " + (byte)CIPRemoteConstants.AssetItemType.TYPE_XFILE + " AND AssetItem.Status < 128))");

					// A null or single-entry _datas adds nothing beyond the online filter; node
					// filtering needs at least two keys.
					if (_datas != null && _datas.Count > 1)
					{
						if (IsBin)
						{
							if (_datas.ContainsKey("ID"))
							{
								m_IDGroup = Convert.ToInt32(_datas["ID"]);
								// A positive ID filters on that bin. Zero or a negative value
								// selects assets listed in any bin the user's BinClause allows.
								if (m_IDGroup > 0)
								{
									ColumnFactory.SetJointure("asset", "binelem", enumFiltersOrigin.Sql, m_SQLFrom);
									// BinType is compared as text, and a missing BinType key
									// throws and is logged, keeping only the filters added so far.
									// Asset bins match exactly. Any other type matches every bin
									// whose [Left]/[Right] interval lies inside the selected one,
									// which is the bin and its descendants in the nested-set tree.
									if (_datas["BinType"].ToString() == ((int)CIPRemoteConstants.BinType.BIN_TYPE_ASSET).ToString())
									{
										m_SQLWhere.Add(enumFiltersOrigin.Sql, "BinElem.BinID = " + m_IDGroup.ToString());
									}
									else
									{
										m_SQLWhere.Add(enumFiltersOrigin.Sql, "BinElem.BinID IN (SELECT b1.ID FROM Bin b1 " + "WHERE EXISTS(SELECT 0 FROM Bin b2 WHERE b2.ID = " + m_IDGroup + " AND b1.[Left]>=b2.[Left] AND b1.[Right]<=b2.[Right]))");
									}
								}
								else
								{
									m_SQLWhere.Add(enumFiltersOrigin.Sql, "(Asset.ID IN (SELECT BinElem.ElemID FROM BinElem WHERE BinElem.ElemType = " + (0).ToString() + " AND BinElem.BinID IN (SELECT ID FROM Bin WHERE " + UserManager.CUserManager.UserManager.BinClause + ")))");
								}
							}
						}
						else if (_datas.ContainsKey("Storage"))
						{
							sType = _datas["Storage"].ToString();
							// LSM nodes restrict to video items. With an "ID", a subquery on the
							// LSM serial number is opened here and closed further down.
							if (sType == CIPRemoteConstants.StorageType.STORAGE_TYPE_LSM.ToString())
							{
								ColumnFactory.SetJointure("asset", "assetitem", enumFiltersOrigin.Sql, m_SQLFrom);
								m_SQLWhere.Add(enumFiltersOrigin.Sql, "(AssetItem.Type = " + (byte)CIPRemoteConstants.AssetItemType.TYPE_VIDEO + ")");
								if (_datas.ContainsKey("ID"))
								{
									ColumnFactory.SetJointure("asset", "assetitem", enumFiltersOrigin.Sql, m_SQLFrom);
									sSQL = "(AssetItem.AssetID IN (SELECT AssetItem.AssetID FROM AssetItem WHERE AssetItem.LsmSerialNum = " + Convert.ToInt64(_datas["ID"]).ToString() + " ";
								}
								if (_datas.ContainsKey("Page"))
								{
									// nEnd is the inclusive lower LsmID bound and nStart the
									// exclusive upper bound. Page 10 maps to 0 and other pages to
									// page*100; a bank narrows this to a 10-wide slice. Example:
									// Page 3 with Bank 2 gives 320 <= LsmID < 330; Page 3 alone
									// gives 300 to 399; Page 10 alone gives 0 to 99, with LsmID 0
									// excluded by the last clause.
									nStart = -1;
									nEnd = Convert.ToInt32(_datas["Page"].ToString());
									// page
									if (nEnd == 10)
									{
										nEnd = 0;
									}
									else
									{
										nEnd *= 100;
									}
									// bank
									if (_datas.ContainsKey("Bank"))
									{
										nEnd += 10 * Convert.ToInt32(_datas["Bank"].ToString());
										nStart = nEnd + 10;
									}
									else
									{
										nStart = nEnd + 100;
									}
									sSQL += " AND AssetItem.LsmID >= " + nEnd + " AND AssetItem.LsmID < " + nStart + " AND AssetItem.LsmID <> 0";
								}
								// Closes the subquery; without an "ID" key no subquery clause is
								// added.
								if (_datas.ContainsKey("ID"))
								{
									sSQL += "))";
									m_SQLWhere.Add(enumFiltersOrigin.Sql, sSQL);
								}
							}
							else if (sType == CIPRemoteConstants.StorageType.STORAGE_TYPE_XFILER.ToString())
							{
								// XFiler nodes filter only when an "Online" key is present;
								// without it nothing beyond the online filter is added.
								if (_datas.ContainsKey("Online"))
								{
									ColumnFactory.SetJointure("asset", "assetitem", enumFiltersOrigin.Sql, m_SQLFrom);
									m_SQLWhere.Add(enumFiltersOrigin.Sql, "(AssetItem.Type = " + (byte)CIPRemoteConstants.AssetItemType.TYPE_XFILE + ")");
									sType = _datas["Online"].ToString();
									// Without an ID, "ONLINE" or "OFFLINE" selects
									// accessible-connected or inaccessible-disconnected storage.
									// Any other value adds only the XFile type filter.
									if (!_datas.ContainsKey("ID"))
									{
										if (sType == "ONLINE")
										{
											ColumnFactory.SetJointure("asset", "storage", enumFiltersOrigin.Sql, m_SQLFrom);
											m_SQLWhere.Add(enumFiltersOrigin.Sql, "(Storage.Accessible = 1)");
											m_SQLWhere.Add(enumFiltersOrigin.Sql, "(Storage.State = " + (byte)CIPRemoteConstants.XFileBackupState.XFILEBACKUPSTATE_CONNECTED + ")");
										}
										else if (sType == "OFFLINE")
										{
											ColumnFactory.SetJointure("asset", "storage", enumFiltersOrigin.Sql, m_SQLFrom);
											m_SQLWhere.Add(enumFiltersOrigin.Sql, "(Storage.Accessible = 0)");
											m_SQLWhere.Add(enumFiltersOrigin.Sql, "(Storage.State = " + (byte)CIPRemoteConstants.XFileBackupState.XFILEBACKUPSTATE_DISCONNECTED + ")");
										}
									}
									else
									{
										// With an ID, items must lie in that directory or in any
										// directory nested inside it, using the nested-set
										// [Left]/[Right] bounds.
										ColumnFactory.SetJointure("asset", "directory", enumFiltersOrigin.Sql, m_SQLFrom);
										m_SQLWhere.Add(enumFiltersOrigin.Sql, "(Directory.[Left] >= (SELECT Directory.[Left] FROM Directory WHERE Directory.ID = " + Convert.ToInt64(_datas["ID"]).ToString() + "))");
										m_SQLWhere.Add(enumFiltersOrigin.Sql, "(Directory.[Right] <= (SELECT Directory.[Right] FROM Directory WHERE Directory.ID = " + Convert.ToInt64(_datas["ID"]).ToString() + "))");
									}
								}
							}
							else if (sType == "Network")
							{
								// The ID is a uint whose trailing zero bytes set the range width.
								// Example: 167772160 is divisible by 256^3, giving 167772160 to
								// 184549375. 167772416 is divisible only by 256, giving 167772416
								// to 167772671. A value of 0 gives 0 to 16777215.
								nIP1 = Convert.ToUInt32(_datas["ID"]);
								nIP2 = nIP1;
								// on calcule la plage d'adresse
								if (nIP1 % (256 * 256 * 256) == 0)
								{
									nIP2 += 256 * 256 * 256;
								}
								else if (nIP1 % (256 * 256) == 0)
								{
									nIP2 += 256 * 256;
								}
								else if (nIP1 % 256 == 0)
								{
									nIP2 += 256;
								}
								else
								{
									nIP2 += 1;
								}
								// Turns the exclusive end into the inclusive upper bound for
								// BETWEEN; with no trailing zero byte the range is the single
								// address nIP1.
								nIP2--;

                                ColumnFactory.SetJointure("asset", "assetitem", enumFiltersOrigin.Sql, m_SQLFrom);
								// Matches assets that have a video item whose LSM serial number
								// belongs to a storage with NetworkID inside the inclusive range.
								m_SQLWhere.Add(enumFiltersOrigin.Sql, "(AssetItem.AssetID IN (SELECT AssetItem.AssetID FROM AssetItem WHERE AssetItem.Type = " + (byte)CIPRemoteConstants.AssetItemType.TYPE_VIDEO + " AND  AssetItem.LsmSerialNum IN (SELECT Storage.SerialNumber FROM Storage WHERE Storage.NetworkID BETWEEN " + nIP1.ToString() + " AND " + nIP2.ToString() + ")))");
							}
						}
					}
				}
			}
            catch (Exception ex)
            {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region KeyBoard
		/// <summary>
		/// Keypress
		/// </summary>
		/// <param name="_Keys"></param>
		/// <param name="_nb">0 = by 1</param>
		internal override void KeyPress(KeyEventArgs _Keys, int _nb)
		{
            try
            {
                // The base handles the key first. Only a Delete press with _nb equal to 1 leads to
                // deletion here.
                base.KeyPress(_Keys, _nb);
				if(_Keys.KeyCode == Keys.Delete && _nb == 1)
				{
					// The shared context menu is primed with the selection, plugin, bin state and
					// the element type of the first selected row. If m_Selected is empty, the
					// exception is logged and nothing is deleted.
					List<int> IDs = GetSelectedClipsWithoutTrain(); 
					m_View.m_ContextMenuAssets.CurrentSelectedNode = CIPRemoteConstants.ClientDBTreeNodeType.NONE;
					m_View.m_ContextMenuAssets.IDGroup = m_IDGroup;
					m_View.m_ContextMenuAssets.Plugin = m_CurrentPlugin;
					m_View.m_ContextMenuAssets.ListID = IDs;
					m_View.m_ContextMenuAssets.ElementType = m_Selected[0].Type;
					m_View.m_ContextMenuAssets.IsBin = IsBin;
					// In a bin only the bin membership is removed, if ICanDeleteBinOnly allows it.
					// Elsewhere the items are deleted after ICanDelete agrees.
					if(IsBin)
					{
						if(m_View.m_ContextMenuAssets.ICanDeleteBinOnly(IDs, m_IDGroup))
						{
							m_View.m_ContextMenuAssets.DeleteBinOnly(IDs, m_IDGroup);
						}
					}
					else
					{
						if(m_View.m_ContextMenuAssets.ICanDelete(IDs))
						{
							m_View.m_ContextMenuAssets.Delete(IDs);
						}
					}
				}
			}
            catch (Exception ex)
            {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region Monitoring
		#region WAVSPAssetItemInsert ********************************** Effet de bord
		/// <summary>
		/// Called when an AssetItem is inserted
		/// </summary>
		/// <param name="_PData">Data</param>
		/// <returns>True if the operation worked</returns>
		protected override bool WAVSPAssetItemInsert(RenlaNix.CEventData _PData)
		{
			int nCount = 0;
			int nAssetItemID = -1;
			int nAssetID = -1;
			int n = -1;
			bool bRet = false;
            string pkey = "";
			ManagedDataStatusElement pStatus;

			try
			{
                // objParameters is an object[] whose element 0 is a CMsgInfo and element 1 an
                // object[] of fields. Field 0 is read as nAssetID, and field 4 as nAssetItemID,
                // the id looked up among level-0 ASSET rows.
                nAssetID = (int)((object[])((object[])_PData.objParameters)[1])[0];
				nAssetItemID = (int)((object[])((object[])_PData.objParameters)[1])[4];

				// on ne recupere le handle d'entreé que pour le handle asset puisque qu'ici nous ne traitons que des assets
				lock(m_LockObjectList)
				{
					// Index, status table and row inserts are used under m_LockObjectList so
					// another handler cannot reorder rows mid-walk.
					n = m_PrincipalIndex.Find(CIPRemoteConstants.GridElementType.ASSET, 0, nAssetItemID);
                    // maintenant nous savons si on a un assetItem correspondant trouvé ou pas
                    if (n != -1)
                    {
                        pkey = ManagedDataStatusHashTable.CalculateHashKeyStatus(CIPRemoteConstants.GridElementType.ASSET, nAssetItemID, "");
                        pStatus = (ManagedDataStatusElement)m_Status[pkey];
                        // The row is refreshed whether or not it is expanded, but bRet stays false
                        // unless the children are rebuilt below. A missing status entry throws and
                        // is logged, returning false.
                        WElemRefresh(CIPRemoteConstants.GridElementType.ASSET, nAssetItemID);
                        if (pStatus.IsExpended)
                        {
                            // on verifie que l'utilisateur a les droits de voir les assetItems liés
                            if (UserManager.CUserManager.UserManager.CanI(UserManager.ASSET_ITEM.RIGHT_READ, new int[] { nAssetID }))
                            {
                                // on deplie
                                nCount = n + 1;
                                // Removes the existing child rows with their status entries.
                                // nCount never advances because RemoveAt shifts the next row into
                                // its slot. Example: a parent at 5 with children at 6, 7 and 8
                                // removes index 6 three times, leaving nCount at 6, so nCount - 1
                                // still points at the parent.
                                while (nCount < m_PrincipalIndex.Count && ((ManagedDataIndexGridElement)m_PrincipalIndex[nCount]).Level > 0)
                                {
                                    m_Status.Remove(((ManagedDataIndexGridElement)m_PrincipalIndex[nCount]).HashKeyStatus);
                                    m_PrincipalIndex.RemoveAt(nCount);
                                }

                                // Rebuilds that parent's children from level 1, which picks up the
                                // inserted item.
                                IndexSonRecursiv(1, m_DataClass.Get(0, CIPRemoteConstants.GridElementType.ASSET), (ManagedDataIndexGridElement)m_PrincipalIndex[nCount - 1], nCount - 1);
                                bRet = true;
                            }
                        }
                    }
                    else if (nAssetItemID != -1 && !IsBin && WCanBeDisplayed(CIPRemoteConstants.GridElementType.ASSET, nAssetItemID))
                    {
                        ManagedDataIndexGridElement pIndRoot = new ManagedDataIndexGridElement(CIPRemoteConstants.GridElementType.ASSET, nAssetItemID, 0, 0, "");
                        // A status entry keyed like the new row is registered alongside the index
                        // element passed to WElemInsert, with the event's CMsgInfo.
                        m_Status.Add(CIPRemoteConstants.GridElementType.ASSET, nAssetItemID, "", 0);
                        bRet = WElemInsert(pIndRoot, -1, (CMsgInfo)((object[])_PData.objParameters)[0]);
                    }
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
                bRet = false;
			}

			return bRet;
		}
		#endregion

		#region WAVSPAssetItemUpdate ******************************** Effet de bord
		/// <summary>
		/// Called when an AssetItem is updated
		/// </summary>
		/// <param name="_PData">Data</param>
		/// <returns>True if the operation worked</returns>
		protected override bool WAVSPAssetItemUpdate(RenlaNix.CEventData _PData)
		{
			int nAssetItemID = -1;
			int nAssetID = -1;
			bool bRet = false;
            bool refreshQuickSearch = false;

			try
			{
				// on recupere l'id 
				nAssetItemID = (int)((object[])((object[])_PData.objParameters)[1])[3];
				nAssetID = (int)((object[])((object[])_PData.objParameters)[1])[0];
				if( nAssetItemID != -1 && nAssetID != -1)
				{
                    lock (m_LockObjectList)
					{
						// Three outcomes: displayable and present means refresh and update both
						// levels; displayable but absent means insert a level-0 row; present but
						// no longer displayable means delete it.
						if(WCanBeDisplayed(CIPRemoteConstants.GridElementType.ASSET, nAssetItemID))
						{
							if(m_PrincipalIndex.Find(CIPRemoteConstants.GridElementType.ASSET, 0, nAssetItemID) != -1)
							{
                                // Records the level-1 id under the level-0 id in the shared cache.
                                // Later job progress events for the level-1 id can then reach this
                                // parent through GetAssetId.
                                AssetAssetItemLink.Add(nAssetItemID, nAssetID);

								// on rafraichi l'element
								WElemRefresh(CIPRemoteConstants.GridElementType.ASSET_ITEM, nAssetID);
								bRet |= WElemUpdate(CIPRemoteConstants.GridElementType.ASSET, nAssetItemID, 0, -1);
                                // Mise à jour de l'assetItem principal s'il est present
                                bRet |= WElemUpdate(CIPRemoteConstants.GridElementType.ASSET_ITEM, nAssetID, 1, m_PrincipalIndex.Find(CIPRemoteConstants.GridElementType.ASSET, 0, nAssetItemID));
                                refreshQuickSearch = true;
							}
							else
							{
								ManagedDataIndexGridElement pIndRoot = new ManagedDataIndexGridElement(CIPRemoteConstants.GridElementType.ASSET, nAssetItemID, 0, 0, "");
								m_Status.Add(CIPRemoteConstants.GridElementType.ASSET, nAssetItemID, "", 0);
								bRet = WElemInsert(pIndRoot, -1, (CMsgInfo)((object[])_PData.objParameters)[0]);
							}
						}
						else if (m_PrincipalIndex.Find(CIPRemoteConstants.GridElementType.ASSET, 0, nAssetItemID) != -1)
						{
							bRet |= WElemDelete(CIPRemoteConstants.GridElementType.ASSET, nAssetItemID, 0);
						}
					}
                    // The quick search is notified after the lock is released, and only when an
                    // existing row was updated, not on insert or delete.
                    if (refreshQuickSearch)
                    {
                        m_View.QuickSearch.ElemUpdated();
                    }
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
                bRet = false;
			}

			return bRet;
		}
		#endregion

		#region WAVSPAssetItemDelete ************************************* Effet de bord
		/// <summary>
		/// Called when an AssetItem is deleted
		/// </summary>
		/// <param name="_PData">Data</param>
		/// <returns></returns>
		protected override bool WAVSPAssetItemDelete(RenlaNix.CEventData _PData)
		{
			int nAssetItemID = -1;
			int nAssetID = -1;
            int n = -1;
            int nback = 0;
			bool bRet = false;
			ManagedDataStatusElement pStatus = null;
            int[] ListSonID;
            string pKey;

			try
			{
				// Same field layout as the update handler: field 3 for the level-0 row, field 0
				// for the level-1 row.
				nAssetItemID = (int)((object[])((object[])_PData.objParameters)[1])[3];
				nAssetID = (int)((object[])((object[])_PData.objParameters)[1])[0];
				if(nAssetItemID != -1 && nAssetID != -1)
				{
					// on redetecte l'index dans la liste 
					lock(m_LockObjectList)
					{
						// verification que l'asset item a besoin d'etre remove
						n = m_PrincipalIndex.Find(CIPRemoteConstants.GridElementType.ASSET, 0, nAssetItemID);
						if( n != -1)
						{
							// recuperation de l'index de l'asset parent
							pKey = ((ManagedDataIndexGridElement)m_PrincipalIndex[n]).HashKeyStatus;
							// recuperation du status de l'asset parent
							pStatus = (ManagedDataStatusElement) m_Status[pKey];
							if(pStatus != null)
							{
								// on teste s'il est deplié
								if(pStatus.IsExpended)
								{
									// on teste si le nb d'asset est de 0
									while ( n + nback + 1 < m_PrincipalIndex.Count&& ((ManagedDataIndexGridElement)m_PrincipalIndex[n + nback + 1]).Level == 1)
									{
										nback++;
									}
									// on supprimer l'element
									bRet = WElemDelete(CIPRemoteConstants.GridElementType.ASSET_ITEM, nAssetID, 1);

                                    //Si plus d'asset different on deleta l'asset correspondant
                                    if (nback == 1 || (WCanBeDisplayed(CIPRemoteConstants.GridElementType.ASSET, nAssetItemID) == false))
                                    {
                                        bRet = WElemDelete(CIPRemoteConstants.GridElementType.ASSET, nAssetItemID, 0) || bRet;
                                    }
                                    else
                                    {
                                        bRet = WElemRefresh(CIPRemoteConstants.GridElementType.ASSET, nAssetItemID) || bRet;
                                    }
								}
								else
								{
									//test Si le père peut encore apparaitre
									ListSonID = m_DataClass.Get(0, CIPRemoteConstants.GridElementType.ASSET).GetListSon(nAssetItemID, Columns.Get(1, CIPRemoteConstants.GridElementType.ASSET_ITEM));
									if(ListSonID == null || ListSonID.Length == 0)
									{
										bRet = WElemDelete(CIPRemoteConstants.GridElementType.ASSET, nAssetItemID, 0) || bRet;
									}
									else
									{
										bRet = WElemRefresh(CIPRemoteConstants.GridElementType.ASSET, nAssetItemID) || bRet;
										RefreshIndex(false);
									}
								}
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
                bRet = false;
			}

			return bRet;
		}
		#endregion

		#region WAVSPAssetItemThumbnailDone ******************************** Synchrone
		protected override bool WAVSPAssetItemThumbnailDone(RenlaNix.CEventData _PData)
		{
			bool bRet = false;
			int nElemID = -1;
			DataClassBase pData = null;
			try
			{
				// Nothing happens while the level-1 data class is in list display mode. Otherwise
				// the level-1 row whose id is field 0 of the payload is refreshed.
				pData = m_DataClass.Get(1, CIPRemoteConstants.GridElementType.ASSET_ITEM);
				// on refinit
				if(pData != null && pData.DisplayMode != CIPRemoteConstants.PluginDisplayMode.DISPLAY_MODE_LIST)
				{
					nElemID = (int)((object[])((object[])_PData.objParameters)[1])[0];
					bRet = WElemRefresh(CIPRemoteConstants.GridElementType.ASSET_ITEM, nElemID);
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(DataManagementBase.s_LogType, ex);
				bRet = false;
			}
			return bRet;
		}
		#endregion

		#region WAVSPBinElemInserted
		protected override bool WAVSPBinElemInserted(RenlaNix.CEventData _PData)
		{
			int nIDGroup = -1;
			int nAssetID = -1;
			int n = -1;
			bool bRet = false;
			try
			{
				if(IsBin)
				{
					// Only bin grids react. Field 1 is the bin id, field 0 the asset id, and field
					// 2 the element type, stored as an int and narrowed to a byte before the enum
					// cast.
					nIDGroup = (int)((object[])((object[])_PData.objParameters)[1])[1];
					nAssetID = (int)((object[])((object[])_PData.objParameters)[1])[0];
					CIPRemoteConstants.BinElemType BinType = (CIPRemoteConstants.BinElemType)(byte)(int)((object[])((object[])_PData.objParameters)[1])[2];
					// Accepts events for the displayed bin or any bin BinManager reports beneath
					// it. This matches the nested-bin filter CalculateWhere builds for non-asset
					// bin types.
					if(nIDGroup == m_IDGroup || BinManager.BinManager.Instance.IsTheSonOf(nIDGroup, m_IDGroup))
					{
						// on verifie qu'il est bien d'elem type = asset
						if(BinType == CIPRemoteConstants.BinElemType.BIN_ELEM_TYPE_ASSET)
						{
							lock(m_LockObjectList)
							{
								// on retrouve l'index de l'assetid si il est present dans les donné affichée
								n = m_PrincipalIndex.Find(CIPRemoteConstants.GridElementType.ASSET, 0, nAssetID);
								//verification que l'asset doit rentre dans le bac courant
								if(n == -1)
								{
									if(WCanBeDisplayed(CIPRemoteConstants.GridElementType.ASSET, nAssetID))
									{
										ManagedDataIndexGridElement pInd = new ManagedDataIndexGridElement(CIPRemoteConstants.GridElementType.ASSET, nAssetID, 0, 0, "");
										m_Status.Add(CIPRemoteConstants.GridElementType.ASSET, nAssetID, "", 0);
										bRet = WElemInsert(pInd, -1, (CMsgInfo)((object[])_PData.objParameters)[0]);
									}
								}
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
				bRet = false;
			}
			return bRet;
		}
		#endregion

		#region WAVSPBinElemRemoved
		protected override bool WAVSPBinElemRemoved(RenlaNix.CEventData _PData)
		{
			int nIDGroup = -1;
			int nAssetID = -1;
			bool bRet = false;
			try
			{
				if(IsBin)
				{
					// Same payload layout as WAVSPBinElemInserted, but the level-0 row is deleted
					// directly, with no WCanBeDisplayed check and no lock taken here.
					nIDGroup = (int)((object[])((object[])_PData.objParameters)[1])[1];
					nAssetID = (int)((object[])((object[])_PData.objParameters)[1])[0];
				CIPRemoteConstants.BinElemType BinType = (CIPRemoteConstants.BinElemType)(byte)(int)((object[])((object[])_PData.objParameters)[1])[2];
					if(nIDGroup == m_IDGroup || BinManager.BinManager.Instance.IsTheSonOf(nIDGroup, m_IDGroup))
					{
						if(BinType == CIPRemoteConstants.BinElemType.BIN_ELEM_TYPE_ASSET)
						{
									// l'asset a delete est a supprimer 
									bRet = WElemDelete(CIPRemoteConstants.GridElementType.ASSET, nAssetID, 0);
						}
					}
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
				bRet = false;
			}
			return bRet;
		}
		#endregion

		#region WCanBeDisplayed
		/// <summary>
		/// Determines if the element should be displayed
		/// </summary>
		/// <param name="_Type">The type</param>
		/// <param name="_Id">The ID</param>
		/// <returns>True or False</returns>
		protected override bool WCanBeDisplayed(CIPRemoteConstants.GridElementType _Type, int _Id)
		{
			bool bRet = false;
			string sRequest = "";
            CIpRemoteDb.CIpRemoteDb oDB = null;
			SqlDataReader pRecordset1 = null;
			try
			{
				// on memorise la requete courante
				sRequest = m_SQLRequest;

				lock(m_SQLWhere)
				{
					// on nettoie la liste du nouveau filtre
					m_SQLWhere.RemoveFilterAll(enumFiltersOrigin.New);

					// Assets are matched on m_MainTableName.m_MainTablePKName, which is Asset.ID;
					// any other type is matched on AssetItem.ID.
					if(_Type == CIPRemoteConstants.GridElementType.ASSET)
					{
						m_SQLWhere.Add(enumFiltersOrigin.New, "(" + m_MainTableName + "." + m_MainTablePKName + " = " + _Id + ")");
					}
					else
					{
					        m_SQLWhere.Add(enumFiltersOrigin.New, "(AssetItem.ID = " + _Id + ")");
					}

                        // generation de la requete
					GenerateRequestID();

					// on reset uniquement le filter new
					m_SQLWhere.RemoveFilterAll(enumFiltersOrigin.New);
				}
				// The probe runs the full current query, so an element counts as displayable only
				// if every active filter (login, node, combo, quick search) still selects it. One
				// returned row is enough.
				m_Counter.StartCounter();
                oDB = new CIpRemoteDb.CIpRemoteDb( "WCanBeDisplayed" , PluginGrid.m_LogType );
                oDB.Select(ref pRecordset1, m_SQLRequest);
				if(pRecordset1.Read())
				{
					bRet = true;
				}
				else
				{
					bRet = false;
				}

				// Each probe is recorded in the SQL history with its elapsed time and counted in
				// m_RequestCount.
				m_SQLHistoryList.Push( m_View.CurrentPlugin.ToString() + " WCanBeDisplayed" , m_SQLRequest, m_Counter.StopCounter());
				m_RequestCount++;

				// on reset la request
				m_SQLRequest = sRequest;
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				// Reader and connection are released in finally, inside their own try, so a
				// failure while closing them is logged rather than thrown.
				try
				{
					if (pRecordset1 != null)
					{
						pRecordset1.Close();
						pRecordset1 = null;
					}
                    if (oDB != null)
                    {
                        oDB.Destroy();
                        oDB = null;
                    }
				}
				catch(Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
			}

			return bRet;
		}
		#endregion

		#region [PRIRORIO]: New MuxyWrapper process ...
		protected override bool WAVSPXMLUnitJobProgressUpdated(RenlaNix.CEventData _PData)
		{
			// The base result is kept and OR'ed with every refresh made here.
			bool isChanged = base.WAVSPXMLUnitJobProgressUpdated(_PData);
			try
			{
				object[] pDatas = null;
				// Each cast is guarded; a malformed payload leaves isChanged as the base returned
				// it.
				if ((_PData != null) && (_PData.objParameters != null) && (((object[])_PData.objParameters).Length > 1))
				{
					pDatas = ((object[])_PData.objParameters)[1] as object[];
					if ((pDatas != null) && (pDatas.Length > 0))
					{
						TargetJobProgressInfos TargetJobProgressInfos = pDatas[0] as TargetJobProgressInfos;

						if ((TargetJobProgressInfos != null) && (TargetJobProgressInfos.TargetJobProgressInfoList != null))
						{
							foreach (TargetJobProgressInfo TargetJobProgressInfo in TargetJobProgressInfos.TargetJobProgressInfoList)
							{
								// Only video elements whose status is WORKING are handled; a null
								// ElementType or Status skips the entry.
								if ((TargetJobProgressInfo != null) && (TargetJobProgressInfo.ElementType.IsNull == false) &&
									(TargetJobProgressInfo.ElementType.Value == CIPRemoteConstants.DragDropItemType.VIDEO) &&
									(TargetJobProgressInfo.Status.IsNull == false) && (TargetJobProgressInfo.Status.Value == CIPRemoteConstants.XFileBackupStatus.XFILEBACKUPITEMSTATUS_WORKING))
								{
									// XFiler MXF PRIRORIO workflow
									isChanged |= WElemRefresh(CIPRemoteConstants.GridElementType.ASSET_ITEM, TargetJobProgressInfo.ElemID.Value);

									// The parent row is found through the AssetAssetItemLink cache
									// filled by WAVSPAssetItemUpdate. If no update for this item
									// arrived within the thirty-minute TTL, only the item row is
									// refreshed.
									int? assetId = AssetAssetItemLink.GetAssetId(TargetJobProgressInfo.ElemID.Value);
									if (assetId != null)
									{
										isChanged |= WElemRefresh(CIPRemoteConstants.GridElementType.ASSET, assetId.Value);
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return isChanged;
		}
		#endregion
		#endregion

		#region Filter
		/// <summary>
		/// Filter a combo column data
		/// </summary>
		/// <param name="_Column">Column to filter</param>
		/// <param name="_Data">Data to filter</param>
		public override void FilterComboSearch(Column _Column, Token _Data)
		{
			string master = "";
			List<string> sCurrentTable = new List<string>();
			List<string> sParts = new List<string>();
			List<ColumnType> colTypes = new List<ColumnType>();

			String sPart = "";

			try
			{
				// Cleared first, so a column whose filter yields nothing does not keep its
				// previous subquery.
				_Column.FilterData.SQLRequest = "";

				if(_Column != null && _Data != null && _Data.Sons != null && _Data.Sons.Count > 0)
				{
					
					if(_Column.ColumnName == ColumnName.AUDIO_TRACK)
					{
						// Modif pour le multi-select
						// recuperation des jointures
						ColumnFactory.GetJointuresColumnField(m_MainTableName, new ColumnField("",  "Asset", ""), sCurrentTable, false);
						// Builds one subquery over Asset and its joins, with a WHERE clause made
						// from the tokens in order.
						master = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;
						// on constitue la liste des jointure
						foreach(string s in sCurrentTable)
						{
							master += " " + s;
						}
						master += " WHERE ";
						// on constitue la requete
						foreach(Token t in _Data.Sons)
						{
							if(t.Type != DetectFormatType.OPERATOR)
							{
								if(t.Value.ToString() != "")
								{
									// Audio tracks are bit flags. Value 0 means field 0 or NULL;
									// any other value needs all its bits set. Example: 5 matches
									// field values 5, 7 and 13 but not 4. An empty value adds
									// nothing.
									int nValue = Convert.ToInt32(t.Value.ToString());
									if(nValue == 0)
									{
										master += " (" + _Column.Field[0].Function + " = 0 OR " + _Column.Field[0].Function + " IS NULL)";
									}
									else
									{
										master += " (" + _Column.Field[0].Function + " & " + nValue.ToString() + " = " + nValue.ToString() + ")";
									}
								}
							}
							else
							{
								// Every operator token becomes OR here, whether it is AND or OR.
								master += " OR ";
							}
						}
						master += ")";
					}
                    else if (_Column.ColumnName == ColumnName.LDD)
                    {
                        // recuperation des jointures
                        ColumnFactory.GetJointuresColumnField(m_MainTableName, new ColumnField("", "Asset", ""), sCurrentTable, false);
                        master = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;
                        // on constitue la liste des jointure
                        foreach (string s in sCurrentTable)
                        {
                            master += " " + s;
                        }
                        master += " WHERE ";
                        // on constitue la requete
                        foreach (Token t in _Data.Sons)
                        {
                            if (t.Type != DetectFormatType.OPERATOR)
                            {
                                // For LDD, a value of "1" means MSListID is set; any other value
                                // means it is NULL.
                                if (t.Value.ToString() == "1")
                                {
                                    master += " Asset.MSListID IS NOT NULL";
                                }
                                else
                                {
                                    master += " Asset.MSListID IS NULL";
                                }
                            }
                            else
                            {
                                master += " OR ";
                            }
                        }
                        master += ")";
                    }
					else if(_Column.ColumnName == ColumnName.CLIP_STATUS)
					{
						foreach(Token t in _Data.Sons)
						{
							sParts.Clear();
							colTypes.Clear();
							if(t.Type == DetectFormatType.OPERATOR)
							{
								// CLIP_STATUS combines one subquery per value token with set
								// operators, applied left to right as the tokens arrive: AND
								// becomes INTERSECT and OR becomes UNION.
								switch ((TokenOperator)t.Value)
								{
									case TokenOperator.AND:
										master += " INTERSECT ";
										break;
									case TokenOperator.OR:
										master += " UNION ";
										break;
								}
							}
							else
							{
								ColumnFactory.GetJointuresColumnField(m_MainTableName, _Column.Field[0], sCurrentTable, false);
								sPart = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;
								// on constitue la liste des jointure
								foreach(string s in sCurrentTable)
								{
									sPart += " " + s;
								}
								sPart += " WHERE " + _Column.Field[0].Table + "." + _Column.Field[0].Name;
								if(t.Value != null)
								{
									// A non-null value must equal the field after conversion to
									// Int64. A null value matches NULL, -1 or 0.
									sPart += "=" + Convert.ToInt64(t.Value).ToString() + ")";
								}
								else
								{
									sPart += " is null OR " + _Column.Field[0].Table + "." + _Column.Field[0].Name + " IN (-1, 0))";
								}
								sParts.Add(sPart);
								// sParts is cleared at the start of every token, so this loop
								// wraps only the subquery just built in parentheses.
								if(sParts.Count > 0)
								{
									master += " (";
									for(int j = 0; j < sParts.Count; j++)
									{
										master += sParts[j];
										if(j < sParts.Count - 1)
										{
											master += " UNION ";
										}
									}
									master += ") ";
								}
							}
						}
					}
					else
					{
						// on appel le filter search generique
						base.FilterComboSearch(_Column, _Data);
					}
					// Other columns leave master empty, so only the base call acts for them.
					// Otherwise the subquery restricts Asset.ID under the FilterRequestCombo
					// origin and is stored on the column.
					if(master != "")
					{
						m_SQLWhere.Add(enumFiltersOrigin.FilterRequestCombo, m_MainTableName + "." + m_MainTablePKName + " IN (" + master + ")");
						// on remet le resultat dans la colonne sqlrequest
						_Column.FilterData.SQLRequest = master;
					}
				}
			}
            catch (Exception ex)
            {
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Clear the quick text search
		/// </summary>
		protected override void FilterQuickTextSearchInternalClear()
		{
            try
            {
				// Resetting both flags lets the next quick search emit its timecode and limit
				// subqueries again.
				m_TCIn = false;
                m_Limit = false;
			}
            catch (Exception ex)
            {
				CLog.Log.AddException(m_LogType, ex);
			}
		}

        /// <summary>
        /// Quick text search for time codes
        /// </summary>
        /// <param name="_Elem">Element searched</param>
        /// <param name="_Colonne">Column in the result</param>
        /// <param name="_RequestListUnion">Request list necessary</param>
        /// <returns>Data obtained</returns>
        protected override SQLTokenDetail FilterQuickTextSearchTimeCode(Token _Elem, Column _Colonne, List<string> _RequestListUnion)
		{
			string master = "";
			TimeCode tcTmp = null;
			SQLTokenDetail oSQLTokenDetailRet = null;

			try
			{
				// Columns of CLIP origin search their own table and return its AssetID; other
				// columns build subqueries centred on Asset.
				if(_Colonne.Origin == ColumnOrigin.CLIP)
				{
					switch (_Elem.Type)
					{
						case DetectFormatType.TIMECODE:
							// Exact match against the timecode's ToDB form.
							master += "(SELECT AssetID FROM " + _Colonne.Field[0].Table + " WHERE " + _Colonne.Field[0].Table + "." + _Colonne.Field[0].Name + " = " + ((TimeCode)_Elem.Value).ToDB().ToString() + ")";
							break;
						case DetectFormatType.DATE:
							tcTmp = new TimeCode();
							// A date becomes a whole-day range from that day's midnight to the
							// next midnight. BETWEEN includes both ends.
							tcTmp.SetDateTime((uint)((DateTime)_Elem.Value).Year, (uint)((DateTime)_Elem.Value).Month, (uint)((DateTime)_Elem.Value).Day, 0, 0, 0, 0, false);
							master += "(SELECT AssetID FROM " + _Colonne.Field[0].Table + " WHERE " + _Colonne.Field[0].Table + "." + _Colonne.Field[0].Name + " BETWEEN " + tcTmp.ToDB().ToString();
							tcTmp.AddDay((ulong)1);
							master += " AND " + tcTmp.ToDB().ToString() + ")";
							break;
					}
				}
				else
				{
					// on separe eventuellement le type date pour les recherches
					switch (_Elem.Type)
					{
						case DetectFormatType.TIMECODE:
							// The first TC_IN or TC_OUT column produces one containment test:
							// assets whose TCIn to TCOut window, reduced by /16 and the modulo,
							// surrounds the value's ToIRQUnit. m_TCIn stops the second column of
							// the pair from adding a copy.
							if ((_Colonne.ColumnName == ColumnName.TC_IN || _Colonne.ColumnName == ColumnName.TC_OUT) && !m_TCIn)
							{
								m_TCIn = true;
								master += "(SELECT Asset.ID FROM Asset WHERE ((Asset.TCIn / 16) % 51788160000) <= " + ((TimeCode)_Elem.Value).ToIRQUnit().ToString() + " AND  ((Asset.TCOut / 16) % 51788160000) >= " + ((TimeCode)_Elem.Value).ToIRQUnit().ToString() + ")";
							}
							else if ((_Colonne.ColumnName == ColumnName.LIMIT_IN || _Colonne.ColumnName == ColumnName.LIMIT_OUT) && !m_Limit)
							{
								// Same containment test on LimitIn and LimitOut, guarded by
								// m_Limit.
								m_Limit = true;
								master += "(SELECT Asset.ID FROM Asset WHERE ((Asset.LimitIn / 16) % 51788160000) <= " + ((TimeCode)_Elem.Value).ToIRQUnit().ToString() + " AND  ((Asset.LimitOut / 16) % 51788160000) >= " + ((TimeCode)_Elem.Value).ToIRQUnit().ToString() + ")";
							}
							break;
						case DetectFormatType.DATE:
							// Dates are searched only for columns on the Asset or AssetItem table,
							// compared case-insensitively. Any other table leaves master empty, so
							// null is returned.
							if (_Colonne.Field[0].Table.ToLower() == "asset")
							{
								master += "(SELECT Asset.ID FROM Asset WHERE ";
							}
							else if (_Colonne.Field[0].Table.ToLower() == "assetitem")
							{
								master += "(SELECT AssetItem.AssetID FROM AssetItem WHERE ";
							}
							if (master != "")
							{
								tcTmp = new TimeCode();
								tcTmp.SetDateTime((uint)((DateTime)_Elem.Value).Year, (uint)((DateTime)_Elem.Value).Month, (uint)((DateTime)_Elem.Value).Day, 0, 0, 0, 0, false);
								master += _Colonne.Field[0].Table + "." + _Colonne.Field[0].Name + " BETWEEN " + tcTmp.ToDB().ToString();
								tcTmp.AddDay((ulong)1);
								master += " AND " + tcTmp.ToDB().ToString() + ")";
							}
							break;
					}
				}

				// A non-empty subquery becomes an AND token detail and is also appended to the
				// union list when one is supplied, with no duplicate check.
				if(master != "")
				{
					oSQLTokenDetailRet = new SQLTokenDetail();
					oSQLTokenDetailRet.Operator = eSQLTokenDetailOperator.AND;
					oSQLTokenDetailRet.SQL = master;
					if(_RequestListUnion != null)
					{
						_RequestListUnion.Add(master);
					}
				}
            }
            catch (Exception ex)
            {
				CLog.Log.AddException(m_LogType, ex);
				oSQLTokenDetailRet = null;
			}
			return oSQLTokenDetailRet;
		}

        /// <summary>
        /// Quick text search for keywords
        /// </summary>
        /// <param name="_Elem">Elem validated</param>
        /// <param name="_Colonne">The column</param>
        /// <param name="_RequestListUnion">The request list if necessary</param>
        /// <param name="_Recursive">Is recursive</param>
        /// <returns></returns>
        protected override SQLTokenDetail FilterQuickTextSearchKeyword(Token _Elem, LanlaVo.Column _Colonne, List<string> _RequestListUnion, bool _Recursive)
		{
			String sVirtualRequestNormal = "";
			String sVirtualRequestParticipant = "";
			String sRequest = "";
			String sValue = "";
			SQLTokenDetail oSQLTokenDetailRet = null;
			try
			{
				if (_Elem.Type == DetectFormatType.STRING)
				{
					// Surrounding quotes are trimmed and single quotes doubled for SQL literals,
					// then FilterProtectValue runs before the value goes into any pattern.
					sValue = Token2SQL.FilterProtectValue(_Elem.Value.ToString().Trim('"', '\'').Replace(@"'", "''"));

					// Prefix BOTH matches keyword text ending with the value, or containing it
					// when Suffix is also BOTH, in both the normal and participant columns.
					if (_Elem.Prefix == StringOption.BOTH)	
					{
						sVirtualRequestNormal = "Asset.VirtualKeywords LIKE '%" + sValue + ((_Elem.Suffix == StringOption.BOTH) ? "%" : "") + "' ESCAPE '&' ";
						sVirtualRequestParticipant = "Asset.VirtualParticipantKeywords LIKE '%" + sValue + ((_Elem.Suffix == StringOption.BOTH) ? "%" : "") + "' ESCAPE '&' ";
					}
					else if (_Elem.Prefix == StringOption.COMPLETE)
					{
						// COMPLETE needs an exact match: either the whole virtual column equals
						// the value, or the asset has a keyword of the matching type with exactly
						// that value.
						sVirtualRequestNormal = "Asset.VirtualKeywords = '" + sValue + "' OR(";
						sVirtualRequestNormal += " EXISTS (select 1 from AssetKeyword, Keyword where AssetKeyword.KeywordID = Keyword.ID";
						sVirtualRequestNormal += " AND Keyword.Type = " + (int)CIPRemoteConstants.KeywordType.KEYWORD_TYPE_NORMAL + " AND Keyword.Value = '" + sValue + "' and AssetKeyword.AssetID = Asset.ID))";

						sVirtualRequestParticipant = "Asset.VirtualParticipantKeywords = '" + sValue + "' OR(";
						sVirtualRequestParticipant += " EXISTS (select 1 from AssetKeyword, Keyword where AssetKeyword.KeywordID = Keyword.ID ";
						sVirtualRequestParticipant += " AND Keyword.Type = " + (int)CIPRemoteConstants.KeywordType.KEYWORD_TYPE_PARTICIPANT + " AND Keyword.Value = '" + sValue + "' and AssetKeyword.AssetID = Asset.ID))";
					}
					else if (Token2SQL.ContainsMagicChaf(sValue))
					{
						// When ContainsMagicChaf is true, LIKE replaces full-text search and the
						// value is matched as a space-separated word. For a value X with Suffix
						// not BOTH, "X", "a X", "a X b" and "X b" match but "Xb" does not. With
						// Suffix BOTH the word may be a prefix, so "Xb" also matches.
						sVirtualRequestNormal = "Asset.VirtualKeywords = '" + sValue + "' OR Asset.VirtualKeywords LIKE '% " + sValue + "' ESCAPE '&' OR ";
						sVirtualRequestParticipant = "Asset.VirtualParticipantKeywords = '" + sValue + "' OR Asset.VirtualParticipantKeywords LIKE '% " + sValue + "' ESCAPE '&' OR ";

						if (_Elem.Suffix == StringOption.BOTH)
						{
							sVirtualRequestNormal += "Asset.VirtualKeywords LIKE '% " + sValue + "%' ESCAPE '&' OR Asset.VirtualKeywords LIKE '" + sValue + "%' ESCAPE '&' ";
							sVirtualRequestParticipant += "Asset.VirtualParticipantKeywords LIKE '% " + sValue + "%' ESCAPE '&' OR Asset.VirtualParticipantKeywords LIKE '" + sValue + "%' ESCAPE '&' ";
						}
						else
						{
							sVirtualRequestNormal += "Asset.VirtualKeywords LIKE '% " + sValue + " %' ESCAPE '&' OR Asset.VirtualKeywords LIKE '" + sValue + " %' ESCAPE '&' ";
							sVirtualRequestParticipant += "Asset.VirtualParticipantKeywords LIKE '% " + sValue + " %' ESCAPE '&' OR Asset.VirtualParticipantKeywords LIKE '" + sValue + " %' ESCAPE '&' ";
						}
					}
					else
					{
						// Otherwise a full-text CONTAINS is used with the value as a quoted
						// phrase; Suffix BOTH appends * to make it a prefix term.
						if (_Elem.Suffix == StringOption.BOTH)
						{
							sValue += '*';
						}
						sVirtualRequestNormal = "contains(Asset.VirtualKeywords, '\"" + sValue + "\"')";
						sVirtualRequestParticipant = "contains(Asset.VirtualParticipantKeywords, '\"" + sValue + "\"')";
					}
					// An asset qualifies when either its normal or its participant keywords match.
					sRequest = "(SELECT Asset.ID FROM Asset WHERE " + sVirtualRequestNormal + " OR " + sVirtualRequestParticipant + ") ";
				}
				else if (_Elem.Type == DetectFormatType.ENUM)
				{
					// ENUM tokens carry a keyword id, converted to Int64 before use.
					sRequest = "(SELECT AssetKeyword.AssetID FROM AssetKeyword WHERE AssetKeyword.KeywordID = " + Convert.ToInt64(_Elem.Value).ToString() + ") ";
				}
				else if (_Elem.Type == DetectFormatType.LIST)
				{
					string sTreeElemID = Convert.ToInt64(_Elem.Value).ToString();
					// LIST tokens carry a keyword tree element id. A recursive search takes every
					// keyword whose element lies within that element's [Left]/[Right] bounds in
					// the same tree; otherwise only the element's own keyword counts.
					if (_Recursive)
					{
						sRequest = "(SELECT AssetKeyword.AssetID FROM AssetKeyword WHERE AssetKeyword.KeywordID IN " +
							"(SELECT KWID FROM KeywordTreeElem WHERE [Left] >= (SELECT [Left] FROM KeywordTreeElem WHERE ID = " + sTreeElemID + ") AND " +
							"[Right] <= (SELECT [Right] FROM KeywordTreeElem WHERE ID = " + sTreeElemID + ") AND KeywordTreeID = (SELECT KeywordTreeID FROM KeywordTreeElem WHERE ID = " + sTreeElemID + ")))";
					}
					else
					{
						sRequest = "(SELECT AssetKeyword.AssetID FROM AssetKeyword WHERE AssetKeyword.KeywordID = " + 
                                 "(SELECT KWID FROM KeywordTreeElem WHERE ID = " + sTreeElemID + ")) ";
					}
				}
				if (sRequest != "")
				{
					oSQLTokenDetailRet = new SQLTokenDetail();
					oSQLTokenDetailRet.Operator = eSQLTokenDetailOperator.AND;
					oSQLTokenDetailRet.SQL = sRequest;
					// Unlike the timecode search, an identical subquery is added to the union list
					// only once.
					if (_RequestListUnion != null && !_RequestListUnion.Contains(sRequest))
					{
						_RequestListUnion.Add(sRequest);
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
				oSQLTokenDetailRet = null;
			}
			return oSQLTokenDetailRet;
		}

		public override void FilterQuickTCSearch(TimeCode _TC)
		{
			string sRequest = string.Empty;
			try
			{
                // A timecode without a date is compared to the LimitIn/LimitOut window with the
                // same /16 and modulo reduction as the quick text search, using ToIRQUnit. A dated
                // timecode is compared to the stored limits directly in its ToDB form.
                if (_TC.IsDateNull())
				{
					sRequest += "(((Asset.LimitIn / 16) % 51788160000) <= " + _TC.ToIRQUnit().ToString() + " ";
					sRequest += "AND   ((Asset.LimitOut / 16) % 51788160000) >= " + _TC.ToIRQUnit().ToString() + ")";
				}
				else
				{
					sRequest += "(Asset.LimitIn  <= " + _TC.ToDB().ToString() + " ";
					sRequest += "AND  Asset.LimitOut >= " + _TC.ToDB().ToString() + ")";
				}
				// Added under the FilterRequestSearchQuick origin; nothing here removes a filter
				// added by an earlier call.
				m_SQLWhere.Add(new FilterString(enumFiltersOrigin.FilterRequestSearchQuick, sRequest));
			}
            catch (Exception ex)
            {
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion
		#endregion
	}
}
