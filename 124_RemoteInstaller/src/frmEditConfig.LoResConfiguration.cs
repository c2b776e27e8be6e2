/*
 * Saves the LoRes source/player associations to the database in one transaction and validates the
 * LoRes path and profile settings on the configuration form. SaveLoResAssociation first creates
 * in-memory Source, Player, Media and Asset objects for channel items that have none. It then
 * writes the parent objects, then the item rows that point at them, and then refreshes script
 * source items. Last it deletes empty sources and players, and commits only if every step
 * succeeded. The remaining handlers keep the LoRes controls consistent: they move source items
 * between the two association controls, enable inputs per generation mode, and normalise and check
 * UNC paths before they are accepted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Runtime.Remoting;
using System.Management;

using System.Xml.XPath;

using System.Xml.Serialization;

using ScreenManager;

#region TorvoLin

using TORVOLINMessageBox;

using static RenlaNix.CPing;
using RenlaNix;

using System.ServiceProcess;

using System.Configuration;

using CLog = Log.CLog;

using TorvoLinReturnCode;

using LorviDor;

using MonitoringManager;

using RemoteProtocol;
using ErrorManager;

#endregion


using IpdDataObject;
using UserManager;

using NetConfiguration;
using System.Diagnostics.Eventing.Reader;
using System.Net.NetworkInformation;

using TorvoLinReturnCodes = TorvoLinReturnCode.General.Default;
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
        /// Returns true only after the commit. Any failed SQL step shows a message, rolls back and
        /// returns false. The order of the passes matters: parents are inserted before items so the
        /// item updates can write real parent IDs.
        /// </summary>
        bool SaveLoResAssociation()
        {
            // Declared outside the try so the finally block can close it on every exit path,
            // including early returns and exceptions.
            SqlDataReader SddDataReader = null;
            try 
            {
                #region variable declaration
                int l_SourceID;
                String l_SQL;
                Source l_Source;
                Player l_Player;
                //
                SourceItem l_SourceItem;
                PlayerItem l_PlayerItem;
                //
                List<Source> l_RemovedSource;
                List<Player> l_RemovedPlayer;
                //
                Asset l_Asset;
                List<Asset> l_lAssetToInsert;

                Media l_Media;
                List<Media> l_lMediaToInsert;
                #endregion

                #region Create New Media/Asset if necessary
                // Newly created Media and Asset objects are kept in these local lists, not the
                // shared collections, until the database has given them IDs.
                l_lAssetToInsert = new List<Asset>();
                l_lMediaToInsert = new List<Media>();

                // Every later write runs inside this transaction. Each failure branch calls
                // FreeRollBackTransaction before returning, and FreeCommitTransaction is reached
                // only at the end.
                FreeBeginTransaction(IsolationLevel.ReadCommitted);

                // als objecten aanmaken waarvoor nog geen info in de DB is
                for (int i = 0; i < m_lStorageItem.Count; i++)
                {
                    // Each channel item is handled as a SourceItem or, failing that, as a
                    // PlayerItem; an item of any other type is skipped.
                    for (int ii = 0; ii < m_lStorageItem[i].ChannelItems.Count; ii++)
                    {
                        // The `as` cast gives null for a non-SourceItem, and the `is` test below
                        // is false for null, so such items fall through to the player branch.
                        l_SourceItem = m_lStorageItem[i].ChannelItems[ii] as SourceItem;

                        if (l_SourceItem is SourceItem)
                        {
                            // A Source is created only for an unlinked item. It is marked Inserted
                            // so the Sources pass inserts it. The item is promoted to Modified so
                            // the items pass writes its SourceID, but only if it was Unmodified;
                            // any other status is kept.
                            if (((SourceItem)l_SourceItem).Source == null)
                            {
                                // Source aanmaken
                                l_Source = new Source(-1, l_SourceItem.Name, string.Empty, m_lSource);
                                // The new Source owns this single item, so it counts as non-empty
                                // in the Sources pass and is not marked Deleted there.
                                l_Source.SourceItems.Add((SourceItem)l_SourceItem);
                                l_Source.Status = ObjectStatusInfo.ObjectStatus.Inserted;
                                m_lSource.Add(l_Source);
                                // koppelen
                                l_SourceItem.Source = l_Source;
                                // bijwerken
                                if (l_SourceItem.Status == ObjectStatusInfo.ObjectStatus.Unmodified)
                                {
                                    l_SourceItem.Status = ObjectStatusInfo.ObjectStatus.Modified;
                                }
                            }

                            // Same pattern for the media side: an unlinked MediaItem gets a new
                            // Media with just that item, queued for insertion and linked back so
                            // the items pass can write its MediaID.
                            if (((SourceItem)l_SourceItem).MediaItem != null)
                            {
                                if (((SourceItem)l_SourceItem).MediaItem.Media == null)
                                {
                                    // Media aanmaken
                                    l_Media = new Media(-1, l_SourceItem.MediaItem.Name);
                                    // toevoegen item
                                    l_Media.MediaItems.Add(l_SourceItem.MediaItem);
                                    // definitief opschuiven
                                    l_Media.Status = ObjectStatusInfo.ObjectStatus.Inserted;
                                    l_lMediaToInsert.Add(l_Media);
                                    // gerelateer sourceitem bijwerken
                                    l_SourceItem.MediaItem.Media = l_Media;
                                    // bijwerken
                                    if (l_SourceItem.MediaItem.Status == ObjectStatusInfo.ObjectStatus.Unmodified)
                                    {
                                        l_SourceItem.MediaItem.Status = ObjectStatusInfo.ObjectStatus.Modified;
                                    }
                                }
                            }

                            // Same pattern for the asset side. Because each new Asset starts with
                            // exactly one AssetItem, the asset insert later can rely on
                            // AssetItems[0].
                            if (((SourceItem)l_SourceItem).AssetItem != null)
                            {
                                if (((SourceItem)l_SourceItem).AssetItem.Asset == null)
                                {
                                    // Asset aanmaken
                                    l_Asset = new Asset(-1, l_SourceItem.AssetItem.Name);
                                    // toevoegen item
                                    l_Asset.AssetItems.Add(l_SourceItem.AssetItem);
                                    // definitief opschuiven
                                    l_Asset.Status = ObjectStatusInfo.ObjectStatus.Inserted;
                                    l_lAssetToInsert.Add(l_Asset);
                                    // gerelateer sourceitem bijwerken
                                    l_SourceItem.AssetItem.Asset = l_Asset;
                                    // bijwerken
                                    if (l_SourceItem.AssetItem.Status == ObjectStatusInfo.ObjectStatus.Unmodified)
                                    {
                                        l_SourceItem.AssetItem.Status = ObjectStatusInfo.ObjectStatus.Modified;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Player branch: an unlinked PlayerItem gets a new Player marked
                            // Inserted, which the Players pass then writes.
                            l_PlayerItem = m_lStorageItem[i].ChannelItems[ii] as PlayerItem;
                            if (l_PlayerItem != null)
                            {
                                if (l_PlayerItem.Player == null)
                                {
                                    // Player aanmaken
                                    l_Player = new Player(-1, l_PlayerItem.Name);
                                    l_Player.PlayerItems.Add(l_PlayerItem);
                                    // definitief opschuiven
                                    l_Player.Status = ObjectStatusInfo.ObjectStatus.Inserted;
                                    m_lPlayer.Add(l_Player);

                                    // koppelen
                                    l_PlayerItem.Player = l_Player;
                                    // bijwerken
                                    if (l_PlayerItem.Status == ObjectStatusInfo.ObjectStatus.Unmodified)
                                    {
                                        l_PlayerItem.Status = ObjectStatusInfo.ObjectStatus.Modified;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region loResMgmt1.Sources
                // alle sources waarvan een sourceitem verwijderd wordt die de laatste assiciatiehad uit de VWM gooien
                for (int i = 0; i < loResMgmt1.Sources.Count; i++)
                {
                    // Sources with items are inserted or updated according to their status; any
                    // other status, such as Unmodified, writes nothing. Sources left with no items
                    // are only marked Deleted here and are removed by the cleanup pass near the
                    // end.
                    l_Source = loResMgmt1.Sources[i];

                    if (l_Source.SourceItems.Count > 0)
                    {
                        switch (l_Source.Status)
                        {
                            case ObjectStatusInfo.ObjectStatus.Inserted:
                                // Parameters are positional: @1, @2 and so on take the value
                                // arguments in the order passed after the SQL text.
                                l_SQL = "INSERT INTO Source (Name, Description) VALUES(@1,@2)";
                                if (FreeInsert(out l_SourceID, l_SQL, l_Source.Name, l_Source.Description) != TorvoLinReturnCodes.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not Insert Source", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    this.FreeRollBackTransaction();
                                    return false;
                                }
                                // The generated ID must be stored before the items pass, which
                                // writes l_SourceItem.Source.ID into SourceItem.SourceID.
                                l_Source.ID = l_SourceID;
                                l_Source.Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                                break;
                            case ObjectStatusInfo.ObjectStatus.Modified:
                                // Here @1 is the ID, so the ID is passed first, ahead of Name and
                                // Description.
                                l_SQL = "UPDATE Source SET Name=@2, Description=@3 WHERE ID=@1";
                                if (FreeUpdate(out l_SourceID, l_SQL, l_Source.ID, l_Source.Name, l_Source.Description) != TorvoLinReturnCodes.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not update Source", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    this.FreeRollBackTransaction();
                                    return false;
                                }
                                l_Source.Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                                break;
                        }
                    }
                    else
                    {
                        l_Source.Status = ObjectStatusInfo.ObjectStatus.Deleted;
                    }
                }
                #endregion

                #region loResMgmt1.Players
                // alle players zonder playeritems als verwijderd markeren
                for (int i = 0; i < loResMgmt1.Players.Count; i++)
                {
                    // Mirrors the Sources pass. Players with items are inserted or updated, and
                    // empty ones are marked Deleted for the cleanup pass.
                    l_Player = loResMgmt1.Players[i];

                    if (l_Player.PlayerItems.Count > 0)
                    {
                        switch (l_Player.Status)
                        {
                            case ObjectStatusInfo.ObjectStatus.Inserted:
                                l_SQL = "INSERT INTO Player (Name) VALUES(@1)";
                                // l_SourceID is reused as the out target for every helper call in
                                // this method, whatever table is involved.
                                if (FreeInsert(out l_SourceID, l_SQL, l_Player.Name) != TorvoLinReturnCodes.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not Insert Player", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    this.FreeRollBackTransaction();
                                    return false;
                                }
                                l_Player.ID = l_SourceID;
                                l_Player.Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                                break;
                            case ObjectStatusInfo.ObjectStatus.Modified:
                                l_SQL = "UPDATE Player SET Name=@2 WHERE ID=@1";
                                if (FreeUpdate(out l_SourceID, l_SQL, l_Player.ID, l_Player.Name) != TorvoLinReturnCodes.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not update Player", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    this.FreeRollBackTransaction();
                                    return false;
                                }
                                l_Player.Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                                break;
                        }
                    }
                    else
                    {
                        l_Player.Status = ObjectStatusInfo.ObjectStatus.Deleted;
                    }
                }
                #endregion

                #region l_lMediaToInsert
                // Media rows are inserted before the items pass, because the MediaItem update
                // there needs Media.ID.
                for (int i = 0; i < l_lMediaToInsert.Count; i++)
                {
                    l_Media = l_lMediaToInsert[i];

                    if (l_Media.Status == ObjectStatusInfo.ObjectStatus.Inserted)
                    {
                        l_SQL = "INSERT INTO Media (Name) VALUES(@1)";
                        if (FreeInsert(out l_SourceID, l_SQL, l_Media.Name) != TorvoLinReturnCodes.OK)
                        {
                            ZensaRo.MessageBox.Show(this, "Could not Insert Media", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.FreeRollBackTransaction();
                            return false;
                        }
                        l_Media.ID = l_SourceID;
                        l_Media.Status = ObjectStatusInfo.ObjectStatus.Unmodified;

                        // Registered in the shared media collection only now, keyed by the new
                        // database ID.
                        m_lMedia.Add(l_Media.ID, l_Media);
                    }
                }
                #endregion

                #region l_lAssetToInsert
                for (int i = 0; i < l_lAssetToInsert.Count; i++)
                {
                    l_Asset = l_lAssetToInsert[i];

                    if (l_Asset.Status == ObjectStatusInfo.ObjectStatus.Inserted)
                    {
                        // A new Asset row is cloned from the existing row given by the item's
                        // OldAssetID, so every column except ID is copied. The name is then
                        // overwritten. For example, old asset 17 is copied into new row 42, and
                        // row 42 is renamed to l_Asset.Name.
                        l_SQL = "INSERT INTO Asset (Name,ThumbnailTCRefPath,MSListID,MSListPos,ThumbnailLastQuery,FillAndKeyType,InterestLevel,VideoFormat,Category,TapeID,PrimaryType,TCIn,TCOut,TCDuration,LimitIn,LimitOut,LimitDuration,FromChannelExplorer,ProfileID,FillAndKeyID,FillAndKeyPos,TodTCIn,TodTCOut,TodTCLimitIn,TodTCLimitOut) SELECT Name,ThumbnailTCRefPath,MSListID,MSListPos,ThumbnailLastQuery,FillAndKeyType,InterestLevel,VideoFormat,Category,TapeID,PrimaryType,TCIn,TCOut,TCDuration,LimitIn,LimitOut,LimitDuration,FromChannelExplorer,ProfileID,FillAndKeyID,FillAndKeyPos,TodTCIn,TodTCOut,TodTCLimitIn,TodTCLimitOut FROM Asset WHERE ID = @1";
                        if (FreeInsert(out l_SourceID, l_SQL, l_Asset.AssetItems[0].OldAssetID) != TorvoLinReturnCodes.OK)
                        {
                            ZensaRo.MessageBox.Show(this, "Could not Insert Asset", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.FreeRollBackTransaction();
                            return false;
                        }
                        // The cloned row's ID comes back through l_SourceID and is needed both for
                        // the rename and for the AssetItem.AssetID update in the items pass.
                        l_Asset.ID = l_SourceID;
                        // ophalen nieuwe assetid en asset bijwerken (ophalen item is nodig zodat alle andere velden gelijk blijven)
                        l_SQL = "UPDATE Asset SET Name=@2 WHERE ID = @1";
                        // The rename UPDATE is sent through the FreeInsert helper; its @1 is the
                        // new ID and @2 the name.
                        if (FreeInsert(out l_SourceID, l_SQL, l_Asset.ID, l_Asset.Name) != TorvoLinReturnCodes.OK)
                        {
                            ZensaRo.MessageBox.Show(this, "Could not Update Clip name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.FreeRollBackTransaction();
                            return false;
                        }
                        l_Asset.Status = ObjectStatusInfo.ObjectStatus.Unmodified;

                        m_lAsset.Add(l_Asset.ID, l_Asset);
                    }
                }
                #endregion

                #region Source/Media/Asset/Player Items
                #region Source Items
                // Items pass: by now every parent has a real ID, so the items can be re-pointed at
                // their parents.
                for (int i = 0; i < loResMgmt1.Sources.Count; i++)
                {
                    l_Source = loResMgmt1.Sources[i];

                    for (int ii = 0; ii < l_Source.SourceItems.Count; ii++)
                    {
                        l_SourceItem = l_Source.SourceItems[ii];

                        // Only Modified source items get the Mode/Role updates and the SourceID
                        // update; other items can still have their AssetItem link written below.
                        if (l_SourceItem.Status == ObjectStatusInfo.ObjectStatus.Modified)
                        {
                            // Update Common
                            l_SQL = "UPDATE SourceItem SET Mode=@1, Role=@2 WHERE LsmSerialNum = @3";
                            if (FreeUpdate(out l_SourceID, l_SQL, l_SourceItem.Mode, l_SourceItem.Role, l_SourceItem.LSMSerialNumber) != TorvoLinReturnCodes.OK)
                            {
                                ZensaRo.MessageBox.Show(this, "Could not update SourceItems", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.FreeRollBackTransaction();
                                return false;
                            }

                            l_SQL = "UPDATE MediaItem SET Mode=@1, Role=@2 WHERE LsmSerialNum = @3";
                            if (FreeUpdate(out l_SourceID, l_SQL, l_SourceItem.Mode, l_SourceItem.Role, l_SourceItem.LSMSerialNumber) != TorvoLinReturnCodes.OK)
                            {
                                ZensaRo.MessageBox.Show(this, "Could not update MediaItem", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.FreeRollBackTransaction();
                                return false;
                            }

                            l_SQL = "UPDATE AssetItem SET Mode=@1, Role=@2 WHERE LsmSerialNum = @3";
                            if (FreeUpdate(out l_SourceID, l_SQL, l_SourceItem.Mode, l_SourceItem.Role, l_SourceItem.LSMSerialNumber) != TorvoLinReturnCodes.OK)
                            {
                                ZensaRo.MessageBox.Show(this, "Could not update AssetItem", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.FreeRollBackTransaction();
                                return false;
                            }

                            l_SQL = "UPDATE PlayerItem SET Mode=@1, Role=@2 WHERE LsmSerialNum = @3";
                            if (FreeUpdate(out l_SourceID, l_SQL, l_SourceItem.Mode, l_SourceItem.Role, l_SourceItem.LSMSerialNumber) != TorvoLinReturnCodes.OK)
                            {
                                ZensaRo.MessageBox.Show(this, "Could not update PlayerItem", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.FreeRollBackTransaction();
                                return false;
                            }

                            // Update Specific
                            l_SQL = "UPDATE SourceItem SET SourceID=@2, Mode=@3, Role=@4 WHERE ID=@1";
                            if (FreeUpdate(out l_SourceID, l_SQL, l_SourceItem.ID, l_SourceItem.Source.ID, l_SourceItem.Mode, l_SourceItem.Role) != TorvoLinReturnCodes.OK)
                            {
                                ZensaRo.MessageBox.Show(this, "Could not update SourceItems", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.FreeRollBackTransaction();
                                return false;
                            }

                            // The MediaID link is written only when the media item itself is
                            // Modified, which the first pass sets when it creates a Media.
                            if (l_SourceItem.MediaItem != null)
                            {
                                if (l_SourceItem.MediaItem.Status == ObjectStatusInfo.ObjectStatus.Modified)
                                {
                                    l_SQL = "UPDATE MediaItem SET MediaID=@2 WHERE ID=@1";
                                    if (FreeUpdate(out l_SourceID, l_SQL, l_SourceItem.MediaItem.ID, l_SourceItem.MediaItem.Media.ID) != TorvoLinReturnCodes.OK)
                                    {
                                        ZensaRo.MessageBox.Show(this, "Could not update AssetItems", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        this.FreeRollBackTransaction();
                                        return false;
                                    }
                                }
                            }
                            // The item goes back to Unmodified only after all of its updates
                            // succeeded; an earlier failure returns before this point.
                            l_SourceItem.Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                        }
                        // aparte test omdat niet alles van dezelfde soort is
                        if (l_SourceItem.AssetItem != null)
                        {
                            if (l_SourceItem.AssetItem.Status == ObjectStatusInfo.ObjectStatus.Modified)
                            {
                                // item ofwel moet bijgewerkt worden
                                l_SQL = "UPDATE AssetItem SET AssetID=@2 WHERE ID=@1";
                                if (FreeUpdate(out l_SourceID, l_SQL, l_SourceItem.AssetItem.ID, l_SourceItem.AssetItem.Asset.ID) != TorvoLinReturnCodes.OK)
                                {
                                    ZensaRo.MessageBox.Show(this, "Could not update AssetItems", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    this.FreeRollBackTransaction();
                                    return false;
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Player Items
                // Player items are matched by serial number plus Num rather than by row ID. Mode
                // and Role are written alongside the new PlayerID.
                for (int i = 0; i < loResMgmt1.Players.Count; i++)
                {
                    l_Player = loResMgmt1.Players[i];

                    for (int ii = 0; ii < l_Player.PlayerItems.Count; ii++)
                    {
                        l_PlayerItem = l_Player.PlayerItems[ii];

                        if (l_PlayerItem.Status == ObjectStatusInfo.ObjectStatus.Modified)
                        {
                            l_SQL = "UPDATE PlayerItem SET PlayerID=@3, Mode=@4, Role=@5 WHERE LsmSerialNum=@1 AND Num=@2";
                            if (FreeUpdate(out l_SourceID, l_SQL, l_PlayerItem.LSMSerialNumber, l_PlayerItem.Num, l_PlayerItem.Player.ID, l_PlayerItem.Mode, l_PlayerItem.Role) != TorvoLinReturnCodes.OK)
                            {
                                ZensaRo.MessageBox.Show(this, "Could not update PlayerItems", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.FreeRollBackTransaction();
                                return false;
                            }

                            l_PlayerItem.Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                        }
                    }
                }
                #endregion
                #endregion


                #region alle records ophalen waarvan de sourceitems aan een script gekoppeld zijn en die bijwerken (data wordt uit source halen)

                // Script pass: re-reads source items already seen online and rewrites them, then
                // re-points their media to the latest online media.
                List<IpdDataObject.SourceItem> l_lScriptSourceItem;
                l_lScriptSourceItem = new List<IpdDataObject.SourceItem>();

                // The rows read are those with Type 2 and HasAlreadyBeenOnline true; the loop
                // below tags each one as the Script type.
                l_SQL = "SELECT SourceID, LsmSerialNum, Num, Mode, Name FROM SourceItem WHERE Type=@1 AND SourceItem.HasAlreadyBeenOnline=@2";

                if (FreeSelect(ref SddDataReader, l_SQL, (byte)2, true) == TorvoLinReturnCodes.OK)
                {
                    while (SddDataReader.Read())
                    {
                        IpdDataObject.SourceItem l_ip = new IpdDataObject.SourceItem();
                        // Column ordinals follow the SELECT list: Num and Mode are read as bytes,
                        // and Mode is cast to the protocol enum.
                        l_ip.SourceID.Value = SddDataReader.GetInt32(0);
                        l_ip.LsmSerialNum.Value = SddDataReader.GetInt32(1);
                        l_ip.Num.Value = SddDataReader.GetByte(2);
                        l_ip.Mode.Value = (CIPRemoteConstants.Mode)SddDataReader.GetByte(3);
                        l_ip.Name.Value = SddDataReader.GetString(4);
                        l_ip.Type.Value = CIPRemoteConstants.SourceItemType.Script;
                        l_lScriptSourceItem.Add(l_ip);
                    }

                    // Closed before the UPDATE calls that follow. Setting it to null keeps the
                    // finally block from closing it a second time.
                    SddDataReader.Close();
                    SddDataReader = null;
                }

                for (int i = 0; i < l_lScriptSourceItem.Count; i++)
                {
                    // Writes the values just read back onto the Script rows with the same serial
                    // and Num.
                    l_SQL = "UPDATE SourceItem SET SourceID = @1, Mode = @2, Name = @3  WHERE Type = @4 AND LsmSerialNum = @5 AND Num = @6";
                    // A failure in either of these two updates rolls back the save.
                    if (FreeUpdate(out l_SourceID, l_SQL, l_lScriptSourceItem[i].SourceID.Value, (byte)l_lScriptSourceItem[i].Mode.Value, l_lScriptSourceItem[i].Name.Value, (byte)l_lScriptSourceItem[i].Type.Value, l_lScriptSourceItem[i].LsmSerialNum.Value, l_lScriptSourceItem[i].Num.Value) != TorvoLinReturnCodes.OK)
                    {
                        ZensaRo.MessageBox.Show(this, "Could not update SourceItems", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.FreeRollBackTransaction();
                        return false;
                    }

                    // Sets MediaID to the highest-ID MediaItem of Online type with the same serial
                    // number and camera; the camera name is derived from Num. Every MediaItem
                    // whose SourceItemID belongs to a Script source item with this serial and Num
                    // gets that MediaID.
                    l_SQL = "Update MediaItem set MediaID = (SELECT TOP 1 MediaID FROM MediaItem WHERE Type=@2 AND LsmSerialNum=@3 AND Camera=@4 ORDER BY ID DESC)  WHERE SourceItemID IN ( SELECT ID FROM SourceItem WHERE Type=@5 AND LsmSerialNum=@6 AND Num=@7)";
                    if (FreeUpdate(out l_SourceID, l_SQL, CIPRemoteConstants.OnlineStatus.Online, CIPRemoteConstants.MediaItemType.Online, l_lScriptSourceItem[i].LsmSerialNum.Value, RenlaNix.CUtilities.GetCameraName(l_lScriptSourceItem[i].Num.Value).ToString(), CIPRemoteConstants.SourceItemType.Script, l_lScriptSourceItem[i].LsmSerialNum.Value, l_lScriptSourceItem[i].Num.Value) != TorvoLinReturnCodes.OK)
                    {
                        ZensaRo.MessageBox.Show(this, "Could not update MediaItem", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.FreeRollBackTransaction();
                        return false;
                    }
                }
                #endregion

                #region verwijderen lege sources of players

                #region Source op te ruimen
                // Doomed sources are gathered first and removed afterwards, so the index loop is
                // never disturbed by removals from the list it walks.
                l_RemovedSource = new List<Source>();

                l_SQL = "DELETE FROM Source WHERE ID IN (";
                for (int i = 0; i < loResMgmt1.Sources.Count; i++)
                {
                    l_Source = loResMgmt1.Sources[i];

                    // A source is removed if it was marked Deleted or now has no items at all.
                    if (l_Source.Status == ObjectStatusInfo.ObjectStatus.Deleted || l_Source.SourceItems.Count == 0)
                    {
                        l_RemovedSource.Add(l_Source);
                        // Each ID is appended with a trailing comma. For IDs 4 and 9 the text
                        // becomes "DELETE FROM Source WHERE ID IN (4,9," before the final trim.
                        l_SQL += string.Format("{0},", l_Source.ID);
                    }
                }

                // The DELETE runs only when at least one ID was added, so a bare "IN (" is never
                // sent.
                if (l_RemovedSource.Count > 0)
                {
                    // Drops the last comma and closes the list, giving "... IN (4,9)".
                    l_SQL = l_SQL.Remove(l_SQL.Length - 1, 1) + ")";
                    if (FreeDelete(out l_SourceID, l_SQL) != TorvoLinReturnCodes.OK)
                    {
                        ZensaRo.MessageBox.Show(this, "Could not delete empty Sources", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.FreeRollBackTransaction();
                        return false;
                    }
                    // In-memory removal happens only after the database delete succeeded.
                    for (int i = 0; i < l_RemovedSource.Count; i++)
                        loResMgmt1.Sources.Remove(l_RemovedSource[i]);
                }
                #endregion

                #region Player op te ruimen
                // Same approach as for sources, with one difference: a player is removed only if
                // it is both marked Deleted and empty.
                l_RemovedPlayer = new List<Player>();

                l_SQL = "DELETE FROM Player WHERE ID IN (";
                for (int i = 0; i < loResMgmt1.Players.Count; i++)
                {
                    l_Player = loResMgmt1.Players[i];

                    if (l_Player.Status == ObjectStatusInfo.ObjectStatus.Deleted && l_Player.PlayerItems.Count == 0)
                    {
                        l_RemovedPlayer.Add(l_Player);
                        l_SQL += string.Format("{0},", l_Player.ID);
                    }
                }

                if (l_RemovedPlayer.Count > 0)
                {
                    l_SQL = l_SQL.Remove(l_SQL.Length - 1, 1) + ")";
                    if (FreeDelete(out l_SourceID, l_SQL) != TorvoLinReturnCodes.OK)
                    {
                        ZensaRo.MessageBox.Show(this, "Could not delete empty Players", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.FreeRollBackTransaction();
                        return false;
                    }
                    for (int i = 0; i < l_RemovedPlayer.Count; i++)
                        loResMgmt1.Players.Remove(l_RemovedPlayer[i]);
                }
                #endregion
                #endregion

                #region Definitief Opslaan
                // Commit point: reached only after every pass above succeeded.
                this.FreeCommitTransaction();
                return true;
                #endregion
            }
            catch (Exception ex) 
            { 
                // Unexpected exceptions roll back, are logged and turn into a false return; the
                // finally block still closes the reader.
                this.FreeRollBackTransaction();
                CLog.Log.AddException(m_LogType, ex); 
                return false;
            }
            finally
            {
                // DB opruimen
                if (SddDataReader != null)
                {
                    // Covers the paths where the reader was opened but not closed above, such as
                    // an exception or early return.
                    SddDataReader.Close();
                    SddDataReader = null;
                }
            }
        }

        private void loResMgmt1_Del(object sender, EventArgs e)
        {
        }
        private void loResMgmt1_Add(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A source item removed from hiLoAssociation1 is handed to loResMgmt1 through
        /// AddSourceItem; errors are logged, not rethrown.
        /// </summary>
        private void hiLoAssociation1_SourceItemRemoved(object sender, HiLoAssociation.SourceItemEventArg e)
        {
            try
            {
                loResMgmt1.AddSourceItem(e.SourceItem);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// The reverse case: an item added to hiLoAssociation1 is taken out of loResMgmt1 through
        /// RemoveSourceItem.
        /// </summary>
        private void hiLoAssociation1_SourceItemAdded(object sender, HiLoAssociation.SourceItemEventArg e)
        {
            try
            {
                loResMgmt1.RemoveSourceItem(e.SourceItem);
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Returns false on the first rule broken. Messages are shown only when Closing is true;
        /// otherwise the check fails silently. Side effect: a non-empty path without a trailing
        /// backslash is rewritten into its textbox.
        /// </summary>
        private bool ValidateLoResConfiguration(bool Closing)
        {
            try
            {
                string sPath;
                // Check LoReSPath Exists or shown an Error
				sPath = this.tbLoResDefaultPath.Text.Trim();
				// Normalises a non-empty path. For example, "\\srv\share" becomes "\\srv\share\";
				// an empty path is left empty.
				if (sPath != string.Empty && sPath.EndsWith("\\") == false)
				{
					sPath += "\\";
					this.tbLoResDefaultPath.Text = sPath;
				}
				// Only UNC paths starting with a double backslash pass. For example, "C:\lores\"
				// fails here, while an empty path is allowed at this step.
				if (sPath != string.Empty && sPath.StartsWith("\\\\") == false)
				{
					if (Closing)
					{
						ZensaRo.MessageBox.Show(this, string.Format("The destination path for the Default Path of the LoRes Configuration: {0} is not a valid directory.\n\nYou must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", sPath), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
					}
					return false;
				}

				sPath = this.tbLoResAutoGenPath.Text.Trim();
				if (sPath != string.Empty && sPath.EndsWith("\\") == false)
				{
					sPath += "\\";
					this.tbLoResAutoGenPath.Text = sPath;
				}
				if (sPath != string.Empty && sPath.StartsWith("\\\\") == false)
				{
					if (Closing)
					{
						ZensaRo.MessageBox.Show(this, string.Format("The destination path for the Automatic LoRes Generation Path of the LoRes Configuration: {0} is not a valid directory.\n\nYou must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", sPath), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return false;
				}

				// Mode-specific rules: the checked generation mode needs its own path and a
				// profile.
				if (this.rbLoResAutoGenDefault.Checked)
				{
					// SelectedIndex 0 counts as no profile, as does -1, so only index 1 or higher
					// passes.
					if (this.tbLoResDefaultPath.Text.Length == 0 || this.cbLoResDefaultProfile.SelectedIndex <= 0)
					{
						if (Closing)
						{
							ZensaRo.MessageBox.Show(this, string.Format("Please define default path and profile when using the 'At Clip creation (using default settings)' Automatic LoRes generation mode"), "LoRes Configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						return false;
					}
				}
				else if (this.rbLoResAutoGenUsingPathNProfile.Checked)
				{
					// Same rule for the path-and-profile mode, using the auto-generation path and
					// profile controls.
					if (this.tbLoResAutoGenPath.Text.Length == 0 || this.cbLoResAutoGenProfile.SelectedIndex <= 0)
					{
						if (Closing)
						{
							ZensaRo.MessageBox.Show(this, string.Format("Please define a path and profile when using the 'At Clip creation to path... using profile...' Automatic LoRes generation mode"), "LoRes Configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						return false;
					}
				}

                return true;
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); return false; }
        }

        /// <summary>
        /// Shared CheckedChanged handler. The radio's Tag must hold a numeric ID; a non-numeric Tag
        /// does nothing. A non-string Tag makes the cast throw, and that exception is logged.
        /// </summary>
        private void rbLoResProfileAutoGenMode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton radio = sender as RadioButton;
                int Id;
                if (radio != null && int.TryParse(((string)radio.Tag), out Id))
                {
                    switch (Id)
                    {
                        case (int)HydraIp.Lib.CHydraIpConfig.Ids.LORES_AUTO_PROFILE_AT_CREATION_DEFAULT_SETTINGS: break;
                        case (int)HydraIp.Lib.CHydraIpConfig.Ids.LORES_AUTO_PROFILE_AT_CREATION_SING_PATH_N_PROFILE:
							// The path, browse button, label and profile controls follow the
							// path-and-profile radio's Checked state, so they are enabled only
							// while that mode is selected.
							this.tbLoResAutoGenPath.Enabled = this.rbLoResAutoGenUsingPathNProfile.Checked;
							this.btnLoResAutoGenPathBrowse.Enabled = this.rbLoResAutoGenUsingPathNProfile.Checked;
							this.label59.Enabled = this.rbLoResAutoGenUsingPathNProfile.Checked;
							this.cbLoResAutoGenProfile.Enabled = this.rbLoResAutoGenUsingPathNProfile.Checked;
                            break;
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Shared Validating handler keyed by the same Tag ID as the CheckedChanged handler.
        /// </summary>
        private void rbLoResProfileAutoGenMode_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                RadioButton radio = sender as RadioButton;
                int Id;
                if (radio != null && int.TryParse(((string)radio.Tag), out Id))
                {
                    switch (Id)
                    {
                        case (int)HydraIp.Lib.CHydraIpConfig.Ids.LORES_AUTO_PROFILE_AT_CREATION_DEFAULT_SETTINGS:
							// Warns when the default-settings mode is chosen without a default
							// path and profile. e.Cancel is left unset, so focus still moves on.
							if (this.tbLoResDefaultPath.Text.Length == 0 || this.cbLoResDefaultProfile.SelectedIndex <= 0)
							{
                                ZensaRo.MessageBox.Show(this, "Please define default path and profile before selecting this option", "LoRes Profile", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            break;
                        case (int)HydraIp.Lib.CHydraIpConfig.Ids.LORES_AUTO_PROFILE_AT_CREATION_SING_PATH_N_PROFILE: break;
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
		private void cbProfiles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The edit button is enabled only when an entry at index 1 or higher is selected;
				// index 0 and no selection (-1) disable it.
				this.bEditProfile.Enabled = (this.cbProfiles.SelectedIndex > 0);
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		/// <summary>
		/// Normalises the path and requires UNC form, cancelling validation so focus stays in the
		/// box when it is not UNC. The normalised text is written back only when the path is
		/// accepted.
		/// </summary>
		private void tbLoResDefaultPath_Validating(object sender, CancelEventArgs e)
		{
            try
            {
				string sPath = this.tbLoResDefaultPath.Text.Trim();
				if (sPath != string.Empty && sPath.EndsWith("\\") == false)
				{
					sPath += "\\";
				}
				if (sPath != string.Empty && sPath.StartsWith("\\\\") == false)
				{
					ZensaRo.MessageBox.Show(this, "You must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}

				// Because of short-circuit evaluation, the question is asked only for a non-empty
				// path that DirectoryExist does not confirm. Answering Yes cancels so the user can
				// edit; No accepts the path as it is.
				if (sPath != string.Empty && 
					RenlaNix.CPing.Ping.DirectoryExist(sPath, false, false) == false &&
					ZensaRo.MessageBox.Show(this, "This path is not recognised by this machine, do you want to change it?", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
				{
					e.Cancel = true;
					return;
				}
				// An empty path is accepted and stored as the trimmed empty string.
				this.tbLoResDefaultPath.Text = sPath;
			}
			catch(Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		/// <summary>
		/// Same rules as the default-path handler, applied to the automatic generation path box.
		/// </summary>
		private void tbLoResAutoGenPath_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				string sPath = this.tbLoResAutoGenPath.Text.Trim();
				if (sPath != string.Empty && sPath.EndsWith("\\") == false)
				{
					sPath += "\\";
				}
				// A non-UNC path cancels validation, keeping focus in the box and leaving its text
				// unchanged.
				if (sPath != string.Empty && sPath.StartsWith("\\\\") == false)
				{
					ZensaRo.MessageBox.Show(this, "You must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}

				// The existence question is asked only for a non-empty path that DirectoryExist
				// does not confirm; Yes keeps focus for editing.
				if (sPath != string.Empty && 
					RenlaNix.CPing.Ping.DirectoryExist(sPath, false, false) == false &&
					ZensaRo.MessageBox.Show(this, "This path is not recognised by this machine, do you want to change it?", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
				{
					e.Cancel = true;
					return;
				}
				// The normalised path with its trailing backslash replaces the typed text once it
				// is accepted.
				this.tbLoResAutoGenPath.Text = sPath;
			}
			catch(Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}
	}	
}
