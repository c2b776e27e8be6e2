/*
 * Edits stored playlists for callers that pass a playlist ID and, where needed, a position in its
 * element list. Each edit creates a PlaylistsXT, links it to the playlist, changes it, then
 * unlinks and destroys it. Insertions ask CPlaylistControler whether the clip may go in, apply the
 * user's insert-mode setting, and give the new element the group and loop of its neighbours.
 * Exceptions are logged through CLog with m_LogType and are not rethrown, so callers get no
 * failure signal; only CreateNewPlaylist reports anything, by returning 0.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using Settings;

using ZaltaRel;
using MetadataII;
using BinManager;
using CIpRemoteCom;
using CIpRemoteDb;
using RenlaNix;
using CLog = Log.CLog;
using ErrorManager;
using MagicManager;
using ComponentManager;
using EdlManager;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using IpdDataObject;

namespace PlaylistControler
{
    public partial class PlaylistElemManager
    {
        /// <summary>
        /// Toggles a loop on the element at ipdPosition. If the element is not looped, a loop is
        /// added that starts and ends on that element. If it is looped, the loop is removed only
        /// when it covers that element alone. A position equal to or past the element count changes
        /// nothing.
        /// </summary>
        public void LoopElem(int _PlaylistID, int ipdPosition)
        {
            try
            {
                PlaylistsXT playlist = new PlaylistsXT(null);
                playlist.LinkToPlaylist(false, _PlaylistID, new List<int>());
                if (playlist.MainPlaylist.PlaylistItem.PlaylistElems.Count > ipdPosition)
                {
                    // An IDLoop above 0 means the element already belongs to a loop.
                    if (playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition].Value.IDLoop.Value > 0)
                    {
                        // A neighbour with the same IDLoop means the loop spans several elements,
                        // so it cannot be removed from here and CANNOTLOOPELEM is reported
                        // instead. Example: elements 3 and 4 both have IDLoop 7 and ipdPosition is
                        // 4, so element 3 matches and the error is raised. The bounds checks keep
                        // the first and last elements from reading outside the list.
                        if (((ipdPosition - 1 >= 0) && (playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition - 1].Value.IDLoop.Value == playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition].Value.IDLoop.Value)) ||
                            ((ipdPosition + 1 < playlist.MainPlaylist.PlaylistItem.PlaylistElems.Count) && (playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition + 1].Value.IDLoop.Value == playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition].Value.IDLoop.Value)))  
                        {
                            CErrorManager.ErrorManager.AddError(RenlaNix.StaticMatrixFunction.FormMatrix, "CANNOTLOOPELEM");
                        }
                        else
                        {
                            // The loop is found through the element's ElemGuid, and a fresh Guid
                            // is passed on each call.
                            playlist.RemoveLoop(playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition].Value.ElemGuid.Value, Guid.NewGuid());
                        }
                    }
                    else
                    {
                        // The same element is passed as both the first and last element of the new
                        // loop, with ushort.MaxValue (65535) as the numeric argument.
                        playlist.AddLoop(playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition].Value, playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition].Value,ushort.MaxValue,Guid.NewGuid());
                    }
                }
                // Unlink must come before Destroy. Every method in this class releases its
                // PlaylistsXT in this order.
                playlist.Unlink();
                playlist.Destroy();
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Inserts the asset item _AssetItemID into the playlist near ipdPosition. An ipdPosition
        /// of -1 passes the count check and is used as an append, without a reference element.
        /// </summary>
        public void InsertToPlaylist(int _PlaylistID, int ipdPosition, int _AssetItemID)
        {
            try
            {
                // By default the new element has no group and no loop. The values are filled from
                // its neighbours further down.
                int IsInGroupID = 0;
                bool IsInForLoop = false;
                int IDLoop = 0;

                PlaylistsXT playlist = new PlaylistsXT(null);
                playlist.LinkToPlaylist(false, _PlaylistID, new List<int>());
                GangedPlaylistManager gpManager = new GangedPlaylistManager(_PlaylistID);
                // This first owner map is for an append. It is replaced once the final insert
                // position is known.
                Dictionary<int, System.Guid> dicAssetOwnerByPlaylistId = gpManager.GetCorrespondingGUIDForAllPlaylist(playlist.MainPlaylist.PlaylistItem, -1, Guid.Empty);

                //Determine si on peut inserer la Kwiklist dans la playlist
                if (CPlaylistControler.CanIInsertAssetItem(_AssetItemID, playlist.MainPlaylist.PlaylistItem, null, out _AssetItemID))
                {
                    // CanIInsertAssetItem may replace _AssetItemID through its out argument.
                    // Insertion goes ahead only when the resulting ID is positive and ipdPosition
                    // is below the element count.
                    if (((_AssetItemID > 0) && (playlist.MainPlaylist.PlaylistItem.PlaylistElems.Count > ipdPosition)))
                    {
                        PlayListSettings.CSettings settings = new PlayListSettings.CSettings();
                        UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.PlaylistProperties, ref settings);

                        // In InsertUnderCursor mode the new item goes after the cursor element.
                        // For example, a cursor at 2 inserts at 3. The value -1 is left as it is,
                        // so an append stays an append.
                        if (settings.InsertMode == ((byte)RenlaNix.CIPRemoteConstants.PlaylistInsertMode.InsertUnderCursor) && (ipdPosition >= 0))
                        {
                            ipdPosition++;
                        }

                        // After the increment the position can equal the count, for example cursor
                        // 4 in a list of 5. Such a position, like -1, takes the append branch with
                        // Guid.Empty.
                        if (ipdPosition >= 0 && ipdPosition < playlist.MainPlaylist.PlaylistItem.PlaylistElems.Count)
                        {
                            dicAssetOwnerByPlaylistId = gpManager.GetCorrespondingGUIDForAllPlaylist(playlist.MainPlaylist.PlaylistItem, ipdPosition, playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition].Value.ElemGuid.Value);
                        }
                        else
                        {
                            dicAssetOwnerByPlaylistId = gpManager.GetCorrespondingGUIDForAllPlaylist(playlist.MainPlaylist.PlaylistItem, -1, Guid.Empty);
                        }


                        // The element now at the target index will follow the new item, so its
                        // group and loop are copied first.
                        if (ipdPosition != -1 && ipdPosition < playlist.MainPlaylist.PlaylistItem.PlaylistElems.Count)
                        {
                            if (playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition].Value.IsInGroupID.Value > 0)
                            {
                                IsInGroupID = playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition].Value.IsInGroupID.Value;
                            }
                            if (playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition].Value.IDLoop.Value > 0)
                            {
                                IsInForLoop = true;
                                IDLoop = (int)playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition].Value.IDLoop.Value;
                            }
                        }

                        // The element before the target overrides the group copied above when it
                        // has one. Example: target 3, element 3 in group 5, element 2 in group 8
                        // gives group 8. The check ipdPosition <= Count allows reading the last
                        // element when inserting at the end.
                        if (ipdPosition > 0 && ipdPosition <= playlist.MainPlaylist.PlaylistItem.PlaylistElems.Count && playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition - 1].Value.IsInGroupID.Value > 0)
                        {
                            IsInGroupID = playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition - 1].Value.IsInGroupID.Value;
                        }

                        // Only a positive previous IDLoop overrides the loop. If element 3 has
                        // loop 4 and element 2 has none, the new item still joins loop 4.
                        if (ipdPosition > 0 && ipdPosition <= playlist.MainPlaylist.PlaylistItem.PlaylistElems.Count && playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition - 1].Value.IDLoop.Value > 0)
                        {
                            IsInForLoop = true;
                            IDLoop = (int)playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition - 1].Value.IDLoop.Value;
                        }

                        // The group and loop values found above are passed along with the owner
                        // map for the ganged playlists.
                        playlist.InsertAssetItem(_AssetItemID, dicAssetOwnerByPlaylistId, IsInGroupID, IsInForLoop, IDLoop, Guid.NewGuid(), 0);
                    }
                }

                playlist.Unlink();
                playlist.Destroy();
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

		 /// <summary>
		 /// Inserts a ready-made element, _elem, at ipdPosition. If the playlist refuses the
		 /// element's clip, a substitute clip may be used. Train clips go in as live events, and
		 /// only while licensed playlists are active.
		 /// </summary>
		 public void InsertToPlaylist(int _PlaylistID, int ipdPosition, PlaylistCtrlPlaylistElem _elem)
        {
            try
            {
                // tempAssetItem is filled only when a substitute clip is loaded. A positive ID
                // here later tells the train branch to use the substitute's field bounds.
                AssetItem tempAssetItem = new AssetItem();
                uint videobornein = 0;
                uint videobourneout = 0;
                int IsInGroupID = 0;
                bool IsInForLoop = false;
                int IDLoop = 0;

                PlaylistsXT playlist = new PlaylistsXT(null);
                playlist.LinkToPlaylist(false, _PlaylistID, new List<int>());
                 PlaylistCtrlPlaylistElem elemInsrt = new PlaylistCtrlPlaylistElem();
                Dictionary<int, System.Guid> dicAssetOwnerByPlaylistId = new Dictionary<int, System.Guid>();
                // The ganged manager is built from the linked playlist's own ID instead of the
                // _PlaylistID argument.
                GangedPlaylistManager gpManager = new GangedPlaylistManager(playlist.MainPlaylist.PlaylistItem.ID.Value);
                // This is filled by CanIInsertAssetItem with the clip ID the playlist would
                // accept.
                int clipIDInPlaylist = -1;
                
                //Determine si on peut inserer la clip ds la playlist
                if (!CPlaylistControler.CanIInsertAssetItem(_elem.AssetItemID.Value, playlist.MainPlaylist.PlaylistItem, _elem, out clipIDInPlaylist))
                {
                    // If the check fails and returns the same ID, elemInsrt stays the freshly
                    // built element and nothing substitutes the clip.
                    if (clipIDInPlaylist != _elem.AssetItemID.Value)
                    {
                        // The substitute gets a new ElemGuid so it is not confused with the
                        // caller's element.
                        elemInsrt.ElemGuid.Value = Guid.NewGuid();
                        elemInsrt.AssetItemID.Value = clipIDInPlaylist;
                        //On sait qu'on veux inserer le super clip dans la playlist
                        tempAssetItem.ID.Value = clipIDInPlaylist;
                        // The substitute clip is loaded from the database so its train flag,
                        // camera and LSM serial can be read.
                        tempAssetItem.LoadFromDB();

                        if (tempAssetItem.IsTrain.Value)
                        {

                            RenlaNix.CIPRemoteConstants.TC_PRIMARY typePrimary = CPlaylistControler.GetPrimaryType(tempAssetItem.AssetID.Value);
                            // The caller's primary in and out timecodes are converted to field
                            // values, using the substitute's camera, LSM serial and primary
                            // timecode type.
                            videobornein = CPlaylistControler.ConvertTCToField(tempAssetItem.Camera.Value, tempAssetItem.LsmSerialNum.Value, _elem.VideoTCInPrimary.Value, typePrimary);
                            videobourneout = CPlaylistControler.ConvertTCToField(tempAssetItem.Camera.Value, tempAssetItem.LsmSerialNum.Value, _elem.VideoTCOutPrimary.Value, typePrimary);
                        }
                        else
                        {
                             // For a clip that is not a train, GetCorrespondingElem fills
                             // elemInsrt from the substitute clip ID. This happens only for a
                             // positive ID.
                             if (clipIDInPlaylist > 0)
                                CPlaylistControler.GetCorrespondingElem(elemInsrt, clipIDInPlaylist, false);                             

                        }
                    }
                }
                else
                {
                    // The clip is allowed, so the caller's element is inserted as it is, without a
                    // new Guid.
                    elemInsrt = _elem;
                }




                // The position, owner map, group and loop are worked out as in the asset-item
                // overload, but the substitute ID is checked instead of the caller's.
                if (((elemInsrt.AssetItemID.Value > 0) && (playlist.MainPlaylist.PlaylistItem.PlaylistElems.Count > ipdPosition)))
                {
                    PlayListSettings.CSettings settings = new PlayListSettings.CSettings();
                    UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.PlaylistProperties, ref settings);

                    if (settings.InsertMode == ((byte)RenlaNix.CIPRemoteConstants.PlaylistInsertMode.InsertUnderCursor) && (ipdPosition >= 0))
                    {
                        ipdPosition++;
                    }

                    if (ipdPosition >= 0 && ipdPosition < playlist.MainPlaylist.PlaylistItem.PlaylistElems.Count)
                    {
                        dicAssetOwnerByPlaylistId = gpManager.GetCorrespondingGUIDForAllPlaylist(playlist.MainPlaylist.PlaylistItem, ipdPosition, playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition].Value.ElemGuid.Value);
                    }
                    else
                    {
                        dicAssetOwnerByPlaylistId = gpManager.GetCorrespondingGUIDForAllPlaylist(playlist.MainPlaylist.PlaylistItem, -1, Guid.Empty);
                    }

                        if (ipdPosition != -1 && ipdPosition < playlist.MainPlaylist.PlaylistItem.PlaylistElems.Count)
                        {
                            if (playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition].Value.IsInGroupID.Value > 0)
                            {
                                IsInGroupID = playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition].Value.IsInGroupID.Value;
                            }
                            if (playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition].Value.IDLoop.Value > 0)
                            {
                                IsInForLoop = true;
                                IDLoop = (int)playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition].Value.IDLoop.Value;
                            }
                        }

                        if (ipdPosition > 0 && ipdPosition <= playlist.MainPlaylist.PlaylistItem.PlaylistElems.Count && playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition - 1].Value.IsInGroupID.Value > 0)
                        {
                            IsInGroupID = playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition - 1].Value.IsInGroupID.Value;
                        }

                        if (ipdPosition > 0 && ipdPosition <= playlist.MainPlaylist.PlaylistItem.PlaylistElems.Count && playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition - 1].Value.IDLoop.Value > 0)
                        {
                            IsInForLoop = true;
                            IDLoop = (int)playlist.MainPlaylist.PlaylistItem.PlaylistElems[ipdPosition - 1].Value.IDLoop.Value;
                        }

                        // The train test uses the ID of the element actually being inserted, which
                        // may be the substitute.
                        if (!CPlaylistControler.ClipIsATrain(elemInsrt.AssetItemID.Value))
                        {
                            playlist.InsertElemPlaylist(elemInsrt, dicAssetOwnerByPlaylistId, IsInGroupID, IsInForLoop, IDLoop, System.Guid.NewGuid(), 0);
                        }
                        else if (PlaylistElemMgr.LicencedPlaylistActivated)
                        {
                            // The loop ID is not passed to InsertLive, only the IsInForLoop flag.
                            // The field bounds come from the substitute computed above when one
                            // was loaded, otherwise from the caller's VideoBorneIn and
                            // VideoBorneOut.
                            if(tempAssetItem.ID.Value > 0)
                               playlist.InsertLive(CPlaylistControler.getTrainLouthIDFromClipID(tempAssetItem.ID.Value), TimeCode.Empty, TimeCode.Empty, videobornein, videobourneout, dicAssetOwnerByPlaylistId, IsInGroupID, IsInForLoop, Guid.NewGuid());
                            else
                               playlist.InsertLive(CPlaylistControler.getTrainLouthIDFromClipID(_elem.AssetItemID.Value), TimeCode.Empty, TimeCode.Empty,_elem.VideoBorneIn.Value, _elem.VideoBorneOut.Value, dicAssetOwnerByPlaylistId, IsInGroupID, IsInForLoop, Guid.NewGuid());
                        }
                    
                }

                playlist.Unlink();
                playlist.Destroy();
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        
        /// <summary>
        /// Deletes every playlist that carries the given var ID. The loop sits inside the try, so
        /// an exception on one playlist skips the rest of the deletions after logging.
        /// </summary>
        public void DeletePlaylist(string _varID)
        {
            try
            {
                List<int> plelists = CPlaylistControler.GetPlaylistWithThisVarID(_varID, new List<int>());
                for (int i = 0; i < plelists.Count; i++)
                {
                    DeletePl(plelists[i]);
                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Creation d'une nouvelle playlist, retourne la nouvelle playlist
        /// </summary>
        public int CreateNewPlaylist(PlaylistItemInfo _playlistItemInfo)
        {
            // This stays 0 when LinkToNewPlaylist throws before setting its out value, which
            // signals failure to the caller.
            int iplaylistid = 0;
            try
            {
                PlaylistsXT playlist = new PlaylistsXT(null);
                playlist.LinkToNewPlaylist(_playlistItemInfo.FillKeyNameType, _playlistItemInfo.PlaylistName, _playlistItemInfo.FillAndKeyType, _playlistItemInfo.LsmSerialNum, _playlistItemInfo.BinIDs
                                            , _playlistItemInfo.KeywordID1, _playlistItemInfo.KeywordID2, _playlistItemInfo.KeywordID3, _playlistItemInfo.KeywordID4, _playlistItemInfo.KeywordID5, _playlistItemInfo.MetadataController
                                            , _playlistItemInfo.SetPlaylistAsDefault, _playlistItemInfo.LsmID, _playlistItemInfo.TapeID, _playlistItemInfo.PublishedGroup, _playlistItemInfo.VarID, out iplaylistid);

                // The new playlist has already been created when its ID is read. The link here
                // only serves that creation and is released at once.
                playlist.Unlink();
                playlist.Destroy();
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return (iplaylistid);
        }

        /// <summary>
        /// Overwrites the stored properties of an existing playlist with those in
        /// _playlistItemInfo. The arguments are passed in a different order from LinkToNewPlaylist,
        /// and LsmID and LsmSerialNum are not passed.
        /// </summary>
        public void UpdatePlaylist(int _PlaylistItemID, PlaylistItemInfo _playlistItemInfo)
        {
            try
            {
                PlaylistsXT playlist = new PlaylistsXT(null);
                playlist.LinkToPlaylist(false, _PlaylistItemID, new List<int>());

                playlist.UpdatePlaylist(_playlistItemInfo.FillKeyNameType, _playlistItemInfo.PlaylistName, _playlistItemInfo.KeywordID1, _playlistItemInfo.KeywordID2, _playlistItemInfo.KeywordID3, _playlistItemInfo.KeywordID4, _playlistItemInfo.KeywordID5, _playlistItemInfo.MetadataController
                       , _playlistItemInfo.FillAndKeyType, _playlistItemInfo.SetPlaylistAsDefault, _playlistItemInfo.TapeID, _playlistItemInfo.PublishedGroup, _playlistItemInfo.VarID, _playlistItemInfo.BinIDs);

                playlist.Unlink();
                playlist.Destroy();
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shorthand for the full CalculateOnAirTime overload. It passes 0 for the extra numeric
        /// argument and ignores the list of strings that overload returns.
        /// </summary>
        public void CalculateOnAirTime(CalculateOnAirTimeType _CalculateOnAirTimeType, PlaylistItem _PlaylistItem, InfoPlayer _InfoPlayers, bool _IsPgmPrv)
        {
            try
            {
                List<string> lstStr;
                CalculateOnAirTime(_CalculateOnAirTimeType, _PlaylistItem, _InfoPlayers, 0, _IsPgmPrv, out lstStr);
                lstStr = null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }

}
