/*
 * Keeps virtual playlist elements pointed at the best available asset item and re-anchors their
 * bounds on it. Asset item and target-list notifications and monitor commands refresh the cached
 * storage groups, and GetMatchingElem and GetMatchingElems find affected elements and hand each to
 * the AV/SP client's remote check on the SynchroDB route that owns its playlist. CheckForTheBest
 * searches online, offline, nearline and offline nearline asset items in a fixed order and
 * recomputes the element's bounds for its boundaries mode. It then writes the element through the
 * playlist command or the database, or turns it virtual when its asset item is gone. All state is
 * static, and most methods catch and log their own exceptions, so callers get default results
 * instead of errors.
 */
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using static RenlaNix.CIPRemoteConstants;
using RenlaNix; 
using CLog = Log.CLog; 
using TorvoLinReturnCode; 
using System.Data.SqlClient;
using CIpRemoteDb;
using CIpDbParamManager;
using IpdDataObject; 
using CAVSP; 
using IPClipManager; 
using StatusPollingII;
using MonitoringManager; 
using System.Collections.Generic;

namespace VirtuelPlaylistElemManager 
{ 
    public partial class VirtuelPlaylistElemManager:IMonitorable
    { 
        #region Classe Public proprre

        /// <summary>
        /// Plain holder for one row of the restore report built by
        /// GetPlaylistConcernedByRestoreAsset: a playlist label and number, and the name and
        /// display key of the asset item the element uses. It does no validation and keeps whatever
        /// strings it is given.
        /// </summary>
        public class CDisplayPaylistConcernedByRestore
        {
            /// <summary>
            /// Nom de la playlist concernée
            /// </summary>
            public String PlaylistName
            {
                get { return playlistName; }
                set { playlistName = value; }
            }
            /// <summary>
            /// Identifiant LSM de la playlist concernée
            /// </summary>
            public String LsmIDPlaylist
            {
                get { return lsmIDPlaylist; }
                set { lsmIDPlaylist = value; }
            }
            /// <summary>
            /// Nom du clip concerné
            /// </summary>
            public String ClipName
            {
                get { return clipName; }
                set { clipName = value; }
            } 
            /// <summary>
            /// Identifiant LSM du clip concerné
            /// </summary>
            public String LsmIDClip
            {
                get { return lsmIDClip; }
                set { lsmIDClip = value; }
            }
            /// <summary>
            /// The backing fields start as empty strings, so a property read before any assignment
            /// yields "" rather than null; a null passed to the constructor or a setter is stored
            /// as is.
            /// </summary>
            String playlistName = "";
            String lsmIDPlaylist = "";
            String clipName = "";
            String lsmIDClip = "";
            /// <summary>
            /// 
            /// </summary>
            /// <param name="_playlistName"></param>
            /// <param name="_lsmIDPlaylist"></param>
            /// <param name="_clipName"></param>
            /// <param name="_lsmIDClip"></param>
            public CDisplayPaylistConcernedByRestore(String _playlistName, String _lsmIDPlaylist, String _clipName, String _lsmIDClip)
            {
                // Values are copied as given. GetPlaylistConcernedByRestoreAsset trims only the
                // first argument, the mode-dependent playlist label, before passing it.
                playlistName = _playlistName;
                lsmIDPlaylist = _lsmIDPlaylist;
                clipName = _clipName;
                lsmIDClip = _lsmIDClip;
            }
        }

        #endregion



        #region Classes Privée
        /// <summary>
        /// cette classe est utilisée pour créer un processus qui va traiter l'update des trains
        /// </summary>
        class ThreadUpdateTrain
        {
            /// <summary>
            /// elem traité
            /// </summary>
            public IpdDataObject.PlaylistElem m_elem;
            /// <summary>
            /// playlist traitée
            /// </summary>
            public int m_PlaylistSN;
            /// <summary>
            /// Les nouveaux assetItem
            /// </summary>
            public IpdDataObject.AssetItem m_assetItem;

            /// <summary>
            /// L'ancien assetItem
            /// </summary>
            public IpdDataObject.AssetItem m_oldAssetItem;

            /// <summary>
            /// initilaisation du threadd
            /// </summary>
            /// <param name="_elem"></param>
            /// <param name="_PlaylistSN"></param>
            /// <param name="_assetItem"></param>
            /// <param name="_oldAssetItem"></param>
            public ThreadUpdateTrain(PlaylistElem _elem, int _PlaylistSN, AssetItem _assetItem, AssetItem _oldAssetItem)
            {
                // The fields are bundled because ParameterizedThreadStart passes a single object.
                // CheckForTheBest fills them only for train asset items, after shifting the
                // element's train timecodes, and UpdateTrain unpacks them on the new thread.
                m_elem = _elem;
                m_PlaylistSN = _PlaylistSN;
                m_assetItem = _assetItem;
                m_oldAssetItem = _oldAssetItem;
            }
        }
        #endregion


        #region membre statique
        /// <summary>
        /// Numéro du type de log
        /// </summary>
        static int m_LogType = 209;
        /// <summary>
        /// Type des assetItem présents sur les XT
        /// </summary>
        private const byte XT_ASSET_ITEM_TYPE = 1;
        /// <summary>
        /// Client AV/SP qui charge le service requeris
        /// </summary>
        static CAVSP.CAVSP m_AVSP = null;
        /// <summary>
        /// Rolling history of messages from AddNewOp. GetData shows it newest first and list 1,
        /// command 0 of ExecuteCommand empties it. AddNewOp trims it so it stays near 250 entries.
        /// </summary>
        static List<string> m_LastOps = new List<string>();

        /// <summary>
        /// Serial numbers of online storages that belong to a named group, index-aligned with
        /// m_groups. GetData reads both lists by the same index, so GetVarIDGroups clears them
        /// together and always appends to both in the same step.
        /// </summary>
        static List<int> m_xts = new List<int>();
        /// <summary>
        /// Group name for the serial number at the same index in m_xts. Ungrouped storages, kept
        /// under key -1 in the dictionaries, are never added here.
        /// </summary>
        static List<String> m_groups = new List<string>();

        /// <summary>
        /// Dictionnaire Online contenant les serialNumber des xt regroupé par le VarID
        /// </summary>
        static Dictionary<int, List<int>> m_groupStorageOnlineDico = new Dictionary<int, List<int>>();
        /// <summary>
        /// Dictionnaire offline contenant les serialNumber des xt regroupé par le VarID
        /// </summary>
        static Dictionary<int, List<int>> m_groupStorageOfflineDico = new Dictionary<int, List<int>>(); 
        #endregion

        #region méthodes statitiques
        /// <summary>
        /// Contructeur statique, s'execute en premier avant tous autres lages de code.
        /// initialise le client AV/SP
        /// </summary>
        static VirtuelPlaylistElemManager()
        {
            // C# runs the static field initializers, including the VirtuelPlaylistElemMng
            // singleton declared at the end of the class, before this body, so the instance passed
            // to RegisterMe already exists. If any step throws, the later steps are skipped and
            // the exception is only logged. For example, if the client constructor fails, m_AVSP
            // stays null and no notification handler is attached.
            try
            {
                // The client is created for three service types: AV/SP, virtual and application.
                // Every later command, notify broadcast and remote check in this class goes
                // through this one shared instance.
                m_AVSP = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, 3, new int[3] { (int)RenlaNix.CIPRemoteConstants.IPSERVICETYPE.IP_AVSP_SERVICE, (int)RenlaNix.CIPRemoteConstants.IPSERVICETYPE.IP_VIRTUAL_SERVICE, (int)RenlaNix.CIPRemoteConstants.IPSERVICETYPE.IP_APPPLI_SERVICE });
                // Both handlers end in GetVarIDGroups: target-list job notifications and asset
                // item creations or updates refresh the online and offline group maps, so the
                // searches follow storage changes without polling.
                CAVSP.IpClientTargetHistoryJobNotify.Event_DataReceived += new System.EventHandler(Event_IpClientTargetHistoryJobNotify);
                CAVSP.IpClientAssetItemNotify.Event_DataReceived += new EventHandler(IpClientAssetItemNotify_Event_DataReceived);

                // Loads the group dictionaries once before any search can read them; until a
                // notification or a monitor command arrives, this snapshot is what CheckForTheBest
                // uses.
                GetVarIDGroups();

                // Makes the singleton known to the monitoring manager, which then calls GetData,
                // ExecuteCommand and GetName on it.
                MonitorManager.Instance.RegisterMe(VirtuelPlaylistElemMng);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
                

        }

        /// <summary>
        /// The arguments are cast through object to CEventData. Arguments of another type raise
        /// InvalidCastException, which is logged. Only the created and updated commands reload the
        /// groups, and any other asset item command is ignored.
        /// </summary>
        static void IpClientAssetItemNotify_Event_DataReceived(object sender, EventArgs e)
        {
            try
            {
                RenlaNix.CEventData myEventData;
                myEventData = (RenlaNix.CEventData)(object)e;
                if ((myEventData.intCommande == Convert.ToInt32(CAVSP.IpClientAssetItemNotify.CMD_ASSETITEM_CREATED_V1)) || (myEventData.intCommande == Convert.ToInt32(CAVSP.IpClientAssetItemNotify.CMD_ASSETITEM_UPDATED_V1)))
                {

                    GetVarIDGroups();
                   
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Appelé quand une nouvelle Asset Item est ajoutée ou modifiée.
        /// Regarde dans la base si des playlistElem peuvent match avec cette assetItem
        /// </summary>
        /// <param name="_assetItemID">Asset Item concernée</param>
        public static void GetMatchingElem(int _assetItemID)
        {
            // This overload restricts the direct asset-item link to elements whose clip status is
            // on. Elements reached through a VarID identifier are selected regardless.
            GetMatchingElem(_assetItemID, true);
        }

        /// <summary>
        /// Appelé quand une nouvelle Asset Item est ajoutée ou modifiée.
        /// Regarde dans la base si des playlistElem peuvent match avec cette assetItem.
        /// </summary>
        /// <param name="_assetItemID">Asset Item concernée</param>
        /// <param name="_checkNetworkXTOnly">Vrai si l'on ne sélectionne les éléments liés à l'asset item que s'ils sont en ligne.</param>
        public static void GetMatchingElem(int _assetItemID, bool _checkNetworkXTOnly)
        {
            // Finds every active element tied to the asset item and asks the AV/SP client to
            // re-check each one. An element is tied either directly through
            // PlaylistElem.AssetItemID, or through an identifier whose VarID equals the asset
            // item's VarID. The SynchroDB route used is the one that owns the element's playlist.
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            SqlDataReader dr = null;

            String requeteSQL = "";
            // Overwritten for every row by one of the two routing lookups, which return
            // uint.MaxValue themselves when they cannot read a number.
            uint NumRoutageSynchroDBPlaylist = uint.MaxValue;
            uint newNumOp = 0;
            try
            {
                // A new database helper per call, tagged with the method name for logging; the
                // finally block destroys it after closing the reader.
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetMatchingElem", m_LogType);
                //On selectionne parallèlement les éléments de playlist en THS et en virtuel.
                requeteSQL = "Select PlaylistElem.ID , PlaylistItem.LsmSerialNum from PlaylistElem, PlaylistItem where PlaylistItem.ID = PlaylistElem.PlaylistItemID and PlaylistElem.AssetItemID = @1 and PlaylistElem.SQLStatus = @2 ";
                // The clip status filter is added only to the first half of the UNION. Elements
                // found through a VarID identifier stay selected even when their clip status is
                // off.
                if (_checkNetworkXTOnly)
                {
                    requeteSQL += " and PlaylistElem.ClipStatus = " + (Byte)CIPRemoteConstants.SQLStatus.statusOn;
                }
                // UNION also drops duplicate (element ID, LSM serial) pairs, so an element linked
                // both directly and through an identifier is processed once.
                requeteSQL += " UNION Select PlaylistElem.ID , PlaylistItem.LsmSerialNum from PlaylistElem, PlaylistItem,IdentifiantPlaylistElem where PlaylistItem.ID = PlaylistElem.PlaylistItemID and PlaylistElem.SQLStatus = @2 and PlaylistElem.ID = IdentifiantPlaylistElem.PlaylistElemID and IdentifiantPlaylistElem.VarID IN (Select VarID from AssetItem where AssetItem.ID = @1)";
                int LsmSerialNum = 0;
                // @1 is used twice for the asset item ID, and both @2 occurrences receive the same
                // statusOn byte.
                if (aIpRemoteDb.Select(ref dr, requeteSQL, new object[] { _assetItemID, (byte)CIPRemoteConstants.SQLStatus.statusOn }) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (dr.Read())
                    {
                        // A null or non-positive LSM serial on the playlist item means the
                        // playlist belongs to the master database. The master route is then used,
                        // and 0 is passed as the LSM to the remote check.
                        if (dr.IsDBNull(1) || dr.GetInt32(1) <= 0)
                        {
                            //On est en maître
                            GetNumRoutageSynchroDBMaster(out NumRoutageSynchroDBPlaylist);
                            LsmSerialNum = 0;
                        }
                        else
                        {
                            // Otherwise the route is the SynchroDB instance recorded as managing
                            // that LSM, and the serial from this row is passed along with the
                            // element.
                            LsmSerialNum = dr.GetInt32(1);
                            //On est sur esclave
                            GetNumRoutageSynchroDBManagingThisLsm(dr.GetInt32(1), out NumRoutageSynchroDBPlaylist);
                        }
                        // Only a routing number of 0 skips the row; any other value sends the
                        // element to the remote check.
                        if (NumRoutageSynchroDBPlaylist > 0)
                        {

                            // The element is reloaded, with its identifier list, so the remote
                            // check receives the full record rather than the bare ID from the
                            // query.
                            PlaylistElem theElem = GetPlaylistElem(dr.GetInt32(0));
                            //On propage les Virtual playlist élem comme les élément de playlist
                            AddNewOp("Matching elem found : " + theElem.ID.Value + "; Name :" + theElem.NameVirtual.Value);
                            // Rows are sent one by one and the new operation number is discarded.
                            // Because the catch sits outside the loop, an exception on one row
                            // also stops the rows after it.
                            m_AVSP.IpClientVirtuelPlaylistElemCommand.checkForTheBest(NumRoutageSynchroDBPlaylist, (byte)CIpRemoteCom.SocketStaticType.SynchroDB, theElem, LsmSerialNum, false, out newNumOp);


                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The reader is closed before the helper is destroyed, and this cleanup has
                    // its own try, so a failure while releasing is logged instead of escaping the
                    // finally block.
                    if (dr != null) { dr.Close(); dr = null; }
                    if (aIpRemoteDb != null) { aIpRemoteDb.Destroy(); aIpRemoteDb = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }


            }
        }

        /// <summary>
        /// Appelé quand un lsm vient de se monter a nouveau après un arret (d'un serveur par exemple) on veut récupérer les élément virtuel
        /// qui peuvent être impacté par un asset venant de remonter.
        /// </summary>
        /// <param name="_LsmSerialNum">Numéro du LSM concerné</param>
        public static void GetMatchingElems(int _LsmSerialNum)
        {
            // Re-checks the elements an LSM affects when it comes back after a stop. These are
            // elements linked directly, with clip status on, to an asset item of type
            // XT_ASSET_ITEM_TYPE on that LSM. They also include elements whose identifier matches
            // such an item by VarID, or by the Guid of the item's parent asset.
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            SqlDataReader dr = null;

            String requeteSQL = "";
            uint NumRoutageSynchroDBPlaylist = uint.MaxValue;
            uint newNumOp = 0;
            try
            {
                // The helper is tagged with the same name as in GetMatchingElem, so log lines from
                // both methods share that tag.
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetMatchingElem", m_LogType);
                //On selectionne parallèlement les éléments de playlist en THS et en virtuel.
                requeteSQL = "Select PlaylistElem.ID , PlaylistItem.LsmSerialNum from PlaylistElem, PlaylistItem where PlaylistItem.ID = PlaylistElem.PlaylistItemID and PlaylistElem.AssetItemID IN(Select ID from AssetItem where LsmSerialNum = @1 and Type = @4) and PlaylistElem.ClipStatus = @2 and PlaylistElem.SQLStatus = @3 UNION Select PlaylistElem.ID , PlaylistItem.LsmSerialNum from PlaylistElem, PlaylistItem,IdentifiantPlaylistElem where PlaylistItem.ID = PlaylistElem.PlaylistItemID and PlaylistElem.SQLStatus = @3 and PlaylistElem.ID = IdentifiantPlaylistElem.PlaylistElemID and (IdentifiantPlaylistElem.VarID IN (Select VarID from AssetItem where LsmSerialNum = @1 and Type = @4) OR IdentifiantPlaylistElem.AssetGuid IN (Select Asset.Guid from Asset, AssetItem where AssetItem.AssetID = Asset.ID and  AssetItem.LsmSerialNum = @1 and AssetItem.Type = @4))";
                int LsmSerialNum = 0;
                // @1 is the LSM serial, @2 the clip status and @3 the SQL status, both statusOn,
                // and @4 the XT_ASSET_ITEM_TYPE byte. @1 and @4 each appear three times in the
                // query.
                if (aIpRemoteDb.Select(ref dr, requeteSQL, new object[] { _LsmSerialNum, (byte)CIPRemoteConstants.SQLStatus.statusOn, (byte)CIPRemoteConstants.SQLStatus.statusOn, XT_ASSET_ITEM_TYPE }) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (dr.Read())
                    {
                        // The route is chosen as in GetMatchingElem, from the playlist item's LSM
                        // in the row and not from _LsmSerialNum, since the playlist may live on
                        // another LSM than the restarted one.
                        if (dr.IsDBNull(1) || dr.GetInt32(1) <= 0)
                        {
                            //On est en maître
                            GetNumRoutageSynchroDBMaster(out NumRoutageSynchroDBPlaylist);
                            LsmSerialNum = 0;
                        }
                        else
                        {
                            LsmSerialNum = dr.GetInt32(1);
                            //On est sur esclave
                            GetNumRoutageSynchroDBManagingThisLsm(dr.GetInt32(1), out NumRoutageSynchroDBPlaylist);
                        }
                        if (NumRoutageSynchroDBPlaylist > 0)
                        {

                            PlaylistElem theElem = GetPlaylistElem(dr.GetInt32(0));
                            //On propage les Virtual playlist élem comme les élément de playlist
                            AddNewOp("Matching elem found after stop/start managing xt: " + _LsmSerialNum + "; Elem :" + theElem.ID.Value + theElem.NameVirtual.Value);
                            m_AVSP.IpClientVirtuelPlaylistElemCommand.checkForTheBest(NumRoutageSynchroDBPlaylist, (byte)CIpRemoteCom.SocketStaticType.SynchroDB, theElem, LsmSerialNum, false, out newNumOp);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dr != null) { dr.Close(); dr = null; }
                    if (aIpRemoteDb != null) { aIpRemoteDb.Destroy(); aIpRemoteDb = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }


            }
        }


        /// <summary>
        /// Retourne la liste des playlist concernée par un RestoreAsset d'un asset donné.
        /// </summary>
        /// <param name="_assetItemID"></param>
        /// <param name="modeId"></param>
        /// <returns></returns>
        public static List<CDisplayPaylistConcernedByRestore> GetPlaylistConcernedByRestoreAsset(int _assetItemID, Settings.CSettingList.ModeId modeId)
        {
            // Lists elements whose virtual bounds no longer fit the asset item they now use.
            // Candidates share a VarID identifier with the given asset item and are active with
            // clip status on. They must also still carry the virtual clip ID or sit on a playlist
            // hosted by another LSM than the item. The list is empty when the query fails or
            // throws before the first row.
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            SqlDataReader dr = null;
            List<CDisplayPaylistConcernedByRestore> paylist = new List<CDisplayPaylistConcernedByRestore>();

            try
            {
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetPlaylistConcernedByRestoreAsset", m_LogType);
                
	            // Column 0 depends on the mode: the playlist item's UmID for REGIE, its VarID for
	            // TRAINING and its Name for LOGGING. Every column index read further on counts
	            // this column as position 0.
	            String requeteSQL = "Select distinct ";

                if (modeId == Settings.CSettingList.ModeId.REGIE) 
                {
                    requeteSQL += "PlaylistItem.UmID, ";
                }
                else if (modeId == Settings.CSettingList.ModeId.TRAINING)
	            {
                    requeteSQL += "PlaylistItem.VarID, ";
	            }
                else if (modeId == Settings.CSettingList.ModeId.LOGGING) 
                {
                    requeteSQL += "PlaylistItem.Name, ";
                }

                // Column order read by index: 1 display playlist number, 2 primary type, 3 limit
                // duration, 4 and 5 TOD limits, 6 and 7 user limits, 8 and 9 the element's virtual
                // IN and OUT, 10 boundaries mode, 11 asset item name, 12 display key, 13 video
                // format.
                requeteSQL += " PlaylistItem.DisplayLsmPlaylistNum,";
                requeteSQL += "Asset.PrimaryType,";
                requeteSQL += "Asset.LimitDuration, ";
                requeteSQL += "AssetItem.AssetItemTodLimitIn, ";
                requeteSQL += "AssetItem.AssetItemTodLimitOut, ";
                requeteSQL += "AssetItem.AssetItemUserLimitIn, ";
                requeteSQL += "AssetItem.AssetItemUserLimitOut,";
                requeteSQL += "PlaylistElem.INVirtual,";
                requeteSQL += "PlaylistElem.OUTVirtual,";
                requeteSQL += "PlaylistElem.BoundariesMode,";
                requeteSQL += " AssetItem.Name, ";
                requeteSQL += "AssetItem.DisplayLsmKey,";
                requeteSQL += " AssetItem.VideoFormat ";
                // The sub-select collects the asset items of active, clip-on elements that share a
                // VarID identifier with the given asset item. The outer query then returns every
                // element pointing at one of those items, joined to its playlist item and parent
                // asset.
                requeteSQL += "from AssetItem,PlaylistItem,PlaylistElem, Asset where AssetItem.ID in ";
                requeteSQL += "(select distinct PlaylistElem.AssetItemID from PlaylistElem, IdentifiantPlaylistElem,PlaylistItem where PlaylistElem.ID = IdentifiantPlaylistElem.PlaylistElemID ";
                requeteSQL += "and PlaylistElem.SQLStatus = @3 and PlaylistElem.ClipStatus = @2  and IdentifiantPlaylistElem.VarID IN (Select VarID from AssetItem where AssetItem.ID = @1)) ";
                requeteSQL += "and PlaylistElem.AssetItemID = AssetItem.ID ";
                requeteSQL += "and PlaylistItem.ID = PlaylistElem.PlaylistItemID ";
                // Keeps only elements that carry the virtual clip ID, or whose playlist item's LSM
                // differs from the asset item's LSM.
                requeteSQL += "and (PlaylistElem.ClipLouthID = @4 OR PlaylistItem.LsmSerialNum != AssetItem.LsmSerialNum) and AssetItem.AssetID = Asset.ID";
                // @2 and @3 both receive statusOn, and @4 is the virtual clip ID passed as text.
                if (aIpRemoteDb.Select(ref dr, requeteSQL, new Object[] { _assetItemID, (byte)CIPRemoteConstants.SQLStatus.statusOn, (byte)CIPRemoteConstants.SQLStatus.statusOn, RenlaNix.CUtilities.s_VirtualClipLouthID.ToString() }) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (dr.Read())
                    {
                        // A mode byte of 0 skips the row. The value 2 compares durations. Any
                        // other value compares the element's virtual range with the item's TOD or
                        // user limits, according to the asset's primary type.
                        if (dr.GetByte(10) != 0) //Il ne faut pas prendre les élélments de playlist qui sont en mode CLIP pour eux l'asset peut plus être pris en compte.
                        {
                            TimeCode varIn = new TimeCode();
                            varIn.FromDB((UInt64)dr.GetInt64(9));
                            TimeCode varOut = new TimeCode();
                            // When column 8 is null, varOut keeps its default TimeCode value.
                            if (!dr.IsDBNull(8))
                            {
                                varOut.FromDB((UInt64)dr.GetInt64(8));
                            }
                            // Mode 2 builds a duration from the video format byte masked with 7
                            // and the limit duration. The row is reported when this duration is
                            // shorter than the element's span between varIn and varOut.
                            if (dr.GetByte(10) == 2)
                            {
                                TimeCode duration = new TimeCode((CIPRemoteConstants.LSM_Video)(dr.GetByte(13) & 7));
                                duration.SetIRQ((uint)dr.GetInt32(3));

                                TimeCode elemDuration = TimeCode.GetDuration(varIn, varOut);
                                // The playlist label and number must both be non-null, otherwise
                                // the row is dropped without logging.
                                if (duration < elemDuration && !dr.IsDBNull(0) && !dr.IsDBNull(1))
                                {
                                    paylist.Add(new CDisplayPaylistConcernedByRestore(dr.GetString(0).Trim(), dr.GetString(1), dr.GetString(11), dr.GetString(12)));
                                }


                            }
                            else if (dr.GetByte(2) == (Byte)RenlaNix.CIPRemoteConstants.PrimaryType.TOD)
                            {
                                TimeCode todIn = new TimeCode();
                                todIn.FromDB((UInt64)dr.GetInt64(4));
                                TimeCode todOut = new TimeCode();
                                todOut.FromDB((UInt64)dr.GetInt64(5));

                                if ((varOut < todIn || varIn > todOut) && !dr.IsDBNull(0) && !dr.IsDBNull(1))
                                {
                                    paylist.Add(new CDisplayPaylistConcernedByRestore(dr.GetString(0).Trim(), dr.GetString(1),dr.GetString(11), dr.GetString(12)));
                                }
                            }
                            else if (dr.GetByte(2) == (Byte)RenlaNix.CIPRemoteConstants.PrimaryType.USER)
                            {
                                // User primary: the same outside-the-limits test against the user
                                // limits, with the null check on columns 0 and 1 nested but giving
                                // the same result.
                                TimeCode usrIn = new TimeCode();
                                usrIn.FromDB((UInt64)dr.GetInt64(6));
                                TimeCode usrOut = new TimeCode();
                                usrOut.FromDB((UInt64)dr.GetInt64(7));
                                if ((varOut < usrIn || varIn > usrOut))
                                {
                                    if (!dr.IsDBNull(0) && !dr.IsDBNull(1))
                                    {
                                        paylist.Add(new CDisplayPaylistConcernedByRestore(dr.GetString(0).Trim(), dr.GetString(1), dr.GetString(11), dr.GetString(12)));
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
            finally
            {
                try
                {
                    if (dr != null) { dr.Close(); dr = null; }
                    if (aIpRemoteDb != null) { aIpRemoteDb.Destroy(); aIpRemoteDb = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }


            }
            // Returns the list built so far, which may be partial if an exception stopped the scan
            // part-way.
            return paylist;
        }


        /// <summary>
        /// Retourne les information d'une playlist element d'un Id Correspondant
        /// </summary>
        /// <param name="_elemID"></param>
        /// <returns></returns>
        private static IpdDataObject.PlaylistElem GetPlaylistElem(int _elemID)
        {
            // The element object is returned even when loading fails, and then carries only its
            // ID. Identifiers are appended only after a successful load.
            IpdDataObject.PlaylistElem theElem = new IpdDataObject.PlaylistElem();
            try
            {

                theElem.ID.Value = _elemID;
                if (theElem.LoadFromDB(true))
                {
                    theElem.IdentifiantPlaylistElems.AddRange(GetIdentifiantsPlaylistElem(_elemID));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return theElem;
        }

        /// <summary>
        /// Retourne la liste des identifiants d'un playlist des hlements virtuels d'un élément ID donné
        /// </summary>
        /// <param name="_elemID"></param>
        /// <returns></returns>
        private static List<IpdDataObject.IdentifiantPlaylistElem> GetIdentifiantsPlaylistElem(int _elemID)
        {
            // Null is returned when the query fails or throws before the list exists. An empty
            // list means the query ran and the element has no identifier.
            List<IpdDataObject.IdentifiantPlaylistElem> elemList = null;

            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            SqlDataReader dr = null;
            try
            {
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIdentifiantPlaylistElem", m_LogType);
                IpdDataObject.IdentifiantPlaylistElem theElem;
                // Index is bracketed because INDEX is a reserved keyword in SQL Server.
                String requete = "Select AssetGuid, VarID, ClipLouthID, [Index] from IdentifiantPlaylistElem where PlaylistElemID = @1";
                if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elemID }) == TorvoLinReturnCode.General.Default.OK)
                {
                    elemList = new List<IpdDataObject.IdentifiantPlaylistElem>();
                    while (dr.Read())
                    {
                        theElem = new IpdDataObject.IdentifiantPlaylistElem();
                        theElem.PlaylistElemID.Value = _elemID;
                        // A null column leaves the matching field untouched. CheckForTheBest
                        // relies on this by comparing AssetGuid with Guid.Empty and trimming VarID
                        // before use.
                        if (!dr.IsDBNull(0)) theElem.AssetGuid.Value = dr.GetGuid(0);
                        if (!dr.IsDBNull(1)) theElem.VarID.Value = dr.GetString(1);
                        if (!dr.IsDBNull(2)) theElem.ClipLouthID.Value = dr.GetString(2);
                        if (!dr.IsDBNull(3)) theElem.Index.Value = dr.GetInt32(3);
                        elemList.Add(theElem);
                    }
                }


            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dr != null) { dr.Close(); dr = null; }
                    if (aIpRemoteDb != null) { aIpRemoteDb.Destroy(); aIpRemoteDb = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }


            }
            return elemList;

        }


        /// <summary>
        /// Check la target history table pour actualiser la liste des XT online pour chaque groupes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Event_IpClientTargetHistoryJobNotify(object sender, EventArgs e)
        {
            CEventData monEvenement = null;

            try
            {
                monEvenement = (CEventData)(object)e;
                // The command is converted to a byte, so a command value above 255 makes
                // Convert.ToByte throw; the overflow is logged and the groups are not reloaded.
                byte type = Convert.ToByte(monEvenement.intCommande);
                if (type == (byte)IpdDataObject.IpDbOperation.ipdboWeCreatedNewTargetListJob)
                {
                    GetVarIDGroups();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Retourne une stirng composée des XT du meme groupe que celui passé en paramètre.
        /// </summary>
        /// <param name="_LocalStorage"></param>
        /// <returns></returns>
        private static String GetOnlineStorageOfVirtualGroup(IpdDataObject.Storage _LocalStorage)
        {
            // Builds the comma-separated list of online serial numbers that CheckForTheBest passes
            // to the online search helpers. For a storage with a positive serial, the list holds
            // the other online members of its group. For a serial of 0 or less, it holds every
            // online serial of every group. For example, if group 7 holds 101, 102 and 103 and the
            // local serial is 102, the result is "101,103".
            String XTListString = "";
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            SqlDataReader dr = null;
            try
            {
                // Locking the online dictionary serialises this read with GetVarIDGroups, which
                // clears and refills the dictionaries under the same lock.
                lock (m_groupStorageOnlineDico)
                {
                    if (_LocalStorage.SerialNumber.Value > 0)
                    {
                        // -1 is the key GetVarIDGroups uses for storages without a group, so a
                        // null or non-positive group ID pools the local storage with all ungrouped
                        // ones.
                        int VarID = -1;
                        if (!_LocalStorage.GroupVarID.IsNull && _LocalStorage.GroupVarID.Value > 0)
                        {
                            VarID = _LocalStorage.GroupVarID.Value;
                        }

                        // An unknown group, or a group whose only member is the local storage,
                        // gives an empty string.
                        if (m_groupStorageOnlineDico.ContainsKey(VarID))
                        {
                            for (int i = 0; i < m_groupStorageOnlineDico[VarID].Count; i++)
                            {

                                // The local serial is skipped so the search only looks at other
                                // members of the group.
                                if (m_groupStorageOnlineDico[VarID][i] != _LocalStorage.SerialNumber.Value)
                                {
                                    XTListString += m_groupStorageOnlineDico[VarID][i] + ",";
                                }
                            }
                            if (XTListString != "")
                            {
                                // Removes the trailing comma left by the loop, so the string can
                                // be placed directly between the parentheses of an IN clause.
                                XTListString = XTListString.Substring(0, XTListString.Length - 1);
                            }
                        }
                    }
                    else
                    {
                        // No positive local serial: every online serial of every group, key -1
                        // included, is listed without exclusion.
                        Dictionary<int, List<int>>.Enumerator onlineGroupEnumerator = m_groupStorageOnlineDico.GetEnumerator();
                        int j = 0;
                        while (onlineGroupEnumerator.MoveNext())
                        {
                            j = 0;
                            while (j < m_groupStorageOnlineDico[onlineGroupEnumerator.Current.Key].Count)
                            {
                                XTListString += m_groupStorageOnlineDico[onlineGroupEnumerator.Current.Key][j] + ",";
                                j++;
                            }
                        }
                        if (XTListString != "")
                        {
                            XTListString = XTListString.Substring(0, XTListString.Length - 1);
                        }
                    }
                    // Returning from inside the lock releases it on the way out; the return at the
                    // end of the method is reached only after an exception.
                    return XTListString;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dr != null) { dr.Close(); dr = null; }
                    if (aIpRemoteDb != null) { aIpRemoteDb.Destroy(); aIpRemoteDb = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }


            }
            return XTListString;
        }

        /// <summary>
        /// Retourne une stirng composée des XT hors ligne du meme groupe que celui passé en paramètre.
        /// </summary>
        /// <param name="_LocalStorage"></param>
        /// <returns></returns>
        private static String GetOfflineStorageOfVirtualGroup(IpdDataObject.Storage _LocalStorage)
        {
            // Same construction as GetOnlineStorageOfVirtualGroup, over the offline dictionary.
            // CheckForTheBest places the result inside IN ( ... ) for the offline stage and skips
            // that stage when the string is empty.
            String XTListString = "";
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            SqlDataReader dr = null;
            try
            {
                {

                    if (_LocalStorage.SerialNumber.Value > 0)
                    {
                        int VarID = -1;
                        if (!_LocalStorage.GroupVarID.IsNull && _LocalStorage.GroupVarID.Value > 0)
                        {
                            VarID = _LocalStorage.GroupVarID.Value;
                        }

                        // Key -1 again stands for ungrouped storages; the local serial is excluded
                        // just as in the online version.
                        if (m_groupStorageOfflineDico.ContainsKey(VarID))
                        {
                            for (int i = 0; i < m_groupStorageOfflineDico[VarID].Count; i++)
                            {

                                if (m_groupStorageOfflineDico[VarID][i] != _LocalStorage.SerialNumber.Value)
                                {
                                    XTListString += m_groupStorageOfflineDico[VarID][i] + ",";
                                }
                            }
                            if (XTListString != "")
                            {
                                XTListString = XTListString.Substring(0, XTListString.Length - 1);
                            }
                        }
                    }
                    else
                    {
                        // Without a positive local serial, every offline serial from every group
                        // is listed.
                        Dictionary<int, List<int>>.Enumerator offlineGroupEnumerator = m_groupStorageOfflineDico.GetEnumerator();
                        int j = 0;
                        while (offlineGroupEnumerator.MoveNext())
                        {
                            j = 0;
                            while (j < m_groupStorageOfflineDico[offlineGroupEnumerator.Current.Key].Count)
                            {
                                XTListString += m_groupStorageOfflineDico[offlineGroupEnumerator.Current.Key][j] + ",";
                                j++;
                            }
                        }
                        if (XTListString != "")
                        {
                            XTListString = XTListString.Substring(0, XTListString.Length - 1);
                        }
                    }
                    return XTListString;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dr != null) { dr.Close(); dr = null; }
                    if (aIpRemoteDb != null) { aIpRemoteDb.Destroy(); aIpRemoteDb = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }


            }
            return XTListString;
        }

        /// <summary>
        ///  Recherche le meilleur asset item pour un élément virtuel et met à jour l'élément en conséquence
        /// </summary>
        /// <param name="_elem"></param>
        /// <param name="_PlaylistSN">s'il a une playlist on applique la modification sur la playlist sinon on met uniquement a jour l'élément</param>
        /// <param name="_localXT"></param>
        public static void CheckForTheBest(IpdDataObject.PlaylistElem _elem, int _PlaylistSN, IpdDataObject.Storage _localXT)
        {
            // Chooses the asset item an element should point to and rewrites the element. Online
            // items are searched first through the two search helpers, then offline items on the
            // group's offline storages, then nearline items that are online, then offline nearline
            // items. Each stage tries the normal filter before the reverse one and stops at the
            // first hit. A hit drives a bounds recomputation and a write; no hit may turn the
            // element virtual. _PlaylistSN above 0 routes writes through the playlist command,
            // otherwise they go to the database.
            String requete = "";
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            SqlDataReader dr = null;

            // found, newAssetItemID, primaryType, tagCpy and offline are shared with the search
            // helpers by reference, and every later decision depends on their values.
            bool found = false;
            int i = 0;
            int newAssetItemID = 0;
            uint newOp = 0;
            // Stays TOD until a search sets it from Asset.PrimaryType.
            CIPRemoteConstants.TC_PRIMARY primaryType = CIPRemoteConstants.TC_PRIMARY.ptTod;


            // Used only for the elapsed time written in the END history line.
            DateTime startCheckTime = DateTime.Now;
            bool offline = false;
            bool tagCpy = false;

            // Passed by reference to SearchOnAssetItemVarID. In the not-found branch, a non-empty
            // list that lacks the old asset item's VarID makes the element virtual.
            List<String> VarIDGroup = new List<string>();
            CIPRemoteConstants.AssociationClipElemType typeOfAssociationClipElem = CIPRemoteConstants.AssociationClipElemType.acetAss_Both;

            try
            {
                AddNewOp(DateTime.Now.ToString() + " Check for the best: START");

                // The association type parameter sets the search priority for every stage.
                // acetAss_Both tries the asset Guid before the VarID, and any other value tries
                // the VarID first.
                typeOfAssociationClipElem = (CIPRemoteConstants.AssociationClipElemType)CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.AssociationClipElemType;

                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("CheckForTheBest", m_LogType);


                // Both serial lists are built once per call from the cached group dictionaries,
                // excluding the local storage's own serial when it has a positive one.
                String XTListOnlineString = GetOnlineStorageOfVirtualGroup(_localXT);
                String XTListOfflineString = GetOfflineStorageOfVirtualGroup(_localXT);

                String stringSearch = "";
                String stringSearchReverse = "";


                // CLIP mode adds no bounds filter, so any asset item matching by Guid or VarID
                // qualifies. stringSearchReverse stays empty, so no reverse pass runs.
                if (_elem.BoundariesMode.Value == CIPRemoteConstants.BoundariesMode.bmCLIP)
                {
                    AddNewOp(DateTime.Now.ToString() + " Check for the best: Elem " + _elem.ID.Value + _elem.NameVirtual.Value + "; with BoundariesMode : CLIP");

                }
                else if (_elem.BoundariesMode.Value == CIPRemoteConstants.BoundariesMode.bmVIRTUAL)
                {
                    // VIRTUAL mode: the item's TOD or user limits must enclose the element's
                    // IN..OUT. Both limits go through the same divide and modulo before being
                    // compared with the element's IRQ values, and a null out limit counts as
                    // open-ended. For example, reduced limits 1000..5000 accept an element
                    // 1200..1800 but reject 900..1800.
                    stringSearch = " and((Asset.PrimaryType = " + (Byte)RenlaNix.CIPRemoteConstants.PrimaryType.TOD;
                    stringSearch += " and (( AssetItem.AssetItemTodLimitIn / 16 )  % 51788160000)  <= " + _elem.INVirtual.Value.ToIRQUnit();
                    stringSearch += " and (AssetItem.AssetItemTodLimitOut is NULL OR (( AssetItem.AssetItemTodLimitOut / 16 )  % 51788160000)  >= " + _elem.OUTVirtual.Value.ToIRQUnit() + "))";
                    stringSearch += " OR (Asset.PrimaryType = " + (Byte)RenlaNix.CIPRemoteConstants.PrimaryType.USER;
                    stringSearch += " and (( AssetItem.AssetItemUserLimitIn / 16 )  % 51788160000)  <= " + _elem.INVirtual.Value.ToIRQUnit();
                    stringSearch += " and (AssetItem.AssetItemUserLimitOut is NULL OR (( AssetItem.AssetItemUserLimitOut / 16 )  % 51788160000)  >= " + _elem.OUTVirtual.Value.ToIRQUnit() + ")))";

                    AddNewOp(DateTime.Now + " Check for the best: Elem " + _elem.ID.Value + _elem.NameVirtual.Value + "; with BoundariesMode : VIRTUAL  and TC IN : " + (_elem.INVirtual.Value).ToString() + " AND TCOUT " + (_elem.OUTVirtual.Value).ToString());

                    // The reverse filter only considers items whose reduced in limit is greater
                    // than their reduced out limit. It tests the element's IN and OUT against each
                    // side of that crossing. It is used only when the plain filter found nothing.
                    stringSearchReverse = " and((Asset.PrimaryType = " + (Byte)RenlaNix.CIPRemoteConstants.PrimaryType.TOD;

                    //Il y a une boundaries midnight qui provoque que le _elem.INVirtual est superieure au _elem.OutVirtual

                    stringSearchReverse += " and ((AssetItem.AssetItemTodLimitIn/16)  % 51788160000) > ((AssetItem.AssetItemTodLimitOut/16)  % 51788160000)";
                    stringSearchReverse += " and (((AssetItem.AssetItemTodLimitIn / 16 )  % 51788160000)  <= " + _elem.INVirtual.Value.ToIRQUnit();
                    stringSearchReverse += " OR ((AssetItem.AssetItemTodLimitIn / 16 )  % 51788160000)  > " + _elem.INVirtual.Value.ToIRQUnit();
                    stringSearchReverse += " and (AssetItem.AssetItemTodLimitOut is NULL";
                    stringSearchReverse += " OR ((( AssetItem.AssetItemTodLimitOut / 16 )  % 51788160000)  >= " + _elem.OUTVirtual.Value.ToIRQUnit();
                    stringSearchReverse += " OR  ((AssetItem.AssetItemTodLimitOut / 16 )  % 51788160000)  < " + _elem.OUTVirtual.Value.ToIRQUnit();
                    stringSearchReverse += " and   ((AssetItem.AssetItemTodLimitIn / 16 )  % 51788160000)  < " + _elem.OUTVirtual.Value.ToIRQUnit() + "))))";

                    stringSearchReverse += " OR (Asset.PrimaryType = " + (Byte)RenlaNix.CIPRemoteConstants.PrimaryType.USER;
                    stringSearchReverse += " and ((AssetItem.AssetItemUserLimitIn/16)  % 51788160000) > ((AssetItem.AssetItemUserLimitOut/16)  % 51788160000)";
                    stringSearchReverse += " and (((AssetItem.AssetItemUserLimitIn / 16 )  % 51788160000)  <= " + _elem.INVirtual.Value.ToIRQUnit();
                    stringSearchReverse += " OR ((AssetItem.AssetItemUserLimitIn / 16 )  % 51788160000)  > " + _elem.INVirtual.Value.ToIRQUnit();
                    stringSearchReverse += " and (AssetItem.AssetItemUserLimitOut is NULL";
                    stringSearchReverse += " OR ((( AssetItem.AssetItemUserLimitOut / 16 )  % 51788160000)  >= " + _elem.OUTVirtual.Value.ToIRQUnit();
                    stringSearchReverse += " OR  ((AssetItem.AssetItemUserLimitOut / 16 )  % 51788160000)  < " + _elem.OUTVirtual.Value.ToIRQUnit();
                    stringSearchReverse += " and   ((AssetItem.AssetItemUserLimitIn / 16 )  % 51788160000)  < " + _elem.OUTVirtual.Value.ToIRQUnit() + ")))))";
                }
                else if (_elem.BoundariesMode.Value == CIPRemoteConstants.BoundariesMode.bmRELATIF)
                {
                    // RELATIF mode filters on length only: Asset.LimitDuration must be at least
                    // the element's span.
                    TimeCode elemDuration = TimeCode.GetDuration(_elem.OUTVirtual.Value, _elem.INVirtual.Value);
                    if (_elem.OUTVirtual.Value == TimeCode.Empty)
                    {
                        // In SQL a null LimitDuration fails this comparison, so only assets with a
                        // non-negative, non-null limit duration qualify when OUTVirtual is empty.
                        stringSearch = " and (LimitDuration >= 0)";
                    }
                    else
                    {
                        stringSearch = " and (LimitDuration >= " + elemDuration.ToIRQ() + ")";
                    }
                    AddNewOp(DateTime.Now.ToString() + " Check for the best: Elem " + _elem.ID.Value + " " + _elem.NameVirtual.Value + "; with BoundariesMode : RELATIF and  elem Duration : " + elemDuration.ToString());
                }

                // An element with no identifiers skips every search. found then stays false, and
                // only the not-found branch at the end can apply.
                if (_elem.IdentifiantPlaylistElems.Count > 0)
                {
                    if (typeOfAssociationClipElem == CIPRemoteConstants.AssociationClipElemType.acetAss_Both)
                    {
                        // Each helper call may set found. The reverse filter runs only when the
                        // normal one missed and a reverse filter exists, which happens only in
                        // VIRTUAL mode.
                        SearchOnAssetItemGuid(_elem, _PlaylistSN, _localXT, stringSearch, aIpRemoteDb, ref newAssetItemID, ref primaryType, ref found, ref tagCpy, XTListOnlineString, ref offline);
                        if (!found && stringSearchReverse != "")
                        {
                            SearchOnAssetItemGuid(_elem, _PlaylistSN, _localXT, stringSearchReverse, aIpRemoteDb, ref newAssetItemID, ref primaryType, ref found, ref tagCpy, XTListOnlineString, ref offline);
                        }
                    
                        // The VarID helper runs only after both Guid passes missed.
                        if (!found)
                        {
                            SearchOnAssetItemVarID(_elem, _PlaylistSN, _localXT, stringSearch, aIpRemoteDb, ref newAssetItemID, ref primaryType, ref found, ref tagCpy, XTListOnlineString, ref offline, ref VarIDGroup);
                            if (!found && stringSearchReverse != "")
                            {
                                SearchOnAssetItemVarID(_elem, _PlaylistSN, _localXT, stringSearchReverse, aIpRemoteDb, ref newAssetItemID, ref primaryType, ref found, ref tagCpy, XTListOnlineString, ref offline, ref VarIDGroup);
                            }
                        }
                    }
                    else
                    {
                        // VarID-first order for other association types; the Guid helper is the
                        // fallback.
                        SearchOnAssetItemVarID(_elem, _PlaylistSN, _localXT, stringSearch, aIpRemoteDb, ref newAssetItemID, ref primaryType, ref found, ref tagCpy, XTListOnlineString, ref offline, ref VarIDGroup);
                        if (!found && stringSearchReverse != "")
                        {
                            SearchOnAssetItemVarID(_elem, _PlaylistSN, _localXT, stringSearchReverse, aIpRemoteDb, ref newAssetItemID, ref primaryType, ref found, ref tagCpy, XTListOnlineString, ref offline, ref VarIDGroup);
                        }
                        if (!found)
                        {
                            SearchOnAssetItemGuid(_elem, _PlaylistSN, _localXT, stringSearch, aIpRemoteDb, ref newAssetItemID, ref primaryType, ref found, ref tagCpy, XTListOnlineString, ref offline);
                            if (!found && stringSearchReverse != "")
                            {
                                SearchOnAssetItemGuid(_elem, _PlaylistSN, _localXT, stringSearchReverse, aIpRemoteDb, ref newAssetItemID, ref primaryType, ref found, ref tagCpy, XTListOnlineString, ref offline);
                            }
                        }
                    }
                    //si l'on a pas trouvé de metteur en ligne on recherche parmis les metteurs hors ligne l'element virtuel a mettre a jour au prochain rapatriement
                    if (!found)
                    {

                        ///***********************************************  Check Offline XT *****************************************
                        if (typeOfAssociationClipElem == CIPRemoteConstants.AssociationClipElemType.acetAss_Both)
                        {
                            // The offline stage is skipped when the group has no offline storage,
                            // because an empty IN ( ) would not form a valid query.
                            if (XTListOfflineString != "")
                            {
                                // Identifiers are walked from last to first, so the highest-index
                                // identifier that gets a hit wins.
                                for (i = _elem.IdentifiantPlaylistElems.Count - 1; i >= 0; i--)
                                {
                                    if (_elem.IdentifiantPlaylistElems[i].AssetGuid.Value != Guid.Empty)
                                    {
                                        // Offline candidates are items of type XT_ASSET_ITEM_TYPE
                                        // on the group's offline storages, with a status below
                                        // mdNotValideTarget and Online equal to statusOff, plus
                                        // the mode's filter. Rows are ordered by Mode ascending,
                                        // then ID descending, and only the first row is examined.
                                        requete = "Select AssetItem.ID, AssetItem.ClipLouthID, Asset.PrimaryType from Asset, AssetItem where Asset.Guid = @1 and AssetItem.AssetID = Asset.ID and AssetItem.LsmSerialNum  IN( ";
                                        requete += XTListOfflineString + ") ";
                                        requete += "and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                        requete += stringSearch + " order by AssetItem.Mode asc, AssetItem.ID desc";

                                        // @1 is the identifier's asset Guid, @2 mdNotValideTarget,
                                        // @3 the XT item type and @4 statusOff.
                                        if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].AssetGuid.Value, ((byte)CIPRemoteConstants.Mode.mdNotValideTarget), XT_ASSET_ITEM_TYPE, ((byte)CIPRemoteConstants.SQLStatus.statusOff) }) == TorvoLinReturnCode.General.Default.OK)
                                        {
                                            if (dr.Read())
                                            {
                                                // A Guid hit counts only when its clip ID equals the
                                                // identifier's clip ID. Otherwise the loop moves
                                                // straight to the next identifier, without trying
                                                // this identifier's VarID.
                                                if (dr.GetString(1) == _elem.IdentifiantPlaylistElems[i].ClipLouthID.Value)
                                                {
                                                    newAssetItemID = dr.GetInt32(0);
                                                    primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(2);
                                                    found = true;
                                                    AddNewOp(DateTime.Now.ToString() + " Check for the best: Offline Elem Found by guid on network XT and ID clip = " + newAssetItemID);
                                                    // The reader is closed before leaving the loop,
                                                    // because the same variable receives the next query
                                                    // and is checked again in the finally block.
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                    break;
                                                }
                                                if (dr != null) { dr.Close(); dr = null; }
                                                continue;
                                            }
                                            if (dr != null) { dr.Close(); dr = null; }
                                        }
                                    }
                                    // Reached when the identifier has no Guid, or its Guid query
                                    // failed or returned no row.
                                    if (!found && XTListOfflineString != "")
                                    {
                                        // Blank VarIDs are not queried.
                                        if (_elem.IdentifiantPlaylistElems[i].VarID.Value.Trim() != "")
                                        {
                                            requete = "Select AssetItem.ID, AssetItem.ClipLouthID, Asset.PrimaryType from AssetItem, Asset where AssetItem.AssetID = Asset.ID and AssetItem.VarID = @1 and AssetItem.LsmSerialNum IN( ";
                                            requete += XTListOfflineString + ") ";
                                            requete += "and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                            requete += stringSearch + " order by AssetItem.Mode asc, AssetItem.ID desc";
                                            if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].VarID.Value, ((byte)CIPRemoteConstants.Mode.mdNotValideTarget), XT_ASSET_ITEM_TYPE, ((byte)CIPRemoteConstants.SQLStatus.statusOff) }) == TorvoLinReturnCode.General.Default.OK)
                                            {
                                                if (dr.Read())
                                                {
                                                    // For a VarID hit, an identifier with a blank clip
                                                    // ID accepts any clip; otherwise the clip IDs must
                                                    // be equal, and a mismatch falls through to the next
                                                    // identifier.
                                                    if (_elem.IdentifiantPlaylistElems[i].ClipLouthID.Value.Trim() == "" || dr.GetString(1) == _elem.IdentifiantPlaylistElems[i].ClipLouthID.Value)
                                                    {
                                                        newAssetItemID = dr.GetInt32(0);
                                                        primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(2);
                                                        found = true;
                                                        AddNewOp(DateTime.Now.ToString() + " Check for the best: Offline Elem Found by VarID on network XT and ID clip = " + newAssetItemID);
                                                        if (dr != null) { dr.Close(); dr = null; }
                                                        break;
                                                    }
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                }
                                                else
                                                {
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Second pass with the reverse filter and the same acceptance
                                // rules, run only when the normal pass found nothing.
                                if (!found && stringSearchReverse != "")
                                {
                                    for (i = _elem.IdentifiantPlaylistElems.Count - 1; i >= 0; i--)
                                    {
                                        if (_elem.IdentifiantPlaylistElems[i].AssetGuid.Value != Guid.Empty)
                                        {
                                            requete = "Select AssetItem.ID, AssetItem.ClipLouthID, Asset.PrimaryType from Asset, AssetItem where Asset.Guid = @1 and AssetItem.AssetID = Asset.ID and AssetItem.LsmSerialNum  IN( ";
                                            requete += XTListOfflineString + ") ";
                                            requete += "and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                            requete += stringSearchReverse + " order by AssetItem.Mode asc, AssetItem.ID desc";

                                            if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].AssetGuid.Value, ((byte)CIPRemoteConstants.Mode.mdNotValideTarget), XT_ASSET_ITEM_TYPE, ((byte)CIPRemoteConstants.SQLStatus.statusOff) }) == TorvoLinReturnCode.General.Default.OK)
                                            {
                                                if (dr.Read())
                                                {
                                                    if (dr.GetString(1) == _elem.IdentifiantPlaylistElems[i].ClipLouthID.Value)
                                                    {
                                                        newAssetItemID = dr.GetInt32(0);
                                                        primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(2);
                                                        found = true;
                                                        AddNewOp(DateTime.Now.ToString() + " Check for the best: Offline Elem Found by guid on network XT and ID clip = " + newAssetItemID);
                                                        if (dr != null) { dr.Close(); dr = null; }
                                                        break;
                                                    }
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                    continue;
                                                }
                                                else
                                                {
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                }
                                            }
                                        }
                                        if (!found && XTListOfflineString != "")
                                        {
                                            if (_elem.IdentifiantPlaylistElems[i].VarID.Value.Trim() != "")
                                            {
                                                requete = "Select AssetItem.ID, AssetItem.ClipLouthID, Asset.PrimaryType from AssetItem, Asset where AssetItem.AssetID = Asset.ID and AssetItem.VarID = @1 and AssetItem.LsmSerialNum IN( ";
                                                requete += XTListOfflineString + ") ";
                                                requete += "and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                                requete += stringSearchReverse + " order by AssetItem.Mode asc, AssetItem.ID desc";
                                                if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].VarID.Value, ((byte)CIPRemoteConstants.Mode.mdNotValideTarget), XT_ASSET_ITEM_TYPE, ((byte)CIPRemoteConstants.SQLStatus.statusOff) }) == TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    if (dr.Read())
                                                    {
                                                        if (_elem.IdentifiantPlaylistElems[i].ClipLouthID.Value.Trim() == "" || dr.GetString(1) == _elem.IdentifiantPlaylistElems[i].ClipLouthID.Value)
                                                        {
                                                            newAssetItemID = dr.GetInt32(0);
                                                            primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(2);
                                                            found = true;
                                                            AddNewOp(DateTime.Now.ToString() + " Check for the best: Offline Elem Found by VarID on network XT and ID clip = " + newAssetItemID);
                                                            if (dr != null) { dr.Close(); dr = null; }
                                                            break;
                                                        }
                                                        if (dr != null) { dr.Close(); dr = null; }
                                                    }
                                                    else
                                                    {
                                                        if (dr != null) { dr.Close(); dr = null; }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // VarID-first order for other association types; the offline storage
                            // list, status bounds and row order are the same as in the Guid-first
                            // branch.
                            if (XTListOfflineString != "")
                            {
                                for (i = _elem.IdentifiantPlaylistElems.Count - 1; i >= 0; i--)
                                {
                                    if (_elem.IdentifiantPlaylistElems[i].VarID.Value.Trim() != "")
                                    {
                                        requete = "Select AssetItem.ID, AssetItem.ClipLouthID, Asset.PrimaryType from AssetItem, Asset where AssetItem.AssetID = Asset.ID and AssetItem.VarID = @1 and AssetItem.LsmSerialNum IN( ";
                                        requete += XTListOfflineString + ") ";
                                        requete += "and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                        requete += stringSearch + " order by AssetItem.Mode asc, AssetItem.ID desc";
                                        if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].VarID.Value, ((byte)CIPRemoteConstants.Mode.mdNotValideTarget), XT_ASSET_ITEM_TYPE, ((byte)CIPRemoteConstants.SQLStatus.statusOff) }) == TorvoLinReturnCode.General.Default.OK)
                                        {
                                            if (dr.Read())
                                            {
                                                // Here the continue after a VarID mismatch skips
                                                // this identifier's Guid query and goes to the next
                                                // identifier.
                                                if (_elem.IdentifiantPlaylistElems[i].ClipLouthID.Value.Trim() == "" || dr.GetString(1) == _elem.IdentifiantPlaylistElems[i].ClipLouthID.Value)
                                                {
                                                    newAssetItemID = dr.GetInt32(0);
                                                    primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(2);
                                                    found = true;
                                                    AddNewOp(DateTime.Now.ToString() + " Check for the best: Offline Elem Found by VarID on network XT and ID clip = " + newAssetItemID);
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                    break;
                                                }
                                                if (dr != null) { dr.Close(); dr = null; }
                                                continue;
                                            }
                                            else
                                            {
                                                if (dr != null) { dr.Close(); dr = null; }
                                            }
                                        }
                                    }
                                    // The Guid query runs when the VarID is blank or returned no
                                    // row, and its clip ID must match exactly.
                                    if (!found && XTListOfflineString != "")
                                    {
                                        if (_elem.IdentifiantPlaylistElems[i].AssetGuid.Value != Guid.Empty)
                                        {
                                            requete = "Select AssetItem.ID, AssetItem.ClipLouthID, Asset.PrimaryType from Asset, AssetItem where Asset.Guid = @1 and AssetItem.AssetID = Asset.ID and AssetItem.LsmSerialNum  IN( ";
                                            requete += XTListOfflineString + ") ";
                                            requete += "and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                            requete += stringSearch + " order by AssetItem.Mode asc, AssetItem.ID desc";

                                            if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].AssetGuid.Value, ((byte)CIPRemoteConstants.Mode.mdNotValideTarget), XT_ASSET_ITEM_TYPE, ((byte)CIPRemoteConstants.SQLStatus.statusOff) }) == TorvoLinReturnCode.General.Default.OK)
                                            {
                                                if (dr.Read())
                                                {
                                                    if (dr.GetString(1) == _elem.IdentifiantPlaylistElems[i].ClipLouthID.Value)
                                                    {
                                                        newAssetItemID = dr.GetInt32(0);
                                                        primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(2);
                                                        found = true;
                                                        AddNewOp(DateTime.Now.ToString() + " Check for the best: Offline Elem Found by guid on network XT and ID clip = " + newAssetItemID);
                                                        if (dr != null) { dr.Close(); dr = null; }
                                                        break;
                                                    }
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                }
                                                else
                                                {
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Reverse-filter pass in VarID-first order, run only when the
                                // normal offline pass missed.
                                if (!found && stringSearchReverse != "")
                                {
                                    for (i = _elem.IdentifiantPlaylistElems.Count - 1; i >= 0; i--)
                                    {
                                        if (_elem.IdentifiantPlaylistElems[i].VarID.Value.Trim() != "")
                                        {
                                            requete = "Select AssetItem.ID, AssetItem.ClipLouthID, Asset.PrimaryType from AssetItem, Asset where AssetItem.AssetID = Asset.ID and AssetItem.VarID = @1 and AssetItem.LsmSerialNum IN( ";
                                            requete += XTListOfflineString + ") ";
                                            requete += "and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                            requete += stringSearchReverse + " order by AssetItem.Mode asc, AssetItem.ID desc";
                                            if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].VarID.Value, ((byte)CIPRemoteConstants.Mode.mdNotValideTarget), XT_ASSET_ITEM_TYPE, ((byte)CIPRemoteConstants.SQLStatus.statusOff) }) == TorvoLinReturnCode.General.Default.OK)
                                            {
                                                if (dr.Read())
                                                {
                                                    if (_elem.IdentifiantPlaylistElems[i].ClipLouthID.Value.Trim() == "" || dr.GetString(1) == _elem.IdentifiantPlaylistElems[i].ClipLouthID.Value)
                                                    {
                                                        newAssetItemID = dr.GetInt32(0);
                                                        primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(2);
                                                        found = true;
                                                        AddNewOp(DateTime.Now.ToString() + " Check for the best: Offline Elem Found by VarID on network XT and ID clip = " + newAssetItemID);
                                                        if (dr != null) { dr.Close(); dr = null; }
                                                        break;
                                                    }
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                    continue;
                                                }
                                                else
                                                {
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                }
                                            }
                                        }
                                        if (!found && XTListOfflineString != "")
                                        {
                                            if (_elem.IdentifiantPlaylistElems[i].AssetGuid.Value != Guid.Empty)
                                            {
                                                requete = "Select AssetItem.ID, AssetItem.ClipLouthID, Asset.PrimaryType from Asset, AssetItem where Asset.Guid = @1 and AssetItem.AssetID = Asset.ID and AssetItem.LsmSerialNum  IN( ";
                                                requete += XTListOfflineString + ") ";
                                                requete += "and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                                requete += stringSearchReverse + " order by AssetItem.Mode asc, AssetItem.ID desc";

                                                if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].AssetGuid.Value, ((byte)CIPRemoteConstants.Mode.mdNotValideTarget), XT_ASSET_ITEM_TYPE, ((byte)CIPRemoteConstants.SQLStatus.statusOff) }) == TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    if (dr.Read())
                                                    {
                                                        if (dr.GetString(1) == _elem.IdentifiantPlaylistElems[i].ClipLouthID.Value)
                                                        {
                                                            newAssetItemID = dr.GetInt32(0);
                                                            primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(2);
                                                            found = true;
                                                            AddNewOp(DateTime.Now.ToString() + " Check for the best: Offline Elem Found by guid on network XT and ID clip = " + newAssetItemID);
                                                            if (dr != null) { dr.Close(); dr = null; }
                                                            break;
                                                        }
                                                        if (dr != null) { dr.Close(); dr = null; }
                                                    }
                                                    else
                                                    {
                                                        if (dr != null) { dr.Close(); dr = null; }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }


                        ///********************************* Check  Nearline ***************


                        if (!found)
                        {
                            //Si pas de retropropgation avec une assetItem online et pas de avec une offline on regarde si l'on a pas une nearline qui pourrait etre impactée.
                            //Au prochain check de rapa cela mettrera l'asset en low res à jour
                            if (typeOfAssociationClipElem == CIPRemoteConstants.AssociationClipElemType.acetAss_Both)
                            {

                                // Nearline candidates are atMXFAsset items with status and Online
                                // both statusOn, on any storage. Unlike the offline stage there is
                                // no clip ID check, so the first row of the ordered result is
                                // taken.
                                for (i = _elem.IdentifiantPlaylistElems.Count - 1; i >= 0; i--)
                                {
                                    if (_elem.IdentifiantPlaylistElems[i].AssetGuid.Value != Guid.Empty)
                                    {
                                        requete = "Select AssetItem.ID, Asset.PrimaryType from Asset, AssetItem where Asset.Guid = @1 and AssetItem.AssetID = Asset.ID ";
                                        requete += "and AssetItem.Status = @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                        requete += stringSearch + " order by AssetItem.Mode asc, AssetItem.ID desc";
                                        // @2 is statusOn as the status, @3 the MXF asset type and
                                        // @4 statusOn as the Online flag.
                                        if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].AssetGuid.Value, ((byte)CIPRemoteConstants.SQLStatus.statusOn), ((byte)CIPRemoteConstants.AssetItemType.atMXFAsset), ((byte)CIPRemoteConstants.SQLStatus.statusOn) }) == TorvoLinReturnCode.General.Default.OK)
                                        {
                                            if (dr.Read())
                                            {
                                                // This query selects no clip ID, so the primary type
                                                // is read from column 1.
                                                newAssetItemID = dr.GetInt32(0);
                                                primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(1);
                                                found = true;
                                                AddNewOp(DateTime.Now.ToString() + " Check for the best: Nearline Found by guid and ID clip = " + newAssetItemID);
                                                if (dr != null) { dr.Close(); dr = null; }
                                                break;
                                            }
                                            if (dr != null) { dr.Close(); dr = null; }
                                        }
                                    }
                                    // Falls back to the identifier's VarID when its Guid is empty
                                    // or gave no row.
                                    if (!found)
                                    {

                                        if (_elem.IdentifiantPlaylistElems[i].VarID.Value.Trim() != "")
                                        {
                                            requete = "Select AssetItem.ID, Asset.PrimaryType from AssetItem, Asset where AssetItem.AssetID = Asset.ID and AssetItem.VarID = @1 ";
                                            requete += "and AssetItem.Status = @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                            requete += stringSearch + " order by AssetItem.Mode asc,AssetItem.ID desc";
                                            if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].VarID.Value, ((byte)CIPRemoteConstants.SQLStatus.statusOn), ((byte)CIPRemoteConstants.AssetItemType.atMXFAsset), ((byte)CIPRemoteConstants.SQLStatus.statusOn) }) == TorvoLinReturnCode.General.Default.OK)
                                            {
                                                if (dr.Read())
                                                {
                                                    newAssetItemID = dr.GetInt32(0);
                                                    primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(1);
                                                    found = true;
                                                    AddNewOp(DateTime.Now.ToString() + " Check for the best: Nearline Found by VarID and ID clip = " + newAssetItemID);
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                    break;
                                                }
                                                if (dr != null) { dr.Close(); dr = null; }
                                            }
                                        }
                                    }
                                }
                                // Reverse pass of the nearline search, same order and parameters.
                                if (!found && stringSearchReverse != "")
                                {

                                    for (i = _elem.IdentifiantPlaylistElems.Count - 1; i >= 0; i--)
                                    {
                                        if (_elem.IdentifiantPlaylistElems[i].AssetGuid.Value != Guid.Empty)
                                        {
                                            requete = "Select AssetItem.ID, Asset.PrimaryType from Asset, AssetItem where Asset.Guid = @1 and AssetItem.AssetID = Asset.ID ";
                                            requete += "and AssetItem.Status = @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                            requete += stringSearchReverse + " order by AssetItem.Mode asc, AssetItem.ID desc";
                                            if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].AssetGuid.Value, ((byte)CIPRemoteConstants.SQLStatus.statusOn), ((byte)CIPRemoteConstants.AssetItemType.atMXFAsset), ((byte)CIPRemoteConstants.SQLStatus.statusOn) }) == TorvoLinReturnCode.General.Default.OK)
                                            {
                                                if (dr.Read())
                                                {
                                                    newAssetItemID = dr.GetInt32(0);
                                                    primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(1);
                                                    found = true;
                                                    AddNewOp(DateTime.Now.ToString() + " Check for the best: Nearline Found by guid and ID clip = " + newAssetItemID);
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                    break;
                                                }
                                                if (dr != null) { dr.Close(); dr = null; }
                                            }
                                        }
                                        if (!found)
                                        {

                                            if (_elem.IdentifiantPlaylistElems[i].VarID.Value.Trim() != "")
                                            {
                                                requete = "Select AssetItem.ID, Asset.PrimaryType from AssetItem, Asset where AssetItem.AssetID = Asset.ID and AssetItem.VarID = @1 ";
                                                requete += "and AssetItem.Status = @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                                requete += stringSearchReverse + " order by AssetItem.Mode asc,AssetItem.ID desc";
                                                if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].VarID.Value, ((byte)CIPRemoteConstants.SQLStatus.statusOn), ((byte)CIPRemoteConstants.AssetItemType.atMXFAsset), ((byte)CIPRemoteConstants.SQLStatus.statusOn) }) == TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    if (dr.Read())
                                                    {
                                                        newAssetItemID = dr.GetInt32(0);
                                                        primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(1);
                                                        found = true;
                                                        AddNewOp(DateTime.Now.ToString() + " Check for the best: Nearline Found by VarID and ID clip = " + newAssetItemID);
                                                        if (dr != null) { dr.Close(); dr = null; }
                                                        break;
                                                    }
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // VarID-first order for other association types, otherwise
                                // identical.
                                for (i = _elem.IdentifiantPlaylistElems.Count - 1; i >= 0; i--)
                                {
                                    if (_elem.IdentifiantPlaylistElems[i].VarID.Value.Trim() != "")
                                    {
                                        requete = "Select AssetItem.ID, Asset.PrimaryType from AssetItem, Asset where AssetItem.AssetID = Asset.ID and AssetItem.VarID = @1 ";
                                        requete += "and AssetItem.Status = @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                        requete += stringSearch + " order by AssetItem.Mode asc,AssetItem.ID desc";
                                        if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].VarID.Value, ((byte)CIPRemoteConstants.SQLStatus.statusOn), ((byte)CIPRemoteConstants.AssetItemType.atMXFAsset), ((byte)CIPRemoteConstants.SQLStatus.statusOn) }) == TorvoLinReturnCode.General.Default.OK)
                                        {
                                            if (dr.Read())
                                            {
                                                newAssetItemID = dr.GetInt32(0);
                                                primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(1);
                                                found = true;
                                                AddNewOp(DateTime.Now.ToString() + " Check for the best: Nearline Found by VarID and ID clip = " + newAssetItemID);
                                                if (dr != null) { dr.Close(); dr = null; }
                                                break;
                                            }
                                            if (dr != null) { dr.Close(); dr = null; }
                                        }
                                    }
                                    if (!found)
                                    {

                                        if (_elem.IdentifiantPlaylistElems[i].AssetGuid.Value != Guid.Empty)
                                        {
                                            requete = "Select AssetItem.ID, Asset.PrimaryType from Asset, AssetItem where Asset.Guid = @1 and AssetItem.AssetID = Asset.ID ";
                                            requete += "and AssetItem.Status = @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                            requete += stringSearch + " order by AssetItem.Mode asc,AssetItem.ID desc";
                                            if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].AssetGuid.Value, ((byte)CIPRemoteConstants.SQLStatus.statusOn), ((byte)CIPRemoteConstants.AssetItemType.atMXFAsset), ((byte)CIPRemoteConstants.SQLStatus.statusOn) }) == TorvoLinReturnCode.General.Default.OK)
                                            {
                                                if (dr.Read())
                                                {
                                                    newAssetItemID = dr.GetInt32(0);
                                                    primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(1);
                                                    found = true;
                                                    AddNewOp(DateTime.Now.ToString() + " Check for the best: Nearline Found by guid and ID clip = " + newAssetItemID);
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                    break;
                                                }
                                                if (dr != null) { dr.Close(); dr = null; }
                                            }
                                        }
                                    }

                                }
                                if (!found && stringSearchReverse != "")
                                {
                                    // Reverse pass in VarID-first order.
                                    for (i = _elem.IdentifiantPlaylistElems.Count - 1; i >= 0; i--)
                                    {
                                        if (_elem.IdentifiantPlaylistElems[i].VarID.Value.Trim() != "")
                                        {
                                            requete = "Select AssetItem.ID, Asset.PrimaryType from AssetItem, Asset where AssetItem.AssetID = Asset.ID and AssetItem.VarID = @1 ";
                                            requete += "and AssetItem.Status = @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                            requete += stringSearchReverse + " order by AssetItem.Mode asc,AssetItem.ID desc";
                                            if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].VarID.Value, ((byte)CIPRemoteConstants.SQLStatus.statusOn), ((byte)CIPRemoteConstants.AssetItemType.atMXFAsset), ((byte)CIPRemoteConstants.SQLStatus.statusOn) }) == TorvoLinReturnCode.General.Default.OK)
                                            {
                                                if (dr.Read())
                                                {
                                                    newAssetItemID = dr.GetInt32(0);
                                                    primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(1);
                                                    found = true;
                                                    AddNewOp(DateTime.Now.ToString() + " Check for the best: Nearline Found by VarID and ID clip = " + newAssetItemID);
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                    break;
                                                }
                                                if (dr != null) { dr.Close(); dr = null; }
                                            }
                                        }
                                        if (!found)
                                        {

                                            if (_elem.IdentifiantPlaylistElems[i].AssetGuid.Value != Guid.Empty)
                                            {
                                                requete = "Select AssetItem.ID, Asset.PrimaryType from Asset, AssetItem where Asset.Guid = @1 and AssetItem.AssetID = Asset.ID ";
                                                requete += "and AssetItem.Status = @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                                requete += stringSearchReverse + " order by AssetItem.Mode asc,AssetItem.ID desc";
                                                if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].AssetGuid.Value, ((byte)CIPRemoteConstants.SQLStatus.statusOn), ((byte)CIPRemoteConstants.AssetItemType.atMXFAsset), ((byte)CIPRemoteConstants.SQLStatus.statusOn) }) == TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    if (dr.Read())
                                                    {
                                                        newAssetItemID = dr.GetInt32(0);
                                                        primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(1);
                                                        found = true;
                                                        AddNewOp(DateTime.Now.ToString() + " Check for the best: Nearline Found by guid and ID clip = " + newAssetItemID);
                                                        if (dr != null) { dr.Close(); dr = null; }
                                                        break;
                                                    }
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                        /// *************** Check Offline Nearline ***************
                        if (!found)
                        {
                            //Si pas de nearline en ligne on regarde si l'on a pas une nearline hors ligne qui pourrait etre impactée.
                            if (typeOfAssociationClipElem == CIPRemoteConstants.AssociationClipElemType.acetAss_Both)
                            {

                                // Offline nearline: atMXFAsset items whose Online flag is
                                // statusOff and whose status is below the bound passed as @2. Row
                                // order and the first-row rule match the earlier stages.
                                for (i = _elem.IdentifiantPlaylistElems.Count - 1; i >= 0; i--)
                                {
                                    if (_elem.IdentifiantPlaylistElems[i].AssetGuid.Value != Guid.Empty)
                                    {
                                        requete = "Select AssetItem.ID, Asset.PrimaryType from Asset, AssetItem where Asset.Guid = @1 and AssetItem.AssetID = Asset.ID ";
                                        requete += "and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                        requete += stringSearch + " order by AssetItem.Mode asc, AssetItem.ID desc";
                                        // The Guid queries of this stage pass statusOn as the
                                        // status bound.
                                        if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].AssetGuid.Value, ((byte)CIPRemoteConstants.SQLStatus.statusOn), ((byte)CIPRemoteConstants.AssetItemType.atMXFAsset), ((byte)CIPRemoteConstants.SQLStatus.statusOff) }) == TorvoLinReturnCode.General.Default.OK)
                                        {
                                            if (dr.Read())
                                            {
                                                newAssetItemID = dr.GetInt32(0);
                                                primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(1);
                                                found = true;
                                                AddNewOp(DateTime.Now.ToString() + " Check for the best: Offline Nearline Found by guid and ID clip = " + newAssetItemID);
                                                if (dr != null) { dr.Close(); dr = null; }
                                                break;
                                            }
                                            if (dr != null) { dr.Close(); dr = null; }
                                        }

                                    }
                                    if (!found)
                                    {

                                        if (_elem.IdentifiantPlaylistElems[i].VarID.Value.Trim() != "")
                                        {
                                            requete = "Select AssetItem.ID, Asset.PrimaryType from AssetItem, Asset where AssetItem.AssetID = Asset.ID and AssetItem.VarID = @1 ";
                                            requete += "and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                            requete += stringSearch + " order by AssetItem.Mode asc, AssetItem.ID desc";
                                            // The VarID queries of this stage pass
                                            // mdNotValideTarget as the status bound.
                                            if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].VarID.Value, ((byte)CIPRemoteConstants.Mode.mdNotValideTarget), ((byte)CIPRemoteConstants.AssetItemType.atMXFAsset), ((byte)CIPRemoteConstants.SQLStatus.statusOff) }) == TorvoLinReturnCode.General.Default.OK)
                                            {
                                                if (dr.Read())
                                                {
                                                    newAssetItemID = dr.GetInt32(0);
                                                    primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(1);
                                                    found = true;
                                                    AddNewOp(DateTime.Now.ToString() + " Check for the best: Offline Nearline Found by VarID and ID clip = " + newAssetItemID);
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                    break;
                                                }
                                                if (dr != null) { dr.Close(); dr = null; }
                                            }
                                        }
                                    }
                                }
                                // Reverse pass for offline nearline items.
                                if (!found && stringSearchReverse != "")
                                {

                                    for (i = _elem.IdentifiantPlaylistElems.Count - 1; i >= 0; i--)
                                    {
                                        if (_elem.IdentifiantPlaylistElems[i].AssetGuid.Value != Guid.Empty)
                                        {
                                            requete = "Select AssetItem.ID, Asset.PrimaryType from Asset, AssetItem where Asset.Guid = @1 and AssetItem.AssetID = Asset.ID ";
                                            requete += "and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                            requete += stringSearchReverse + " order by AssetItem.Mode asc, AssetItem.ID desc";
                                            if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].AssetGuid.Value, ((byte)CIPRemoteConstants.SQLStatus.statusOn), ((byte)CIPRemoteConstants.AssetItemType.atMXFAsset), ((byte)CIPRemoteConstants.SQLStatus.statusOff) }) == TorvoLinReturnCode.General.Default.OK)
                                            {
                                                if (dr.Read())
                                                {
                                                    newAssetItemID = dr.GetInt32(0);
                                                    primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(1);
                                                    found = true;
                                                    AddNewOp(DateTime.Now.ToString() + " Check for the best: Offline Nearline Found by guid and ID clip = " + newAssetItemID);
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                    break;
                                                }
                                                if (dr != null) { dr.Close(); dr = null; }
                                            }

                                        }
                                        if (!found)
                                        {

                                            if (_elem.IdentifiantPlaylistElems[i].VarID.Value.Trim() != "")
                                            {
                                                requete = "Select AssetItem.ID, Asset.PrimaryType from AssetItem, Asset where AssetItem.AssetID = Asset.ID and AssetItem.VarID = @1 ";
                                                requete += "and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                                requete += stringSearchReverse + " order by AssetItem.Mode asc, AssetItem.ID desc";
                                                if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].VarID.Value, ((byte)CIPRemoteConstants.Mode.mdNotValideTarget), ((byte)CIPRemoteConstants.AssetItemType.atMXFAsset), ((byte)CIPRemoteConstants.SQLStatus.statusOff) }) == TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    if (dr.Read())
                                                    {
                                                        newAssetItemID = dr.GetInt32(0);
                                                        primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(1);
                                                        found = true;
                                                        AddNewOp(DateTime.Now.ToString() + " Check for the best: Offline Nearline Found by VarID and ID clip = " + newAssetItemID);
                                                        if (dr != null) { dr.Close(); dr = null; }
                                                        break;
                                                    }
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                            else
                            {
                                // VarID-first order for offline nearline items.
                                for (i = _elem.IdentifiantPlaylistElems.Count - 1; i >= 0; i--)
                                {
                                    if (_elem.IdentifiantPlaylistElems[i].VarID.Value.Trim() != "")
                                    {
                                        requete = "Select AssetItem.ID, Asset.PrimaryType from AssetItem, Asset where AssetItem.AssetID = Asset.ID and AssetItem.VarID = @1 ";
                                        requete += "and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                        requete += stringSearch + " order by AssetItem.Mode asc, AssetItem.ID desc";
                                        if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].VarID.Value, ((byte)CIPRemoteConstants.Mode.mdNotValideTarget), ((byte)CIPRemoteConstants.AssetItemType.atMXFAsset), ((byte)CIPRemoteConstants.SQLStatus.statusOff) }) == TorvoLinReturnCode.General.Default.OK)
                                        {
                                            if (dr.Read())
                                            {
                                                newAssetItemID = dr.GetInt32(0);
                                                primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(1);
                                                found = true;
                                                AddNewOp(DateTime.Now.ToString() + " Check for the best: Offline Nearline Found by VarID and ID clip = " + newAssetItemID);
                                                if (dr != null) { dr.Close(); dr = null; }
                                                break;
                                            }
                                            if (dr != null) { dr.Close(); dr = null; }
                                        }
                                    }
                                    if (!found)
                                    {

                                        if (_elem.IdentifiantPlaylistElems[i].AssetGuid.Value != Guid.Empty)
                                        {
                                            requete = "Select AssetItem.ID, Asset.PrimaryType from Asset, AssetItem where Asset.Guid = @1 and AssetItem.AssetID = Asset.ID ";
                                            requete += "and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                            requete += stringSearch + " order by AssetItem.Mode asc, AssetItem.ID desc";
                                            if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].AssetGuid.Value, ((byte)CIPRemoteConstants.SQLStatus.statusOn), ((byte)CIPRemoteConstants.AssetItemType.atMXFAsset), ((byte)CIPRemoteConstants.SQLStatus.statusOff) }) == TorvoLinReturnCode.General.Default.OK)
                                            {
                                                if (dr.Read())
                                                {
                                                    newAssetItemID = dr.GetInt32(0);
                                                    primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(1);
                                                    found = true;
                                                    AddNewOp(DateTime.Now.ToString() + " Check for the best: Offline Nearline Found by guid and ID clip = " + newAssetItemID);
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                    break;
                                                }
                                                if (dr != null) { dr.Close(); dr = null; }
                                            }
                                        }
                                    }

                                }
                                // Reverse pass in VarID-first order; after it, found is final for
                                // this call.
                                if (!found && stringSearchReverse != "")
                                {
                                    for (i = _elem.IdentifiantPlaylistElems.Count - 1; i >= 0; i--)
                                    {
                                        if (_elem.IdentifiantPlaylistElems[i].VarID.Value.Trim() != "")
                                        {
                                            requete = "Select AssetItem.ID, Asset.PrimaryType from AssetItem, Asset where AssetItem.AssetID = Asset.ID and AssetItem.VarID = @1 ";
                                            requete += "and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                            requete += stringSearchReverse + " order by AssetItem.Mode asc, AssetItem.ID desc";
                                            if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].VarID.Value, ((byte)CIPRemoteConstants.Mode.mdNotValideTarget), ((byte)CIPRemoteConstants.AssetItemType.atMXFAsset), ((byte)CIPRemoteConstants.SQLStatus.statusOff) }) == TorvoLinReturnCode.General.Default.OK)
                                            {
                                                if (dr.Read())
                                                {
                                                    newAssetItemID = dr.GetInt32(0);
                                                    primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(1);
                                                    found = true;
                                                    AddNewOp(DateTime.Now.ToString() + " Check for the best: Offline Nearline Found by VarID and ID clip = " + newAssetItemID);
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                    break;
                                                }
                                                if (dr != null) { dr.Close(); dr = null; }
                                            }
                                        }
                                        if (!found)
                                        {

                                            if (_elem.IdentifiantPlaylistElems[i].AssetGuid.Value != Guid.Empty)
                                            {
                                                requete = "Select AssetItem.ID, Asset.PrimaryType from Asset, AssetItem where Asset.Guid = @1 and AssetItem.AssetID = Asset.ID ";
                                                requete += "and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4";
                                                requete += stringSearchReverse + " order by AssetItem.Mode asc, AssetItem.ID desc";
                                                if (aIpRemoteDb.Select(ref dr, requete, new Object[] { _elem.IdentifiantPlaylistElems[i].AssetGuid.Value, ((byte)CIPRemoteConstants.SQLStatus.statusOn), ((byte)CIPRemoteConstants.AssetItemType.atMXFAsset), ((byte)CIPRemoteConstants.SQLStatus.statusOff) }) == TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    if (dr.Read())
                                                    {
                                                        newAssetItemID = dr.GetInt32(0);
                                                        primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(1);
                                                        found = true;
                                                        AddNewOp(DateTime.Now.ToString() + " Check for the best: Offline Nearline Found by guid and ID clip = " + newAssetItemID);
                                                        if (dr != null) { dr.Close(); dr = null; }
                                                        break;
                                                    }
                                                    if (dr != null) { dr.Close(); dr = null; }
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }

                    }
                    // With a hit, the element is rewritten when the asset item changes. It is also
                    // rewritten when the item is the same but the video out bound is still
                    // uint.MaxValue, the open end. The last case is the same item with tagCpy set
                    // and the virtual clip ID still on the element.
                    if (found)
                    {
                        if (newAssetItemID != _elem.AssetItemID.Value || (newAssetItemID == _elem.AssetItemID.Value && _elem.VideoBorneOut.Value == uint.MaxValue) || (newAssetItemID == _elem.AssetItemID.Value && tagCpy != false && _elem.ClipLouthID.Value == RenlaNix.CUtilities.s_VirtualClipLouthID))
                        {
                            // Keeps the video in bound from before the update, so CheckTagInfo can
                            // move start-linked tags by the distance the in bound moved.
                            uint _oldFieldIn = _elem.VideoBorneIn.Value;
                            bool isTrain = false;
                            ThreadUpdateTrain threadUpdate = null;
                            IpdDataObject.AssetItem theAssetItem = new IpdDataObject.AssetItem();
                            theAssetItem.ID.Value = newAssetItemID;
                            // If the new asset item cannot be loaded, nothing is written. found
                            // stays true, so the not-found branch is skipped as well.
                            if (theAssetItem.LoadFromDB(false))
                            {
                                AddNewOp(DateTime.Now.ToString() + " Check for the best: UPDATE Elem Pls = " + _elem.ID.Value + " in playlistItem " + _elem.PlaylistItemID.Value + " Asset Name = " + theAssetItem.Name.Value);
                                //Train
                                if (theAssetItem.LsmID == 0 && theAssetItem.Type.Value == (CIPRemoteConstants.AssetItemType)XT_ASSET_ITEM_TYPE)
                                {
                                    // Train case, an item with LsmID 0 of type XT_ASSET_ITEM_TYPE:
                                    // the train timecodes keep their offset from the TOD limit-in
                                    // while the limit-in changes. For example, old limit-in 1000,
                                    // new 1300 and train IN 1040 give 1340. Audio copies video,
                                    // and the field bounds are computed later on the separate
                                    // thread.
                                    isTrain = true;
                                    IpdDataObject.AssetItem oldAssetItem = new IpdDataObject.AssetItem();
                                    oldAssetItem.ID.Value = _elem.AssetItemID.Value;
                                    // If the old asset item cannot be loaded, threadUpdate stays
                                    // null. The element is then written on the normal path with
                                    // its bounds unchanged.
                                    if (oldAssetItem.LoadFromDB(false))
                                    {
                                        _elem.TrainVideoTCIN.Value = theAssetItem.AssetItemTodLimitIn.Value + (_elem.TrainVideoTCIN.Value - oldAssetItem.AssetItemTodLimitIn.Value);
                                        _elem.TrainVideoTCOUT.Value = theAssetItem.AssetItemTodLimitIn.Value + (_elem.TrainVideoTCOUT.Value - oldAssetItem.AssetItemTodLimitIn.Value);
                                        _elem.TrainAudioTCIN.Value = _elem.TrainVideoTCIN.Value;
                                        _elem.TrainAudioTCOUT.Value = _elem.TrainVideoTCOUT.Value;
                                        threadUpdate = new ThreadUpdateTrain(_elem, _PlaylistSN, theAssetItem, oldAssetItem);
                                    }
                                }
                                else if (_elem.BoundariesMode.Value == CIPRemoteConstants.BoundariesMode.bmCLIP)
                                {
                                    // CLIP mode copies the item's own bounds. An out bound of 0 is
                                    // stored as uint.MaxValue, the open-end value checked again at
                                    // the start of this block.
                                    _elem.VideoBorneIn.Value = theAssetItem.BorneIn.Value;
                                    if (theAssetItem.BorneOut.Value > 0)
                                    {
                                        _elem.VideoBorneOut.Value = theAssetItem.BorneOut.Value;
                                    }
                                    else
                                    {
                                        _elem.VideoBorneOut.Value = uint.MaxValue;
                                    }
                                    _elem.AudioBorneIn.Value = theAssetItem.BorneIn.Value;
                                    _elem.AudioBorneOut.Value = _elem.VideoBorneOut.Value;

                                    // The virtual timecodes take the item's TC in and out of the
                                    // primary type; any other primary type leaves them as they
                                    // were.
                                    if (primaryType == CIPRemoteConstants.TC_PRIMARY.ptTod)
                                    {
                                        _elem.INVirtual.Value = theAssetItem.AssetItemTodTCIn.Value;
                                        _elem.OUTVirtual.Value = theAssetItem.AssetItemTodTCOut.Value;
                                    }
                                    else if (primaryType == CIPRemoteConstants.TC_PRIMARY.ptUser)
                                    {
                                        _elem.INVirtual.Value = theAssetItem.AssetItemUserTCIn.Value;
                                        _elem.OUTVirtual.Value = theAssetItem.AssetItemUserTCOut.Value;
                                    }
                                }
                                else if (_elem.BoundariesMode.Value == CIPRemoteConstants.BoundariesMode.bmRELATIF)
                                {
                                    // RELATIF keeps the element's length and re-anchors it in the
                                    // new item. Four cases follow, in order: no OUTVirtual, a span
                                    // longer than the item, an empty span or one outside the
                                    // item's limits, and a span that fits inside them.
                                    TimeCode elemDuration = TimeCode.GetDuration(_elem.OUTVirtual.Value, _elem.INVirtual.Value);

                                    // All four values stay empty if the primary type is neither
                                    // TOD nor user.
                                    TimeCode assetDuration = TimeCode.Empty;
                                    TimeCode borneInAsset = TimeCode.Empty;
                                    TimeCode borneOut = TimeCode.Empty;
                                    TimeCode srcIn = TimeCode.Empty;

                                    if (primaryType == CIPRemoteConstants.TC_PRIMARY.ptTod)
                                    {
                                        assetDuration = TimeCode.GetDuration(theAssetItem.AssetItemTodLimitIn.Value, theAssetItem.AssetItemTodLimitOut.Value);
                                        borneInAsset = theAssetItem.AssetItemTodLimitIn.Value;

                                        borneOut = theAssetItem.AssetItemTodLimitOut.Value;
                                        srcIn = theAssetItem.AssetItemTodTCIn.Value;
                                    }
                                    else if (primaryType == CIPRemoteConstants.TC_PRIMARY.ptUser)
                                    {
                                        assetDuration = TimeCode.GetDuration(theAssetItem.AssetItemUserLimitIn.Value, theAssetItem.AssetItemUserLimitOut.Value);
                                        borneInAsset = theAssetItem.AssetItemUserLimitIn.Value;
                                        borneOut = theAssetItem.AssetItemUserLimitOut.Value;
                                        srcIn = theAssetItem.AssetItemUserTCIn.Value;
                                    }
                                    // No OUTVirtual: the whole clip is used, and the virtual
                                    // bounds become the item's limits.
                                    if (_elem.OUTVirtual.Value == TimeCode.Empty)

                                    {
                                        //on me prend que les info de clip
                                        _elem.VideoBorneIn.Value = theAssetItem.BorneIn.Value;
                                        _elem.VideoBorneOut.Value = theAssetItem.BorneOut.Value;
                                        _elem.AudioBorneIn.Value = _elem.VideoBorneIn.Value;
                                        _elem.AudioBorneOut.Value = _elem.VideoBorneOut.Value;
                                        _elem.INVirtual.Value = borneInAsset;
                                        _elem.OUTVirtual.Value = borneOut;



                                    }
                                    else if (elemDuration > assetDuration)
                                    {
                                        // A span longer than the item starts at ProtectIn and
                                        // keeps its length. For example, a span of 500 and
                                        // ProtectIn 40 give bounds 40..540, with virtual IN at the
                                        // limit-in and OUT 500 later.
                                        _elem.VideoBorneIn.Value = theAssetItem.ProtectIn.Value;
                                        _elem.VideoBorneOut.Value = theAssetItem.ProtectIn.Value + elemDuration.ToIRQ();
                                        _elem.AudioBorneIn.Value = theAssetItem.ProtectIn.Value;
                                        _elem.AudioBorneOut.Value = _elem.VideoBorneOut.Value;
                                        _elem.INVirtual.Value = borneInAsset;
                                        _elem.OUTVirtual.Value = borneInAsset + (long)elemDuration.ToIRQ();

                                    }
                                    else if (elemDuration == TimeCode.Empty || _elem.INVirtual.Value < borneInAsset || _elem.OUTVirtual.Value > borneOut)
                                    {
                                        //Element sans contrainte infèrieur ou égal à la durée de l'asset. Pointe sur l'asset entier.
                                        _elem.VideoBorneIn.Value = theAssetItem.BorneIn.Value;
                                        // An empty span, or one reaching past the item's limits,
                                        // takes the whole item; the virtual range starts at TC in.
                                        _elem.VideoBorneOut.Value = theAssetItem.BorneOut.Value;
                                        _elem.AudioBorneIn.Value = theAssetItem.BorneIn.Value;
                                        _elem.AudioBorneOut.Value = _elem.VideoBorneOut.Value;
                                        _elem.INVirtual.Value = srcIn;
                                        // OUTVirtual is TC in plus the field distance between the
                                        // copied bounds.
                                        _elem.OUTVirtual.Value = srcIn + (long)(_elem.VideoBorneOut.Value - _elem.VideoBorneIn.Value);

                                    }
                                    else
                                    {
                                        //L'element matche l'asset.
                                        _elem.VideoBorneIn.Value = theAssetItem.ProtectIn.Value + TimeCode.GetDuration(borneInAsset, _elem.INVirtual.Value).ToIRQ();
                                        // The span fits, so the element keeps its position
                                        // relative to the limit-in. For example, limit-in 1000,
                                        // element 1200..1700 and ProtectIn 50 give bounds 250 and
                                        // 750, and the virtual timecodes are kept.
                                        _elem.VideoBorneOut.Value = theAssetItem.ProtectIn.Value + TimeCode.GetDuration(borneInAsset, _elem.OUTVirtual.Value).ToIRQ();
                                        _elem.AudioBorneIn.Value = _elem.VideoBorneIn.Value;
                                        _elem.AudioBorneOut.Value = _elem.VideoBorneOut.Value;

                                    }
                                }
                                else if (_elem.BoundariesMode.Value == CIPRemoteConstants.BoundariesMode.bmVIRTUAL)
                                {
                                    // VIRTUAL mode turns the element's virtual IN and OUT into
                                    // offsets from the item's limit-in. It then sets the bounds to
                                    // ProtectIn plus each offset and the virtual timecodes to
                                    // limit-in plus each offset. For example, limit-in 1000,
                                    // element 1300..1800 and ProtectIn 50 give offsets 300 and
                                    // 800, bounds 350 and 850, and virtual 1300 and 1800.
                                    UInt32 borneInPlsElement = 0;
                                    UInt32 borneOutPlsElement = 0;

                                    if (primaryType == CIPRemoteConstants.TC_PRIMARY.ptTod)
                                    {

                                        TimeCode assetDuration = TimeCode.GetDuration(theAssetItem.AssetItemTodLimitIn.Value, theAssetItem.AssetItemTodLimitOut.Value);

                                        //test si l'asset repasse minuit
                                        if (assetDuration.Day > 0)
                                        {
                                            // When the item's limits span a day or more, an IN
                                            // below the limit-in is measured from TC in. The
                                            // result is shifted by tcRepere, the distance from
                                            // limit-in to TC in.
                                            TimeCode tcRepere = TimeCode.GetDuration(theAssetItem.AssetItemTodLimitIn.Value, theAssetItem.AssetItemTodTCIn.Value);
                                            if (_elem.INVirtual.Value.ToIRQ() < theAssetItem.AssetItemTodLimitIn.Value.ToIRQ())
                                            {
                                                borneInPlsElement = tcRepere.ToIRQ() + _elem.INVirtual.Value.ToIRQ() - theAssetItem.AssetItemTodTCIn.Value.ToIRQ();

                                            }
                                            else
                                            {
                                                // An IN at or after the limit-in is a plain offset
                                                // from it.
                                                borneInPlsElement = _elem.INVirtual.Value.ToIRQ() - theAssetItem.AssetItemTodLimitIn.Value.ToIRQ();
                                            }

                                            if (_elem.OUTVirtual.Value.ToIRQ() < theAssetItem.AssetItemTodLimitIn.Value.ToIRQ())
                                            {

                                                // An OUT below the limit-in is the IN offset plus
                                                // the element's span. When IN is above OUT, the copy
                                                // of OUT is moved a day forward before the span is
                                                // taken.
                                                TimeCode tcOutVirtualElem = (TimeCode)_elem.OUTVirtual.Value.Clone();

                                                if (_elem.INVirtual.Value.ToIRQ() > _elem.OUTVirtual.Value.ToIRQ())
                                                {
                                                    tcOutVirtualElem.AddDay(1);
                                                }

                                                borneOutPlsElement = borneInPlsElement + TimeCode.GetDuration(tcOutVirtualElem, _elem.INVirtual.Value).ToIRQ();
                                            }
                                            else
                                            {
                                                // An OUT at or after the limit-in is a plain offset.
                                                borneOutPlsElement = _elem.OUTVirtual.Value.ToIRQ() - theAssetItem.AssetItemTodLimitIn.Value.ToIRQ();
                                            }

                                        }
                                        else
                                        {
                                            // When the item's limits span less than a day, both
                                            // offsets are plain differences from the limit-in.
                                            borneInPlsElement = _elem.INVirtual.Value.ToIRQ() - theAssetItem.AssetItemTodLimitIn.Value.ToIRQ();
                                            borneOutPlsElement = _elem.OUTVirtual.Value.ToIRQ() - theAssetItem.AssetItemTodLimitIn.Value.ToIRQ();


                                        }

                                    }
                                    else if (primaryType == CIPRemoteConstants.TC_PRIMARY.ptUser)
                                    {

                                        // The user primary type follows the same day-span test.
                                        // For an OUT below the limit-in, it adds IN minus OUT when
                                        // IN is above OUT, and OUT minus IN otherwise, to the IN
                                        // offset.
                                        TimeCode assetDuration = TimeCode.GetDuration(theAssetItem.AssetItemUserLimitIn.Value, theAssetItem.AssetItemUserLimitOut.Value);
                                        if (assetDuration.Day > 0)
                                        {
                                            TimeCode tcRepere = TimeCode.GetDuration(theAssetItem.AssetItemUserLimitIn.Value, theAssetItem.AssetItemUserTCIn.Value);
                                            if (_elem.INVirtual.Value.ToIRQ() < theAssetItem.AssetItemUserLimitIn.Value.ToIRQ())
                                            {
                                                borneInPlsElement = tcRepere.ToIRQ() + _elem.INVirtual.Value.ToIRQ() - theAssetItem.AssetItemUserTCIn.Value.ToIRQ();

                                            }
                                            else
                                            {
                                                borneInPlsElement = _elem.INVirtual.Value.ToIRQ() - theAssetItem.AssetItemUserLimitIn.Value.ToIRQ();
                                            }
                                            if (_elem.OUTVirtual.Value.ToIRQ() < theAssetItem.AssetItemUserLimitIn.Value.ToIRQ())
                                            {

                                                if (_elem.INVirtual.Value.ToIRQ() > _elem.OUTVirtual.Value.ToIRQ())
                                                {
                                                    borneOutPlsElement = borneInPlsElement + (_elem.INVirtual.Value.ToIRQ() - _elem.OUTVirtual.Value.ToIRQ());
                                                }
                                                else
                                                {
                                                    borneOutPlsElement = borneInPlsElement + (_elem.OUTVirtual.Value.ToIRQ() - _elem.INVirtual.Value.ToIRQ());
                                                }
                                            }
                                            else
                                            {
                                                borneOutPlsElement = _elem.OUTVirtual.Value.ToIRQ() - theAssetItem.AssetItemUserLimitIn.Value.ToIRQ();
                                            }

                                        }
                                        else
                                        {
                                            borneInPlsElement = _elem.INVirtual.Value.ToIRQ() - theAssetItem.AssetItemUserLimitIn.Value.ToIRQ();
                                            borneOutPlsElement = _elem.OUTVirtual.Value.ToIRQ() - theAssetItem.AssetItemUserLimitIn.Value.ToIRQ();

                                        }
                                    }
                                    // In VIRTUAL mode the audio bounds always mirror the video
                                    // bounds.
                                    _elem.VideoBorneIn.Value = theAssetItem.ProtectIn.Value + borneInPlsElement;
                                    _elem.AudioBorneIn.Value = _elem.VideoBorneIn.Value;
                                    _elem.VideoBorneOut.Value = theAssetItem.ProtectIn.Value + borneOutPlsElement;
                                    _elem.AudioBorneOut.Value = _elem.VideoBorneOut.Value;
                                    if (primaryType == CIPRemoteConstants.TC_PRIMARY.ptTod)
                                    {
                                        // The virtual timecodes are rebuilt from the same offsets,
                                        // so they agree with the new field bounds.
                                        _elem.INVirtual.Value = theAssetItem.AssetItemTodLimitIn.Value + (long)borneInPlsElement;
                                        _elem.OUTVirtual.Value = theAssetItem.AssetItemTodLimitIn.Value + (long)borneOutPlsElement;
                                    }
                                    else if (primaryType == CIPRemoteConstants.TC_PRIMARY.ptUser)
                                    {
                                        _elem.INVirtual.Value = theAssetItem.AssetItemUserLimitIn.Value + (long)borneInPlsElement;
                                        _elem.OUTVirtual.Value = theAssetItem.AssetItemUserLimitIn.Value + (long)borneOutPlsElement;
                                    }

                                }
                                // The new item ID is set in every mode, trains included.
                                _elem.AssetItemID.Value = newAssetItemID;
                                // Only a standard-mode item of type XT_ASSET_ITEM_TYPE whose
                                // status is on gives its real clip ID. Anything else leaves the
                                // virtual clip ID, which CheckTagInfo and the deletion handling
                                // test for.
                                if (theAssetItem.Type.Value == (CIPRemoteConstants.AssetItemType)XT_ASSET_ITEM_TYPE && theAssetItem.Mode.Value == CIPRemoteConstants.Mode.mdStdClip && theAssetItem.Status.Value == CIPRemoteConstants.SQLStatus.statusOn)
                                {
                                    _elem.ClipLouthID.Value = theAssetItem.ClipLouthID.Value;
                                }
                                else
                                {
                                    _elem.ClipLouthID.Value = RenlaNix.CUtilities.s_VirtualClipLouthID;
                                }


                                // The bound types are forced to seize for IN and duree for OUT,
                                // whatever the mode.
                                _elem.TypeBorneIn.Value = CIPRemoteConstants.ElemPlsTypeBorneIn.ebiSeize;
                                _elem.TypeBorneOut.Value = CIPRemoteConstants.ElemPlsTypeBorneOut.ebiDuree;

                                // The train delay values are nulled and, like the loop fields,
                                // marked unchanged before the element is written.
                                _elem.TrainDelay.SetToNull();
                                _elem.TrainDelay.WasChanged = false;
                                _elem.TrainDelayDuration.SetToNull();
                                _elem.TrainDelayDuration.WasChanged = false;
                                _elem.IDLoop.WasChanged = false;
                                _elem.NbRunLoop.WasChanged = false;
                                // The element takes the item's VarID only when the item has one
                                // and it differs.
                                if (theAssetItem.VarID.IsNull == false)
                                {
                                    if (_elem.VarID.Value != theAssetItem.VarID.Value)
                                    {
                                        _elem.VarID.Value = theAssetItem.VarID.Value;
                                    }
                                }

                                bool updateIsOk = false;
                                ///On ajoute un processus en plus pour les trains pour qu'il ne bloque pas le processus en cours.
                                if (threadUpdate != null)
                                {
                                    // A train update runs on a new thread that receives the
                                    // ThreadUpdateTrain bundle, and this call returns at once.
                                    // updateIsOk stays false, so the clip rename step is skipped
                                    // for trains.
                                    new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(UpdateTrain)).Start(threadUpdate);
                                }
                                else
                                {

                                    // With a playlist, the change goes through the AV/SP playlist
                                    // command. Without one, the element is written locally, its
                                    // tags are realigned and update notices for the playlist and
                                    // the element are broadcast.
                                    if (_PlaylistSN > 0)
                                    {
                                        if (m_AVSP.IpClientPlaylistCommand.ModifyElemPlaylist(m_AVSP.MyMachineID, (byte)IpdDataObject.IpDbOperation.ipdboModified, (UInt32)_elem.PlaylistItemID.Value, _elem, out newOp) == TorvoLinReturnCode.General.Default.OK)
                                        {
                                            updateIsOk = true;
                                        }
                                    }
                                    else
                                    {
                                        if (_elem.UpdateInDB(true))
                                        {
                                            // CheckTagInfo runs only on the local write path,
                                            // after the element is saved, using the in bound from
                                            // before the update.
                                            CheckTagInfo(_elem, _oldFieldIn, isTrain);
                                            updateIsOk = true;
                                            m_AVSP.IpClientPlaylistNotify.BroadcastPLUpdated(_elem.PlaylistItemID.Value, new IpdDataObject.IpNumOpDB());
                                            m_AVSP.IpClientPlaylistNotify.BroadcastPLElemUpdated(_elem.ID.Value, new IpdDataObject.IpNumOpDB(), 0);
                                        }

                                    }
                                    if (updateIsOk)
                                    {
                                        // When the new item has no name, or an empty name while
                                        // the element has a virtual name, the item is renamed
                                        // after the element.
                                        if (theAssetItem.Name.IsNull == true || (theAssetItem.Name.Value == "" && _elem.NameVirtual.IsNull == false && _elem.NameVirtual.Value != ""))
                                        {
                                            IPClipManager.CIPClipManager aIpClipMManager = null;
                                            try
                                            {
                                                AddNewOp(DateTime.Now.ToString() + " Check for the best: Update Clip Name with elem Pls Name" + _elem.NameVirtual.Value);


                                                // The clip manager is created for this one rename
                                                // and disposed in the finally block, whether or not
                                                // the update throws.
                                                aIpClipMManager = new CIPClipManager(null, "VirtualPlaylistElemManager", "");

                                                IpdDataObject.Clip aClip = new IpdDataObject.Clip();
                                                // The rename targets the asset item ID through the
                                                // clip object's ID field.
                                                aClip.IPClipID.Value = theAssetItem.ID.Value;

                                                aClip.IPClipName.Value = _elem.NameVirtual.Value;
                                                aIpClipMManager.updateAssetItem(aClip);
                                            }
                                            catch (Exception ex)
                                            {
                                                CLog.Log.AddException(m_LogType, ex);
                                            }
                                            finally
                                            {
                                                if (aIpClipMManager != null) aIpClipMManager.Dispose();
                                            }
                                        }
                                    }

                                }

                            }
                        }
                    }

                    // A hit on the current item only logs here; the rewrite before it may still
                    // have run for the open-end or tag case.
                    if (found && newAssetItemID == _elem.AssetItemID.Value)
                    {
                        AddNewOp(DateTime.Now.ToString() + " Check for the best: newAssetItemID == _elem.AssetItemID.Value");
                    }
                    else if (!found && _elem.AssetItemID.Value > 0 && !offline)
                    {
                        // No hit, element still linked, and the helpers did not report offline:
                        // the old item's state decides between going virtual and removal.
                        int i_ = 0;
                        TimeCode dtAssetItemDeleted;
                        String varAssetItemDeleted = "";
                        CIPRemoteConstants.SQLStatus statusOldAssetItem;
                        // Besides the deleted flag, the lookup returns a timecode, a reference
                        // field value i_, the old item's status and its VarID, all used to rebuild
                        // the virtual range.
                        Boolean isDeleted = IsAssetItemDeleted(_elem.AssetItemID.Value, out dtAssetItemDeleted, out i_, out statusOldAssetItem, out varAssetItemDeleted);

                        // && binds tighter than ||. The element therefore goes virtual when the
                        // old item is deleted and there is no playlist, or when it exists with a
                        // status other than on. A non-empty VarID list that lacks the old VarID
                        // has the same effect.
                        if (isDeleted && _PlaylistSN <= 0 || (!isDeleted && statusOldAssetItem != CIPRemoteConstants.SQLStatus.statusOn) || (VarIDGroup.Count > 0 && !VarIDGroup.Contains(varAssetItemDeleted.Trim())))
                        {


                            //On devient virtuel on cherche le varID du virtual asset dans le cas où l'élément rebascule virtuel sans vaiD declaré.
                            _elem.ClipLouthID.Value = RenlaNix.CUtilities.s_VirtualClipLouthID;

                            // Without a playlist, the virtual VarID of the old item's asset is
                            // copied to the element. This happens only if some identifier carries
                            // a Guid, and the loop stops at the first such identifier whether a
                            // VarID comes back or not.
                            if (_PlaylistSN <= 0)
                            {
                                String varID = "";
                                for (i = _elem.IdentifiantPlaylistElems.Count - 1; i >= 0; i--)
                                {
                                    if (_elem.IdentifiantPlaylistElems[i].AssetGuid.Value != Guid.Empty)
                                    {
                                        varID = GetVirtualVarIDOfAssetItem(_elem.AssetItemID.Value);
                                        if (varID == "")
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            _elem.VarID.Value = varID;
                                            break;
                                        }
                                    }
                                }
                            }


                            // The link is cut, and the virtual timecodes become the returned
                            // timecode plus each bound's distance from i_. The bounds are then
                            // reset to those timecodes' IRQ values.
                            _elem.AssetItemID.Value = 0;
                            _elem.INVirtual.Value = dtAssetItemDeleted + (_elem.VideoBorneIn.Value - i_);
                            _elem.OUTVirtual.Value = dtAssetItemDeleted + (_elem.VideoBorneOut.Value - i_);
                            _elem.VideoBorneIn.Value = _elem.INVirtual.Value.ToIRQ();
                            _elem.AudioBorneIn.Value = _elem.INVirtual.Value.ToIRQ();
                            // An open-ended element keeps uint.MaxValue as its video out.
                            // Otherwise, an out below the in is recomputed a day later, with its
                            // date cleared first, so the range does not run backwards.
                            if (_elem.VideoBorneOut.Value != UInt32.MaxValue)
                            {
                                _elem.VideoBorneOut.Value = _elem.OUTVirtual.Value.ToIRQ();
                                if (_elem.VideoBorneOut.Value < _elem.VideoBorneIn.Value)
                                {
                                    TimeCode tempTC = (TimeCode)_elem.OUTVirtual.Value.Clone();
                                    tempTC.SetDateToNull();
                                    tempTC.AddDay(1);
                                    _elem.VideoBorneOut.Value = tempTC.ToIRQWithDate();
                                }
                            }
                            // The audio out is set from OUTVirtual in every case, including the
                            // open-ended one.
                            _elem.AudioBorneOut.Value = _elem.OUTVirtual.Value.ToIRQ();

                            // An IDLoop of 0 is replaced by uint.MaxValue before writing.
                            if (_elem.IDLoop.Value == 0)
                            {
                                _elem.IDLoop.Value = uint.MaxValue;

                            }
                            // Written locally, with broadcasts, when there is no playlist;
                            // otherwise sent through the playlist command, whose result is not
                            // used.
                            if (_PlaylistSN <= 0)
                            {
                                if (_elem.UpdateInDB(true))
                                {
                                    m_AVSP.IpClientPlaylistNotify.BroadcastPLUpdated(_elem.PlaylistItemID.Value, new IpdDataObject.IpNumOpDB());
                                    m_AVSP.IpClientPlaylistNotify.BroadcastPLElemUpdated(_elem.ID.Value, new IpdDataObject.IpNumOpDB(), 0);
                                }
                            }
                            else
                            {
                                m_AVSP.IpClientPlaylistCommand.ModifyElemPlaylist(m_AVSP.MyMachineID, (byte)IpdDataObject.IpDbOperation.ipdboModified, (UInt32)_elem.PlaylistItemID.Value, _elem, out newOp);
                            }
                            AddNewOp(DateTime.Now.ToString() + " Check for the best: elem become virtual, elemID : " + _elem.ID.Value + " in playlistItem " + _elem.PlaylistItemID.Value);
                        }
                        else if (isDeleted && _PlaylistSN > 0)
                        {
                            // A deleted item on a playlist removes the element only if it already
                            // carries the virtual clip ID; otherwise the element is left as it is.
                            if (_elem.ClipLouthID.Value == RenlaNix.CUtilities.s_VirtualClipLouthID)
                            {
                                m_AVSP.IpClientPlaylistCommand.RemoveElemPlaylist(m_AVSP.MyMachineID, (byte)IpdDataObject.IpDbOperation.ipdboModified, (UInt32)_elem.PlaylistItemID.Value, (UInt32)_elem.ID.Value, (UInt32)_elem.ID.Value, out newOp);
                            }
                        }
                    }

                }
                // Logs the elapsed milliseconds since entry; an exception skips this line.
                AddNewOp(DateTime.Now.ToString() + " Check for the best: END " + Convert.ToString((DateTime.Now - startCheckTime).TotalMilliseconds));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dr != null) { dr.Close(); dr = null; }
                    if (aIpRemoteDb != null) { aIpRemoteDb.Destroy(); aIpRemoteDb = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }


            }
        }

        /// <summary>
        /// Realigns an element's active tags after its bounds changed. On a virtual element, the
        /// VarID and name tags are synced to the element; on a real clip they are deleted. Tags
        /// linked to IN, start or OUT are moved onto the new bounds. A move that would collide with
        /// the same command at the same position deletes the tag instead. _oldFieldIn is the video
        /// in bound before the change.
        /// </summary>
        private static void CheckTagInfo(IpdDataObject.PlaylistElem curElem, UInt32 _oldFieldIn, bool _isTrain)
        {
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            SqlDataReader dr = null;
            int NbObject = 0;

            try
            {
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("CheckTagInfo", m_LogType);
                List<PlaylistTag> tagList = new List<PlaylistTag>();
                // Loads the element's tags whose SQLStatus is 1; the result arrives through the
                // out list.
                new PlaylistTag().SelectFromDB<PlaylistTag>("Select * from PlaylistTag where PlaylistElemID = @1 and SQLStatus = @2", new object[] { curElem.ID.Value, (byte)1 }, false, out tagList);

                if (tagList.Count > 0)
                {
                    bool chkTagOK = true;
                    int indexCourant = 0;

                    // The out reference for positioning. For trains it may be rebuilt just after;
                    // otherwise it is the element's video out.
                    UInt32 TC_OutField = curElem.VideoBorneOut.Value;

                    //lorsqu'il est en splitOut il y a la frame zero final alors il fait le check par rapport à l'avant dernière position vidéo
                    if (_isTrain)
                    {
                        if (curElem.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.ebiSplitIn)
                        {
                            // For a train whose out type is split-in, the end is the in bound plus
                            // VideoBorneOut; for out type seize, the end is unbounded.
                            TC_OutField = curElem.VideoBorneIn.Value + curElem.VideoBorneOut.Value;
                        }
                        else if (curElem.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.ebiSeize)
                        {
                            TC_OutField = UInt32.MaxValue;
                        }
                    }

                    foreach (PlaylistTag curTagInfo in tagList)
                    {
                        // On a virtual element, the VarID and name tags are made to match the
                        // element and then skip the position checks.
                        if (curElem.ClipLouthID.Value == CUtilities.s_VirtualClipLouthID)
                        {
                            if (curTagInfo.Command == (byte)CommandChaining.cmdVarID)
                            {
                                String paramStr = Convert.ToString(curTagInfo.Param.Value);
                                // Nulls in the stored parameter become spaces. A tag is then
                                // rewritten when the element has a value that differs from the
                                // trimmed parameter, or has none while the parameter is not blank.
                                paramStr = paramStr.Replace('\0', ' ');                            
                                if ((curElem.VarID.Value.Trim() == "" &&  paramStr.Trim() != "") || (curElem.VarID.Value.Trim() != "" && curElem.VarID.Value != paramStr.Trim()))
                                {
                                    curTagInfo.Param.Value =  curElem.VarID.Value;
                                    curTagInfo.UpdateInDB(true);
                                }
                                continue;
                            }
                            else if (curTagInfo.Command == (byte)CommandChaining.cmdName)
                            {
                                 String paramStr = Convert.ToString(curTagInfo.Param.Value);
                                 paramStr = paramStr.Replace('\0', ' ');
                                 if ((curElem.NameVirtual.Value.Trim() == "" && paramStr.Trim() != "") || (curElem.NameVirtual.Value.Trim() != "" && curElem.NameVirtual.Value != paramStr.Trim()))
                                 {
                                    curTagInfo.Param.Value = curElem.NameVirtual.Value;
                                    curTagInfo.UpdateInDB(true);
                                }
                                continue;
                            }
                        }
                        else
                        {
                            // If clip changed remove all temporary chaining commands ...
                            if ((curTagInfo.Command == (byte)CommandChaining.cmdVarID) || (curTagInfo.Command == (byte)CommandChaining.cmdName))
                            {
                                // Every deletion here follows the same steps: reset all change
                                // flags, flag only the ID, then DeleteFromDB.
                                curTagInfo.ResetAllWasChanged();
                                curTagInfo.ID.WasChanged = true;
                                curTagInfo.DeleteFromDB(out NbObject);
                                continue;
                            }
                        }

                        chkTagOK = true;
                        // An IN-linked tag belongs at VideoBorneIn, plus AdvanceDelayDuration when
                        // the delay kind is AddDelay; for example, in 5000 and delay 25 give 5025.
                        if (curTagInfo.LinkTo.Value == (byte)PlaylistTag.eLinkTo.fromIn)
                        {
                            if (curTagInfo.AdvanceDelay == (byte)PlaylistTag.eAdvanceDelay.AddDelay)
                            {
                                if ((curElem.VideoBorneIn.Value + (UInt32)curTagInfo.AdvanceDelayDuration) != curTagInfo.TcField.Value)
                                {
                                    // If another tag with the same protected command already sits
                                    // at the target, this tag is deleted instead of being moved.
                                    chkTagOK = CheckTagConflict(tagList, curElem.VideoBorneIn.Value + curTagInfo.AdvanceDelayDuration.Value, indexCourant);
                                    if (chkTagOK == true)
                                    {
                                        curTagInfo.TcField.Value = curElem.VideoBorneIn.Value + curTagInfo.AdvanceDelayDuration.Value;
                                        curTagInfo.UpdateInDB(true);
                                    }
                                    else
                                    {
                                        curTagInfo.ResetAllWasChanged();
                                        curTagInfo.ID.WasChanged = true;
                                        curTagInfo.DeleteFromDB(out NbObject);
                                    }
                                }
                            }
                            else
                            {
                                // Without the add-delay kind, the tag sits exactly on the in
                                // bound.
                                if (curElem.VideoBorneIn.Value != curTagInfo.TcField.Value)
                                {
                                    chkTagOK = CheckTagConflict(tagList, curElem.VideoBorneIn.Value, indexCourant);
                                    if (chkTagOK == true)
                                    {
                                        curTagInfo.TcField.Value = curElem.VideoBorneIn.Value;
                                        curTagInfo.UpdateInDB(true);
                                    }
                                    else
                                    {
                                        curTagInfo.ResetAllWasChanged();
                                        curTagInfo.ID.WasChanged = true;
                                        curTagInfo.DeleteFromDB(out NbObject);
                                    }
                                }
                            }
                        }
                        else if (curTagInfo.LinkTo.Value == (byte)PlaylistTag.eLinkTo.fromStart)
                        {
                            // A start-linked tag outside the new range is shifted by the distance
                            // the in bound moved. For example, old in 1000, tag 1200 and new in
                            // 5000 give 5200. A tag at 0 is not shifted.
                            if (curTagInfo.TcField.Value > 0)
                            {
                                if (curElem.VideoBorneIn.Value > curTagInfo.TcField.Value || TC_OutField < curTagInfo.TcField.Value)
                                {
                                    curTagInfo.TcField.Value = curElem.VideoBorneIn.Value + (curTagInfo.TcField.Value - _oldFieldIn);
                                }
                            }
                            // A tag still outside the range after the shift is deleted, and one
                            // inside it is saved.
                            if (curElem.VideoBorneIn.Value > curTagInfo.TcField.Value)
                            {
                                curTagInfo.ResetAllWasChanged();
                                curTagInfo.ID.WasChanged = true;
                                curTagInfo.DeleteFromDB(out NbObject);
                            }
                            else if (TC_OutField < curTagInfo.TcField.Value)
                            {
                                curTagInfo.ResetAllWasChanged();
                                curTagInfo.ID.WasChanged = true;
                                curTagInfo.DeleteFromDB(out NbObject);
                            }
                            else
                            {
                                curTagInfo.UpdateInDB(true);
                            }
                        }
                        else if (curTagInfo.LinkTo.Value == (byte)PlaylistTag.eLinkTo.fromOut)
                        {
                            // An OUT-linked tag with advance-delay value 2 sits
                            // AdvanceDelayDuration before the out reference; for example, out 9000
                            // and delay 50 give 8950.
                            if (curTagInfo.AdvanceDelay == (byte)2)
                            {
                                if ((TC_OutField - (UInt32)curTagInfo.AdvanceDelayDuration) != curTagInfo.TcField.Value)
                                {
                                    chkTagOK = CheckTagConflict(tagList, TC_OutField - (uint)curTagInfo.AdvanceDelayDuration, indexCourant);
                                    if (chkTagOK == true)
                                    {
                                        curTagInfo.TcField.Value = TC_OutField - (UInt32)curTagInfo.AdvanceDelayDuration;
                                        curTagInfo.UpdateInDB(true);
                                    }
                                    else
                                    {
                                        curTagInfo.ResetAllWasChanged();
                                        curTagInfo.ID.WasChanged = true;
                                        curTagInfo.DeleteFromDB(out NbObject);
                                    }
                                }
                            }
                            else
                            {
                                // Otherwise the tag sits one unit before the out reference; for
                                // example, out 9000 gives 8999.
                                if (TC_OutField - 1 != curTagInfo.TcField.Value)
                                {
                                    chkTagOK = CheckTagConflict(tagList, TC_OutField - 1, indexCourant);
                                    if (chkTagOK == true)
                                    {
                                        curTagInfo.TcField.Value = TC_OutField - 1;
                                        curTagInfo.UpdateInDB(true);
                                    }
                                    else
                                    {
                                        curTagInfo.ResetAllWasChanged();
                                        curTagInfo.ID.WasChanged = true;
                                        curTagInfo.DeleteFromDB(out NbObject);
                                    }
                                }
                            }
                        }
                        // Passed to CheckTagConflict as the current tag's position in tagList.
                        indexCourant++;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dr != null) { dr.Close(); dr = null; }
                    if (aIpRemoteDb != null) { aIpRemoteDb.Destroy(); aIpRemoteDb = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }


            }
        }

        /// <summary>
        /// Returns false only when another tag has the same command at newTcField and that command
        /// is 17 or 3; any other command may share a position. An exception is logged, and the
        /// value held so far is returned.
        /// </summary>
        private static Boolean CheckTagConflict(List<IpdDataObject.PlaylistTag> _tagList, UInt32 newTcField, Int32 indexCourant)
        {
            Boolean chkTagOK = true;
            try
            {
                //contrôle que certaines commandes à même position et même valeur ne soient pas copiées.
                for (int i = 0; i < _tagList.Count; i++)
                {
                    if ((i != indexCourant) && (_tagList[i].TcField.Value == newTcField) && (_tagList[i].Command == _tagList[indexCourant].Command))
                    {
                        if (_tagList[indexCourant].Command == (Byte)17 || _tagList[indexCourant].Command == (Byte)3)
                        {
                            chkTagOK = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return chkTagOK;
        }

        /// <summary>
        /// Two scalar lookups: the asset item's AssetID, then that asset's VirtualVarID. An empty
        /// string is returned when either step fails or returns null or DBNull. It is also returned
        /// when the first value is not an Int32 or the second is not a String.
        /// </summary>
        private static String GetVirtualVarIDOfAssetItem(int _assetItemID)
        {
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            Object aOBj = null;
            String valeurRetour = "";

            try
            {
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetVirutalVarIDOfAssetItem", m_LogType);

                String requeteSQL = "Select AssetID from AssetItem where ID = @1";

                if (aIpRemoteDb.Scalar(ref aOBj, requeteSQL, new object[] { _assetItemID }) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (aOBj != null && aOBj != DBNull.Value && aOBj is Int32)
                    {
                        // The ID from the first query is written into the SQL text, so an empty
                        // parameter array is passed.
                        requeteSQL = "SELECT VirtualVarID FROM Asset WHERE ID=" + (Int32)aOBj;
                        if (aIpRemoteDb.Scalar(ref aOBj, requeteSQL, new object[0]) == TorvoLinReturnCode.General.Default.OK)
                        {
                            if (aOBj != null && aOBj != DBNull.Value && aOBj is String)
                            {
                                valeurRetour = (String)aOBj;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (aIpRemoteDb != null) { aIpRemoteDb.Destroy(); aIpRemoteDb = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return valeurRetour;
        }

        /// <summary>
        /// Mise à jour d'un élément de train dans un processus séparé
        /// </summary>
        private static void UpdateTrain(object parameters)
        {
            // Runs on its own thread, and a parameter of another type does nothing. When the train
            // IN timecode is empty, both train timecodes are first derived from the element's
            // current bounds on the old item. The new bounds are then computed from them on the
            // new item, always as TOD. The write path matches CheckForTheBest's, without tag
            // realignment or clip renaming.
            try
            {
                if (parameters is ThreadUpdateTrain)
                {
                    UInt32 newOp = 0;
                    PlaylistElem _elem = ((ThreadUpdateTrain)parameters).m_elem;
                    int m_PlaylistSN = ((ThreadUpdateTrain)parameters).m_PlaylistSN;
                    AssetItem _assetItem = ((ThreadUpdateTrain)parameters).m_assetItem;
                    AssetItem _oldAssetItem = ((ThreadUpdateTrain)parameters).m_oldAssetItem;
                    if (_elem.TrainVideoTCIN.Value == TimeCode.Empty)
                    {
                        TimeCode trainTodTemp = new TimeCode();
                        TimeCode trainUsrIn = new TimeCode();
                        TimeCode trainTodIn = new TimeCode();
                        // For each bound, the first timecode returned is kept and the second goes
                        // to a scratch variable.
                        ConvertFieldToTC(_oldAssetItem.Camera.Value, _oldAssetItem.LsmSerialNum.Value, _elem.VideoBorneIn.Value, out trainUsrIn, out trainTodTemp);
                        _elem.TrainVideoTCIN.Value = trainUsrIn;
                        ConvertFieldToTC(_oldAssetItem.Camera.Value, _oldAssetItem.LsmSerialNum.Value, _elem.VideoBorneOut.Value, out trainTodIn, out trainTodTemp);
                        _elem.TrainVideoTCOUT.Value = trainTodIn;
                    }
                    // The camera and LSM serial of the new item place the timecodes on its
                    // recording.
                    _elem.VideoBorneIn.Value = ConvertTCToField(_assetItem.Camera.Value, _assetItem.LsmSerialNum.Value, _elem.TrainVideoTCIN.Value, CIPRemoteConstants.TC_PRIMARY.ptTod);
                    _elem.VideoBorneOut.Value = ConvertTCToField(_assetItem.Camera.Value, _assetItem.LsmSerialNum.Value, _elem.TrainVideoTCOUT.Value, CIPRemoteConstants.TC_PRIMARY.ptTod);

                    // The train timecodes are marked unchanged before the write.
                    _elem.TrainVideoTCOUT.WasChanged = false;
                    _elem.TrainVideoTCIN.WasChanged = false;
                    if (m_PlaylistSN > 0)
                    {
                        // The command's result is not acted on.
                        if (m_AVSP.IpClientPlaylistCommand.ModifyElemPlaylist(m_AVSP.MyMachineID, (byte)IpdDataObject.IpDbOperation.ipdboModified, (UInt32)_elem.PlaylistItemID.Value, _elem, out newOp) == TorvoLinReturnCode.General.Default.OK)
                        {
                        }
                    }
                    else
                    {
                        if (_elem.UpdateInDB(true))
                        {
                            m_AVSP.IpClientPlaylistNotify.BroadcastPLUpdated(_elem.PlaylistItemID.Value, new IpdDataObject.IpNumOpDB());
                            m_AVSP.IpClientPlaylistNotify.BroadcastPLElemUpdated(_elem.ID.Value, new IpdDataObject.IpNumOpDB(), 0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }


        }

        /// <summary>
        /// Asks the status polling client to map a timecode of the given primary type to a field
        /// position, for the camera and LSM serial given, with LsmID set to 0. uint.MaxValue stays
        /// the result if the call throws before assigning it.
        /// </summary>
        static public uint ConvertTCToField(char _cam, int _lsmserialnum, TimeCode _tc, RenlaNix.CIPRemoteConstants.TC_PRIMARY _type)
        {
            UInt32 _tagField = uint.MaxValue;

            try
            {
                IpdDataObject.IDLSMEx theLsmIdentifier = new IpdDataObject.IDLSMEx();
                theLsmIdentifier.Camera.Value = _cam;
                theLsmIdentifier.LsmID.Value = 0;
                theLsmIdentifier.LsmSerialNum.Value = _lsmserialnum;
                StatusPollingClient.GetTcToField(theLsmIdentifier, _tc, _type, out _tagField);
                return _tagField;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return _tagField;
        }

        /// <summary>
        /// Reverse mapping from a field to TOD and user timecodes. Both out values are created
        /// first, so the caller still receives TimeCode objects when the lookup throws.
        /// </summary>
        static public void ConvertFieldToTC(char _cam, int _lsmserialnum, uint _field, out TimeCode _tcTod, out TimeCode _tcUsr)
        {
            _tcTod = new TimeCode();
            _tcUsr = new TimeCode();
            try
            {
                IpdDataObject.IDLSMEx theLsmIdentifier = new IpdDataObject.IDLSMEx();
                theLsmIdentifier.Camera.Value = _cam;
                theLsmIdentifier.LsmID.Value = 0;
                theLsmIdentifier.LsmSerialNum.Value = _lsmserialnum;
                StatusPollingClient.GetFieldToTc(theLsmIdentifier, _field, out _tcTod, out _tcUsr);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reads the routing number from the first SynchroDB watchdog row whose MasterStatus is 1.
        /// The method returns true whenever the query ran, even with no row, and the number is then
        /// uint.MaxValue. It returns false, again with uint.MaxValue, when the helper status is not
        /// 1 or the query fails. The value is unboxed as Int32, so the column must hold an int.
        /// </summary>
        public static Boolean GetNumRoutageSynchroDBMaster(out UInt32 _numRoutageSynchroDB)
        {
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            SqlDataReader dr = null;
            bool continuer = false;
            object oNumRoutage;
            _numRoutageSynchroDB = UInt32.MaxValue;

            try
            {
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetNumRoutageSynchroDBMaster", m_LogType);
                oNumRoutage = null;

                if (continuer == false)
                {
                    if (aIpRemoteDb.Status == 1)
                    {
                        TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode res = aIpRemoteDb.Scalar(ref oNumRoutage, "SELECT TOP 1 NumRoutage FROM SynchroDBWatchDog WHERE MasterStatus = @1", new Object[] { ((Byte)1) });


                        if (res == TorvoLinReturnCode.General.Default.OK)
                        {
                            if (oNumRoutage != null && oNumRoutage != DBNull.Value)
                            {
                                // The Int32 value is cast to UInt32, so a stored negative number
                                // would become a very large routing number.
                                _numRoutageSynchroDB = (UInt32)(Int32)oNumRoutage;
                            }
                            else
                            {
                                _numRoutageSynchroDB = UInt32.MaxValue;
                            }
                            continuer = true;
                        }
                        else
                        {
                            continuer = false;
                            CLog.Log.AddError(m_LogType, "GetNumRoutageSynchroDBManagingThisLsm - Error in aIpRemoteDb.FreeScalar - Error : " + res.ToString());
                        }
                    }
                    else
                    {
                        continuer = false;
                    }
                }
                if (continuer == false)
                {
                    _numRoutageSynchroDB = UInt32.MaxValue;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dr != null) { dr.Close(); dr = null; }
                    if (aIpRemoteDb != null) { aIpRemoteDb.Destroy(); aIpRemoteDb = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return continuer;
        }

        /// <summary>
        /// Reads SynchroManaging from the resource-management row of type TRLsm whose resource is
        /// the storage with this serial number. The return value and fallbacks follow
        /// GetNumRoutageSynchroDBMaster.
        /// </summary>
        public static Boolean GetNumRoutageSynchroDBManagingThisLsm(Int32 _LsmSerialNum, out UInt32 _numRoutageSynchroDB)
        {
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            SqlDataReader dr = null;
            bool continuer = false;
            object oNumRoutage;
            _numRoutageSynchroDB = UInt32.MaxValue;

            try
            {
                aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetNumRoutageSynchroDBManagingThisLsm", m_LogType);
                oNumRoutage = null;

                if (continuer == false)
                {
                    if (aIpRemoteDb.Status == 1)
                    {
                        TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode res = aIpRemoteDb.Scalar(ref oNumRoutage, "SELECT TOP 1 SynchroManaging FROM RessourceManagement WHERE RessourceID=(SELECT ID FROM " +
                            " Storage WHERE SerialNumber = @1) AND RessourceType=@2", new Object[] { _LsmSerialNum, ((Int32)CIPRemoteConstants.TYPERESSOURCE.TRLsm) });


                        if (res == TorvoLinReturnCode.General.Default.OK)
                        {
                            if (oNumRoutage != null && oNumRoutage != DBNull.Value)
                            {
                                // Same unboxing rule as the master lookup: the stored value must
                                // be an int.
                                _numRoutageSynchroDB = (UInt32)(Int32)oNumRoutage;
                            }
                            else
                            {
                                _numRoutageSynchroDB = UInt32.MaxValue;
                            }
                            continuer = true;
                        }
                        else
                        {
                            continuer = false;
                            CLog.Log.AddError(m_LogType, "GetNumRoutageSynchroDBManagingThisLsm - Error in aIpRemoteDb.FreeScalar - Error : " + res.ToString());
                        }
                    }
                    else
                    {
                        continuer = false;
                    }
                }
                if (continuer == false)
                {
                    _numRoutageSynchroDB = UInt32.MaxValue;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dr != null) { dr.Close(); dr = null; }
                    if (aIpRemoteDb != null) { aIpRemoteDb.Destroy(); aIpRemoteDb = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return continuer;
        }

        #region IMonitorable Membres

        /// <summary>
        /// Disposes the static AV/SP client shared by every method and sets it to null, then
        /// removes this instance from the monitoring manager.
        /// </summary>
        public void Dispose()
        {
            try
            {
                m_AVSP.Dispose();
                m_AVSP = null;
                MonitorManager.Instance.UnRegisterMe(this);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Logs the message and appends it to the history. Once the list holds more than 250
        /// entries, the 50 oldest are dropped first; for example, at 251 entries, 50 go and the new
        /// message makes 202.
        /// </summary>
        private static void AddNewOp(String _Operation)
        {
            try
            {
                if (m_LastOps.Count > 250)
                {
                    m_LastOps.RemoveRange(0, 50);
                }
                CLog.Log.AddLog(m_LogType, _Operation);
                m_LastOps.Add(_Operation);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Retourne les groupes VarID ainsi que la liste des Xt correspondant au groupe.
        /// </summary>
        private static void GetVarIDGroups()
        {
            // Rebuilds all group state from the Storage table. Storages joined to a named group
            // are read first, then storages with GroupVarID 0, which go under key -1. Online
            // storages go to the online dictionary and the rest to the offline one. Only online
            // storages of named groups are added to m_xts and m_groups.
            CIpRemoteDb.CIpRemoteDb aIpRemoteDb = null;
            SqlDataReader dr = null;

            try
            {
                String req = "";
                // All four collections are cleared and refilled under the online dictionary's
                // lock, so GetOnlineStorageOfVirtualGroup never reads a half-built online map.
                lock (m_groupStorageOnlineDico)
                {
                    m_xts.Clear();
                    m_groups.Clear();
                    m_groupStorageOnlineDico.Clear();
                    m_groupStorageOfflineDico.Clear();
                    req = "";
                    aIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetVarIDGroups", m_LogType);
                    req = "Select SerialNumber,GroupVarID.Name,GroupVarID.ID,Storage.State from Storage, GroupVarID where Type = @1 and Storage.GroupVarID = GroupVarID.ID";

                    if (aIpRemoteDb.Select(ref dr, req, new Object[] { (byte)CIPRemoteConstants.TYPERESSOURCE.TRStorage }) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (dr.Read())
                        {
                            // etENLIGNE is the only state counted as online; every other state
                            // puts the storage in the offline dictionary.
                            if (dr.GetByte(3) == (Byte)CIPRemoteConstants.Etat.etENLIGNE)
                            {
                                m_xts.Add(dr.GetInt32(0));
                                m_groups.Add(dr.GetString(1));
                                if (!m_groupStorageOnlineDico.ContainsKey(dr.GetInt32(2)))
                                {
                                    m_groupStorageOnlineDico.Add(dr.GetInt32(2), new List<int>());

                                }
                                // The Contains check keeps a serial from being listed twice in one
                                // group.
                                if (!m_groupStorageOnlineDico[dr.GetInt32(2)].Contains(dr.GetInt32(0)))
                                {
                                    m_groupStorageOnlineDico[dr.GetInt32(2)].Add(dr.GetInt32(0));
                                }
                            }
                            else
                            {
                                if (!m_groupStorageOfflineDico.ContainsKey(dr.GetInt32(2)))
                                {
                                    m_groupStorageOfflineDico.Add(dr.GetInt32(2), new List<int>());

                                }
                                if (!m_groupStorageOfflineDico[dr.GetInt32(2)].Contains(dr.GetInt32(0)))
                                {
                                    m_groupStorageOfflineDico[dr.GetInt32(2)].Add(dr.GetInt32(0));
                                }
                            }
                        }
                        // The reader is closed before the second Select reuses the variable.
                        dr.Close(); dr = null;
                    }
                    //Pas de choix sur le group 0 ensemble -1;
                    req = "Select SerialNumber,Storage.State from Storage where Type = @1 and Storage.GroupVarID = 0";

                    if (aIpRemoteDb.Select(ref dr, req, new Object[] { (byte)CIPRemoteConstants.TYPERESSOURCE.TRStorage }) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (dr.Read())
                        {
                            if (dr.GetByte(1) == (Byte)CIPRemoteConstants.Etat.etENLIGNE)
                            {
                                // Ungrouped storages share key -1, the key the storage-list
                                // builders use when a storage has no positive group ID.
                                if (!m_groupStorageOnlineDico.ContainsKey(-1))
                                {
                                    m_groupStorageOnlineDico.Add(-1, new List<int>());

                                }
                                if (!m_groupStorageOnlineDico[-1].Contains(dr.GetInt32(0)))
                                {
                                    m_groupStorageOnlineDico[-1].Add(dr.GetInt32(0));
                                }
                            }
                            else
                            {
                                if (!m_groupStorageOfflineDico.ContainsKey(-1))
                                {
                                    m_groupStorageOfflineDico.Add(-1, new List<int>());

                                }
                                if (!m_groupStorageOfflineDico[-1].Contains(dr.GetInt32(0)))
                                {
                                    m_groupStorageOfflineDico[-1].Add(dr.GetInt32(0));
                                }
                            }
                        }
                        dr.Close(); dr = null;
                    }

                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dr != null) { dr.Close(); dr = null; }
                    if (aIpRemoteDb != null) { aIpRemoteDb.Destroy(); aIpRemoteDb = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }


            }
        }

        ///<summary>
        ///Permet l'exécution d'une commande
        ///</summary>

        public void ExecuteCommand(int _IDSession, ICommand _Command)
        {
            // Dispatches commands from the two lists that GetData builds. List 0, command 0 reads
            // a serial number from the first cell of the selected row and re-checks that LSM's
            // elements. List 0, command 1 reloads the groups, and list 1, command 0 clears the
            // history. Grid commands are ignored, and a cell that is not a number is logged.
            try
            {
                if (_Command.Type != MonitoringManager.ValueType.Grid)
                {
                    if (_Command.ID == 0)
                    {
                        if (_Command.NumCommand == 0)
                        {
                            int ID = Convert.ToInt32(_Command.RowData[0]);
                            GetMatchingElems(ID);
                        }
                        if (_Command.NumCommand == 1)
                        {
                            GetVarIDGroups();
                        }
                    }
                    else if (_Command.ID == 1)
                    {
                        if (_Command.NumCommand == 0)
                        {
                            m_LastOps.Clear();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }

        ///<summary>
        ///Permet la récupération des données du service à afficher dans le manager de moniroting
        ///</summary>
        ///<param name="_Type">Type(Etat ou Monitoring) des données à récupérer</param>
        ///<param name="_Grid">Grid à remplir</param>
        ///<param name="_List">ILists à remplir</param>
        public void GetData(MonitoringManager.MonitoringType _Type, ref MonitoringManager.IGrid _Grid, ref MonitoringManager.ILists _List)
        {
            // Fills two lists for the monitoring manager. List 0 pairs each grouped online serial
            // with its group name and offers the check and refresh commands. List 1 shows the
            // history newest first with the clear command. The list IDs and command numbers must
            // match those tested in ExecuteCommand.
            try
            {
                MonitoringManager.List myList = new MonitoringManager.List(0, "Groupe XT for Virtual Management");
                myList.AddColumn("Serial Num");
                myList.AddColumn("Group Name");
                for (int i = 0; i < m_xts.Count; i++)
                {
                    // m_xts and m_groups are read by the same index, which relies on
                    // GetVarIDGroups adding to both together.
                    myList.AddRow(new string[] { m_xts[i].ToString(), m_groups[i] });
                }
                myList.AddCommand(0, "Check For Best for this xt");
                myList.AddCommand(1, "Refresh group varID");
                _List.AddList(myList);

                myList = new MonitoringManager.List(1, "Operation History");
                myList.AddColumn("Operation");
                for (int j = m_LastOps.Count - 1; j >= 0; j--)
                {
                    myList.AddRow(new string[] { m_LastOps[j] });
                }
                _List.AddList(myList);
                myList.AddCommand(0, "Clear Operation history");
                _List.AddList(myList);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }

        public String GetName()
        {
            // The fixed name under which the monitoring manager lists this component.
            return "VirtuelPlaylistElemManager";
        }
        #endregion
        #endregion


        #region membre public
        /// <summary>
        /// The singleton registered by the static constructor; as a static field initializer, it is
        /// created before that constructor's body runs.
        /// </summary>
        public static VirtuelPlaylistElemManager VirtuelPlaylistElemMng = new VirtuelPlaylistElemManager(); 
        #endregion
    } 
} 
