/*
 * Applies edits from a list of clip descriptions to their stored asset items and parent assets,
 * then queues follow-up work and sends notifications. ModifyClip works in two passes. The first
 * pass loads each clip's asset item and rejects or flags items that are pending or already
 * finished. The second pass copies the allowed fields onto the asset item and then onto its asset.
 * After both are saved, it syncs bin membership and inserts playlist, target and nearline to-do
 * rows. One CIpRemoteDb connection and the current SDTI timecode are shared across the passes, and
 * the connection is destroyed in the finally block. StartNow starts an asset item at the current
 * SDTI time through StartAtTc.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using RenlaNix;
using ErrorManager;
using Log;
using UserManager;
using MetadataII;
using IpdDataObject;
using CommandQueuing;
using System.Data.SqlClient;
using MonitoringManager;
using CAVSP;
using System.Windows.Forms;
using CIpRemoteDb;
using IpdUtilities;
using BinManager;
using CIpRemoteCom;


namespace SourceControler
{
    public partial class CSourceControler : IMonitorable
    {
        
        #region Methods -------------------------------------------------------

        /// <summary>
        /// Returns true only when at least one clip had both its asset item and its asset saved and
        /// no early rejection happened. The caller's list is changed in place: clips whose asset
        /// item cannot be loaded are removed, and identity fields are nulled on every clip after
        /// the first. A null array argument skips the matching step. A stream target or directory
        /// ID of 0 or less leaves the stored value unchanged.
        /// </summary>
        public bool ModifyClip(List<Clip> _ClipToModify, int[] _GroupsPublished,
                        int[] _BinIDs,
                        int[] _TargetIDs,
                        int[] _PlayListIDs, int[] _NearlineIDs, int _streamTargetID, int _streamDirectoryID)
        {
            // Stays false until some asset is saved. Once true it stays true, unless a later
            // timing check returns false first.
            bool executed = false;
            CIpRemoteDb.CIpRemoteDb ipxDB = null;
            SqlDataReader dbReader = null;
            Clip clip;
            AssetItem assetItem;
            object assetItemCount = null;
            try
            {
                // This single connection serves the owner access update, the keyword lookups, the
                // to-do inserts and the asset item count. It is released in the finally block on
                // every exit path, including the early returns.
                ipxDB = new CIpRemoteDb.CIpRemoteDb("ModifyClip", m_LogType);
                IPClipManager.CIPClipManager unused = new IPClipManager.CIPClipManager(this, "SourceControler", "");
                string requete = "";
                List<AssetItem> assetItems = new List<AssetItem>();
                List<int> errors = new List<int>();
                // The SDTI clock is the reference for the "already finished" and "too close to
                // now" checks. An odd ToIRQ value is moved forward by one so the reference sits on
                // an even count, like the timecodes that are rounded further down.
                TimeCode currentTC = StatusPollingII.StatusPollingClient.GetSDTIDate();
                if (currentTC.ToIRQ() % 2 != 0)
                    currentTC += 1;
                // The first pass checks every clip before anything is written, so one pending clip
                // stops the whole call with nothing modified.
                for (int i = 0; i < _ClipToModify.Count; i++)
                {
                    clip = _ClipToModify[i];
                    assetItem = new AssetItem();
                    assetItem.ID.Value = clip.IPClipID.Value;
                    // The asset item is looked up by the clip's IPClipID. assetItems only receives
                    // items that loaded, which keeps it aligned with _ClipToModify after the
                    // removals below.
                    if (assetItem.LoadFromDB(true))
                    {
                        assetItems.Add(assetItem);
                        if (assetItem.Type.Value == CIPRemoteConstants.AssetItemType.Video)
                        {
                            // A video item still being created or imported cannot be edited. The
                            // call records the error and returns false immediately, before any
                            // database write.
                            if (assetItem.Status.Value == CIPRemoteConstants.SQLStatus.Pending || assetItem.Status.Value == CIPRemoteConstants.SQLStatus.ImportPending)
                            {
                                errors.Add(assetItem.ID.Value);
                                CErrorManager.ErrorManager.AddError(null, "INGESTSCHEDULER_ERROR_OPERATIONPENDINGONTHISCLIP");
                                return false;
                            }
                        }
                        // Because && binds tighter than ||, the test reads: the time-of-day limit
                        // out is set and already earlier than the reference time, or DiffStatus
                        // equals 2. Either case marks only this item as in error, and processing
                        // continues for the others.
                        if (!assetItem.AssetItemTodLimitOut.IsNull && assetItem.AssetItemTodLimitOut.Value < currentTC ||
                            assetItem.DiffStatus.Value == 2)
                        {
                            errors.Add(assetItem.ID.Value);
                            CErrorManager.ErrorManager.AddError(null, "INGESTSCHEDULER_ERROR_CLIPALREADYFINISHED");
                        }
                       
                    }
                    else
                    {
                        // The clip is removed and the index is stepped back so the next clip is
                        // not skipped. This keeps _ClipToModify[i] paired with assetItems[i] for
                        // the second pass.
                        _ClipToModify.RemoveAt(i);
                        i--;
                    }
                }
                // The second pass relies on the pairing from the first pass: clip i matches asset
                // item i.
                for (int i = 0; i < _ClipToModify.Count; i++)
                {
                    clip = _ClipToModify[i];
                    assetItem = assetItems[i];
                    TimeCode beginningDifference = null;

                    // Items flagged in the first pass are skipped entirely. Their error is
                    // recorded, but the method can still return true if other clips succeed.
                    if (!errors.Contains(assetItem.ID.Value))
                    {
                        Asset asset = new Asset();
                        asset.ID.Value = (int)assetItem.AssetID;
                        
                        if (beginningDifference != null)
                        {
                            clip.LimitIn.Value = TimeCode.SubTimeCode(clip.TCIn.Value, beginningDifference);
                            clip.LimitOut.Value = TimeCode.AddTimeCode(clip.TCOut.Value, beginningDifference);
                            clip.LimitDuration.Value = (int)(clip.LimitOut.Value - clip.LimitIn.Value);
                            clip.LimitInTOD.Value = clip.LimitIn.Value;
                            clip.LimitOutTOD.Value = clip.LimitOut.Value;
                        }
                        else
                        {
                            // Limits are taken from the clip's own TC in and out. The duration is
                            // their difference cast to int, and the time-of-day limits mirror the
                            // same values.
                            clip.LimitIn.Value = clip.TCIn.Value;
                            clip.LimitOut.Value = clip.TCOut.Value;
                            clip.LimitDuration.Value = (int)(clip.LimitOut.Value - clip.LimitIn.Value);

                            clip.LimitInTOD.Value = clip.LimitIn.Value;
                            clip.LimitOutTOD.Value = clip.LimitOut.Value;
                        }
                        // If the parent asset cannot be loaded, neither the asset item nor the
                        // asset is written for this clip. The identity clearing further down still
                        // runs.
                        if (asset.LoadFromDB(true))
                        {
                            //If LimitIn is set and changed, and the new LimitIn
                            //is too close to the current time (LimitInTOD - currentTC <= 250)
                            //then error and dont update.
                            if (clip.LimitIn.Value.ToIRQ() > 0 && asset.LimitIn.Value != clip.LimitIn.Value &&
                              clip.LimitInTOD.Value.ToIRQ() - currentTC.ToIRQ() <= 250)
                            {
                                // Example: if the reference ToIRQ is 1000, a LimitInTOD of 1200
                                // gives 200 and is rejected, while 1300 gives 300 and passes. A
                                // time already in the past gives a negative difference and is also
                                // rejected. Clips saved in earlier iterations stay saved when this
                                // return is taken.
                                executed = false;
                                CErrorManager.ErrorManager.AddError(null, "INGESTSCHEDULER_ERROR_MINIMUMTIMESALLOWFORUPDATETC");
                                return executed;
                            }

                            //If LimitOut is set and changed, and the new LimitOut
                            //is too close to the current time (LimitOutTOD - currentTC <= 250)
                            //then error and dont update.
                            if (clip.LimitOut.Value.ToIRQ() > 0 && asset.LimitOut.Value != clip.LimitOut.Value)
                            {
                                // The clock is read again here without the even rounding. The new
                                // value replaces currentTC for every later clip in this call as
                                // well.
                                currentTC = StatusPollingII.StatusPollingClient.GetSDTIDate();
                                if (clip.LimitOutTOD.Value.ToIRQ() - currentTC.ToIRQ() <= 250)
                                {
                                    executed = false;
                                    CErrorManager.ErrorManager.AddError(null, "INGESTSCHEDULER_ERROR_MINIMUMTIMESALLOWFORUPDATETC");
                                    return executed;
                                }
                            }

                            // Publishing applies only to this clip's asset item ID, once per clip,
                            // for the groups given.
                            if (_GroupsPublished != null)
                            {
                                int[] assetItemsPublished = new int[1];
                                assetItemsPublished[0] = assetItem.ID;
                                UserManager.CUserManager.UserManager.ApplyPublish(Elements.AssetItems, _GroupsPublished, 
                                    s_AVSP, assetItemsPublished);
                            }

                            // VarID is copied only when it was flagged as changed, is not null, is
                            // not blank after trimming, and differs from the stored value.
                            if (clip.VarID.WasChanged && !clip.VarID.IsNull && clip.VarID.Value.Trim() != "" &&
                                clip.VarID.Value != assetItem.VarID.Value)
                            {
                                assetItem.VarID.Value = clip.VarID.Value;
                            }
                            if (clip.IPClipName.WasChanged && clip.IPClipName.Value != "" &&
                                clip.IPClipName.Value != assetItem.Name.Value)
                            {
                                assetItem.Name.Value = clip.IPClipName.Value;
                            }
                            if (clip.ClipLouthID.WasChanged && clip.ClipLouthID.Value != "" &&
                                clip.ClipLouthID.Value != assetItem.ClipLouthID.Value)
                            {
                                assetItem.ClipLouthID.Value = clip.ClipLouthID.Value;
                            }
                           
                            // LsmID and Camera are applied together, and only when both were
                            // flagged as changed and the LSM ID actually differs. A change to
                            // Camera alone does not reach here; it is handled only for offline
                            // items below.
                            if (clip.LsmID.WasChanged && clip.Camera.WasChanged && clip.LsmID.Value != assetItem.LsmID.Value)
                            {
                                assetItem.LsmID.Value = clip.LsmID.Value;
                                assetItem.Camera.Value = clip.Camera.Value;
                            }
                            if (clip.LsmSerialNum.WasChanged && clip.LsmSerialNum.Value != assetItem.LsmSerialNum.Value)
                            {
                                assetItem.LsmSerialNum.Value = clip.LsmSerialNum.Value;
                            }

                            // For these numeric fields, a value of 0 means "not supplied", so the
                            // stored value is kept.
                            if (clip.AspectRatio.Value > 0)
                            {
                                assetItem.AspectRatio.Value = (int)clip.AspectRatio.Value;
                            }
                            if (clip.AudioType.Value > 0)
                            {
                                assetItem.AudioType.Value = clip.AudioType.Value;
                            }
                            // Both 0 and uint.MaxValue leave the stored value unchanged. Any other
                            // odd value is rounded up to even, so 101 becomes 102. uint.MaxValue
                            // is odd and would wrap to 0 on that increment.
                            if (clip.BorneIn.Value > 0 && clip.BorneIn.Value != uint.MaxValue)
                            {
                                assetItem.BorneIn.Value = clip.BorneIn.Value;
                                if (assetItem.BorneIn.Value % 2 != 0)
                                    assetItem.BorneIn.Value += 1;
                            }
                            if (clip.BorneOut.Value > 0 && clip.BorneOut.Value != uint.MaxValue)
                            {
                                assetItem.BorneOut.Value = clip.BorneOut.Value;
                                if (assetItem.BorneOut.Value % 2 != 0)
                                    assetItem.BorneOut.Value += 1;

                            }
                            // Camera can be changed on its own only while the item is offline.
                            if (assetItem.Status.Value == CIPRemoteConstants.SQLStatus.Offline && !clip.Camera.IsNull)
                            {
                                assetItem.Camera.Value = clip.Camera.Value;
                            }
                            if (clip.CameraPref.Value > 0)
                            {
                                assetItem.CameraPref.Value = clip.CameraPref.Value;
                            }
                            if (!clip.MaterialCreationDate.IsNull)
                            {
                                assetItem.MaterialCreationDate.Value = clip.MaterialCreationDate.Value;
                            }
                            if (!clip.NbChannelAV.IsNull)
                            {
                                assetItem.NbChannelAV.Value = clip.NbChannelAV.Value;
                            }
                            // ProtectIn and ProtectOut follow the same rules as BorneIn and
                            // BorneOut: 0 and uint.MaxValue are ignored, and odd values are
                            // rounded up to even.
                            if (clip.ProtectIn.Value > 0 && clip.ProtectIn.Value != uint.MaxValue)
                            {
                                assetItem.ProtectIn.Value = clip.ProtectIn.Value;
                                if (assetItem.ProtectIn.Value % 2 != 0)
                                    assetItem.ProtectIn.Value += 1;
                            }
                            if (clip.ProtectOut.Value > 0 && clip.ProtectOut.Value != uint.MaxValue)
                            {
                                assetItem.ProtectOut.Value = clip.ProtectOut.Value;
                                if (assetItem.ProtectOut.Value % 2 != 0)
                                    assetItem.ProtectOut.Value += 1;

                            }
                            if (!clip.SortLsmKey1.IsNull)
                            {
                                assetItem.SortLsmKey1.Value = clip.SortLsmKey1.Value;
                            }
                            if (!clip.SortLsmKey2.IsNull)
                            {
                                assetItem.SortLsmKey2.Value = clip.SortLsmKey2.Value;
                            }
                            if (!clip.SortLsmKey3.IsNull)
                            {
                                assetItem.SortLsmKey3.Value = clip.SortLsmKey3.Value;
                            }
                            if (!clip.SortLsmKey4.IsNull)
                            {
                                assetItem.SortLsmKey4.Value = clip.SortLsmKey4.Value;
                            }
                            if (clip.VideoCompressionRate.Value > 0)
                            {
                                assetItem.VideoCompressionRate.Value = clip.VideoCompressionRate.Value;
                            }
                            if (clip.VideoCompressionType.Value > 0)
                            {
                                assetItem.VideoCompressionType.Value = clip.VideoCompressionType.Value;
                            }
                            // GroupGuid can only be cleared through this method. A changed,
                            // non-null GUID on the clip is not copied.
                            if (clip.GroupGuid.WasChanged && clip.GroupGuid.IsNull)
                            {
                                assetItem.GroupGuid.SetToNull();
                            }
                            if (!clip.TCInTOD.IsNull)
                            {
                                assetItem.AssetItemTodTCIn.Value = clip.TCInTOD.Value;
                            }
                            if (!clip.LimitInTOD.IsNull)
                            {
                                assetItem.AssetItemTodLimitIn.Value = clip.LimitInTOD.Value;
                            }

                            if (!clip.LimitOutTOD.IsNull)
                            {
                                // The previous time-of-day limit out is kept in the Old field
                                // before it is overwritten.
                                assetItem.AssetItemTodLimitOutOld.Value = assetItem.AssetItemTodLimitOut.Value;
                                assetItem.AssetItemTodLimitOut.Value = clip.LimitOutTOD.Value;
                            }

                            // A non-null user limit out or user TC out on the clip is not copied.
                            // Instead it resets the stored user value to an empty timecode.
                            if (!clip.LimitOutUSR.IsNull)
                            {
                                assetItem.AssetItemUserLimitOut.Value = TimeCode.Empty;
                            }
                            if (!clip.TCOutUSR.IsNull)
                            {
                                assetItem.AssetItemUserTCOut.Value = TimeCode.Empty;
                            }
                            if (!clip.TCOutTOD.IsNull)
                            {
                                assetItem.AssetItemTodTCOut.Value = clip.TCOutTOD.Value;
                            }
                            // A differing owner is copied. If the new owner resolves to a user ID
                            // above 0, the asset item's access row is moved to that user.
                            if (clip.Owner.Value != assetItem.Owner.Value)
                            {
                                assetItem.Owner.Value = clip.Owner.Value;
                                int userId = GetUserId(clip.Owner.Value);
                                if (userId > 0)
                                {
                                    int accessId = -1;
                                    requete = "Update AssetItemAccess set UserID = @1 where AssetItemID = @2";
                                    // An UPDATE statement is sent through Insert. A failure is
                                    // only logged and does not stop the clip from being saved.
                                    if (ipxDB.Insert(out accessId, requete, userId, assetItem.ID.Value, true) != TorvoLinReturnCode.General.Default.OK)
                                    {
                                        CLog.Log.AddError(m_LogType, "Failed Update AssetItemAccess : " + requete);
                                    }
                                }
                            }
                            if (_streamTargetID > 0 && (_streamTargetID != assetItem.TargetID.Value))
                            {
                                assetItem.TargetID.Value = _streamTargetID;
                            }
                            if (_streamDirectoryID > 0 && (_streamDirectoryID != assetItem.DirectoryID.Value))
                            {
                                assetItem.DirectoryID.Value = _streamDirectoryID;
                            }
                            if (clip.ProtectedStatus.Value != assetItem.ProtectedStatus.Value)
                            {
                                assetItem.ProtectedStatus.Value = clip.ProtectedStatus.Value;
                            }
                            // Every modified item gets its retry counter reset and its last
                            // creation request set to the empty timecode's DateTime.
                            assetItem.RetryCounter.Value = 0;
                            assetItem.LastCreationRequest.Value = TimeCode.Empty.ToDateTime();
                            // Offline items and items with a status of 128 or more keep their
                            // status. Every other item is set back to NotLocked.
                            if (assetItem.Status.Value != CIPRemoteConstants.SQLStatus.Offline && assetItem.Status < 128)
                            {
                                assetItem.Status.Value = CIPRemoteConstants.SQLStatus.NotLocked;
                            }

                            // If the asset item fails to save, the bins, asset, to-do rows and
                            // notifications for this clip are all skipped, and executed is not
                            // set.
                            if (assetItem.UpdateInDB(true))
                            {
                                #region Bins ---------------------------------------------------------------------------
                                // A null _BinIDs yields an empty old-bin list, so no bin
                                // membership is removed. An empty array removes the asset from
                                // every bin it is in.
                                List<int> oldBins = _BinIDs == null ? new List<int>() : BinManager.BinManager.Instance.GetBins(asset.ID.Value, CIPRemoteConstants.BinElemType.Asset);
                                foreach (int oldBinId in oldBins)
                                {
                                    bool removed = true;
                                    // An old bin is kept if its ID appears anywhere in _BinIDs.
                                    // Otherwise the asset is taken out of it.
                                    foreach (int newBinId in _BinIDs)
                                    {
                                        if (oldBinId == newBinId)
                                        {
                                            removed = false;
                                            break;
                                        }
                                    }
                                    if (removed)
                                    {
                                        BinManager.BinManager.Instance.RemoveElemFromBin(oldBinId, asset.ID.Value, CIPRemoteConstants.BinElemType.Asset);
                                    }
                                }

                                // Every requested bin gets an insert, including bins the asset is
                                // already in. A failed insert is only logged.
                                if ((_BinIDs != null) && (_BinIDs.Length > 0))
                                {
                                    foreach (int _BinId in _BinIDs)
                                    {
                                        if (BinManager.BinManager.Instance.InsertElemInBin(_BinId, asset.ID.Value, CIPRemoteConstants.BinElemType.Asset) != TorvoLinReturnCode.General.Default.OK)
                                            CLog.Log.AddError(m_LogType, "Insert ingestblock in bin: error Clip ID: " + asset.ID.Value + " binId: " + _BinId);
                                    }
                                }

                                #endregion ---------------------------------------------------------

                                // Category is copied unconditionally, unlike the neighbouring
                                // fields. Name uses the same changed, non-empty and different rule
                                // as the asset item.
                                asset.Category.Value = clip.Category.Value;
                                if (clip.IPClipName.WasChanged && clip.IPClipName.Value != "" && clip.IPClipName.Value != asset.Name.Value)
                                {
                                    asset.Name.Value = clip.IPClipName.Value;
                                }
                                if (!clip.InterestLevel.IsNull)
                                {
                                    asset.InterestLevel.Value = clip.InterestLevel.Value;
                                }

                                #region Keyword

                                object newKeyword = null;
                                
                                // Keyword position j fills slot KWID(j+1). Positions past the
                                // fifth have no slot and are ignored. An empty keyword, or one
                                // with no matching row, leaves its slot unchanged.
                                for (int j = 0; j < clip.Keywords.Length; j++)
                                {
                                    if (clip.Keywords[j].Value != null && !clip.Keywords[j].IsNull && clip.Keywords[j].Value != "")
                                    {
                                        // The match is case-insensitive because both sides are
                                        // upper-cased. When several rows match, the highest ID
                                        // wins.
                                        requete = "SELECT top 1 ID FROM KeyWord WHERE UPPER(Value) = @1 ORDER BY ID DESC";
                                        if (ipxDB.Scalar(ref newKeyword, requete, clip.Keywords[j].ToString().ToUpper()) == TorvoLinReturnCode.General.Default.OK && newKeyword != null && newKeyword is int && (int)newKeyword > 0)
                                        { 
                                            switch (j)
                                            {
                                                case 0:
                                                    asset.KWID1.Value = (int)newKeyword;
                                                    break;
                                                case 1:
                                                    asset.KWID2.Value = (int)newKeyword;
                                                    break;
                                                case 2:
                                                    asset.KWID3.Value = (int)newKeyword;
                                                    break;
                                                case 3:
                                                    asset.KWID4.Value = (int)newKeyword;
                                                    break;
                                                case 4:
                                                    asset.KWID5.Value = (int)newKeyword;
                                                    break;
                                            }
                                        }
                                    }
                                }
                                #endregion

                                // Asset limits and TC values are copied only when set. Each one is
                                // then rounded up to an even ToIRQ count, like the asset item
                                // bounds above.
                                if (clip.LimitDuration.Value > 0)
                                {
                                    asset.LimitDuration.Value = clip.LimitDuration.Value;
                                }
                                if (!clip.LimitIn.Value.IsNull)
                                {
                                    asset.LimitIn.Value = clip.LimitIn.Value;
                                    if (asset.LimitIn.Value.ToIRQ() % 2 != 0)
                                    {
                                        asset.LimitIn.Value += 1;
                                    }
                                }
                                if (!clip.LimitOut.Value.IsNull)
                                {
                                    asset.LimitOut.Value = clip.LimitOut.Value;
                                    if (asset.LimitOut.Value.ToIRQ() % 2 != 0)
                                    {
                                        asset.LimitOut.Value += 1;
                                    }
                                }
                                if (clip.MSListID.Value > 0)
                                {
                                    asset.MSListID.Value = clip.MSListID.Value;
                                }
                                if (clip.MSListPos.Value > 0)
                                {
                                    asset.MSListPos.Value = clip.MSListPos.Value;
                                }
                                if (clip.TCDuration.Value > 0)
                                {
                                    asset.TCDuration.Value = clip.TCDuration.Value;
                                }
                                if (!clip.TCIn.Value.IsNull)
                                {
                                    // TCIn and TCOut are cloned rather than assigned, so the asset
                                    // and the clip hold separate TimeCode instances before the
                                    // rounding step.
                                    asset.TCIn.Value = (TimeCode)((TimeCode)clip.TCIn.Value).Clone();
                                    if (asset.TCIn.Value.ToIRQ() % 2 != 0)
                                    {
                                        asset.TCIn.Value += 1;
                                    }
                                }
                                if (!clip.TCOut.Value.IsNull)
                                {
                                    asset.TCOut.Value = (TimeCode)((TimeCode)clip.TCOut.Value).Clone();

                                    if (asset.TCOut.Value.ToIRQ() % 2 != 0)
                                    {
                                        asset.TCOut.Value += 1;
                                    }
                                }
                                if (!clip.ThumbnailTCRefPath.IsNull)
                                {
                                    asset.ThumbnailTCRefPath.Value = clip.ThumbnailTCRefPath.Value;
                                }
                                // ProfileID, FillAndKeyType and TapeID are written whenever they
                                // differ, so in effect the clip's values always win for these
                                // fields. FillAndKeyType is converted from its int form to the
                                // enum.
                                if (clip.ProfileID.Value != asset.ProfileID.Value)
                                {
                                    asset.ProfileID.Value = clip.ProfileID.Value;
                                }
                                if (clip.FillAndKeyType.Value != (int)asset.FillAndKeyType.Value)
                                {
                                    asset.FillAndKeyType.Value = (CIPRemoteConstants.FillAndKeyType)clip.FillAndKeyType.Value;
                                }
                                if (clip.TapeID.Value != asset.TapeID.Value)
                                {
                                    asset.TapeID.Value = clip.TapeID.Value;
                                }

                                // Success is declared once the asset saves. The to-do inserts,
                                // broadcast and history below do not affect the return value.
                                if (asset.UpdateInDB(true))
                                {
                                    executed = true;

                                    // One PlaylistToDo object is reused for every playlist. Only
                                    // its fields change before each insert, and only video items
                                    // with a positive playlist ID produce rows.
                                    PlaylistToDo playlistWorkFlowWithNoMotherPlaylist = new PlaylistToDo();

                                    if (assetItem.Type.Value == CIPRemoteConstants.AssetItemType.Video && _PlayListIDs != null)
                                    {
                                        for (int j = 0; j < _PlayListIDs.Length; j++)
                                        {
                                            if (_PlayListIDs[j] > 0)
                                            {
                                                playlistWorkFlowWithNoMotherPlaylist.AssetItemID.Value = assetItem.ID.Value;
                                                playlistWorkFlowWithNoMotherPlaylist.PlaylistIDToUpdate.Value = _PlayListIDs[j];
                                                playlistWorkFlowWithNoMotherPlaylist.InsertInDB(ipxDB, false);
                                            }
                                        }
                                    }
                                    TargetToDo targetToDo = new TargetToDo();
                                    // A new TargetToDo is created for each non-zero entry. A
                                    // negative entry still inserts a row, but with TargetID left
                                    // unset.
                                    if (asset.ID.Value > 0 && _TargetIDs != null)
                                    {
                                        for (int j = 0; j < _TargetIDs.Length; j++)
                                        {
                                            if (_TargetIDs[j] != 0)
                                            {
                                                targetToDo = new TargetToDo();
                                                targetToDo.AssetID.Value = asset.ID.Value;
                                                if (_TargetIDs[j] > 0)
                                                {
                                                    targetToDo.TargetID.Value = _TargetIDs[j];
                                                }
                                                targetToDo.InsertInDB(ipxDB, false);
                                            }
                                        }
                                    }
                                    NearlineToDo nearlineToDo = new NearlineToDo();
                                    // Nearline entries follow the same rule as targets: 0 is
                                    // skipped, and a negative entry inserts a row with DirectoryID
                                    // unset.
                                    if (asset.ID.Value > 0 && _NearlineIDs != null)
                                    {
                                        for (int j = 0; j < _NearlineIDs.Length; j++)
                                        {
                                            if (_NearlineIDs[j] != 0)
                                            {
                                                nearlineToDo = new NearlineToDo();
                                                nearlineToDo.AssetID.Value = asset.ID.Value;
                                                if (_NearlineIDs[j] > 0)
                                                {
                                                    nearlineToDo.DirectoryID.Value = _NearlineIDs[j];
                                                }
                                                nearlineToDo.InsertInDB(ipxDB, false);
                                            }
                                        }
                                    }
                                    // Listeners are told about the update with a fresh IpNumOpDB
                                    // and an LSM descriptor built from the asset item's saved LSM
                                    // ID, serial number and camera.
                                    IpNumOpDB ipNumOpDB = new IpNumOpDB();
                                    IDLSMEx lsm = new IDLSMEx();
                                    lsm.LsmID.Value = assetItem.LsmID.Value;
                                    lsm.LsmSerialNum.Value = assetItem.LsmSerialNum.Value;
                                    lsm.Camera.Value = assetItem.Camera.Value;

                                    s_AVSP.IpClientAssetItemNotify.BroadcastAssetItemUpdated(assetItem.ID.Value, ipNumOpDB, lsm, asset.ID.Value);

                                    // A ClipUpdated history entry is written only when the asset
                                    // has at least one asset item of type value 2.
                                    if (ipxDB.Scalar(ref assetItemCount, "SELECT Count(0) from AssetItem where AssetID=@1 AND Type=@2", asset.ID.Value, (byte)2) == TorvoLinReturnCode.General.Default.OK
                                        && assetItemCount != null && assetItemCount is int && (int)assetItemCount > 0)
                                    {
                                        List<MediaItemHistory> ops = MediaItemHistory.GetOperationForAsset(asset.ID.Value, CIPRemoteConstants.XmlUpdateOperationType.ClipUpdated, "Source Controler");
                                        MediaItemHistory.AddOperation(ops, false);
                                    }
                                }
                            }
                        
                        }
                        // After each non-error clip, including when its asset failed to load, the
                        // four identity fields are nulled on every clip from index 1 onward. From
                        // then on VarID fails its null check for those clips and is not copied.
                        if (_ClipToModify.Count > 1)
                        {
                            for (int j = 1; j < _ClipToModify.Count; j++)
                            {
                                _ClipToModify[j].IPClipName.SetToNull();
                                _ClipToModify[j].LsmID.SetToNull();
                                _ClipToModify[j].ClipLouthID.SetToNull();
                                _ClipToModify[j].VarID.SetToNull();
                            }
                        }
                    }
                   
                }

                // The general update broadcast is sent once, after all clips. It is skipped when
                // an early return or an exception ends the call.
                s_AVSP.IpClientAssetItemNotify.BroadcastSourceControlerUpdate();
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown. The method then returns whatever
                // executed already holds, which can be true if an earlier clip was saved.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup runs in its own try so that a failure while releasing the connection is
                // logged instead of replacing the result.
                try
                {
                    if (dbReader != null)
                    {
                        dbReader.Close();
                        dbReader = null;
                    }
                    if (ipxDB != null)
                    {
                        ipxDB.Destroy();
                        ipxDB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return executed;
        }

        #region StartNow

        /// <summary>
        /// Starts the asset item at the current SDTI timecode. It returns StartAtTc's result, or
        /// false if an exception is logged.
        /// </summary>
        public bool StartNow(int _assetItemId)
        {
            try
            {
                // Unlike ModifyClip, the clock value is passed through without rounding it to an
                // even count.
                return StartAtTc(_assetItemId, StatusPollingII.StatusPollingClient.GetSDTIDate());
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }
        #endregion
        #endregion
    }
}
