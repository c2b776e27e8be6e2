/*
 * Loads storage units, source channels and player channels from SQL tables into in-memory objects
 * linked to networks, sources, players and storage units, and writes network edits made in the
 * SDTI tree control back in one transaction. LoadDataStorage expects m_lStorageNetwork to be
 * filled and must run before the two channel loaders, because they attach channels to entries of
 * m_lStorageItem by serial number. Each loader logs and returns if the connection is closed, and
 * only logs an exception, keeping the rows read before it. BuildNetworkSDTITree hands the network
 * list to the tree and clears its pending ID moves. SaveNetworkSDTITree replays those moves,
 * inserts, updates and deletes, then pushes membership, mode and default flags to the Storage,
 * SourceItem and PlayerItem rows, rolling back on the first failure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using CLog = Log.CLog;
using TorvoLinReturnCode;
using System.Data.Odbc;
using System.Data;
using System.Drawing;
using RenlaNix;
using RemotingManager;
using RemoteProtocol;

using IpdDataObject;
using System.Runtime.Remoting;
using LorviDor;

using Source = Remote_Installer.Channels.Source;
using Player = Remote_Installer.Channels.Player;
using SourceItem = Remote_Installer.Channels.SourceItem;
using PlayerItem = Remote_Installer.Channels.PlayerItem;
using Media = Remote_Installer.Channels.Media;
using MediaItem = Remote_Installer.Channels.MediaItem;
using Asset = Remote_Installer.Channels.Asset;
using AssetItem = Remote_Installer.Channels.AssetItem;
namespace Remote_Installer
{
    public partial class frmEditConfig : Form
    {
        /// <summary>
        /// Rebuilds m_lStorageItem from Storage rows of the two storage types, in NumUser order.
        /// Each item is also appended to the StorageItems of the first network in m_lStorageNetwork
        /// whose ID equals its NetworkID. An item whose NetworkID matches no loaded network stays
        /// only in m_lStorageItem.
        /// </summary>
        public void LoadDataStorage()
        {
            string sQuery;
            SqlDataReader SQLReader = null;
            StorageItem itemStorage;
            int iID;
            string sName;
            byte bNumUser;
            CIPRemoteConstants.TypeMachine enumType;
            CIPRemoteConstants.Mode enumMode;
            int iSerialNumber;
            uint iNetworkID;
            bool bDefault;
            int iGroupVarID = 0;
            string sGroupVarName="";

            try
            {
                //get datas from db

                if (SqlConnectionOpened() == false)
                {
                    // Returning here leaves m_lStorageItem as it was, because the list is only
                    // replaced after this check.
                    CLog.Log.AddError(m_LogType, "Connexion to the database not open");
                    return;
                }

                // The list is replaced before querying, so if the select fails the list is empty
                // rather than holding items from an earlier load.
                m_lStorageItem = new List<StorageItem>();

                // @1 and @2 are filled from the object array in order (Storage type, then Player
                // type); ordering by NumUser fixes the order of items in both m_lStorageItem and
                // each network's StorageItems.
                sQuery = "SELECT Storage.ID,Storage.Name, TypeMachine, Mode, SerialNumber, NumUser, NetworkID, [Default], GroupVarID FROM Storage WHERE Type=@1 OR Type=@2 ORDER BY NumUser";
                if (FreeSelect(ref SQLReader, sQuery, new object[] { CIPRemoteConstants.StorageType.Storage, CIPRemoteConstants.StorageType.Player }) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (SQLReader.Read())
                    {

                        //Storage.ID
                        iID = SQLReader.GetInt32(0);

                        //Storage.Name
                        if (SQLReader.IsDBNull(1) == false)
                            sName = SQLReader.GetString(1);
                        else
                            sName = String.Empty;

                        // Storage.TypeMachine
                        if (SQLReader.IsDBNull(2) == false)
                        {
                            // Enum.IsDefined guards the cast: a byte that is not a TypeMachine
                            // member falls back to IPX and is logged with the row ID, while a NULL
                            // column falls back to IPX silently. For example, an undefined value
                            // 200 gives IPX and the log line "Unknown TypeMachine:200 for id=…".
                            if (Enum.IsDefined(typeof(CIPRemoteConstants.TypeMachine), SQLReader.GetByte(2)) == true)
                                enumType = (CIPRemoteConstants.TypeMachine)SQLReader.GetByte(2);
                            else
                            {
                                enumType = CIPRemoteConstants.TypeMachine.IPX;
                                CLog.Log.AddError(m_LogType, String.Format("Unknown TypeMachine:{0} for id={1}", SQLReader.GetByte(2), SQLReader.GetInt32(0)));
                            }
                        }
                        else
                            enumType = CIPRemoteConstants.TypeMachine.IPX;

                        //Storage.Mode
                        if (SQLReader.IsDBNull(3) == false)
                        {
                            // Mode uses the same pattern, falling back to Readable for an
                            // undefined or NULL value; only the undefined case is logged.
                            if (Enum.IsDefined(typeof(CIPRemoteConstants.Mode), SQLReader.GetByte(3)))
                                enumMode = (CIPRemoteConstants.Mode)SQLReader.GetByte(3);
                            else
                            {
                                enumMode = CIPRemoteConstants.Mode.Readable;
                                CLog.Log.AddError(m_LogType, String.Format("Unknown Mode:{0} for id={1}", SQLReader.GetByte(3), SQLReader.GetInt32(0)));
                            }
                        }
                        else
                            enumMode = CIPRemoteConstants.Mode.Readable;

                        //Storage.SerialNumber
                        if (SQLReader.IsDBNull(4) == false)
                            iSerialNumber = SQLReader.GetInt32(4);
                        else
                            iSerialNumber = 0;


                        //Storage.NumUser
                        if (SQLReader.IsDBNull(5) == false)
                            bNumUser = SQLReader.GetByte(5);
                        else
                            bNumUser = 0;

                        //Storage.NetworkID
                        iNetworkID = (uint)SQLReader.GetInt32(6);

                        //Storage.Default
                        if (SQLReader.IsDBNull(7) == false)
                            bDefault = SQLReader.GetBoolean(7);
                        else
                            bDefault = false;

                        // Storage.GroupVarID
                        iGroupVarID = 0;
                        // Both group fields are reset on every row, so a row without a group never
                        // inherits the previous row's group.
                        sGroupVarName="";
                        // Only a positive GroupVarID counts; NULL, zero or a negative value all
                        // give GroupVarID(0, "").
                        if (SQLReader.IsDBNull(8) == false && SQLReader.GetInt32(8) > 0)
                        {
                            iGroupVarID = SQLReader.GetInt32(8);
                            if (m_OldGroupVarIDList != null && m_OldGroupVarIDList.Count > 0)
                            {
                                // The display name comes from m_OldGroupVarIDList, and the first
                                // entry with the same ID wins. An ID with no entry keeps its
                                // number but gets an empty name; for example, GroupVarID 5 with no
                                // entry 5 becomes GroupVarID(5, "").
                                foreach (GroupVarID obj in m_OldGroupVarIDList)
                                {
                                    if (obj.ID == SQLReader.GetInt32(8))
                                    {
                                        sGroupVarName = obj.Name;
                                        break;
                                    }
                                }
                            }
                        }

                        //create storageitem
                        itemStorage = new StorageItem(iID, sName, enumType, enumMode, iSerialNumber, bNumUser, iNetworkID, bDefault, new GroupVarID(iGroupVarID, sGroupVarName));

                        // Every row read is kept here, whether or not a network below takes it.
                        m_lStorageItem.Add(itemStorage);

                        //add to sdtinetwork
                        for (int i = 0; i < m_lStorageNetwork.Count; i++)
                            if (m_lStorageNetwork[i].ID == iNetworkID)
                            {
                                // Only the first network with this ID receives the item.
                                m_lStorageNetwork[i].StorageItems.Add(itemStorage);
                                break;
                            }
                    }
                    // Nulling the reader after closing it tells the finally block there is nothing
                    // left to close; if an exception skips this step, finally closes it instead.
                    SQLReader.Close();
                    SQLReader = null;
                }
            }
            catch (Exception ex)
            {
                // A NULL in the NetworkID column throws here, because GetInt32 is called on it
                // without an IsDBNull check. Loading stops at that row, and m_lStorageItem keeps
                // the items added before it.
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (SQLReader != null)
                {
                    SQLReader.Close();
                    SQLReader = null;
                }
            }
        }

        /// <summary>
        /// Builds SourceItem objects for channel rows that have been online, then gives each one
        /// its newest media item and asset item. It needs m_lSource and m_lStorageItem filled
        /// first. Each item goes into its parent source's SourceItems and into the ChannelItems of
        /// the storage unit with the same serial number. Media and Asset objects are shared through
        /// m_lMedia and m_lAsset, so they are keyed by database ID.
        /// </summary>
        public void LoadDataSourceItem()
        {
            string sQuery;
            SqlDataReader SQLReader = null;
            int iID;
            string sName;
            int iSourceParentID;
            CIPRemoteConstants.Mode enumMode;
            CIPRemoteConstants.Role enumRole;
            byte bNum;
            int iSerialNumber;
            Source parentSource = null;
            Asset itemAsset;
            AssetItem itemAssetItem = null;
            Media itemMedia;
            MediaItem itemMediaItem = null;

            try
            {
                // Both dictionaries are replaced before the connection check, so if the connection
                // is closed they are left empty.
                m_lAsset = new Dictionary<int, Asset>();
                m_lMedia = new Dictionary<int, Media>();
                List<SourceItem> listSourceItems = new List<SourceItem>();
                //get datas from db

                if (SqlConnectionOpened() == false)
                {
                    CLog.Log.AddError(m_LogType, "Connexion to the database not open");
                    return;
                }

                // @1 and @2 are the two channel types and @3 = true limits the query to rows that
                // have already been online. Ordering by LsmSerialNum and then Num keeps each
                // card's channels together and in number order within a storage unit's
                // ChannelItems.
                sQuery = "SELECT SourceItem.ID, SourceItem.SourceID, SourceItem.Name, SourceItem.Mode, SourceItem.Role, SourceItem.Num, SourceItem.LsmSerialNum FROM SourceItem WHERE (SourceItem.Type=@1 OR SourceItem.Type=@2) AND SourceItem.HasAlreadyBeenOnline=@3 ORDER BY SourceItem.LsmSerialNum, SourceItem.Num";
                if (FreeSelect(ref SQLReader, sQuery,
                    new object[] { CIPRemoteConstants.SourceItemType.IPX_Channel, CIPRemoteConstants.SourceItemType.LiveSource, true })
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    while (SQLReader.Read())
                    {
                        //SourceItem.ID
                        iID = SQLReader.GetInt32(0);
                        //SourceItem.SourceID
						iSourceParentID=-1;
                        // A NULL SourceID leaves -1, so the parent lookup below finds a parent
                        // only if some source has ID -1.
                        if (SQLReader.IsDBNull(1) == false)
                            iSourceParentID = SQLReader.GetInt32(1);

                        //SourceItem.Name
                        if (SQLReader.IsDBNull(2) == false)
                            sName = SQLReader.GetString(2);
                        else
                            sName = String.Empty;

                        //SourceItem.Mode
                        if (SQLReader.IsDBNull(3) == false)
                        {
                            if (Enum.IsDefined(typeof(CIPRemoteConstants.Mode), SQLReader.GetByte(3)))
                                enumMode = (CIPRemoteConstants.Mode)SQLReader.GetByte(3);
                            else
                            {
                                enumMode = CIPRemoteConstants.Mode.Readable;
                                CLog.Log.AddError(m_LogType, String.Format("Unknown Mode:{0} for SourceItem id={1}", SQLReader.GetByte(3), SQLReader.GetInt32(0)));
                            }
                        }
                        else
                            enumMode = CIPRemoteConstants.Mode.Readable;

                        //SourceItem.Role
                        if (SQLReader.IsDBNull(4) == false)
                        {
                            if (Enum.IsDefined(typeof(CIPRemoteConstants.Role), SQLReader.GetByte(4)) == true)
                                enumRole = (CIPRemoteConstants.Role)SQLReader.GetByte(4);
                            else
                            {
                                enumRole = CIPRemoteConstants.Role.Audio;
                                CLog.Log.AddError(m_LogType, String.Format("Unknown Role:{0} for SourceItem id={1}", SQLReader.GetByte(4), SQLReader.GetInt32(0)));
                            }
                        }
                        else
                            enumRole = CIPRemoteConstants.Role.Audio;

                        //SourceItem.Num
                        if (SQLReader.IsDBNull(5) == false)
                            bNum = SQLReader.GetByte(5);
                        else
                            bNum = 0;

                        // SourceItem.LsmSerialNum
                        if (SQLReader.IsDBNull(6) == false)
                            iSerialNumber = SQLReader.GetInt32(6);
                        else
                            iSerialNumber = 0;

                        //get parent source
                        parentSource = null;
                        // The search takes the lock on m_lSource, so it does not run while other
                        // code holding that lock changes the list. It is a linear scan in which
                        // the first source with the ID wins.
                        lock (m_lSource)
                        {
                            int index = -1;
                            for (int i = 0; i < m_lSource.Count; i++)
                            {
                                if (m_lSource[i].ID == iSourceParentID)
                                {
                                    index = i;
                                    break;
                                }
                            }
                            if (index != -1)
                                parentSource = m_lSource[index];
                        }

                        // Rows with no parent are dropped completely. They are not added to any
                        // storage unit or to listSourceItems, so they get no media or asset
                        // either. itemAssetItem and itemMediaItem are always null when the
                        // constructor is called here, because they are only assigned in the later
                        // loop.
                        if (parentSource != null)
                        {
                            //create sourceitem
                            SourceItem itemSourceItem = new SourceItem(iID, parentSource, sName, enumMode, enumRole, iSerialNumber, bNum, itemAssetItem, itemMediaItem );

                            //add to sourceitem to source
                            parentSource.SourceItems.Add(itemSourceItem);
                            // listSourceItems drives the second pass, which looks up media and
                            // assets once the channel reader is closed.
                            listSourceItems.Add(itemSourceItem);
                            
                            //add to Storage
                            for (int i = 0; i < m_lStorageItem.Count; i++)
                            {
                                // The channel is attached to the first storage unit with an equal
                                // SerialNumber. A row with a NULL LsmSerialNum has serial 0 and so
                                // matches a storage unit whose serial was also NULL.
                                if (m_lStorageItem[i].SerialNumber == iSerialNumber)
                                {
                                    m_lStorageItem[i].ChannelItems.Add(itemSourceItem);
                                    break;
                                }
                            }
                        }
                    }
                    SQLReader.Close();
                    SQLReader = null;
                }

                // This pass starts only after the first reader is closed, so only one reader is
                // open at a time. It issues two single-row queries for each source item.
                foreach (SourceItem itemSourceItem in listSourceItems)
                {
                    //get mediaitem to put in source item
                    sQuery = "SELECT TOP 1 MediaItem.ID, MediaItem.Name, MediaItem.MediaID FROM MediaItem WHERE SourceItemID=@1 AND MediaItem.Type=@2 AND MediaItem.LsmID=0 ORDER BY MediaItem.ID DESC";
                    // This query picks the newest MediaItem (highest ID) of the still-or-movie
                    // type with LsmID 0 that belongs to this source item.
                    if (FreeSelect(ref SQLReader, sQuery,
                        new object[] { itemSourceItem.ID, CIPRemoteConstants.MediaItemType.MediaStill_Or_Movie })
                        == TorvoLinReturnCode.General.Default.OK)
                    {
                        //get if any media
                        if (SQLReader.Read())
                        {
                            //mediaitem.Id
                            if (SQLReader.IsDBNull(0) == false && SQLReader.IsDBNull(2) == false)
                            {

                                // A media item is built only when both its ID and its MediaID are
                                // non-NULL; a row missing either sets MediaItem to null.
                                int iMediaItemID = SQLReader.GetInt32(0);
                                
                                //mediaitem.Name
                                string sMediaItemName;
                                if (SQLReader.IsDBNull(1) == false)
                                    sMediaItemName = SQLReader.GetString(1);
                                else
                                    sMediaItemName = String.Empty;

                                //medaiid
                                int iMediaID = SQLReader.GetInt32(2);
                                // Media objects are shared by MediaID. If two source items' newest
                                // media items both have MediaID 12, both point to one Media, and
                                // that Media's MediaItems list holds both.
                                if (m_lMedia.TryGetValue(iMediaID, out itemMedia) == false)
                                {
                                    itemMedia = new Media(iMediaID);
                                    m_lMedia.Add(iMediaID, itemMedia);
                                }
                                itemMediaItem = new MediaItem(iMediaItemID, sMediaItemName, itemMedia);
                                itemMedia.MediaItems.Add(itemMediaItem);
                            }
                            else
                                itemMediaItem = null;

                            // MediaItem is assigned only when a row was returned. With no row it
                            // keeps the null it was constructed with.
                            itemSourceItem.MediaItem = itemMediaItem;
                        }
                        SQLReader.Close();
                        SQLReader = null;
                    }
                    //get assetitem to put in source item
                    sQuery = "SELECT TOP 1 MediaItem.ID, MediaItem.Name, MediaItem.MediaID, AssetItem.ID, AssetItem.Name, AssetItem.AssetID FROM MediaItem INNER JOIN AssetItem ON AssetItem.MediaItemID = MediaItem.ID WHERE SourceItemID=@1 AND MediaItem.Type=@2 AND MediaItem.LsmID=0 AND AssetItem.IsTrain=1ORDER BY MediaItem.ID DESC";
                    // This query uses the same newest-media filter, joined to AssetItem rows
                    // flagged IsTrain. The asset therefore comes from the newest media item that
                    // has such an asset item, which may not be the media item chosen above.
                    if (FreeSelect(ref SQLReader, sQuery,
                        new object[] { itemSourceItem.ID, CIPRemoteConstants.MediaItemType.MediaStill_Or_Movie })
                        == TorvoLinReturnCode.General.Default.OK)
                    {
                        //get if any media
                        if (SQLReader.Read())
                        {
                            //assetitem.Id
                            if (SQLReader.IsDBNull(3) == false && SQLReader.IsDBNull(5) == false)
                            {
                                // Columns 3 and 5 are AssetItem.ID and AssetItem.AssetID; both
                                // must be non-NULL for an asset item to be built.
                                int iAssetItemID = SQLReader.GetInt32(3);

                                //assetitem.Name
                                string sAssetItemName;
                                if (SQLReader.IsDBNull(4) == false)
                                    sAssetItemName = SQLReader.GetString(4);
                                else
                                    sAssetItemName = String.Empty;

                                //assetid
                                int iAssetID = SQLReader.GetInt32(5);
                                // Asset objects are shared by AssetID in m_lAsset, in the same way
                                // Media objects are shared by MediaID.
                                if (m_lAsset.TryGetValue(iAssetID, out itemAsset) == false)
                                {
                                    itemAsset = new Asset(iAssetID);
                                    m_lAsset.Add(iAssetID, itemAsset);
                                }
                                itemAssetItem = new AssetItem(iAssetItemID, sAssetItemName, itemAsset);
                                itemAsset.AssetItems.Add(itemAssetItem);
                            }
                            else
                                itemAssetItem = null;
                        }
                        else
                            itemAssetItem = null;

                        // Unlike MediaItem, AssetItem is assigned whenever the select succeeds,
                        // and is null when no row came back.
                        itemSourceItem.AssetItem = itemAssetItem;
                        SQLReader.Close();
                        SQLReader = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // If an exception occurs partway through, source items handled before it keep
                // their media and asset links and the rest keep the nulls they were built with.
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (SQLReader != null)
                {
                    SQLReader.Close();
                    SQLReader = null;
                }
            }
        }

        /// <summary>
        /// Builds PlayerItem objects for player channels that have been online, in card-serial and
        /// number order. Each one is attached to its Player from m_lPlayer by PlayerID and to the
        /// first storage unit in m_lStorageItem with the same serial number. The objects are
        /// reachable only through those two owners; no list of its own is kept.
        /// </summary>
        public void LoadDataPlayerItem()
        {
            string sQuery;
            SqlDataReader SQLReader = null;

            try
            {
                //get datas from db
                if (SqlConnectionOpened() == false)
                {
                    CLog.Log.AddError(m_LogType, "Connexion to the database not open");
                    return;
                }

                sQuery = "SELECT LsmSerialNum, Num, PlayerID, Name, Mode, Role FROM PlayerItem WHERE PlayerItem.HasAlreadyBeenOnline = @1 ORDER BY LsmSerialNum, Num";
                if (FreeSelect(ref SQLReader, sQuery, new object[] { true }) == TorvoLinReturnCode.General.Default.OK)
                {
                    Player parentPlayer = null;
                    PlayerItem itemPlayerItem;

                    // Columns 0 to 2 (serial, number and PlayerID) are read without NULL checks,
                    // so a NULL in any of them throws and the catch ends the load at that row.
                    while (SQLReader.Read())
                    {

                        //LSMSerialNum
                        int iCardSerialNumber = SQLReader.GetInt32(0);
                        
                        //ItemNumber
                        byte bItemNum = SQLReader.GetByte(1);

                        //Parent Player Id
                        int iPlayerID = SQLReader.GetInt32(2);

                        //Name
                        string sName;
                        if (SQLReader.IsDBNull(3) == false)
                            sName = SQLReader.GetString(3);
                        else
                            sName = String.Empty;

                        //Channel Mode
                        CIPRemoteConstants.Mode enumMode;

                        //PlayerItem.Mode
                        if (SQLReader.IsDBNull(4) == false)
                        {
                            if (Enum.IsDefined(typeof(CIPRemoteConstants.Mode), SQLReader.GetByte(4)))
                                enumMode = (CIPRemoteConstants.Mode)SQLReader.GetByte(4);
                            else
                            {
                                enumMode = CIPRemoteConstants.Mode.Readable;
                                // Unknown modes fall back to Readable. The logged id is the
                                // LsmSerialNum value from column 0.
                                CLog.Log.AddError(m_LogType, String.Format("Unknown Mode:{0} for SourceItem id={1}", SQLReader.GetByte(4), SQLReader.GetInt32(0)));
                            }
                        }
                        else
                            enumMode = CIPRemoteConstants.Mode.Readable;

                        //PlayerItem.Role
                        CIPRemoteConstants.Role enumRole;

                        if (SQLReader.IsDBNull(5) == false)
                        {
                            if (Enum.IsDefined(typeof(CIPRemoteConstants.Role), SQLReader.GetByte(5)) == true)
                                enumRole = (CIPRemoteConstants.Role)SQLReader.GetByte(5);
                            else
                            {
                                // Unknown roles fall back to Audio, and the log again shows the
                                // LsmSerialNum from column 0.
                                enumRole = CIPRemoteConstants.Role.Audio;
                                CLog.Log.AddError(m_LogType, String.Format("Unknown Role:{0} for SourceItem id={1}", SQLReader.GetByte(5), SQLReader.GetInt32(0)));
                            }
                        }
                        else
                            enumRole = CIPRemoteConstants.Role.Audio;


                        //get parent Player
                        parentPlayer = null;
                        // The player search takes the lock on m_lPlayer; it is a linear scan in
                        // which the first player with the ID wins.
                        lock (m_lPlayer)
                        {
                            int index = -1;
                            for (int i = 0; i < m_lPlayer.Count; i++)
                            {
                                if (m_lPlayer[i].ID == iPlayerID)
                                {
                                    index = i;
                                    break;
                                }
                            }
                            if (index != -1)
                                parentPlayer = m_lPlayer[index];
                        }

                        // Rows whose PlayerID matches no loaded player are skipped entirely.
                        if (parentPlayer != null)
                        {
                            //Create new PlayerItem
                            itemPlayerItem = new PlayerItem(iCardSerialNumber, bItemNum, parentPlayer, sName, enumMode, enumRole);

                            //Add to Player
                            parentPlayer.PlayerItems.Add(itemPlayerItem);

                            //Add to Storage
                            for (int i = 0; i < m_lStorageItem.Count; i++)
                            {
                                // As with source items, only the first storage unit with an equal
                                // SerialNumber receives the channel.
                                if (m_lStorageItem[i].SerialNumber == iCardSerialNumber)
                                {
                                    m_lStorageItem[i].ChannelItems.Add(itemPlayerItem);
                                    break;
                                }
                            }
                        }
                    }
                    SQLReader.Close();
                    SQLReader = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (SQLReader != null)
                {
                    SQLReader.Close();
                    SQLReader = null;
                }
            }
        }

        #region other

        /// <summary>
        /// Clears the tree's recorded network ID moves, so a later SaveNetworkSDTITree replays only
        /// moves made after this rebuild. It then gives the tree m_lStorageNetwork and redraws it.
        /// For the networks to show their storage units, it should run after LoadDataStorage.
        /// </summary>
        private void BuildNetworkSDTITree()
        {
            try
            {
                sdtInetworkTree1.StorageNetworkMoves.Clear();

                sdtInetworkTree1.Networks = m_lStorageNetwork;
                sdtInetworkTree1.RebuildTree();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Writes the tree's network state to the database inside one ReadCommitted transaction and
        /// returns true only after commit. Any statement that fails shows a message, rolls back and
        /// returns false; an exception is logged, rolled back and returns false. The steps run in
        /// this order: ID moves, then inserts and updates, then storage membership, network
        /// deletion, storage modes, default flags, and last the channel modes.
        /// </summary>
        public bool SaveNetworkSDTITree()
        {
            string sQuery;
            int i;
            List<int> listModeReadable;
            List<int> listModeWritable;
            List<int> listModeReadableCardSerial;
            List<int> listModeWritableCardSerial;
            List<int> DefaultNetworkStorage;
            List<uint> listNetworksToDelete;
            SqlDataReader SQLReader = null;

            try
            {
                //rebuild network id in db
                FreeBeginTransaction(IsolationLevel.ReadCommitted);

                // ID moves come first, so every later statement already sees the new network IDs.
                // For example, a move from 3 to 5 renumbers the NetworkStorage row with ID 3 to ID
                // 5. The uint IDs are cast to int to fill the parameters.
                foreach (SDTInetworkTree.NetworkMove networkMove in sdtInetworkTree1.StorageNetworkMoves)
                {
                    sQuery = "UPDATE NetworkStorage SET ID=@2 WHERE ID=@1";
                    int iNbRowsAffected;
                    if (FreeUpdate(out iNbRowsAffected, sQuery, new object[] { (int)networkMove.OldID, (int)networkMove.NewID }) != TorvoLinReturnCode.General.Default.OK)
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update NetworkStorage", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }
                }

                // Deletions are only collected at this point; they run after storage membership
                // has been rewritten.
                listNetworksToDelete = new List<uint>();

                foreach (StorageNetwork networkStorage in sdtInetworkTree1.Networks)
                {
                    switch (networkStorage.Status)
                    {
                        case ObjectStatusInfo.ObjectStatus.Deleted:
                            listNetworksToDelete.Add(networkStorage.ID);
                            break;

                        // An inserted network is stored with the ID it already has in memory, and
                        // its colour is stored as an ARGB integer. The status goes back to
                        // Unmodified as soon as the insert succeeds, so a later save does not
                        // insert it again.
                        case ObjectStatusInfo.ObjectStatus.Inserted:
                            int iNbRowsAffected;
                            sQuery = "INSERT INTO NetworkStorage (ID, Name,Description, Mode, Role,Color) VALUES(@1,@2,@3,@4,@5,@6)";

                            if (FreeInsert(out iNbRowsAffected, sQuery,
                                new object[] { (int)networkStorage.ID, networkStorage.Name, networkStorage.Description, networkStorage.Mode, networkStorage.Role,networkStorage.Color.ToArgb() }) != TorvoLinReturnCode.General.Default.OK)
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not insert Network", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                FreeRollBackTransaction();
                                return false;
                            }
                            networkStorage.Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                            break;

                        case ObjectStatusInfo.ObjectStatus.Modified:
                            // A modified network is written only if its ID is above zero; one with
                            // ID 0 is skipped and stays Modified. Only Name, Mode and Role are
                            // updated, so Description and Color are left as they are.
                            if (networkStorage.ID > 0)
                            {
                                sQuery = "UPDATE NetworkStorage SET Name=@2,Mode=@3,Role=@4 WHERE ID=@1";
                                if (FreeUpdate(out iNbRowsAffected, sQuery,
                                    new object[] { (int)networkStorage.ID, networkStorage.Name, networkStorage.Mode, networkStorage.Role }) != TorvoLinReturnCode.General.Default.OK)
                                {
                                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update Network", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    FreeRollBackTransaction();
                                    return false;
                                }
                                networkStorage.Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                            }
                            break;
                    }
                }

                listModeReadable = new List<int>();
                listModeWritable = new List<int>();

                listModeReadableCardSerial = new List<int>();
                listModeWritableCardSerial = new List<int>();

                DefaultNetworkStorage = new List<int>();

                // This second pass over the non-deleted networks writes each network's membership
                // and collects the IDs and serials used by the mode and default updates below.
                foreach (StorageNetwork networkStorage in sdtInetworkTree1.Networks)
                {
                    if (networkStorage.Status == ObjectStatusInfo.ObjectStatus.Deleted)
                    {
                        continue;
                    }

                    if (networkStorage.StorageItems.Count > 0)
                    {
                        //Update Storage                        
                        int iNbRowsAffected;
                        // The IN list is built by adding "id," for each storage unit and then
                        // swapping the last comma for ")". For example, network 3 with storage
                        // units 4 and 7 gives "UPDATE Storage SET NetworkID=3 WHERE ID IN(4,7)".
                        // The Count check above guarantees at least one ID.
                        sQuery = String.Format("UPDATE Storage SET NetworkID={0} WHERE ID IN(", networkStorage.ID);
                        foreach (StorageItem storageItem in networkStorage.StorageItems)
                        {
                            sQuery = sQuery + String.Format("{0},", storageItem.ID);

                            // Default IDs are gathered across all networks for the single flag
                            // update further down.
                            if (storageItem.Default == true)
                            {
                                DefaultNetworkStorage.Add(storageItem.ID);
                            }

                            // Any mode other than Writable is treated as Readable, for the storage
                            // row and for the channels on its card.
                            if (storageItem.Mode == CIPRemoteConstants.Mode.Writable)
                            {                            
                                listModeWritable.Add(storageItem.ID);
                                // Serial 0 is left out of the card lists. LoadDataStorage also
                                // uses 0 for a NULL serial, so this keeps unnumbered storage from
                                // changing channels whose serial is 0.
                                if(storageItem.SerialNumber != 0)
                                {
                                    listModeWritableCardSerial.Add(storageItem.SerialNumber);
                                }
                            }
                            else
                            {
                                listModeReadable.Add(storageItem.ID);
                                if(storageItem.SerialNumber != 0)
                                {
                                    listModeReadableCardSerial.Add(storageItem.SerialNumber);
                                }
                            }
                        }
                        sQuery = sQuery.Substring(0, sQuery.Length - 1) + ")";

                        if (FreeUpdate(out iNbRowsAffected, sQuery, new object[] { }) != TorvoLinReturnCode.General.Default.OK)
                        {
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update Storage", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            FreeRollBackTransaction();
                            return false;
                        }
                    }                    
                }

                // Deletion runs after the membership updates. Storage units moved from a deleted
                // network into a kept one already hold their new NetworkID, so only rows still
                // pointing at a deleted ID are reset to 0. For example, deleting networks 2 and 4
                // runs "DELETE NetworkStorage WHERE ID IN(2,4)" and then "UPDATE Storage SET
                // NetworkID=0 WHERE NetworkID IN(2,4)".
                if (listNetworksToDelete.Count > 0)
                {                    
                    int iNbRowsAffected;
                    sQuery = "DELETE NetworkStorage WHERE ID IN(";
                    string sQuery2 = "UPDATE Storage SET NetworkID=0 WHERE NetworkID IN(";
                    for (i = 0; i < listNetworksToDelete.Count; i++)
                    {
                        sQuery = sQuery + listNetworksToDelete[i] + ",";
                        sQuery2 = sQuery2 + listNetworksToDelete[i] + ",";
                    }
                    sQuery = sQuery.Substring(0, sQuery.Length-1) + ")";
                    sQuery2 = sQuery2.Substring(0, sQuery2.Length-1) + ")";

                    if (FreeDelete(out iNbRowsAffected, sQuery, new object[] { }) != TorvoLinReturnCode.General.Default.OK)
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not delete networks", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }
                    if (FreeUpdate(out iNbRowsAffected, sQuery2, new object[] { }) != TorvoLinReturnCode.General.Default.OK)
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update Storage NetworkID", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }
                }

                
                // Modes are rewritten for every storage unit in a non-deleted network, whether or
                // not it changed, using one statement per mode.
                if (listModeReadable.Count > 0)
                {
                    //Update Mode

                    int iNbRowsAffected;
                    sQuery = String.Format("UPDATE Storage SET Mode={0} WHERE ID IN(", (int)CIPRemoteConstants.Mode.Readable); ;
                    foreach (int iStorageItemID in listModeReadable)
                    {
                        sQuery = sQuery + String.Format("{0},", iStorageItemID);
                    }

                    sQuery = sQuery.Substring(0, sQuery.Length - 1) + ")";

                    if (FreeUpdate(out iNbRowsAffected, sQuery, new object[] { }) != TorvoLinReturnCode.General.Default.OK)
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update Storage", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }
                }
                
                if (listModeWritable.Count > 0)
                {                   
                    int iNbRowsAffected;
                    sQuery = String.Format("UPDATE Storage SET Mode={0} WHERE ID IN(", (int)CIPRemoteConstants.Mode.Writable); ;
                    foreach (int iStorageItemID in listModeWritable)
                    {
                        sQuery = sQuery + String.Format("{0},", iStorageItemID);
                    }
                    sQuery = sQuery.Substring(0, sQuery.Length - 1) + ")";

                    if (FreeUpdate(out iNbRowsAffected, sQuery, new object[] { }) != TorvoLinReturnCode.General.Default.OK)
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update Storage", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }
                }

                // The CASE expression touches every Storage row: listed IDs get 1 and all others
                // get 0, including storage that is in no network. The update runs only when at
                // least one default exists, so with no defaults the existing flags stay as they
                // are.
                if(DefaultNetworkStorage.Count > 0)
                {

                    //Update Default flag
                    sQuery = "";

                    foreach (int iStorageItemID in DefaultNetworkStorage)
                    {
                        sQuery += String.Format("{0},", iStorageItemID);
                    }

                    int iNbRowsAffected;
                    sQuery = "UPDATE Storage SET [Default]=(CASE WHEN ID IN ("+sQuery.Substring(0,sQuery.Length -1)+") THEN 1 ELSE 0 END)";

                    if (FreeUpdate(out iNbRowsAffected, sQuery, new object[] { }) != TorvoLinReturnCode.General.Default.OK)
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update default Storage flag", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }

                }
                

                // The storage mode is pushed to the channels on the same card. For example, if a
                // Readable storage unit has serial 1500, every SourceItem with LSMSerialNum 1500
                // becomes Readable, whether or not it has been online.
                if (listModeReadableCardSerial.Count > 0)
                {
                    // Update SourceItem

                    int iNbRowsAffected;
                    sQuery = String.Format("UPDATE SourceItem SET Mode={0} WHERE LSMSerialNum IN(", (int)CIPRemoteConstants.Mode.Readable); ;
                    foreach (int listModeReadableCardSerialItem in listModeReadableCardSerial)
                    {
                        sQuery = sQuery + String.Format("{0},", listModeReadableCardSerialItem);
                    }
                    sQuery = sQuery.Substring(0, sQuery.Length - 1) + ")";

                    if (FreeUpdate(out iNbRowsAffected, sQuery, new object[] { }) != TorvoLinReturnCode.General.Default.OK)
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update SourceItems", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }
                }
               

                // This is the Writable counterpart of the SourceItem update above, using the
                // serials of writable storage units.
                if (listModeWritableCardSerial.Count > 0)
                {
                    //Update SourceItem

                    int iNbRowsAffected;
                    sQuery = String.Format("UPDATE SourceItem SET Mode={0} WHERE LSMSerialNum IN(", (int)CIPRemoteConstants.Mode.Writable); ;
                    foreach (int listModeWritableCardSerialItem in listModeWritableCardSerial)
                    {
                        sQuery = sQuery + String.Format("{0},", listModeWritableCardSerialItem);
                    }

                    sQuery = sQuery.Substring(0, sQuery.Length -1 ) + ")";

                    if (FreeUpdate(out iNbRowsAffected, sQuery, new object[] { }) != TorvoLinReturnCode.General.Default.OK)
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update SourceItem", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }
                }


                // PlayerItem rows are changed from the same serial lists, so the players on a card
                // follow its storage mode in the same way as the source channels.
                if (listModeReadableCardSerial.Count > 0)
                {
                    //Update Players

                    int iNbRowsAffected;
                    sQuery = String.Format("UPDATE PlayerItem SET Mode={0} WHERE LSMSerialNum IN(", (int)CIPRemoteConstants.Mode.Readable); ;
                    foreach (int listModeReadableCardSerialItem in listModeReadableCardSerial)
                    {
                        sQuery = sQuery + String.Format("{0},", listModeReadableCardSerialItem);
                    }

                    sQuery = sQuery.Substring(0, sQuery.Length - 1) + ")";

                    if (FreeUpdate(out iNbRowsAffected, sQuery, new object[] { }) != TorvoLinReturnCode.General.Default.OK)
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update Player", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }
                }


                if (listModeWritableCardSerial.Count > 0)
                {
                    //Update Players

                    int iNbRowsAffected;
                    sQuery = String.Format("UPDATE PlayerItem SET Mode={0} WHERE LSMSerialNum IN(", (int)CIPRemoteConstants.Mode.Writable); ;
                    foreach (int listModeWritableCardSerialItem in listModeWritableCardSerial)
                    {
                        sQuery = sQuery + String.Format("{0},", listModeWritableCardSerialItem);
                    }

                    sQuery = sQuery.Substring(0, sQuery.Length - 1) + ")";

                    if (FreeUpdate(out iNbRowsAffected, sQuery, new object[] { }) != TorvoLinReturnCode.General.Default.OK)
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Could not update Storage", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        FreeRollBackTransaction();
                        return false;
                    }
                }


                // Nothing is committed until every statement has succeeded. In-memory network
                // statuses were already reset to Unmodified as each statement succeeded.
                FreeCommitTransaction();
            }
            catch (System.Exception ex)
            {
                // An exception is logged, the transaction is rolled back, and the method returns
                // false; no message is shown in this case.
                CLog.Log.AddException(m_LogType, ex);
                FreeRollBackTransaction();
                return false;
            }
            finally
            {
                if (SQLReader != null)
                {
                    SQLReader.Close();
                    SQLReader = null;
                }
            }

            return true;
        }

        #endregion

        #region Event Handler - Networks
        /// <summary>
        /// Proposes the name "Xnet{i}" using the smallest i from 1 upward that no non-deleted
        /// network already has; names of deleted networks can be reused. For example, if Xnet1 and
        /// Xnet3 exist and Xnet2 was deleted, Xnet2 is proposed. If there are no networks, the
        /// inner loop never sets bContinue, so Xnet1 is proposed.
        /// </summary>
        private void btnStorageNetworkAdd_Click(object sender, EventArgs e)
        {
            try
            {
                bool bContinue = true;
                String sName=string.Empty;
                int i = 1;
                while (bContinue == true)
                {
                    sName = String.Format("Xnet{0}", i);
                    bContinue = false;

                    foreach (StorageNetwork storageNetwork in m_lStorageNetwork)
                    {
                        if (storageNetwork.Status != ObjectStatusInfo.ObjectStatus.Deleted)
                        {
                            bContinue = false;
                            if (storageNetwork.Name == sName)
                            {
                                bContinue = true;
                                break;
                            }
                        }
                    }
                    if (bContinue == false)
                        break;
                    i++;
                }
                frmNewNetworkStorage frmNew = new frmNewNetworkStorage();
                frmNew.NetworkName = sName;
                if (frmNew.ShowDialog() == DialogResult.OK)
                {
                    // On OK, the network is built with the tree's new ID, the name and mode from
                    // the dialog, an empty description, the Audio role, black colour and null as
                    // the last argument. It is marked Inserted so SaveNetworkSDTITree inserts it,
                    // then added to m_lStorageNetwork, to the tree's Networks list and to the tree
                    // display.
                    StorageNetwork newNetworkStorage = new StorageNetwork(sdtInetworkTree1.GetNewNetworkID(0), frmNew.NetworkName, "", frmNew.NetworkMode, CIPRemoteConstants.Role.Audio, Color.Black, null);
                    newNetworkStorage.Status = ObjectStatusInfo.ObjectStatus.Inserted;
                    m_lStorageNetwork.Add(newNetworkStorage);
                    sdtInetworkTree1.Networks.Add(newNetworkStorage);
                    sdtInetworkTree1.AddStorageNetwork(newNetworkStorage);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the dialog or tree are logged only; the user sees no message.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Event Handler - Thumbnails
        private void btnThumbnailAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors while adding a row are shown to the user in a message box rather than
                // logged.
                AddThumbnailRow();
            }
            catch (Exception ex)
            {
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Error" + "\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Delete selected ThumbNail.
        /// </summary>
        private void btnThumbnailDel_Click(object sender, EventArgs e)
        {
            try
            {
                DelThumbnailRow();
            }
            catch (Exception ex)
            {
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Error" + "\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void gridThumbnails_CurrentCellChanged(object sender, EventArgs e)
        {
        }

        private void gridThumbnails_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion
    }
}
