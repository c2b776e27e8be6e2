/*
 * Works out, for one player channel given by serial number and channel number, which ganged
 * players must act together and what each of them must load. The constructor runs two database
 * queries that fill two ordered player trees: one gang keeps the unsync setting and the other
 * ignores it, and only the first one also yields the main player element. The Get...ToLoad methods
 * look up the ganged assets, playlists or lives for a requested item and match them against the
 * first tree. They turn each matched pair into a LoadAction that either loads an item or sets a
 * black screen. Every method catches and logs its own exceptions and returns an empty or false
 * result instead of throwing.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;
using RenlaNix;

namespace MagicManager
{
    /// <summary>
    /// Manage all ganged player for a given MainPlayerItem
    /// </summary>
    public partial class GangedPlayersManager
    {

        /// <summary>
        /// Tells the private GetAssetItemsToLoad whether to step the ganged asset group forward or
        /// back before matching, or to use it as loaded (CURRENT, which both public overloads
        /// pass).
        /// </summary>
        private enum DIRECTION
        {
            NEXT,
            PREVIOUS,
            CURRENT
        }

        /// <summary>
        /// One instruction for one player: either load the item named by IDLsm, or go to black, in
        /// which case IDLsm is a freshly built, unfilled IDLSMEx.
        /// </summary>
        public class LoadAction
        {
            LoadOperation m_Operation;
            PlayerItem m_Player;
            IDLSMEx m_IDLsm;
            /// <summary>
            /// Holds -1 unless the four-argument constructor is used; only GetPlaylistItemsToLoad
            /// passes a real value, the playlist item ID.
            /// </summary>
            int m_PlaylistID;

            public LoadOperation Operation
            {
                get { return m_Operation; }
            }
            public PlayerItem Player
            {
                get { return m_Player; }
            }
            public IDLSMEx IDLsm
            {
                get { return m_IDLsm; }
            }
            public int PlaylistID
            {
                get { return m_PlaylistID; }
            }

            /// <summary>
            /// Each alias has the same underlying value as its upper-case name, so Load == LOAD and
            /// Black == SETBLACKSCREEN compare equal.
            /// </summary>
            public enum LoadOperation
            {
                LOAD = 0,
                SETBLACKSCREEN = 1,
                // the player controller's names
                Load = LOAD, Black = SETBLACKSCREEN
            }

            public LoadAction(PlayerItem _player, LoadOperation _operation, IDLSMEx _IDLsm)
            {
                m_Player = _player;
                m_Operation = _operation;
                m_IDLsm = _IDLsm;
                // -1 marks an action that carries no playlist item.
                m_PlaylistID = -1;
            }

            public LoadAction(PlayerItem _player, LoadOperation _operation, IDLSMEx _IDLsm, int _PlaylistID)
            {
                m_Player = _player;
                m_Operation = _operation;
                m_IDLsm = _IDLsm;
                m_PlaylistID = _PlaylistID;
            }
        }

        //id of the object to manage this object is use in Load Form Child Manager
        //For STD asset that is the SerialNum which is attach to the lsm id
        //FOR LIVE that is the SerialNum
        //For playList that is the SerialNum
        private uint m_MainPlayerItemSerialNum;
        private byte m_MainPlayerItemNum;

        /// <summary>
        /// Set only when the first GetFromDB call returns true; otherwise it stays null, and every
        /// member that reads it throws NullReferenceException, which most of them catch and log.
        /// </summary>
        private Element<PlayerItem> m_MainPlayerItem;
        /// <summary>
        /// Gang used for all load matching, built by the query that requires MSUnsync to be zero on
        /// both the main player and its list mates.
        /// </summary>
        private LinkedTree<PlayerItem> m_GangedPlayers;
        /// <summary>
        /// Wider gang from the query with no MSUnsync filter; it is only read by
        /// GetAllLinkedPlayersWithUnsync.
        /// </summary>
        private LinkedTree<PlayerItem> m_GangedPlayersWithUnsync;


        public PlayerItem MainPlayerItem
        {
            get
            {
                // Not guarded, so this throws when the main element was never found.
                return m_MainPlayerItem.Value;
            }
        }

        //---------------------------------------------------------------------- 
        //constructor 
        public GangedPlayersManager(uint _LsmSerialNum, byte _ChannelNum)
        {

            // Both identity fields must be set before LoadPlayers, because its queries and its
            // main-element predicate read them.
            m_MainPlayerItemSerialNum = _LsmSerialNum;
            m_MainPlayerItemNum = _ChannelNum;

            // Loading happens in the constructor and swallows its own exceptions, so an instance
            // can exist with empty trees and no main element.
            LoadPlayers();

        }

        //=================================================================================
        // prive methode to load the list of player
        private void LoadPlayers()
        {

            String theSql;
                   

            try
            {

                // Both trees are created before any query runs, so GetList on them works even when
                // a query later throws.
                m_GangedPlayers = new LinkedTree<PlayerItem>();
                m_GangedPlayersWithUnsync = new LinkedTree<PlayerItem>();

                //Return all players with there fill-key context
                theSql =
                    " SELECT DISTINCT OtherPlayer.MSListID, OtherPlayer.MSListPos,OtherPlayer.FillKeyID,OtherPlayer.FillKeyType," +
                    "          OtherPlayer.FillKeyPos,otherPlayerItem.Role, otherPlayerItem.Mode, otherPlayerItem.* FROM " +
                    "                          PlayerItem JOIN Player ON PlayerItem.PlayerID = Player.ID " +
                    "                                                           JOIN Player OtherPlayer ON (( OtherPlayer.MSListID = Player.MSListID " +
                    "  AND OtherPlayer.MSUnsync = @3" +
                    "  AND OtherPlayer.MSUnsync = Player.MSunsync)" +
                    " OR Player.ID = OtherPlayer.ID " +       //lsm unGanged
                    "\t\t\t\t\t\t\t" + "OR (OtherPlayer.MSListID is null AND Player.MSListID is null AND OtherPlayer.FillKeyID = Player.FillKeyID))" +
                    " JOIN PlayerItem OtherPlayerItem ON OtherPlayerItem.PlayerID = OtherPlayer.ID " +
                    "                  WHERE (OtherPlayerItem.Online = 1  OR  (OtherPlayerItem.LsmSerialNum=PlayerItem.LsmSerialNum AND OtherPlayerItem.Num=PlayerItem.Num)     ) " +
                    "                                                                    AND PlayerItem.LsmSerialNum = @1 " +
                    "                                                                          AND PlayerItem.Num = @2 " +
                    "                                                                               ORDER BY OtherPlayer.MSListID , OtherPlayer.MSListPos , OtherPlayer.FillKeyID, OtherPlayer.FillKeyType," +
                    "                                 OtherPlayer.FillKeyPos ,otherPlayerItem.Role, otherPlayerItem.Mode ";          


                


                // The three trailing values fill @1, @2 and @3, so @3 is 0. Example: if the main
                // player is in list 5 with MSUnsync 0, every online player of list 5 with MSUnsync
                // 0 joins the gang. If its MSUnsync is 1, the condition OtherPlayer.MSUnsync = 0 =
                // Player.MSunsync fails, so only the player itself matches, through the Player.ID
                // branch. Players with no list join those sharing their FillKeyID. Offline items
                // are dropped, except the main item itself. The lambda tells GetFromDB which row
                // is the main element.
                if (m_GangedPlayers.GetFromDB(theSql, t => t.LsmSerialNum.Value == m_MainPlayerItemSerialNum && t.Num.Value == m_MainPlayerItemNum , m_MainPlayerItemSerialNum, m_MainPlayerItemNum, 0))
                {
                    // The main element is taken from this tree only, never from the unsync tree.
                    m_MainPlayerItem = m_GangedPlayers.MainElement;
                }


                //use the Ganged mode and the UnsyncGanged mode by saving the parameter Unsync to zero
                theSql =
                    " SELECT DISTINCT OtherPlayer.MSListID, OtherPlayer.MSListPos,OtherPlayer.FillKeyID,OtherPlayer.FillKeyType," +
                    "          OtherPlayer.FillKeyPos,otherPlayerItem.Role, otherPlayerItem.Mode, otherPlayerItem.* FROM " +
                    "                          PlayerItem JOIN Player ON PlayerItem.PlayerID = Player.ID " +
                    "                                                           JOIN Player OtherPlayer ON (( OtherPlayer.MSListID = Player.MSListID )" +
                    " OR Player.ID = OtherPlayer.ID " +       //lsm unGanged
                    "\t\t\t\t\t\t\t" + "OR (OtherPlayer.MSListID is null AND Player.MSListID is null AND OtherPlayer.FillKeyID = Player.FillKeyID))" +
                    " JOIN PlayerItem OtherPlayerItem ON OtherPlayerItem.PlayerID = OtherPlayer.ID " +
                    "                  WHERE (OtherPlayerItem.Online = 1  OR  (OtherPlayerItem.LsmSerialNum=PlayerItem.LsmSerialNum AND OtherPlayerItem.Num=PlayerItem.Num)     ) " +
                    "                                                                    AND PlayerItem.LsmSerialNum = @1 " +
                    "                                                                          AND PlayerItem.Num = @2 " +
                    "                                                                               ORDER BY OtherPlayer.MSListID , OtherPlayer.MSListPos , OtherPlayer.FillKeyID, OtherPlayer.FillKeyType," +
                    "                                 OtherPlayer.FillKeyPos ,otherPlayerItem.Role, otherPlayerItem.Mode ";

                // Same join without any MSUnsync condition, so list mates with either unsync value
                // are included; only two parameters are passed and the result is not checked.
                m_GangedPlayersWithUnsync.GetFromDB(theSql, t => t.LsmSerialNum.Value == m_MainPlayerItemSerialNum && t.Num.Value == m_MainPlayerItemNum, m_MainPlayerItemSerialNum, m_MainPlayerItemNum);

            }
            catch (Exception _ex)
            {
                // Any failure here leaves m_MainPlayerItem unset and the trees partly or wholly
                // empty.
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
        }

        //=================================================================================
        /// <summary>
        ///Use to get the list of players for Transport command to load
        /// </summary>
        /// <returns></returns>
        public List<PlayerItem> GetPlayersForTransportCommand()
        {

            List<PlayerItem> pPlayers = new List<PlayerItem>();
            try
            {
                // Transport commands act on the whole synced gang; an exception leaves the empty
                // list created above.
                pPlayers = GetAllLinkedPlayers();

            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }



            return pPlayers;
        }
        //=================================================================================
        public List<PlayerItem> GetPlayersForMarkCommand()
        {

            List<PlayerItem> pPlayers = new List<PlayerItem>();

            try
            {

                // Mark commands go only to the main player; when the main element is missing, the
                // null dereference is logged and an empty list is returned.
                pPlayers.Add(m_MainPlayerItem.Value);

            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }

            return pPlayers;
        }

        //================================================================
        /// <summary>
        /// Use to get the list of IDClip with there asssociated player that the form that call this methode need to load
        /// </summary>
        /// <param name="_IDClip"></param>
        /// <returns></returns>
        public List<LoadAction> GetAssetItemsToLoad(IDLSMEx _IDClip, AskForFillKey _askForFillKey)
        {
            // Ganged loading is on, so every matched player gets an action.
            return GetAssetItemsToLoad(_IDClip, DIRECTION.CURRENT, _askForFillKey, true);
        }
        /// <summary>
        /// Use to get the list of IDClip with there asssociated player that the form that call this methode need to load
        /// </summary>
        /// <param name="_IDClip"></param>
        /// <returns></returns>
        public List<LoadAction> GetAssetItemsToLoad(IDLSMEx _IDClip, AskForFillKey _askForFillKey,bool _CheckForGanged)
        {
            // With _CheckForGanged false, only the first matched pair becomes an action.
            return GetAssetItemsToLoad(_IDClip, DIRECTION.CURRENT, _askForFillKey, _CheckForGanged);
        }

        /// <summary>
        /// Use to get the list of next IDClip with there asssociated player that the form that call this methode need to load
        /// </summary>
        /// <param name="_IDClip"></param>
        /// <returns></returns>
        public List<LoadAction> GetNextGangedAssetItemsToLoad(IDLSMEx _IDClip, AskForFillKey _askForFillKey)
        {
            List<LoadAction> pClips = new List<LoadAction>();

            try
            {

                AssetItem pAssetItem = new AssetItem();


                // Only the key fields are copied, so SelectFromDB matches on serial number, LsmID
                // and camera.
                pAssetItem.LsmID.Value = _IDClip.LsmID.Value;
                pAssetItem.LsmSerialNum.Value = _IDClip.LsmSerialNum.Value;
                pAssetItem.Camera.Value = _IDClip.Camera.Value;

                // Indexing [0] throws when no row matches; the catch logs it and the empty list is
                // returned.
                pAssetItem = pAssetItem.SelectFromDB<AssetItem>(false)[0];



                GangedAssets pGangedAssets = new GangedAssets();


                // The ganged group is loaded for the clip and the main player's mode before it can
                // be stepped.
                if (pGangedAssets.LoadFromDB(_IDClip, m_MainPlayerItem.Mode))
                {
                    // Next returns false when there is no following item, and then no action is
                    // added; otherwise its new main element is what gets loaded.
                    if (pGangedAssets.Next())
                    {
                        // Only the main player of the synced gang receives the stepped item; the
                        // other ganged players get no action.
                        pClips.Add(new LoadAction(m_GangedPlayers.MainElement.Value, LoadAction.LoadOperation.LOAD, pGangedAssets.MainElement.Value.GetIDLSMEx()));
                    }


                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }

            return pClips;
        }
        /// <summary>
        /// Use to get the list of previous IDClip with there asssociated player that the form that call this methode need to load
        /// </summary>
        /// <param name="_IDClip"></param>
        /// <returns></returns>
        public List<LoadAction> GetPreviousGangedAssetItemsToLoad(IDLSMEx _IDClip, AskForFillKey _askForFillKey)
        {
            List<LoadAction> pClips = new List<LoadAction>();

            try
            {

                AssetItem pAssetItem = new AssetItem();


                pAssetItem.LsmID.Value = _IDClip.LsmID.Value;
                pAssetItem.LsmSerialNum.Value = _IDClip.LsmSerialNum.Value;
                pAssetItem.Camera.Value = _IDClip.Camera.Value;

                // Throws on no match, as in the Next variant; the catch turns this into an empty
                // result.
                pAssetItem = pAssetItem.SelectFromDB<AssetItem>(false)[0];


                GangedAssets pGangedAssets = new GangedAssets();


                if (pGangedAssets.LoadFromDB(_IDClip, m_MainPlayerItem.Mode))
                {
                    // Mirror of the Next case: no earlier item means an empty list.
                    if (pGangedAssets.Previous())
                    {
                        pClips.Add(new LoadAction(m_GangedPlayers.MainElement.Value, LoadAction.LoadOperation.LOAD, pGangedAssets.MainElement.Value.GetIDLSMEx()));
                    }

                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }

            return pClips;
        }

        //================================================================
        private List<LoadAction> GetAssetItemsToLoad(IDLSMEx _IDClip, DIRECTION _direction, AskForFillKey _askForFillKey , Boolean _CheckForGanged )
        {
            List<LoadAction> pClips = new List<LoadAction>();

            try
            {

                AssetItem pAssetItem = new AssetItem();


                pAssetItem.LsmID.Value = _IDClip.LsmID.Value;
                pAssetItem.LsmSerialNum.Value = _IDClip.LsmSerialNum.Value;
                pAssetItem.Camera.Value = _IDClip.Camera.Value;
                // Only primary asset items are looked up, so a clip with no primary row returns an
                // empty list and reports no error.
                pAssetItem.Type.Value = CIPRemoteConstants.AssetItemType.PRIMARY;

                List<AssetItem> pAssetItemList = pAssetItem.SelectFromDB<AssetItem>(false);

                if (pAssetItemList.Count > 0)
                {

                    pAssetItem = pAssetItem.SelectFromDB<AssetItem>(false)[0];


                    GangedAssets pGangedAssets = new GangedAssets();

                    // When no ganged group can be loaded for this clip and mode, the else branch
                    // reports an error and the list stays empty.
                    if (pGangedAssets.LoadFromDB(_IDClip, m_MainPlayerItem.Mode))
                    {


                        switch (_direction)
                        {
                            case DIRECTION.NEXT:

                                pGangedAssets.Next();
                                break;

                            case DIRECTION.PREVIOUS:

                                pGangedAssets.Previous();
                                break;

                            case DIRECTION.CURRENT:
                                break;
                        }


                        // A null callback means no confirmation is needed; otherwise it receives
                        // the asset's fill-key type and the main player's, and a false answer
                        // leaves the list empty.
                        if (_askForFillKey == null ||
                            _askForFillKey((CIPRemoteConstants.FillAndKeyType)pGangedAssets.MainElement.FillKeyParent.FillKeyType,
                                          (CIPRemoteConstants.FillAndKeyType)m_GangedPlayers.MainElement.FillKeyParent.FillKeyType))
                        {
                            //use to know if we need to check that the asset type is the same that the main player type
                            Boolean pCheckFillKey = true;

                            // Example: asset type A and player type B, both non-zero and
                            // different, turn matching off, so the mismatch the user accepted does
                            // not block pairing. If either type is zero, or both are equal, the
                            // fill-key check stays on.
                            if (pGangedAssets.MainElement.FillKeyParent.FillKeyType != 0
                                && m_GangedPlayers.MainElement.FillKeyParent.FillKeyType != 0
                                && pGangedAssets.MainElement.FillKeyParent.FillKeyType != m_GangedPlayers.MainElement.FillKeyParent.FillKeyType)
                            {
                                pCheckFillKey = false;
                            }

                            // Each ganged player is paired with an asset item, or with null when
                            // nothing matched it.
                            Dictionary<PlayerItem, AssetItem> pPlayerItemList =
                                 m_GangedPlayers.GetMatchingList(pGangedAssets, null, pCheckFillKey);

                            foreach (KeyValuePair<PlayerItem, AssetItem> pItem in pPlayerItemList)
                            {
                                LoadAction.LoadOperation pOperation = LoadAction.LoadOperation.LOAD;
                                IDLSMEx pIDLSMEx = new IDLSMEx();

                                // A player with no matching asset is sent to black with an empty
                                // IDLSMEx.
                                if (pItem.Value == null)
                                {
                                    pOperation = LoadAction.LoadOperation.SETBLACKSCREEN;
                                }
                                else
                                {
                                    pIDLSMEx.LsmSerialNum.Value = pItem.Value.LsmSerialNum.Value;
                                    pIDLSMEx.LsmID.Value = pItem.Value.LsmID.Value;
                                    pIDLSMEx.Camera.Value = pItem.Value.Camera.Value;
                                }

                                // With ganged checking off, only the first pair enumerated from
                                // the dictionary is kept and the rest are skipped.
                                if (_CheckForGanged || pClips.Count == 0)
                                {
                                    pClips.Add(new LoadAction(pItem.Key, pOperation, pIDLSMEx));

                                }

                            }
                        }

                    }
                    else
                    {
                        // The message key is passed to ErrorManager as given; no action is
                        // returned.
                        ErrorManager.CErrorManager.ErrorManager.AddError(null, "GENERAL_ERROR_ACTIONNOTALLOWEDONTHISKINDOFASSETTYPE");
                    }
                }
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }

            return pClips;
        }
        //================================
        public List<LoadAction> GetPlaylistItemsToLoad(IDLSMEx _IDPlaylist, AskForFillKey _askForFillKey)
        {
            List<LoadAction> pClips = new List<LoadAction>();

            try
            {

                PlaylistItem pPlaylistItem = new PlaylistItem();

                // A playlist is identified by putting its LsmID into LsmPlaylistNum along with the
                // serial number.
                pPlaylistItem.LsmPlaylistNum.Value = _IDPlaylist.LsmID.Value;
                pPlaylistItem.LsmSerialNum.Value = _IDPlaylist.LsmSerialNum.Value;


                // Throws when the playlist row is missing; the catch logs it and returns an empty
                // list.
                pPlaylistItem = pPlaylistItem.SelectFromDB<PlaylistItem>(false)[0];

                GangedPlaylists pGangedPlaylists = new GangedPlaylists();

                // MainPlayerItem is read here without a guard, so a missing main element ends in
                // the catch.
                if (pGangedPlaylists.LoadFromDB(pPlaylistItem.LsmPlaylistNum.Value, pPlaylistItem.LsmSerialNum.Value, (Byte)MainPlayerItem.Mode))
                {

                    //---------------------------------------------------
                    if (_askForFillKey == null ||
                        _askForFillKey((CIPRemoteConstants.FillAndKeyType)pGangedPlaylists.MainElement.FillKeyParent.FillKeyType,
                                       (CIPRemoteConstants.FillAndKeyType)m_GangedPlayers.MainElement.FillKeyParent.FillKeyType))
                    {
                        //use to know if we need to check that the asset type is the same that the main player type
                        Boolean pCheckFillKey = true;

                        // Same rule as for clips: two non-zero, different fill-key types turn the
                        // fill-key check off for matching.
                        if (pGangedPlaylists.MainElement.FillKeyParent.FillKeyType != 0
                            && m_GangedPlayers.MainElement.FillKeyParent.FillKeyType != 0
                            && pGangedPlaylists.MainElement.FillKeyParent.FillKeyType != m_GangedPlayers.MainElement.FillKeyParent.FillKeyType)
                        {
                            pCheckFillKey = false;
                        }

                        // Unlike the clip path, whole tree elements are returned so the player's
                        // FillKeyParent can be read below.
                        Dictionary<Element<PlayerItem>, Element<PlaylistItem>> pPlaylistItemList =
                             m_GangedPlayers.GetMatchingElementList(pGangedPlaylists, null, pCheckFillKey);

                        foreach (KeyValuePair<Element<PlayerItem>, Element<PlaylistItem>> pItem in pPlaylistItemList)
                        {
                            LoadAction.LoadOperation pOperation = LoadAction.LoadOperation.LOAD;
                            IDLSMEx pIDLSMEx = new IDLSMEx();

                            // A player with no matching playlist element goes to black.
                            if (pItem.Value.Value == null)
                            {
                                pOperation = LoadAction.LoadOperation.SETBLACKSCREEN;

                                //playlist player
                                pClips.Add(new LoadAction(pItem.Key.Value, pOperation, pIDLSMEx));
                            }
                            else if (pItem.Value.Value.LsmSerialNum.Value == pItem.Key.Value.LsmSerialNum.Value)
                            {
                                pIDLSMEx.LsmSerialNum.Value = pItem.Value.Value.LsmSerialNum.Value;
                                pIDLSMEx.LsmID.Value = pItem.Value.Value.LsmPlaylistNum.Value;
                                pClips.Add(new LoadAction(pItem.Key.Value, pOperation, pIDLSMEx, pItem.Value.Value.ID.Value));

                            }
                            else if (pItem.Key.FillKeyParent.FillKeyType == 2)//add a black screen on a ganged key
                            {
                                pOperation = LoadAction.LoadOperation.SETBLACKSCREEN;

                                //playlist player
                                pClips.Add(new LoadAction(pItem.Key.Value, pOperation, pIDLSMEx));
                            }

                        }

                    }
                    //---------------------------------------------------

                }

            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }

            return pClips;
        }
        // =============================================================================
        public List<LoadAction> GetLivesToLoad(IDLSMEx _MainLive)
        {
            // Ganged matching with no fill-key confirmation callback.
            return GetLivesToLoad(_MainLive, null, true);
        }
        /// <summary>
        /// The live actions of the gang: the LineScan items grouped with the main live are matched
        /// with the ganged players as for clips (a player with no match goes to black). Without
        /// such a group, or with _CheckForGanged false, only the main player goes live.
        /// </summary>
        public List<LoadAction> GetLivesToLoad(IDLSMEx _MainLive, AskForFillKey _askForFillKey, bool _CheckForGanged)
        {
            List<LoadAction> pLives = new List<LoadAction>();
            try
            {
                GangedAssets pGangedLives = new GangedAssets();
                // When _CheckForGanged is false, the && stops before LoadFromDB, so no database
                // lookup happens and the else branch runs.
                if (_CheckForGanged && pGangedLives.LoadFromDB(_MainLive, m_MainPlayerItem.Mode))
                {
                    // A refused confirmation returns the empty list; it does not fall back to the
                    // main player alone.
                    if (_askForFillKey != null &&
                        !_askForFillKey((CIPRemoteConstants.FillAndKeyType)pGangedLives.MainElement.FillKeyParent.FillKeyType,
                                        (CIPRemoteConstants.FillAndKeyType)m_GangedPlayers.MainElement.FillKeyParent.FillKeyType))
                        return pLives;
                    // The fill-key check is always on here, unlike the clip and playlist paths.
                    foreach (KeyValuePair<PlayerItem, AssetItem> pItem in m_GangedPlayers.GetMatchingList(pGangedLives, null, true))
                    {
                        IDLSMEx pIDLSMEx = new IDLSMEx();
                        if (pItem.Value != null)
                        {
                            pIDLSMEx.LsmSerialNum.Value = pItem.Value.LsmSerialNum.Value;
                            pIDLSMEx.LsmID.Value = pItem.Value.LsmID.Value;
                            pIDLSMEx.Camera.Value = pItem.Value.Camera.Value;
                        }
                        // The operation follows the same rule as for clips: null match means
                        // black, otherwise load the matched live.
                        pLives.Add(new LoadAction(pItem.Key, pItem.Value == null ? LoadAction.LoadOperation.SETBLACKSCREEN : LoadAction.LoadOperation.LOAD, pIDLSMEx));
                    }
                }
                else
                    pLives.Add(new LoadAction(m_MainPlayerItem.Value, LoadAction.LoadOperation.LOAD, _MainLive));
            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }
            return pLives;
        }
        //================================
        public Boolean IsMainChannelFill()
        {
            Boolean pIsFill = false;
            try
            {
                // Compares the main element's fill-key type with FillID; a missing main element is
                // logged and reads as false.
                pIsFill = (m_MainPlayerItem.FillKeyParent.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.FillID);

            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }

            return pIsFill;

        }
        //---------------------------
        public Boolean IsMainChannelKey()
        {
            Boolean pIsKey = false;

            try
            {
                // Same as IsMainChannelFill but against KeyID; an exception also gives false.
                pIsKey = (m_MainPlayerItem.FillKeyParent.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.KeyID);

            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }

            return pIsKey;

        }
        
        //===========
        public List<PlayerItem> GetAllLinkedPlayers()
        {
            List<PlayerItem> pPlayerList = new List<PlayerItem>();

            try
            {
                // Returns from inside the try; the empty list below is only reached after an
                // exception.
                return m_GangedPlayers.GetList();

            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }

            return pPlayerList;
        }
        //===========
        public List<PlayerItem> GetAllLinkedPlayersWithUnsync()
        {
            List<PlayerItem> pPlayerList = new List<PlayerItem>();

            try
            {
                // Gives the wider gang that ignores MSUnsync; on an exception it returns the empty
                // list below.
                return m_GangedPlayersWithUnsync.GetList();

            }
            catch (Exception _ex)
            {
                Log.CLog.Log.AddException(m_LogType, _ex);
            }

            return pPlayerList;
        }
        //---------------------------------------
        static int m_LogType = 126;

    }
}
